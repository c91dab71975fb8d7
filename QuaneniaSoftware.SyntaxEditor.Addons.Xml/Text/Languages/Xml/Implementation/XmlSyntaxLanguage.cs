using System;
using System.Diagnostics.CodeAnalysis;

using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Analysis;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
using QuaneniaSoftware.Text.Languages.Xml;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	/// <summary>
	/// Represents a <c>SyntaxLanguage</c> for XML.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	public class XmlSyntaxLanguage : SyntaxLanguage, IEditorDocumentTextChangeEventSink, ITextViewLifecycleEventSink {

		/// <summary>
		/// Cached for the whole process, so the licence is validated once, by the first instance
		/// constructed; later instances reuse the stored result.
		/// </summary>
		internal static QuaneniaSoftware.Products.AssemblyLicenseType? licenseType = null;

		// The ids of the XmlLexer's default state and of its state inside a start tag
		private const int DefaultLexicalStateId = 1;
		private const int StartTagLexicalStateId = 2;

		/// <summary>
		/// Initializes a new instance of the <c>XmlSyntaxLanguage</c> class.
		/// </summary>
		public XmlSyntaxLanguage() : base("XML") {
			// Validate the license
			if (!licenseType.HasValue)
				licenseType = Products.QuaneniaLicenseValidator.ValidateLicense(Products.SyntaxEditor.Addons.Xml.AssemblyInfo.Instance, this.GetType());

			// One provider instance is shared by the lexer and the token tagger below, so both
			// classify tokens with the same registered types.
			XmlClassificationTypeProvider classificationTypeProvider = new XmlClassificationTypeProvider();
			classificationTypeProvider.RegisterAll();

			// Initialize lexer
			this.RegisterLexer(new XmlLexer(classificationTypeProvider));

			// Initialize highlighting
			this.RegisterService(new XmlTokenTaggerProvider(classificationTypeProvider));

			// Initialize line commenter
			this.RegisterService<ILineCommenter>(new XmlLineCommenter());

            this.RegisterService<IExampleTextProvider>(new XmlExampleTextProvider());

			// Initialize parser
			this.RegisterParser(new XmlParser());
			// Parse error tags are built from the parse results of the parser registered just
			// above.
			this.RegisterService(new CodeDocumentTaggerProvider<ParseErrorTagger>(typeof(ParseErrorTagger)));

			// Initialize outliner
			this.RegisterOutliner(new XmlOutliner());

			// Initialize IntelliPrompt support
			this.RegisterService(new XmlCompletionProvider());
			this.RegisterService(new CollapsedRegionQuickInfoProvider());
			this.RegisterService(new XmlQuickInfoProvider());
            this.RegisterService(new SquiggleTagQuickInfoProvider());

			// Initialize end tag auto-completer service
			this.RegisterXmlEndTagAutoCompleter(new XmlEndTagAutoCompleter());

			// Initialize XmlTextFormatter
			this.RegisterTextFormatter(new XmlTextFormatter());

			// Initialize XmlIndentProvider
			this.RegisterIndentProvider(new XmlIndentProvider());

			// Initialize XmlNavigableSymbolProvider
			this.RegisterNavigableSymbolProvider(new XmlNavigableSymbolProvider());

			// Initialize XmlCodeBlockFinder
			this.RegisterCodeBlockFinder(new XmlCodeBlockFinder());

			// Register the expected event sinks
			this.RegisterService(this as IEditorDocumentTextChangeEventSink);
		}

		#region IEditorDocumentTextChangeEventSink Interface Implementation

		/// <summary>
		/// Called when text in the document has changed.
		/// </summary>
		/// <param name="editor">The associated <see cref="SyntaxEditor"/>.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that contains the event data.</param>
		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			this.OnDocumentTextChanged(editor, e);
		}

		/// <summary>
		/// Invoked when text in the document is changing.
		/// </summary>
		/// <param name="editor">The associated <see cref="SyntaxEditor"/>.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that contains the event data.</param>
		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {
			this.OnDocumentTextChanging(editor, e);
		}

		#endregion

		#region ITextViewLifecycleEventSink Interface Implementation

		/// <summary>
		/// Notifies the object that it has been attached to an <see cref="ITextView"/>.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> to which the object was attached.</param>
		void ITextViewLifecycleEventSink.NotifyViewAttached(ITextView view) {
			// Any stored licence result, not only a failing one, is passed on to the view; the
			// view decides what to show.
			if (licenseType != null) {
				EditorView editorView = view as EditorView;
				// Views other than an EditorView get no notice.
				if (editorView != null) editorView.NotifyUnlicensedAddon(licenseType.Value);
			}
		}

		/// <summary>
		/// Notifies the object that it has been detached from an <see cref="ITextView"/>.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> from which the object was detached.</param>
		void ITextViewLifecycleEventSink.NotifyViewDetached(ITextView view) {
		}

		#endregion

		/// <summary>
		/// A new factory is created on every call; the context is built for the given offset in the
		/// view's current snapshot.
		/// </summary>
		internal static IXmlContext GetContext(IEditorView view, Int32 offset) {
			// Get the context
			XmlContextFactory xmlContextFactory = new XmlContextFactory();
			return xmlContextFactory.CreateContext(new TextSnapshotOffset(view.CurrentSnapshot, offset));
		}

		internal static void OpenElementCompletionListForTyping(IEditorView view) {
			// Opens nothing while a completion session is already open, so repeated keystrokes
			// never stack sessions.
			if (view.SyntaxEditor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
				return;

			view.IntelliPrompt.RequestCompletionSession();
		}

		/// <summary>
		/// Called when text in the document has changed.
		/// </summary>
		/// <param name="editor">The <c>SyntaxEditor</c>.</param>
		/// <param name="e">An <c>EditorSnapshotChangedEventArgs</c> that contains the event data.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected virtual void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			// Changes with no typed text, such as pastes or programmatic edits, never trigger
			// completion.
			if ((editor == null) || (e == null) || (e.TypedText == null))
				return;

			// Auto-start completion following elements
			IToken token;
			// TypedText is compared as a whole string, so only a single typed space, '<' or '>'
			// matches the first three cases; longer input falls to the default branch.
			switch (e.TypedText) {
				case " ":
					// A space opens completion only inside a tag, for example after "<root " to
					// offer attributes.
					token = editor.ActiveView.GetReader().Token;
					if ((token != null) && (token.LexicalStateId == StartTagLexicalStateId))
						OpenElementCompletionListForTyping(editor.ActiveView);
					break;
				case "<":
					token = editor.ActiveView.GetReader().Token;
					// A '<' opens completion both in content and inside a tag, the latter covering
					// an unfinished tag the lexer still reads as open.
					if ((token != null) && ((token.LexicalStateId == DefaultLexicalStateId) || (token.LexicalStateId == StartTagLexicalStateId)))
						OpenElementCompletionListForTyping(editor.ActiveView);
					break;
				case ">":
					// End tag completion runs only when a completer is registered; unregistering
					// the service turns it off without error.
					IXmlEndTagAutoCompleter autoCompleter = this.GetXmlEndTagAutoCompleter();
					if (autoCompleter != null)
						autoCompleter.AutoComplete(editor.ActiveView);
					break;
				default:
					ITextSnapshotReader reader = editor.ActiveView.GetReader();

					// See if they typed the equal sign followed by a valid quotation mark
					char charTyped = reader.PeekCharacter();
					// The reader sits just after the caret, so the character peeked here is the
					// one following the typed text.
					switch (charTyped) {
						case '"': case '\'':
							token = reader.Token;
							// This branch applies when the caret is just before an attribute value
							// quote.
							if ((token != null) && (token.Id == XmlTokenId.StartTagAttributeValueEnd)) {	// Pointing at quote after equal sign?
								// Steps back over that quote; the completion list opens only if
								// the character before it is the same kind of quote, so a pair
								// such as "" or '' is in place.
								reader.ReadCharacterReverse();
								if (reader.PeekCharacterReverse() == charTyped)
									OpenElementCompletionListForTyping(editor.ActiveView);
							}
							break;
						default:
							// See if something that looks like an XML element body has been typed
							if ((e.TypedText.Length == 1) && (char.IsLetter(e.TypedText[0]))) {
								// A letter counts only when it is followed by '>' or whitespace,
								// that is, at the end of a word.
								if ((charTyped == '>') || (char.IsWhiteSpace(charTyped))) {
									token = reader.Token;
									if ((token != null) && ((token.Id == XmlTokenId.StartTagName) || (token.Id == XmlTokenId.StartTagAttributeName))) {
										token = reader.ReadTokenReverse();
										// The token before must be a one-character '=' whose
										// previous token is an element name, as after typing
										// "<a=b".
										if ((token != null) && (token.Id == XmlTokenId.StartTagText) && (token.Length == 1)) {	// Before equal sign?
											token = reader.PeekTokenReverse();
											if ((token != null) && (token.Id == XmlTokenId.StartTagName)) {													// Pointing at an element name?
												reader.ReadToken();
												// The reader is first moved past the tokens just
												// checked; with whitespace after the caret one more
												// token is skipped, so the peek below lands on the
												// token after the typed word.
												if (char.IsWhiteSpace(charTyped))
													reader.ReadToken();

												token = reader.PeekToken();
												if (token != null) {
													// Only an attribute name or '=' next is read as an
													// unfinished attribute; every other token leaves
													// completion closed.
													switch (token.Id) {
														case XmlTokenId.StartTagAttributeName:
														case XmlTokenId.StartTagText:
															// Typed a character inside of an incomplete attribute, open element completion
															OpenElementCompletionListForTyping(editor.ActiveView);
															break;
													}
												}
											}
										}
									}
								}
							}
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Invoked when text in the document is changing.
		/// </summary>
		/// <param name="editor">The <c>SyntaxEditor</c>.</param>
		/// <param name="e">An <c>EditorSnapshotChangingEventArgs</c> that contains the event data.</param>
		protected virtual void OnDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {
		}
	}

}
