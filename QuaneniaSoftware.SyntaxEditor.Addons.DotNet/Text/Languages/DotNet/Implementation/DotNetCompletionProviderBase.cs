using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation
{

	/// <summary>
	/// Serves as a base implementation of <see cref="ICompletionProvider"/> for .NET completion providers.
	/// </summary>
	public abstract class DotNetCompletionProviderBase : CompletionProviderBase
	{

		/// <summary>
		/// Identifies the kinds of documentation comment contexts.
		/// </summary>
		private enum DocumentationCommentContextKind
		{
			/// <summary>
			/// None is the result for any containing element not matched below, and no tags are
			/// offered in that case.
			/// </summary>
			None,
			Root,
			Content,
			List,
			ListItem
		}

		#region DotNetCompletionProviderBase

		/// <summary>
		/// Initializes a new instance of the <see cref="DotNetCompletionProviderBase"/> class.
		/// </summary>
		/// <param name="key">The virtual key that uniquely identifies this item provider instance.</param>
		protected DotNetCompletionProviderBase(string key)
			: base(key) {
			// Showing on the typed start of a word is enabled by default; derived providers or
			// callers can turn it off through the property.
			this.CanShowOnTypedWordStart = true;
		}

		/// <summary>
		/// Creates the context for this request.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> for which the context should be created.</param>
		/// <returns>An <see cref="IDotNetContext"/>.</returns>
		protected abstract IDotNetContext CreateContext(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorView view);

		/// <summary>
		/// Adds items required for documentation comments to the specified dictionary.
		/// </summary>
		/// <param name="completionItems">The <see cref="Dictionary{TKey, TValue}"/> of items keyed by a display value.</param>
		/// <param name="autoCompleteData">The <see cref="DocumentationCommentAutoCompleterBase.AutoCompleteData"/> associated with the auto-completion process.</param>
		/// <param name="comment">The comment text the item is being auto-completed into.</param>
		/// <param name="containingElement">The name of the HTML element that is the parent of the completion request.</param>
		/// <param name="includeStart">Whether to include the start character(s) of the tags or just the tag name itself.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.CompletionItem.#ctor(System.String,QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IImageSourceProvider,QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IContentProvider,System.String,System.String)")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		internal static void AddDocumentationCommentItems(Dictionary<string, ICompletionItem> completionItems, DocumentationCommentAutoCompleterBase.AutoCompleteData autoCompleteData, string comment, string containingElement, bool includeStart) {
			// One image provider is shared by most items; the comment and CDATA items use their
			// own definition image instead.
			var imageSourceProvider = new CommonImageSourceProvider(CommonImage.XmlComment);

			// A null comment is treated as empty so the Contains checks below never throw and
			// every once-only tag is offered.
			if (comment == null)
				comment = String.Empty;

			// Initialize some flags based on context (tree structure)
			string startText = includeStart ? "<" : String.Empty;
			var contextKind = DocumentationCommentContextKind.None;
			switch (containingElement) {
				// An empty containing element means the cursor is at the top level of the comment,
				// outside any tag; a null value matches no case and stays None.
				case "":
					contextKind = DocumentationCommentContextKind.Root;
					break;
				case "c":
				case "code":
				case "description":
				case "example":
				case "exception":
				case "para":
				case "param":
				case "permission":
				case "remarks":
				case "returns":
				case "see":
				case "seealso":
				case "summary":
				case "term":
				case "typeparam":
				case "value":
					contextKind = DocumentationCommentContextKind.Content;
					break;
				// Inside list only item and listheader are offered; inside those only term and
				// description are offered.
				case "list":
					contextKind = DocumentationCommentContextKind.List;
					break;
				case "item":
				case "listheader":
					contextKind = DocumentationCommentContextKind.ListItem;
					break;
			}

			// Global documentation comment tags
			if ((contextKind == DocumentationCommentContextKind.Root) || (contextKind == DocumentationCommentContextKind.Content))
				completionItems["!--"] = new CompletionItem("!--", new CommonImageSourceProvider(CommonImage.XmlCDataSection), null, startText + "!--", "-->");
			if ((contextKind == DocumentationCommentContextKind.Root) || (contextKind == DocumentationCommentContextKind.Content))
				completionItems["![CDATA["] = new CompletionItem("![CDATA[", new CommonImageSourceProvider(CommonImage.XmlCDataSection), null, startText + "![CDATA[", "]]>");
			if (contextKind == DocumentationCommentContextKind.Content)
				completionItems["c"] = new CompletionItem("c", imageSourceProvider, null, startText + "c", null);
			if (contextKind == DocumentationCommentContextKind.Content)
				completionItems["code"] = new CompletionItem("code", imageSourceProvider, null, startText + "code", null);
			if (contextKind == DocumentationCommentContextKind.ListItem)
				completionItems["description"] = new CompletionItem("description", imageSourceProvider, null, startText + "description", null);
			// Tags that may appear once per comment are suppressed when their opening text already
			// occurs anywhere in the comment, even in a nested or commented-out place.
			if ((contextKind == DocumentationCommentContextKind.Root) && (!comment.Contains("<example")))
				completionItems["example"] = new CompletionItem("example", imageSourceProvider, null, startText + "example", null);
			if (contextKind == DocumentationCommentContextKind.Root)
				completionItems["exception"] = new CompletionItem("exception", imageSourceProvider, null, startText + "exception cref=\"", "\"");
			if (contextKind == DocumentationCommentContextKind.Root)
				completionItems["include"] = new CompletionItem("include", imageSourceProvider, null, startText + "include file='", "' path='[@name=\"\"]'/>");
			if (contextKind == DocumentationCommentContextKind.List)
				completionItems["item"] = new CompletionItem("item", imageSourceProvider, null, startText + "item", null);
			if (contextKind == DocumentationCommentContextKind.Content)
				completionItems["list"] = new CompletionItem("list", imageSourceProvider, null, startText + "list type=\"", "\"></list>");
			if (contextKind == DocumentationCommentContextKind.List)
				completionItems["listheader"] = new CompletionItem("listheader", imageSourceProvider, null, startText + "listheader", null);
			// para is not offered directly inside another para element.
			if ((contextKind == DocumentationCommentContextKind.Content) && (containingElement != "para"))
				completionItems["para"] = new CompletionItem("para", imageSourceProvider, null, startText + "para", null);
			if ((contextKind == DocumentationCommentContextKind.Root) && (autoCompleteData != null) && (autoCompleteData.ParameterNames != null)) {
				foreach (string parameterName in autoCompleteData.ParameterNames) {
					// A param tag is offered once per parameter; for parameter x the check looks
					// for the text <param name="x" in the comment. Empty names are skipped.
					if ((!String.IsNullOrEmpty(parameterName)) && (!comment.Contains("<param name=\"" + parameterName + "\""))) {
						// The "param-" key prefix keeps a parameter named, say, summary from
						// overwriting the summary tag entry.
						completionItems["param-" + parameterName] = new CompletionItem("param name=\"" + parameterName + "\"", imageSourceProvider, null, startText + "param name=\"" + parameterName + "\"", null);
					}
				}
			}
			if ((contextKind == DocumentationCommentContextKind.Content) && (autoCompleteData != null) && (autoCompleteData.ParameterNames != null)) {
				foreach (string parameterName in autoCompleteData.ParameterNames) {
					if (!String.IsNullOrEmpty(parameterName)) {
						// paramref is a self-closing reference, so the closing slash and bracket
						// are part of the inserted text and it can be repeated without limit.
						completionItems["paramref-" + parameterName] = new CompletionItem("paramref name=\"" + parameterName + "\"", imageSourceProvider, null, startText + "paramref name=\"" + parameterName + "\"/>", null);
					}
				}
			}
			if (contextKind == DocumentationCommentContextKind.Root)
				completionItems["permission"] = new CompletionItem("permission", imageSourceProvider, null, startText + "permission cref=\"", "\"");
			if ((contextKind == DocumentationCommentContextKind.Root) && (!comment.Contains("<remarks")))
				completionItems["remarks"] = new CompletionItem("remarks", imageSourceProvider, null, startText + "remarks", null);
			// returns needs a return type, a known target node and no existing returns tag, and is
			// offered only for method and property declarations.
			if ((contextKind == DocumentationCommentContextKind.Root) && (autoCompleteData != null) && (autoCompleteData.HasReturnType) && (autoCompleteData.TargetAstNode != null) && (!comment.Contains("<returns"))) {
				switch (autoCompleteData.TargetAstNode.Id) {
					case DotNetAstNodeId.MethodDeclaration:
					case DotNetAstNodeId.PropertyDeclaration:
						completionItems["returns"] = new CompletionItem("returns", imageSourceProvider, null, startText + "returns", null);
						break;
				}
			}
			if (contextKind == DocumentationCommentContextKind.Content)
				completionItems["see"] = new CompletionItem("see", imageSourceProvider, null, startText + "see cref=\"", "\"/>");
			if ((contextKind == DocumentationCommentContextKind.Root) || (contextKind == DocumentationCommentContextKind.Content))
				completionItems["seealso"] = new CompletionItem("seealso", imageSourceProvider, null, startText + "seealso cref=\"", "\"/>");
			if ((contextKind == DocumentationCommentContextKind.Root) && (!comment.Contains("<summary")))
				completionItems["summary"] = new CompletionItem("summary", imageSourceProvider, null, startText + "summary", null);
			if (contextKind == DocumentationCommentContextKind.ListItem)
				completionItems["term"] = new CompletionItem("term", imageSourceProvider, null, startText + "term", null);
			// Type parameters follow the same rules as parameters: once each at the root, any
			// number of references inside content.
			if ((contextKind == DocumentationCommentContextKind.Root) && (autoCompleteData != null) && (autoCompleteData.TypeParameterNames != null)) {
				foreach (string typeParameterName in autoCompleteData.TypeParameterNames) {
					if ((!String.IsNullOrEmpty(typeParameterName)) && (!comment.Contains("<typeparam name=\"" + typeParameterName + "\""))) {
						completionItems["typeparam-" + typeParameterName] = new CompletionItem("typeparam name=\"" + typeParameterName + "\"", imageSourceProvider, null, startText + "typeparam name=\"" + typeParameterName + "\"", null);
					}
				}
			}
			if ((contextKind == DocumentationCommentContextKind.Content) && (autoCompleteData != null) && (autoCompleteData.TypeParameterNames != null)) {
				foreach (string typeParameterName in autoCompleteData.TypeParameterNames) {
					if (!String.IsNullOrEmpty(typeParameterName)) {
						completionItems["typeparamref-" + typeParameterName] = new CompletionItem("typeparamref name=\"" + typeParameterName + "\"", imageSourceProvider, null, startText + "typeparamref name=\"" + typeParameterName + "\"/>", null);
					}
				}
			}
			// value is offered only for event, field and property declarations; a property with a
			// return type can get both returns and value.
			if ((contextKind == DocumentationCommentContextKind.Root) && (autoCompleteData != null) && (autoCompleteData.HasReturnType) && (autoCompleteData.TargetAstNode != null) && (!comment.Contains("<value"))) {
				switch (autoCompleteData.TargetAstNode.Id) {
					case DotNetAstNodeId.EventDeclaration:
					case DotNetAstNodeId.FieldDeclaration:
					case DotNetAstNodeId.PropertyDeclaration:
						completionItems["value"] = new CompletionItem("value", imageSourceProvider, null, startText + "value", null);
						break;
				}
			}
		}

		/// <summary>
		/// Returns a value indicating whether the provider can show its completion list when the users types the start character of a word.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> for which the check is being made.</param>
		/// <returns>
		/// 	<see langword="true"/> if the provider can show its completion list when the users types the start character of a word; otherwise, <see langword="false"/>.
		/// </returns>
		public abstract bool ShouldShowForTypedWordStart(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorView view);

		/// <summary>
		/// Gets or sets a value indicating whether the completion list can be automatically shown when the first character of a word is typed.
		/// </summary>
		/// <value><c>true</c> if the completion list can be automatically shown on the typed start of a word; otherwise, <c>false</c>.</value>
		public bool CanShowOnTypedWordStart { get; set; }

		/// <summary>
		/// Called when the session is opening for this provider's completion list.
		/// </summary>
		/// <param name="session">The <see cref="ICompletionSession"/> that is opening.</param>
		/// <returns>
		/// <c>true</c> to indicate that the session should open; otherwise, <c>false</c>.
		/// </returns>
		protected virtual bool OnSessionOpening(ICompletionSession session) {
			// A null session is rejected before sorting so the failure is reported as an argument
			// error.
			if (session == null)
				throw new ArgumentNullException("session");

			// Sort by display text
			session.SortItems();

			// Opening is always allowed here; overrides can return false to stop the session.
			return true;
		}

		#endregion

	}
}
