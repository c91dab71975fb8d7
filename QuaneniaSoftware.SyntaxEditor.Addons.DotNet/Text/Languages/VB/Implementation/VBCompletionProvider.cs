namespace QuaneniaSoftware.Text.Languages.VB.Implementation {

	using QuaneniaSoftware.Text.Languages.DotNet;
	using QuaneniaSoftware.Text.Languages.DotNet.Ast;
	using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
	using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
	using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
	using QualifiedName = QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.QualifiedName;
	using SimpleName = QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName;
	using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
	using QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation;
	using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
	using QuaneniaSoftware.Text.Languages.VB.Implementation.ContentProviders;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Implements a <see cref="ICompletionProvider"/> for Visual Basic&#160;.NET.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public class VBCompletionProvider : DotNetCompletionProviderBase, IEditorDocumentTextChangeEventSink {

		/// <summary>
		/// Initializes a new instance of the <see cref="VBCompletionProvider"/> class.
		/// </summary>
		public VBCompletionProvider()
			: base("Visual Basic") {}

		/// <summary>
		/// Notifies that the editor has changed document text.
		/// </summary>
		/// <param name="editor">The source <see cref="SyntaxEditor"/>.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that describes the event arguments.</param>
		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			// The explicit interface members forward to the virtual methods so subclasses can
			// override them.
			this.OnDocumentTextChanged(editor, e);
		}

		/// <summary>
		/// Notifies that the editor has changed document text.
		/// </summary>
		/// <param name="editor">The source <see cref="SyntaxEditor"/>.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that describes the event arguments.</param>
		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {
			this.OnDocumentTextChanging(editor, e);
		}

		/// <summary>
		/// Adds code snippet completion items from the current document's <see cref="ICodeSnippetProvider"/> services.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="view">The target <see cref="IEditorView"/>.</param>
		private static void AddCodeSnippetItems(Dictionary<string, ICompletionItem> completionItems, IEditorView view) {
			// The document may return no snippet providers, and then no snippets are added.
			var codeSnippetProvidersProvider = view.SyntaxEditor.Document.Language.GetService<ICodeSnippetProvider>();
			var codeSnippetProviders = (codeSnippetProvidersProvider != null ? new ICodeSnippetProvider[] { codeSnippetProvidersProvider } : null);
			if (codeSnippetProviders != null) {
				foreach (var codeSnippetProvider in codeSnippetProviders)
					AddCodeSnippetItemsRecursive(completionItems, codeSnippetProvider.RootFolder);
			}
		}

		/// <summary>
		/// Adds completion items for the specified code snippet folder and its child folders.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="folder">The source <see cref="ICodeSnippetFolder"/>.</param>
		private static void AddCodeSnippetItemsRecursive(Dictionary<string, ICompletionItem> completionItems, ICodeSnippetFolder folder) {
			if (folder != null) {
				if (folder.Items != null) {
					foreach (var item in folder.Items) {
						// Items without a shortcut cannot be typed, so they are skipped. A
						// duplicate shortcut keeps the last one found.
						if ((item != null) && (!string.IsNullOrEmpty(item.Shortcut)))
							completionItems[item.Shortcut] = new CompletionItem(item.Shortcut, new CommonImageSourceProvider(CommonImage.CodeSnippet), new VBCodeSnippetContentProvider(item), item.Shortcut, null, item);
					}
				}

				if (folder.Folders != null) {
					foreach (var childFolder in folder.Folders)
						AddCodeSnippetItemsRecursive(completionItems, childFolder);
				}
			}
		}

		/// <summary>
		/// Adds XML element documentation comment items.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="view">The target <see cref="IEditorView"/>.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void AddDocumentationCommentItems(Dictionary<string, ICompletionItem> completionItems, IEditorView view) {
			var language = view.SyntaxEditor.Document.Language;
			if (language == null)
				return;
			var completer = language.GetDocumentationCommentAutoCompleter() as DocumentationCommentAutoCompleterBase;
			if (completer == null)
				return;

			// Get a reader
			var reader = view.GetReader();
			var token = reader.Token;
			// Documentation items are only built when the caret token is in the DocumentationComment lexical state.
			if ((token == null) || (token.LexicalStateId != VBLexicalStateId.DocumentationComment))
				return;
			
			var showMemberItems = true;
			if ((token.Id == VBTokenId.DocumentationCommentTag) && (!reader.IsAtTokenStart)) {
				// A tag token reached mid-token is accepted only when it began one character
				// before the caret with a '<' on each side. Any other position inside such a token
				// ends without items. In the accepted case member items are left out.
				if ((token.StartOffset != reader.Offset - 1) || (reader.PeekCharacterReverse() != '<') || (reader.PeekCharacter() != '<'))
					return;
				showMemberItems = false;
			}
			else if (reader.PeekCharacterReverse() == '<')
				showMemberItems = false;

			// Determine whether an end tag is present
			var endTagName = default(string);
			var tagDataStack = new Stack<string>();
			var shouldStop = false;
			// The token just before the caret, if it has the tag id, must end in '<' or '>'.
			// Otherwise the caret is inside a tag and no items are offered.
			token = reader.ReadTokenReverse();
			if ((token != null) && (token.Id == VBTokenId.DocumentationCommentTag)) {
				var tokenChar = reader.Snapshot.GetSubstring(token.EndOffset - 1, 1);
				if ((tokenChar != "<") && (tokenChar != ">"))
					return;
			}

			// This walks backward through the comment. An end tag pushes its name, and a start tag
			// pops one name. The first start tag that finds the stack empty or a different name on
			// top becomes endTagName, and later tags are ignored. For example, in "<a><b></b>|"
			// the walk pushes "b", pops it at "<b>", and then sets endTagName to "a".
			while (token != null) {
				switch (token.Id) {
					case VBTokenId.DocumentationCommentTag:
						if (string.IsNullOrEmpty(endTagName)) {
							var tagData = new DocumentationCommentAutoCompleterBase.DocTagData(completer, reader.TokenText);
							switch (tagData.Kind) {
								case DocumentationCommentAutoCompleterBase.DocTagKind.End:
									tagDataStack.Push(tagData.Name);
									break;
								case DocumentationCommentAutoCompleterBase.DocTagKind.Start:
									// Pop runs even on a mismatch, so a non-matching end tag is
									// discarded as well as reported.
									if ((tagDataStack.Count == 0) || (tagDataStack.Pop() != tagData.Name))
										endTagName = tagData.Name;
									break;
							}
						}
						break;
					// Whitespace, line terminators, delimiters and comment text are passed over. Any
					// other id ends the backward walk.
					case VBTokenId.Whitespace:
					case VBTokenId.LineTerminator:
					case VBTokenId.DocumentationCommentDelimiter:
					case VBTokenId.DocumentationCommentText:
						break;
					default:
						shouldStop = true;
						break;
				}

				if (shouldStop)
					break;
				token = reader.ReadTokenReverse();
			}

			// Get the full comment text
			var textBuilder = new System.Text.StringBuilder();
			// The first read steps forward past one token before text is collected. Only line
			// terminators, tags and comment text add text, while whitespace and delimiters are skipped.
			reader.ReadToken();
			token = reader.ReadToken();
			shouldStop = false;
			while (token != null) {
				switch (token.Id) {
					case VBTokenId.LineTerminator:
					case VBTokenId.DocumentationCommentTag:
					case VBTokenId.DocumentationCommentText:
						textBuilder.Append(reader.Snapshot.GetSubstring(token.TextRange));
						break;
					case VBTokenId.Whitespace:
					case VBTokenId.DocumentationCommentDelimiter:
						break;
					default:
						shouldStop = true;
						break;
				}

				if (shouldStop)
					break;
				token = reader.ReadToken();
			}

			// Get the auto-complete data
			var documentOffset = new TextSnapshotOffset(reader.Snapshot, reader.Offset);
			var autoCompleteData = completer.GetAutoCompleteData(documentOffset);
			if (autoCompleteData == null)
				return;

			AddDocumentationCommentItems(completionItems, autoCompleteData, textBuilder.ToString(), endTagName, showMemberItems);
		}

		/// <summary>
		/// Adds a keyword item.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="keyword">A string containing the keyword</param>
		private static void AddKeywordItem(Dictionary<string, ICompletionItem> completionItems, string keyword) {
			completionItems[keyword] = new CompletionItem(keyword, new CommonImageSourceProvider(CommonImage.Keyword), null, keyword, null, null);
		}

		/// <summary>
		/// Adds keyword completion items.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="context">The current <see cref="IDotNetContext"/>.</param>
		private static void AddKeywordItems(Dictionary<string, ICompletionItem> completionItems, IDotNetContext context) {
			// With no context or no location, every keyword group that depends on noContextNeeded
			// is offered.
			var noContextNeeded = false;
			var typeContextNeeded = false;
			var typeOrExpressionContextNeeded = false;
			var queryClauseNeeded = false;

			// Check context
			if ((context != null) && (context.Location != null)) {
				if (context.Location == VBContextLocations.ExpressionStart)
					typeOrExpressionContextNeeded = true;
				else if (context.Location == VBContextLocations.ObjectCreationExpressionType)
					typeContextNeeded = true;
				else if (context.Location == VBContextLocations.Type)
					typeContextNeeded = true;
			}
			else
				noContextNeeded = true;

			// Add native types
			if (noContextNeeded || typeContextNeeded || typeOrExpressionContextNeeded) {
				AddNativeTypeKeywordItem(completionItems, context, "Boolean", "Boolean");
				AddNativeTypeKeywordItem(completionItems, context, "Byte", "Byte");
				AddNativeTypeKeywordItem(completionItems, context, "Char", "Char");
				AddNativeTypeKeywordItem(completionItems, context, "Date", "DateTime");
				AddNativeTypeKeywordItem(completionItems, context, "Decimal", "Decimal");
				AddNativeTypeKeywordItem(completionItems, context, "Double", "Double");
				AddNativeTypeKeywordItem(completionItems, context, "Short", "Int16");
				AddNativeTypeKeywordItem(completionItems, context, "Integer", "Int32");
				AddNativeTypeKeywordItem(completionItems, context, "Long", "Int64");
				AddNativeTypeKeywordItem(completionItems, context, "Object", "Object");
				AddNativeTypeKeywordItem(completionItems, context, "SByte", "SByte");
				AddNativeTypeKeywordItem(completionItems, context, "Single", "Single");
				AddNativeTypeKeywordItem(completionItems, context, "String", "String");
				AddNativeTypeKeywordItem(completionItems, context, "UShort", "UInt16");
				AddNativeTypeKeywordItem(completionItems, context, "UInteger", "UInt32");
				AddNativeTypeKeywordItem(completionItems, context, "ULong", "UInt64");
				// Keys that repeat across groups, such as "Global" and "New", just overwrite the
				// same dictionary entry.
				AddKeywordItem(completionItems, "Global");
				AddKeywordItem(completionItems, "New");
			}

			// Add expression keywords
			if (noContextNeeded || typeOrExpressionContextNeeded) {
				AddKeywordItem(completionItems, "AddressOf");
				AddKeywordItem(completionItems, "Aggregate");
				AddKeywordItem(completionItems, "CBool");
				AddKeywordItem(completionItems, "CByte");
				AddKeywordItem(completionItems, "CChar");
				AddKeywordItem(completionItems, "CDate");
				AddKeywordItem(completionItems, "CDbl");
				AddKeywordItem(completionItems, "CDec");
				AddKeywordItem(completionItems, "CInt");
				AddKeywordItem(completionItems, "CLng");
				AddKeywordItem(completionItems, "CObj");
				AddKeywordItem(completionItems, "CSByte");
				AddKeywordItem(completionItems, "CShort");
				AddKeywordItem(completionItems, "CSng");
				AddKeywordItem(completionItems, "CStr");
				AddKeywordItem(completionItems, "CType");
				AddKeywordItem(completionItems, "CUInt");
				AddKeywordItem(completionItems, "CULng");
				AddKeywordItem(completionItems, "CUShort");
				AddKeywordItem(completionItems, "DirectCast");
				AddKeywordItem(completionItems, "End");
				AddKeywordItem(completionItems, "False");
				AddKeywordItem(completionItems, "From");
				AddKeywordItem(completionItems, "Function");
				AddKeywordItem(completionItems, "GetType");
				AddKeywordItem(completionItems, "GetXmlNamespace");
				AddKeywordItem(completionItems, "Global");
				AddKeywordItem(completionItems, "If");
				AddKeywordItem(completionItems, "IIf");
				AddKeywordItem(completionItems, "Me");
				AddKeywordItem(completionItems, "MyBase");
				AddKeywordItem(completionItems, "MyClass");
				AddKeywordItem(completionItems, "New");
				AddKeywordItem(completionItems, "Not");
				AddKeywordItem(completionItems, "Nothing");
				AddKeywordItem(completionItems, "REM");
				AddKeywordItem(completionItems, "Sub");
				AddKeywordItem(completionItems, "True");
				AddKeywordItem(completionItems, "TryCast");
				AddKeywordItem(completionItems, "TypeOf");
			}

			// Add query clause keywords
			if (queryClauseNeeded) {
				AddKeywordItem(completionItems, "Aggregate");
				AddKeywordItem(completionItems, "Ascending");
				AddKeywordItem(completionItems, "By");
				AddKeywordItem(completionItems, "Descending");
				AddKeywordItem(completionItems, "Distinct");
				AddKeywordItem(completionItems, "Equals");
				AddKeywordItem(completionItems, "From");
				AddKeywordItem(completionItems, "Group");
				AddKeywordItem(completionItems, "Into");
				AddKeywordItem(completionItems, "Join");
				AddKeywordItem(completionItems, "Order");
				AddKeywordItem(completionItems, "Skip");
				AddKeywordItem(completionItems, "Take");
				AddKeywordItem(completionItems, "Where");
			}

			// Add all statement keywords
			if (noContextNeeded) {
				AddKeywordItem(completionItems, "AddHandler");
				AddKeywordItem(completionItems, "Alias");
				AddKeywordItem(completionItems, "And");
				AddKeywordItem(completionItems, "AndAlso");
				AddKeywordItem(completionItems, "As");
				AddKeywordItem(completionItems, "ByRef");
				AddKeywordItem(completionItems, "ByVal");
				AddKeywordItem(completionItems, "Call");
				AddKeywordItem(completionItems, "Case");
				AddKeywordItem(completionItems, "Catch");
				AddKeywordItem(completionItems, "Class");
				AddKeywordItem(completionItems, "Const");
				AddKeywordItem(completionItems, "Continue");
				AddKeywordItem(completionItems, "Declare");
				AddKeywordItem(completionItems, "Default");
				AddKeywordItem(completionItems, "Delegate");
				AddKeywordItem(completionItems, "Dim");
				AddKeywordItem(completionItems, "Do");
				AddKeywordItem(completionItems, "Each");
				AddKeywordItem(completionItems, "Else");
				AddKeywordItem(completionItems, "ElseIf");
				AddKeywordItem(completionItems, "Enum");
				AddKeywordItem(completionItems, "Erase");
				AddKeywordItem(completionItems, "Error");
				AddKeywordItem(completionItems, "Event");
				AddKeywordItem(completionItems, "Exit");
				AddKeywordItem(completionItems, "Finally");
				AddKeywordItem(completionItems, "For");
				AddKeywordItem(completionItems, "Friend");
				AddKeywordItem(completionItems, "Get");
				AddKeywordItem(completionItems, "GoTo");
				AddKeywordItem(completionItems, "Handles");
				AddKeywordItem(completionItems, "Implements");
				AddKeywordItem(completionItems, "Imports");
				AddKeywordItem(completionItems, "In");
				AddKeywordItem(completionItems, "Inherits");
				AddKeywordItem(completionItems, "Interface");
				AddKeywordItem(completionItems, "Is");
				AddKeywordItem(completionItems, "IsNot");
				AddKeywordItem(completionItems, "Let");
				AddKeywordItem(completionItems, "Lib");
				AddKeywordItem(completionItems, "Like");
				AddKeywordItem(completionItems, "Loop");
				AddKeywordItem(completionItems, "Mid");
				AddKeywordItem(completionItems, "Mod");
				AddKeywordItem(completionItems, "Module");
				AddKeywordItem(completionItems, "MustInherit");
				AddKeywordItem(completionItems, "MustOverride");
				AddKeywordItem(completionItems, "Namespace");
				AddKeywordItem(completionItems, "Narrowing");
				AddKeywordItem(completionItems, "Next");
				AddKeywordItem(completionItems, "NotInheritable");
				AddKeywordItem(completionItems, "NotOverridable");
				AddKeywordItem(completionItems, "Of");
				AddKeywordItem(completionItems, "On");
				AddKeywordItem(completionItems, "Operator");
				AddKeywordItem(completionItems, "Option");
				AddKeywordItem(completionItems, "Optional");
				AddKeywordItem(completionItems, "Or");
				AddKeywordItem(completionItems, "OrElse");
				AddKeywordItem(completionItems, "Out");
				AddKeywordItem(completionItems, "Overloads");
				AddKeywordItem(completionItems, "Overridable");
				AddKeywordItem(completionItems, "Overrides");
				AddKeywordItem(completionItems, "ParamArray");
				AddKeywordItem(completionItems, "Partial");
				AddKeywordItem(completionItems, "Private");
				AddKeywordItem(completionItems, "Property");
				AddKeywordItem(completionItems, "Protected");
				AddKeywordItem(completionItems, "Public");
				AddKeywordItem(completionItems, "RaiseEvent");
				AddKeywordItem(completionItems, "ReadOnly");
				AddKeywordItem(completionItems, "ReDim");
				AddKeywordItem(completionItems, "RemoveHandler");
				AddKeywordItem(completionItems, "Resume");
				AddKeywordItem(completionItems, "Return");
				AddKeywordItem(completionItems, "Select");
				AddKeywordItem(completionItems, "Set");
				AddKeywordItem(completionItems, "Shadows");
				AddKeywordItem(completionItems, "Shared");
				AddKeywordItem(completionItems, "Static");
				AddKeywordItem(completionItems, "Step");
				AddKeywordItem(completionItems, "Stop");
				AddKeywordItem(completionItems, "Structure");
				AddKeywordItem(completionItems, "SyncLock");
				AddKeywordItem(completionItems, "Then");
				AddKeywordItem(completionItems, "Throw");
				AddKeywordItem(completionItems, "To");
				AddKeywordItem(completionItems, "Try");
				AddKeywordItem(completionItems, "Until");
				AddKeywordItem(completionItems, "Using");
				AddKeywordItem(completionItems, "When");
				AddKeywordItem(completionItems, "While");
				AddKeywordItem(completionItems, "Widening");
				AddKeywordItem(completionItems, "With");
				AddKeywordItem(completionItems, "WithEvents");
				AddKeywordItem(completionItems, "WriteOnly");
				AddKeywordItem(completionItems, "Xor");
			}
		}

		/// <summary>
		/// Adds a namespace item.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> to use.</param>
		/// <param name="result">The <see cref="INamespaceResolverResult"/> to add.</param>
		/// <param name="shouldEscapeIdentifier">A value indicating whether the identifier should be escaped.</param>
		private static void AddNamespaceItem(Dictionary<string, ICompletionItem> completionItems, IProjectAssembly projectAssembly, INamespaceResolverResult result, bool shouldEscapeIdentifier) {
			// Validate
			if (result.Definitions == null)
				return;
			var name = result.Name;
			if (string.IsNullOrEmpty(name))
				return;

			var unescapedName = name;
			if (shouldEscapeIdentifier)
				name = "[" + name + "]";

			// Add item
			completionItems[name] = new CompletionItem(unescapedName, new CommonImageSourceProvider(CommonImage.Namespace), new VBNamespaceContentProvider(projectAssembly, result, false), name, null, result);
		}

		/// <summary>
		/// Adds a native type keyword item.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="context">The current <see cref="IDotNetContext"/>.</param>
		/// <param name="keyword">A string containing the Visual Basic keyword</param>
		/// <param name="typeName">A string containing the type name within the System namespace</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		private static void AddNativeTypeKeywordItem(Dictionary<string, ICompletionItem> completionItems, IDotNetContext context, string keyword, string typeName) {
			// Resolve native type
			var projectAssembly = (context != null ? context.ProjectAssembly : null);
			var resolver = (projectAssembly != null ? projectAssembly.Resolver : null);

			IContentProvider completionItemContentProvider = null;
			ITypeReference typeReference = null;

			if (resolver != null) {
				// Try to find the native type
				var request = new ResolverRequest(
					new QualifiedName(
						null,
						/* isGlobal = */ true,
						new ISimpleName[] {
							new SimpleName("System"),
							new SimpleName(typeName)
						}
					)
				);

				var resultSet = resolver.Resolve(request);
				// Only the first result is used, and it must be a type. Otherwise the keyword
				// keeps the keyword image and has no description.
				if ((resultSet != null) && (resultSet.Results.Count > 0)) {
					var typeResult = resultSet.Results[0] as ITypeResolverResult;
					if (typeResult != null) {
						typeReference = typeResult.Type;
						completionItemContentProvider = new VBTypeContentProvider(projectAssembly, typeResult, false);
					}
				}
			}

			CommonImage commonImage = CommonImage.Keyword;
			if (typeReference != null)
				commonImage = (CommonImage)Enum.Parse(typeof(CommonImage), VBTypeContentProvider.GetCommonImageKey(typeReference), true);

			// Add item
			completionItems[keyword] = new CompletionItem(keyword, new CommonImageSourceProvider(commonImage), completionItemContentProvider, keyword, null, null);
		}

		/// <summary>
		/// Adds a parameter item.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> to use.</param>
		/// <param name="result">The <see cref="IParameterResolverResult"/> to add.</param>
		/// <param name="shouldEscapeIdentifier">A value indicating whether the identifier should be escaped.</param>
		private static void AddParameterItem(Dictionary<string, ICompletionItem> completionItems, IProjectAssembly projectAssembly, IParameterResolverResult result, bool shouldEscapeIdentifier) {
			// Validate
			if (result.Parameter == null)
				return;
			var name = result.Name;
			if (string.IsNullOrEmpty(name))
				return;

			var unescapedName = name;
			if (shouldEscapeIdentifier)
				name = "[" + name + "]";

			// Add item
			completionItems[name] = new CompletionItem(unescapedName, new CommonImageSourceProvider(CommonImage.FieldPublic), new VBParameterContentProvider(projectAssembly, result, false), name, null, result);
		}

		/// <summary>
		/// Adds a type item.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> to use.</param>
		/// <param name="result">The <see cref="ITypeResolverResult"/> to add.</param>
		/// <param name="shouldEscapeIdentifier">A value indicating whether the identifier should be escaped.</param>
		/// <param name="isForAttributes">Determines whether "Attribute" should be removed from the end of the type name.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.CompletionItem.#ctor(System.String,QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IImageSourceProvider,QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IContentProvider,System.String,System.String,System.Object)")]
		private static void AddTypeItem(Dictionary<string, ICompletionItem> completionItems, IProjectAssembly projectAssembly, ITypeResolverResult result, bool shouldEscapeIdentifier, bool isForAttributes) {
			// Validate
			if (result.Type == null)
				return;
			var typeDefinition = result.Type as ITypeDefinition;
			if ((typeDefinition != null) && (typeDefinition.IsHidden))
				return;
			var name = result.Name;
			if (string.IsNullOrEmpty(name))
				return;

			// Remove "Attribute" if needed
			if ((isForAttributes) && (name.EndsWith("Attribute", StringComparison.Ordinal)))
				name = name.Substring(0, name.Length - 9);

			var unescapedName = name;
			// For a generic type such as "List`1", "List" is inserted and "List(Of ...)" is shown.
			// Keys use the display text, so "List" and "List(Of ...)" can both appear.
			if (result.Type.IsGenericType) {
				int index = name.LastIndexOf('`');
				if (index != -1)
					unescapedName = name.Substring(0, index);
				name = unescapedName + "(Of ...)";
			}

			var displayText = name;
			if (shouldEscapeIdentifier) {
				// Types in the System namespace are not bracketed even when their name is a
				// keyword.
				if ((typeDefinition != null) && (typeDefinition.Namespace != "System")) {
					unescapedName = "[" + unescapedName + "]";
					displayText = "[" + displayText + "]";
				}
			}

			// Add item
			var commonImageKey = VBTypeContentProvider.GetCommonImageKey(result.Type);
			// A null image key gives an item with no image rather than a failure.
			var imageSourceProvider = (commonImageKey != null ? new CommonImageSourceProvider((CommonImage)Enum.Parse(typeof(CommonImage), commonImageKey, true)) : null);
			completionItems[displayText] = new CompletionItem(name, imageSourceProvider, new VBTypeContentProvider(projectAssembly, result, false), unescapedName, null, result);
		}

		/// <summary>
		/// Adds a type member item.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> to use.</param>
		/// <param name="result">The <see cref="ITypeMemberResolverResult"/> to add.</param>
		/// <param name="shouldEscapeIdentifier">A value indicating whether the identifier should be escaped.</param>
		/// <param name="context">The current <see cref="IDotNetContext"/>.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.CompletionItem.#ctor(System.String,QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IImageSourceProvider,QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IContentProvider,System.String,System.String,System.Object)")]
		private static void AddTypeMemberItem(Dictionary<string, ICompletionItem> completionItems, IProjectAssembly projectAssembly, ITypeMemberResolverResult result, bool shouldEscapeIdentifier, IDotNetContext context) {
			// Validate
			if ((result.Member == null) || (result.Member.IsHidden))
				return;
			var unescapedName = result.Name;
			if (string.IsNullOrEmpty(unescapedName))
				return;

			// Make special adjustments
			switch (result.Member.Kind) {
				case TypeMemberDefinitionKind.Constructor:
					// A constructor is offered as "New" only inside a non-Shared constructor. Its
					// name is never bracketed, because "New" must be typed as the keyword.
					if (!IsInInstanceConstructor(context))
						return;
					unescapedName = "New";
					shouldEscapeIdentifier = false;
					break;
				// Operators are never offered as members.
				case TypeMemberDefinitionKind.Operator:
					return;
			}

			var name = unescapedName;
			// The roles differ from AddTypeItem: here name is the inserted text and unescapedName
			// is the display text. For example, "Select`1" inserts "Select" and shows "Select(Of
			// ...)".
			if ((result.Member != null) && (result.Member.IsGenericMethod) && (!string.IsNullOrEmpty(unescapedName))) {
				int index = unescapedName.LastIndexOf('`');
				if (index != -1)
					name = unescapedName.Substring(0, index);
				unescapedName = name + "(Of ...)";
			}

			var displayText = unescapedName;
			if (shouldEscapeIdentifier) {
				name = "[" + name + "]";
				displayText = "[" + displayText + "]";
			}

			// Add item
			var commonImageKey = VBTypeMemberContentProvider.GetCommonImageKey(result.Member);
			var imageSourceProvider = (commonImageKey != null ? new CommonImageSourceProvider((CommonImage)Enum.Parse(typeof(CommonImage), commonImageKey, true)) : null);
			completionItems[displayText] = new CompletionItem(unescapedName, imageSourceProvider, new VBTypeMemberContentProvider(projectAssembly, result, false), name, null, result);
		}

		/// <summary>
		/// Adds a variable item.
		/// </summary>
		/// <param name="completionItems">The dictionary of completion items keyed by display text.</param>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> to use.</param>
		/// <param name="result">The <see cref="IVariableResolverResult"/> to add.</param>
		/// <param name="shouldEscapeIdentifier">A value indicating whether the identifier should be escaped.</param>
		private static void AddVariableItem(Dictionary<string, ICompletionItem> completionItems, IProjectAssembly projectAssembly, IVariableResolverResult result, bool shouldEscapeIdentifier) {
			// Validate
			if (result.Variable == null)
				return;
			var name = result.Name;
			if (string.IsNullOrEmpty(name))
				return;

			var unescapedName = name;
			if (shouldEscapeIdentifier)
				name = "[" + name + "]";

			// Add item
			completionItems[name] = new CompletionItem(unescapedName, new CommonImageSourceProvider(CommonImage.FieldPublic), new VBVariableContentProvider(projectAssembly, result, false), name, null, result);
		}

		/// <summary>
		/// Returns a value indicating whether the identifier is a VB keyword.
		/// </summary>
		/// <param name="identifier">The identifier to check.</param>
		/// <returns><see langword="true"/> if the identifier is a keyword; otherwise, <see langword="false"/>.</returns>
		private static bool IsKeyword(string identifier) {
			// A keyword token's description is its text; VB keywords ignore case
			VBTokenId tokenIds = new VBTokenId();
			for (int tokenId = tokenIds.MinId; tokenId <= tokenIds.MaxId; tokenId++) {
				if (VBTokenId.IsKeywordClassificationType(tokenId) && string.Equals(tokenIds.GetDescription(tokenId), identifier, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns a value indicating whether the identifier needs to be escaped.
		/// </summary>
		/// <param name="lexer">A <see cref="VBLexer"/>.</param>
		/// <param name="context">A <see cref="IDotNetContext"/> instance.</param>
		/// <param name="identifier">A string containing the identifier to potentially escape.</param>
		/// <returns>
		/// <see langword="true"/> if the identifier should be escaped; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool ShouldEscapeIdentifier(VBLexer lexer, IDotNetContext context, string identifier) {
			// Keyword-named identifiers are bracketed only when there is no target expression.
			// After a qualifier such as "x." the name is inserted bare.
			return ((lexer != null) && (context != null) && (context.TargetExpression == null) && (!string.IsNullOrEmpty(identifier)) && (VBCompletionProvider.IsKeyword(identifier)));
		}

		/// <summary>
		/// Returns a value indicating whether the specified context is located inside an instance constructor.
		/// </summary>
		/// <param name="context">A <see cref="IDotNetContext"/> instance.</param>
		/// <returns>
		/// <see langword="true"/> if the context is located inside an instance constructor; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool IsInInstanceConstructor(IDotNetContext context) {
			if (context != null) {
				var containingAstNode = context.ContainingAstNode;
				// The item counts as inside an instance constructor only when the node is a
				// constructor body and its parent is a constructor without the Static modifier.
				if ((containingAstNode != null) && (containingAstNode.Id == DotNetAstNodeId.ConstructorBody)) {
					var declaration = containingAstNode.Parent as ConstructorDeclaration;
					if ((declaration != null) && ((declaration.Modifiers & Modifiers.Static) != Modifiers.Static))
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Creates the context for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">A <see cref="IEditorView"/>.</param>
		/// <returns>An <see cref="IDotNetContext"/> for the <see cref="IEditorView"/>.</returns>
		protected override IDotNetContext CreateContext(IEditorView view) {
			if (view == null)
				throw new ArgumentNullException("view");
			// The context is built at the end of the selection, which is the caret side.
			return (new VBContextFactory()).CreateContext(view.Selection.EndSnapshotOffset, DotNetContextKind.SelfAndSiblings);
		}

		/// <summary>
		/// Called after the editor's document text has changed.
		/// </summary>
		/// <param name="editor">The source <see cref="SyntaxEditor"/>.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that describes the event arguments.</param>
		protected virtual void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			if ((editor == null) || (e == null))
				return;

			// Input already handled by another sink is left alone.
			if (e.Handled)
				return;

			var typedText = e.TypedText;
			if (typedText == null)
				return;

			switch (typedText) {
				case ".": {
					var reader = editor.ActiveView.GetReader();
					var token = reader.Token;
					if (token != null) {
						// A typed '.' opens a session only in the Default or ImportsStatement lexical state.
						switch (token.LexicalStateId) {
							case VBLexicalStateId.Default:
							case VBLexicalStateId.ImportsStatement:
								this.RequestSession(editor.ActiveView, false);
								break;
						}
					}
					break;
				}
				case "<": {
					var reader = editor.ActiveView.GetReader();
					// This steps back over the typed '<' so the token is the one holding it.
					reader.ReadCharacterReverse();
					var token = reader.Token;
					if ((token != null) && (token.Id == VBTokenId.DocumentationCommentTag))
						this.RequestSession(editor.ActiveView, false);
					break;
				}
				default:
					// Other text opens a session only at a word start that
					// ShouldShowForTypedWordStart accepts.
					if ((e.IsTypedWordStart) && (this.ShouldShowForTypedWordStart(editor.ActiveView)))
						this.RequestSession(editor.ActiveView, false);
					break;
			}
		}

		/// <summary>
		/// Called after the editor's document text is changing.
		/// </summary>
		/// <param name="editor">The source <see cref="SyntaxEditor"/>.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that describes the event arguments.</param>
		protected virtual void OnDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {}

		/// <summary>
		/// Requests a session.
		/// </summary>
		/// <param name="view">The target <see cref="IEditorView"/>.</param>
		/// <param name="canCommitWithoutPopup">Whether the session can commit without the popup being displayed.</param>
		/// <returns>
		/// <see langword="true"/> if a session was opened; otherwise, <see langword="false"/>.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public override bool RequestSession(IEditorView view, bool canCommitWithoutPopup) {
			// Validate parameters
			if (view == null)
				return false;

			// Create a context
			var context = this.CreateContext(view);
			if (context == null)
				return false;

			// Check location
			if (context.Location != null) {
				// No completion is offered inside comments, character or string literals, or
				// preprocessor directives.
				if ((context.Location == VBContextLocations.Comment) ||
					(context.Location == VBContextLocations.LiteralCharacter) ||
					(context.Location == VBContextLocations.LiteralString) ||
					(context.Location == VBContextLocations.PreprocessorDirective))
					return false;
			}

			// Create the completion items
			var completionItems = new Dictionary<string, ICompletionItem>();
			if (context.Location == VBContextLocations.DocumentationComment)
				AddDocumentationCommentItems(completionItems, view);
			else {
				// Handle resolution
				var literalExpression = context.TargetExpression as LiteralExpression;
				// A dot after a character, hexadecimal, integer or string literal offers nothing.
				if (literalExpression != null) {
					switch (literalExpression.Kind) {
						case LiteralExpressionKind.Character:
						case LiteralExpressionKind.HexInteger:
						case LiteralExpressionKind.Integer:
						case LiteralExpressionKind.String:
							return false;
					}
				}

				// Resolve
				var resultSet = context.Resolve();
				// With no resolver results, nothing is shown, not even keywords or snippets.
				if ((resultSet == null) || (resultSet.Results == null) || (resultSet.Results.Count == 0))
					return false;

				var isForAttributes = (context.Location == VBContextLocations.Attribute);

				var language = view.SyntaxEditor.Document.Language;
				var lexer = (language != null ? language.GetLexer() as VBLexer : null);
				// Results share one dictionary keyed by display text, so a later result with the
				// same key replaces an earlier one.
				foreach (IResolverResult resolverResult in resultSet.Results) {
					if (resolverResult != null) {
						var shouldEscapeIdentifier = ShouldEscapeIdentifier(lexer, context, resolverResult.Name);

						// Check for namespace
						var namespaceResult = resolverResult as INamespaceResolverResult;
						if (namespaceResult != null)
							AddNamespaceItem(completionItems, context.ProjectAssembly, namespaceResult, shouldEscapeIdentifier);
						else {
							// Check for type
							var typeResult = resolverResult as ITypeResolverResult;
							if (typeResult != null)
								AddTypeItem(completionItems, context.ProjectAssembly, typeResult, shouldEscapeIdentifier, isForAttributes);
							else {
								// Check for type member
								var memberResult = resolverResult as ITypeMemberResolverResult;
								if (memberResult != null)
									AddTypeMemberItem(completionItems, context.ProjectAssembly, memberResult, shouldEscapeIdentifier, context);
								else {
									// Check for parameter
									var parameterResult = resolverResult as IParameterResolverResult;
									if (parameterResult != null)
										AddParameterItem(completionItems, context.ProjectAssembly, parameterResult, shouldEscapeIdentifier);
									else {
										// Check for variable
										var variableResult = resolverResult as IVariableResolverResult;
										if (variableResult != null)
											AddVariableItem(completionItems, context.ProjectAssembly, variableResult, shouldEscapeIdentifier);
									}
								}
							}
						}
					}
				}

				// Add other items
				if (context.TargetExpression == null) {
					AddKeywordItems(completionItems, context);
					AddCodeSnippetItems(completionItems, view);
				}
			}

			// Show the session
			if (completionItems.Count > 0) {
				// Create the session
				var session = new CompletionSession();
				session.CanCommitWithoutPopup = canCommitWithoutPopup;
				session.Context = context;
				session.MatchOptions = CompletionMatchOptions.UseAcronyms | CompletionMatchOptions.UseShorthand;

				// Add additional allowed characters for docs
				if (context.Location == VBContextLocations.DocumentationComment) {
					// These characters let doc tags such as "!--" or "![CDATA[" be typed without
					// closing the popup.
					session.AllowedCharacters.Add('!');
					session.AllowedCharacters.Add('[');
					session.AllowedCharacters.Add('-');
				}

				// Add the items
				foreach (var completionItem in completionItems.Values) {
					if (completionItem != null)
						session.Items.Add(completionItem);
				}

				// Ensure the view is in a state to show the session
				view.Scroller.ScrollToCaret();

				// Open the session
				if (this.OnSessionOpening(session)) {
					// If an initialization snapshot range is provided, we need to pass the associated text range
					// to the session so only the typed text on the current line (and not expressions on previous lines)
					// will trigger session filtering
					if ((context.InitializationSnapshotRange.HasValue) && (context.InitializationSnapshotRange.Value.StartOffset != context.SnapshotOffset.Offset))
						session.Open(view, context.InitializationSnapshotRange.Value.TextRange);
					else
						session.Open(view);
					return true;
				}
			}

			// An empty item set or a cancelled opening both return false.
			return false;
		}

		/// <summary>
		/// Returns a value indicating whether the session should be shown based on the typed <see cref="Char">characters</see>.
		/// </summary>
		/// <param name="view">The target <see cref="IEditorView"/>.</param>
		/// <returns>
		/// <see langword="true"/> if the session should be shown; otherwise, <see langword="false"/>.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override bool ShouldShowForTypedWordStart(IEditorView view) {
			if ((this.CanShowOnTypedWordStart) && (view != null)) {
				var reader = view.GetReader();
				if (reader != null) {
					// A popup opens on a word start only when the previous token is an identifier.
					// Whitespace and comments before it are skipped. The first other token decides
					// the result, and reaching the document start gives false.
					var token = reader.ReadTokenReverse();
					if ((token != null) && (token.Id == VBTokenId.Identifier)) {
						for (token = reader.ReadTokenReverse(); token != null; token = reader.ReadTokenReverse()) {
							switch (token.Id) {
								case VBTokenId.Whitespace:
								case VBTokenId.SingleLineComment:
								case VBTokenId.RemComment:
									continue;
								case VBTokenId.LineTerminator:
								case VBTokenId.OpenParenthesis:
								case VBTokenId.ColonEquals:
								case VBTokenId.Comma:
								case VBTokenId.Take:
								case VBTokenId.Where:
								case VBTokenId.XmlEmbeddedExpressionStart:
								case VBTokenId.AddHandler:
								case VBTokenId.AddressOf:
								case VBTokenId.And:
								case VBTokenId.AndAlso:
								case VBTokenId.As:
								case VBTokenId.Call:
								case VBTokenId.Case:
								case VBTokenId.Each:
								case VBTokenId.ElseIf:
								case VBTokenId.Erase:
								case VBTokenId.Error:
								case VBTokenId.For:
								case VBTokenId.If:
								case VBTokenId.Imports:
								case VBTokenId.In:
								case VBTokenId.Like:
								case VBTokenId.Mod:
								case VBTokenId.New:
								case VBTokenId.Next:
								case VBTokenId.Not:
								case VBTokenId.Or:
								case VBTokenId.OrElse:
								case VBTokenId.ReDim:
								case VBTokenId.RemoveHandler:
								case VBTokenId.Return:
								case VBTokenId.Select:
								case VBTokenId.SyncLock:
								case VBTokenId.Throw:
								case VBTokenId.To:
								case VBTokenId.TypeOf:
								case VBTokenId.Until:
								case VBTokenId.When:
								case VBTokenId.While:
								case VBTokenId.With:
								case VBTokenId.Xor:
								case VBTokenId.Addition:
								case VBTokenId.Subtraction:
								case VBTokenId.Multiplication:
								case VBTokenId.FloatingPointDivision:
								case VBTokenId.IntegerDivision:
								case VBTokenId.Exponentiation:
								case VBTokenId.LessThan:
								case VBTokenId.GreaterThan:
								case VBTokenId.Equality:
								case VBTokenId.Inequality:
								case VBTokenId.LessThanOrEqual:
								case VBTokenId.GreaterThanOrEqual:
								case VBTokenId.Concatenation:
								case VBTokenId.LeftShift:
								case VBTokenId.RightShift:
								case VBTokenId.AdditionAssignment:
								case VBTokenId.SubtractionAssignment:
								case VBTokenId.MultiplicationAssignment:
								case VBTokenId.FloatingPointDivisionAssignment:
								case VBTokenId.IntegerDivisionAssignment:
								case VBTokenId.ExponentiationAssignment:
								case VBTokenId.ConcatenationAssignment:
								case VBTokenId.LeftShiftAssignment:
								// For the listed preceding tokens, the popup also needs a context
								// with a known location.
								case VBTokenId.RightShiftAssignment: {
									var context = this.CreateContext(view);
									return ((context != null) && (context.Location != null));
								}
								default:
									return false;
							}
						}
					}
				}
			}

			return false;
		}
	}

}
