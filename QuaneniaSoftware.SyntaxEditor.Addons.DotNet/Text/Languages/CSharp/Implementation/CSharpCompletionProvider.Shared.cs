namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Languages.CSharp.Implementation.ContentProviders;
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
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.RegularExpressions;
	using QuaneniaSoftware.UI.Xaml;
	using QuaneniaSoftware.UI.Xaml.Controls;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// Provides an <see cref="ICompletionProvider"/> implementation for the C# language.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	public class CSharpCompletionProvider : DotNetCompletionProviderBase, IEditorDocumentTextChangeEventSink {

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpCompletionProvider"/> class.
		/// </summary>
		public CSharpCompletionProvider()
			: base("C#") {
		}

		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			this.OnDocumentTextChanged(editor, e);
		}

		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {
			this.OnDocumentTextChanging(editor, e);
		}

		/// <summary>
		/// Adds <see cref="ICompletionItem"/> instances to the specified <see cref="Dictionary{TKey,TValue}"/>  that describe <see cref="ICodeSnippet"/> instances from the provider.
		/// </summary>
		/// <param name="completionItems">The completion items to which items will be added.</param>
		/// <param name="view">An <see cref="IEditorView"/>.</param>
		private static void AddCodeSnippetItems(Dictionary<string, ICompletionItem> completionItems, IEditorView view) {
			var providersProvider = view.SyntaxEditor.Document.Language.GetService<ICodeSnippetProvider>();
			var providers = (providersProvider != null ? new ICodeSnippetProvider[] { providersProvider } : null);
			if (providers != null) {
				foreach (ICodeSnippetProvider provider in providers)
					AddCodeSnippetItemsRecursive(completionItems, provider.RootFolder);
			}
		}

		/// <summary>
		/// Adds <see cref="ICompletionItem"/> instances to the specified <see cref="Dictionary{TKey,TValue}"/>  that describe <see cref="ICodeSnippet"/> instances from the specified <see cref="ICodeSnippetFolder"/> and all it's children.
		/// </summary>
		/// <param name="completionItems">The completion items to which items will be added.</param>
		/// <param name="folder">The <see cref="ICodeSnippetFolder"/> from which <see cref="ICompletionItem"/> instances will be created.</param>
		private static void AddCodeSnippetItemsRecursive(Dictionary<string, ICompletionItem> completionItems, ICodeSnippetFolder folder) {
			if (folder != null) {
				if (folder.Items != null) {
					foreach (ICodeSnippetMetadata snippet in folder.Items) {
						if ((snippet != null) && (!String.IsNullOrEmpty(snippet.Shortcut)))
							completionItems[snippet.Shortcut] = new CompletionItem(snippet.Shortcut, new CommonImageSourceProvider(CommonImage.FolderClosed), new CSharpCodeSnippetContentProvider(snippet), snippet.Shortcut, null, snippet);
					}
				}

				if (folder.Folders != null) {
					foreach (ICodeSnippetFolder childFolder in folder.Folders)
						AddCodeSnippetItemsRecursive(completionItems, childFolder);
				}
			}
		}

		/// <summary>
		/// Adds <see cref="ICompletionItem"/> instances that document tags to the specified <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <param name="completionItems">The completion items to which items will be added.</param>
		/// <param name="view">An <see cref="IEditorView"/>.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void AddDocumentationCommentItems(Dictionary<string, ICompletionItem> completionItems, IEditorView view) {
			var language = view.SyntaxEditor.Document.Language;
			if (language == null)
				return;

			var autoCompleter = language.GetDocumentationCommentAutoCompleter() as DocumentationCommentAutoCompleterBase;
			if (autoCompleter == null)
				return;

			var reader = view.GetReader();

			// Only continue within a documentation comment
			IToken token = reader.Token;
			// A token in the DocumentationComment lexical state is taken to mean the caret is inside a documentation
			// comment; anything else yields no items.
			if ((token == null) || (token.LexicalStateId != CSharpLexicalStateId.DocumentationComment))
				return;

			bool includeLessThan = true;
			// Mid-token on a documentation comment tag token, items are offered only when the caret sits one character
			// past the token start between two '<' characters; the typed '<' is then already
			// present, so items omit it.
			if ((token.Id == CSharpTokenId.DocumentationCommentTag) && (!reader.IsAtTokenStart)) {
				if ((token.StartOffset != reader.Offset - 1) || (reader.PeekCharacterReverse() != '<') || (reader.PeekCharacter() != '<'))
					return;
				includeLessThan = false;
			}
			else if (reader.PeekCharacterReverse() == '<') {
				// A '<' just before the caret is already typed, so tag items must not insert
				// another one.
				includeLessThan = false;
			}

			// Find last start tag
			string lastUnmatchedStartElement = null;
			Stack<String> endTagStack = new Stack<String>();
			bool isFinished = false;
			// Walks backward from the caret, one token at a time, to find the nearest start tag
			// that has no matching end tag before the caret.
			token = reader.ReadTokenReverse();

			// If the token just before the caret is a documentation comment tag token that does not end in '<' or '>',
			// the caret is inside a tag name or attribute and no items are offered.
			if ((token != null) && (token.Id == CSharpTokenId.DocumentationCommentTag)) {
				switch (reader.Snapshot.GetSubstring(token.EndOffset - 1, 1)) {
					case "<":
					case ">":
						break;
					default:
						return;
				}
			}

			while(token != null) {
				switch(token.Id) {
					case CSharpTokenId.DocumentationCommentTag:
						// Once an unmatched start tag is found, later tags are skipped but the
						// walk continues until a token outside the accepted set ends it.
						if (String.IsNullOrEmpty(lastUnmatchedStartElement)) {
							DocumentationCommentAutoCompleterBase.DocTagData docTagData = new DocumentationCommentAutoCompleterBase.DocTagData(autoCompleter, reader.TokenText);
							switch (docTagData.Kind) {
								case DocumentationCommentAutoCompleterBase.DocTagKind.End:
									// End tags are pushed so a start tag found further back can
									// cancel against them; for "<a><b></b>" read in reverse, "b"
									// pops "b" and "a" is left unmatched.
									endTagStack.Push(docTagData.Name);
									break;
								case DocumentationCommentAutoCompleterBase.DocTagKind.Start:
									// A start tag cancels only against the most recently pushed
									// end tag; a mismatch still pops that entry and marks the
									// start tag as unmatched.
									if ((endTagStack.Count != 0) && (endTagStack.Pop() == docTagData.Name))
										break;

									// This start tag is unmatched
									lastUnmatchedStartElement = docTagData.Name;
									break;
							}
						}
						break;
					case CSharpTokenId.WhiteSpace:
					case CSharpTokenId.LineTerminator:
					case CSharpTokenId.DocumentationCommentDelimiter:
					case CSharpTokenId.DocumentationCommentText:
						break;
					// Any token kind not listed means the walk has left the comment, so scanning
					// stops there.
					default:
						isFinished = true;
						break;
				}

				if (isFinished)
					break;
				token = reader.ReadTokenReverse();
			}

			StringBuilder xmlDocText = new StringBuilder();
			// The first read moves forward past the token where the reverse walk stopped, so the
			// forward pass starts inside the comment again.
			reader.ReadToken();
			token = reader.ReadToken();
			isFinished = false;
			// Collects the comment text forward from there to the end of the comment; whitespace
			// and delimiter tokens are left out of the text but do not end the scan.
			while (token != null) {
				switch (token.Id) {
					case CSharpTokenId.LineTerminator:
					case CSharpTokenId.DocumentationCommentTag:
					case CSharpTokenId.DocumentationCommentText:
						xmlDocText.Append(reader.Snapshot.GetSubstring(token.TextRange));
						break;
					case CSharpTokenId.WhiteSpace:
					case CSharpTokenId.DocumentationCommentDelimiter:
						break;
					default:
						isFinished = true;
						break;
				}
				if (isFinished)
					break;
				
				token = reader.ReadToken();
			}

			// The offset is taken after both passes, so it is wherever the forward scan left the
			// reader, not necessarily the caret.
			var offset = new TextSnapshotOffset(reader.Snapshot, reader.Offset);
			var data = autoCompleter.GetAutoCompleteData(offset);
			if (data == null)
				return;

			DotNetCompletionProviderBase.AddDocumentationCommentItems(completionItems, data, xmlDocText.ToString(), lastUnmatchedStartElement, includeLessThan);
		}

		/// <summary>
		/// Adds a C# keyword completion item.
		/// </summary>
		/// <param name="completionItems">The completion items to which items will be added.</param>
		/// <param name="keyword">A keyword.</param>
		private static void AddKeywordItem(Dictionary<string, ICompletionItem> completionItems, string keyword) {
			completionItems[keyword] = new CompletionItem(keyword, new CommonImageSourceProvider(CommonImage.Keyword), null, keyword, null, null);
		}

		/// <summary>
		/// Adds <see cref="ICompletionItem"/> instances that describe keywords to the specified <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <param name="completionItems">The completion items to which keyword items will be added.</param>
		/// <param name="context">An <see cref="IDotNetContext"/>.</param>
		private static void AddKeywordItems(Dictionary<string, ICompletionItem> completionItems, IDotNetContext context) {
			// Each flag chooses a group of keywords below; with no context location everything is
			// offered, and isQueryExpression is never set, so query keywords are only reached
			// through "from" in the prefix group.
			bool isGlobalContext = false, isNewExpression = false, isPrefixExpressionContext = false, isQueryExpression = false, isVariableContext = false, isVoidContext = false;

			if ((context != null) && (context.Location != null)) {
				if (context.Location == CSharpContextLocations.ExpressionStart) {
					isPrefixExpressionContext = true;
				}
				else if (context.Location == CSharpContextLocations.ObjectCreationExpressionType) {
					isNewExpression = true;
				}
				else if (context.Location == CSharpContextLocations.Type) {
					isNewExpression = true;
				}
				else if (context.Location == CSharpContextLocations.LocalVariableType) {
					isNewExpression = true;
					isVariableContext = true;
				}
				else if (context.Location == CSharpContextLocations.ReturnType) {
					isNewExpression = true;
					isVoidContext = true;
				}
			}
			else {
				isGlobalContext = true;
			}

			// Keys are the keyword text, so "global", added in two groups, ends up as one entry.
			if ((isGlobalContext) || (isNewExpression) || (isPrefixExpressionContext)) {
				AddNativeTypeKeywordItem(completionItems, context, "bool", "Boolean");
				AddNativeTypeKeywordItem(completionItems, context, "byte", "Byte");
				AddNativeTypeKeywordItem(completionItems, context, "char", "Char");
				AddNativeTypeKeywordItem(completionItems, context, "decimal", "Decimal");
				AddNativeTypeKeywordItem(completionItems, context, "double", "Double");
				AddNativeTypeKeywordItem(completionItems, context, "short", "Int16");
				AddNativeTypeKeywordItem(completionItems, context, "int", "Int32");
				AddNativeTypeKeywordItem(completionItems, context, "long", "Int64");
				AddNativeTypeKeywordItem(completionItems, context, "object", "Object");
				AddNativeTypeKeywordItem(completionItems, context, "sbyte", "SByte");
				AddNativeTypeKeywordItem(completionItems, context, "float", "Single");
				AddNativeTypeKeywordItem(completionItems, context, "string", "String");
				AddNativeTypeKeywordItem(completionItems, context, "ushort", "UInt16");
				AddNativeTypeKeywordItem(completionItems, context, "uint", "UInt32");
				AddNativeTypeKeywordItem(completionItems, context, "ulong", "UInt64");
				AddKeywordItem(completionItems, "global");
			}

			if ((isGlobalContext) || (isPrefixExpressionContext)) {
				AddKeywordItem(completionItems, "base");
				AddKeywordItem(completionItems, "checked");
				AddKeywordItem(completionItems, "default");
				AddKeywordItem(completionItems, "delegate");
				AddKeywordItem(completionItems, "false");
				AddKeywordItem(completionItems, "from"); // NOTE: Not ideal to place here since it's a query keyword
				AddKeywordItem(completionItems, "global");
				AddKeywordItem(completionItems, "new");
				AddKeywordItem(completionItems, "null");
				AddKeywordItem(completionItems, "sizeof");
				AddKeywordItem(completionItems, "this");
				AddKeywordItem(completionItems, "true");
				AddKeywordItem(completionItems, "typeof");
				AddKeywordItem(completionItems, "unchecked");
			}

			if (isQueryExpression) {
				AddKeywordItem(completionItems, "ascending");
				AddKeywordItem(completionItems, "by");
				AddKeywordItem(completionItems, "descending");
				AddKeywordItem(completionItems, "equals");
				AddKeywordItem(completionItems, "from");
				AddKeywordItem(completionItems, "group");
				AddKeywordItem(completionItems, "into");
				AddKeywordItem(completionItems, "join");
				AddKeywordItem(completionItems, "let");
				AddKeywordItem(completionItems, "on");
				AddKeywordItem(completionItems, "orderby");
				AddKeywordItem(completionItems, "select");
				AddKeywordItem(completionItems, "where");
			}

			if ((isGlobalContext) || (isVariableContext)) {
				AddKeywordItem(completionItems, "var");
			}

			if ((isGlobalContext) || (isVoidContext)) {
				AddKeywordItem(completionItems, "void");
			}

			// Only with no context location is the full statement and modifier keyword list
			// offered.
			if (isGlobalContext) {								
				AddKeywordItem(completionItems, "abstract");
				AddKeywordItem(completionItems, "add");
				AddKeywordItem(completionItems, "as");
				AddKeywordItem(completionItems, "break");
				AddKeywordItem(completionItems, "case");
				AddKeywordItem(completionItems, "catch");
				AddKeywordItem(completionItems, "class");
				AddKeywordItem(completionItems, "const");
				AddKeywordItem(completionItems, "continue");
				AddKeywordItem(completionItems, "do");
				AddKeywordItem(completionItems, "dynamic");
				AddKeywordItem(completionItems, "else");
				AddKeywordItem(completionItems, "enum");
				AddKeywordItem(completionItems, "event");
				AddKeywordItem(completionItems, "explicit");
				AddKeywordItem(completionItems, "extern");
				AddKeywordItem(completionItems, "finally");
				AddKeywordItem(completionItems, "fixed");
				AddKeywordItem(completionItems, "for");
				AddKeywordItem(completionItems, "foreach");
				AddKeywordItem(completionItems, "get");
				AddKeywordItem(completionItems, "goto");
				AddKeywordItem(completionItems, "if");
				AddKeywordItem(completionItems, "implicit");
				AddKeywordItem(completionItems, "in");
				AddKeywordItem(completionItems, "interface");
				AddKeywordItem(completionItems, "internal");
				AddKeywordItem(completionItems, "is");
				AddKeywordItem(completionItems, "lock");
				AddKeywordItem(completionItems, "namespace");
				AddKeywordItem(completionItems, "operator");
				AddKeywordItem(completionItems, "out");
				AddKeywordItem(completionItems, "override");
				AddKeywordItem(completionItems, "params");
				AddKeywordItem(completionItems, "partial");
				AddKeywordItem(completionItems, "private");
				AddKeywordItem(completionItems, "protected");
				AddKeywordItem(completionItems, "public");
				AddKeywordItem(completionItems, "readonly");
				AddKeywordItem(completionItems, "ref");
				AddKeywordItem(completionItems, "remove");
				AddKeywordItem(completionItems, "return");
				AddKeywordItem(completionItems, "sealed");
				AddKeywordItem(completionItems, "set");
				AddKeywordItem(completionItems, "stackalloc");
				AddKeywordItem(completionItems, "static");
				AddKeywordItem(completionItems, "struct");
				AddKeywordItem(completionItems, "switch");
				AddKeywordItem(completionItems, "throw");
				AddKeywordItem(completionItems, "try");
				AddKeywordItem(completionItems, "unsafe");
				AddKeywordItem(completionItems, "using");
				AddKeywordItem(completionItems, "virtual");
				AddKeywordItem(completionItems, "volatile");
				AddKeywordItem(completionItems, "while");
				AddKeywordItem(completionItems, "yield");
			}
		}

		/// <summary>
		/// Adds <see cref="ICompletionItem"/> instances that describe namespaces to the specified <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <param name="completionItems">The completion items to which namespace items will be added.</param>
		/// <param name="projectAssembly">An <see cref="IProjectAssembly"/>.</param>
		/// <param name="result">An <see cref="INamespaceResolverResult"/>.</param>
		private static void AddNamespaceItem(Dictionary<string, ICompletionItem> completionItems, IProjectAssembly projectAssembly, INamespaceResolverResult result) {
			if (result.Definitions == null)
				return;

			string displayText = result.Name;
			if (String.IsNullOrEmpty(displayText))
				return;

			completionItems[displayText] = new CompletionItem(displayText, new CommonImageSourceProvider(CommonImage.Namespace), new CSharpNamespaceContentProvider(projectAssembly, result, false), displayText, null, result);
		}

		/// <summary>
		/// Adds <see cref="ICompletionItem"/> instances that native data types keyword to the specified <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <param name="completionItems">The completion items to which native type items will be added.</param>
		/// <param name="context">An <see cref="IDotNetContext"/>.</param>
		/// <param name="keyword">The native data type keyword.</param>
		/// <param name="typeName">The underlying type name.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		private static void AddNativeTypeKeywordItem(Dictionary<string, ICompletionItem> completionItems, IDotNetContext context, string keyword, string typeName) {
			IProjectAssembly projectAssembly = ((context != null) ? context.ProjectAssembly : null);
			IResolver resolver = ((projectAssembly != null) ? projectAssembly.Resolver : null);
			IContentProvider contentProvider = null;
			ITypeReference typeRef = null;
			if (resolver != null) {
				// Resolves the System type behind a built-in keyword, for example "int" to
				// System.Int32, so the item can show that type's image and description.
				var resolverResultSet = resolver.Resolve(new ResolverRequest(new QualifiedName(null, true, new SimpleName[] { new SimpleName("System"), new SimpleName(typeName) })));
				// If the type cannot be resolved, the item falls back to a plain keyword image
				// with no description.
				if ((resolverResultSet != null) && (resolverResultSet.Results.Count > 0)) {
					var typeResolverResult = resolverResultSet.Results[0] as ITypeResolverResult;
					if (typeResolverResult != null) {
						typeRef = typeResolverResult.Type;
						contentProvider = new CSharpTypeContentProvider(projectAssembly, typeResolverResult, false);
					}
				}
			}

			CommonImage image = CommonImage.Keyword;
			if (typeRef != null)
				image = (CommonImage)Enum.Parse(typeof(CommonImage), CSharpTypeContentProvider.GetCommonImageKey(typeRef), true);;
			completionItems[keyword] = new CompletionItem(keyword, new CommonImageSourceProvider(image), contentProvider, keyword, null, null);
		}

		/// <summary>
		/// Adds <see cref="ICompletionItem"/> instances that describe method parameters to the specified <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <param name="completionItems">The completion items to which parameter items will be added.</param>
		/// <param name="projectAssembly">An <see cref="IProjectAssembly"/>.</param>
		/// <param name="result">An <see cref="IParameterResolverResult"/>.</param>
		private static void AddParameterItem(Dictionary<string, ICompletionItem> completionItems, IProjectAssembly projectAssembly, IParameterResolverResult result) {
			if (result.Parameter == null)
				return;

			string displayText = result.Name;
			if (String.IsNullOrEmpty(displayText))
				return;

			completionItems[displayText] = new CompletionItem(displayText, new CommonImageSourceProvider(CommonImage.FieldPublic), new CSharpParameterContentProvider(projectAssembly, result, false), displayText, null, result);
		}

		/// <summary>
		/// Adds <see cref="ICompletionItem"/> instances that describe types to the specified <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <param name="completionItems">The completion items to which type items will be added.</param>
		/// <param name="projectAssembly">An <see cref="IProjectAssembly"/>.</param>
		/// <param name="result">An <see cref="ITypeResolverResult"/>.</param>
		/// <param name="isForAttributes">Whether the type is used as an attribute.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.CompletionItem.#ctor(System.String,QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IImageSourceProvider,QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IContentProvider,System.String,System.String,System.Object)")]
		private static void AddTypeItem(Dictionary<string, ICompletionItem> completionItems, IProjectAssembly projectAssembly, ITypeResolverResult result, bool isForAttributes) {
			if (result.Type == null)
				return;
			var typeDefinition = result.Type as ITypeDefinition;
			if ((typeDefinition != null) && (typeDefinition.IsHidden))
				return;

			string displayText = result.Name;
			if (String.IsNullOrEmpty(displayText))
				return;

			// Attribute types drop their "Attribute" suffix, 9 characters: "ObsoleteAttribute"
			// becomes "Obsolete".
			if ((isForAttributes) && (displayText.EndsWith("Attribute", StringComparison.Ordinal)))
				displayText = displayText.Substring(0, displayText.Length - 9);
			string insertText = displayText;

			// Generic names lose the arity suffix for insertion and show "<>" in the list:
			// "List`1" inserts "List" and displays "List<>".
			if (result.Type.IsGenericType) {
				int index = displayText.LastIndexOf('`');
				if (index != -1)
					insertText = displayText.Substring(0, index);
				displayText = insertText + "<>";
			}

			string commonImageKey = CSharpTypeContentProvider.GetCommonImageKey(result.Type);
			CommonImageSourceProvider imageProvider = ((commonImageKey != null) ? new CommonImageSourceProvider((CommonImage)Enum.Parse(typeof(CommonImage), commonImageKey, true)) : null);
			// Items are keyed by display text, so a later result with the same text replaces an
			// earlier one.
			completionItems[displayText] = new CompletionItem(displayText, imageProvider, new CSharpTypeContentProvider(projectAssembly, result, false), insertText, null, result);
		}

		/// <summary>
		/// Adds <see cref="ICompletionItem"/> instances that describe type members to the specified <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <param name="completionItems">The completion items to which type member items will be added.</param>
		/// <param name="projectAssembly">An <see cref="IProjectAssembly"/>.</param>
		/// <param name="result">An <see cref="ITypeMemberResolverResult"/>.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.CompletionItem.#ctor(System.String,QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IImageSourceProvider,QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IContentProvider,System.String,System.String,System.Object)")]
		private static void AddTypeMemberItem(Dictionary<string, ICompletionItem> completionItems, IProjectAssembly projectAssembly, ITypeMemberResolverResult result) {
			if ((result.Member == null) || (result.Member.IsHidden))
				return;

			// Constructors and destructors are not offered as member items.
			switch (result.Member.Kind) {
				case TypeMemberDefinitionKind.Constructor:
					return;
			}

			string displayText = result.Name;
			if (String.IsNullOrEmpty(displayText))
				return;

			string insertText = displayText;
			// Generic methods use the same arity trimming as generic types.
			if ((result.Member != null) && (result.Member.IsGenericMethod)) {
				if (!String.IsNullOrEmpty(displayText)) {
					int index = displayText.LastIndexOf('`');
					if (index != -1)
						insertText = displayText.Substring(0, index);
					displayText = insertText + "<>";
				}
			}

			string commonImageKey = CSharpTypeMemberContentProvider.GetCommonImageKey(result.Member);
			CommonImageSourceProvider imageProvider = ((commonImageKey != null) ? new CommonImageSourceProvider((CommonImage)Enum.Parse(typeof(CommonImage), commonImageKey, true)) : null);
			completionItems[displayText] = new CompletionItem(displayText, imageProvider, new CSharpTypeMemberContentProvider(projectAssembly, result, false), insertText, null, result);
		}

		/// <summary>
		/// Adds <see cref="ICompletionItem"/> instances that describe local variables to the specified <see cref="Dictionary{TKey,TValue}"/>.
		/// </summary>
		/// <param name="completionItems">The completion items to which variable items will be added.</param>
		/// <param name="projectAssembly">An <see cref="IProjectAssembly"/>.</param>
		/// <param name="result">An <see cref="IVariableResolverResult"/>.</param>
		private static void AddVariableItem(Dictionary<string, ICompletionItem> completionItems, IProjectAssembly projectAssembly, IVariableResolverResult result) {
			if (result.Variable == null)
				return;

			string displayText = result.Name;
			if (String.IsNullOrEmpty(displayText))
				return;

			completionItems[displayText] = new CompletionItem(displayText, new CommonImageSourceProvider(CommonImage.FieldPublic), new CSharpVariableContentProvider(projectAssembly, result, false), displayText, null, result);
		}

		/// <summary>
		/// Creates an <see cref="IDotNetContext"/> based on the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> instance to create a context for.</param>
		/// <returns>A new instance of an object that implements <see cref="IDotNetContext"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		protected override IDotNetContext CreateContext(IEditorView view) {
			if (view == null)
				throw new ArgumentNullException("view");
			
			// Use a factory to create the context
			return new CSharpContextFactory().CreateContext(view.Selection.EndSnapshotOffset, DotNetContextKind.SelfAndSiblings);
		}

		/// <summary>
		/// Called when the document text changes.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/>.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/>.</param>
		protected virtual void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			if ((editor == null) || (e == null))
				return;
			
			// Text changes already handled elsewhere never trigger a session.
			if (!e.Handled) {
				string typedText = e.TypedText;
				switch (typedText) {
					case ".":
						var textSnapshotReader = editor.ActiveView.GetReader();
						IToken token = textSnapshotReader.Token;
						// A '.' opens completion only in the Normal lexical state, so dots typed in
						// comments or strings do not.
						if ((token != null) && (token.LexicalStateId == CSharpLexicalStateId.Normal)) {
							// Trigger a session since '.' was typed
							this.RequestSession(editor.ActiveView, false);
						}
						break;
					case "<":
						var reader = editor.ActiveView.GetReader();
						// Steps back over the typed '<' so the token checked is the one containing
						// it.
						reader.ReadCharacterReverse();
						token = reader.Token;
						// A '<' opens completion only when it belongs to a documentation comment tag token.
						if ((token != null) && (token.Id == CSharpTokenId.DocumentationCommentTag)) {
							// Trigger a session since '<' was typed
							this.RequestSession(editor.ActiveView, false);
						}
						break;
					default:
						// For other typed text, only the start of a new word can open a session,
						// and only when ShouldShowForTypedWordStart agrees.
						if ((typedText != null) && (e.IsTypedWordStart)) {
							// Look for a smart trigger character for a method parameter or variable declaration
							if (this.ShouldShowForTypedWordStart(editor.ActiveView)) {
								this.RequestSession(editor.ActiveView, false);
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// Called when the document text is about to change.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/>.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/>.</param>
		protected virtual void OnDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {
		}

		/// <summary>
		/// Returns a value indicating if an <see cref="ICompletionSession"/> is ready to be requested for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> instance to request shared data from.</param>
		/// <param name="canCommitWithoutPopup">A value indicating whether the service can commit the session when there is a single item and the user has already passed in a commit character right after typing a valid character in the buffer.</param>
		/// <returns><see langword="true"/> if the session is ready to be requested; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override bool RequestSession(IEditorView view, bool canCommitWithoutPopup) {
			if (view == null)
				return false;

			IDotNetContext context = this.CreateContext(view);
			if (context == null)
				return false;

			if (context.Location != null) {
				// Don't trigger completion in these contexts
				if ((context.Location == CSharpContextLocations.Comment) || (context.Location == CSharpContextLocations.LiteralCharacter) || (context.Location == CSharpContextLocations.LiteralString) || (context.Location == CSharpContextLocations.PreprocessorDirective))
					return false;
			}

			Dictionary<string, ICompletionItem> completionItems = new Dictionary<string, ICompletionItem>();

			// Documentation comments take their own path and skip resolution and keywords.
			if (context.Location == CSharpContextLocations.DocumentationComment) {
				// Determine whether a doc tag is being typed and provide autocomplete data for it
				AddDocumentationCommentItems(completionItems, view);
			}
			else {
				// Don't trigger completion for literal token starts
				var literalExpression = context.TargetExpression as LiteralExpression;
				// Typing inside true, false, integer or null literals never opens a session.
				if (literalExpression != null) {
					switch (literalExpression.Kind) {
						case LiteralExpressionKind.BooleanTrue:
						case LiteralExpressionKind.BooleanFalse:
						case LiteralExpressionKind.Integer:
						case LiteralExpressionKind.Null:
							return false;
					}
				}

				// Get the resolver results
				IResolverResultSet resolverSet = context.Resolve();
				// An empty resolver result ends the request even though keywords and snippets
				// would otherwise be added.
				if ((resolverSet == null) || (resolverSet.Results == null) || (resolverSet.Results.Count == 0))
					return false;

				bool isAttribute = (context.Location == CSharpContextLocations.Attribute);

				// Each result is added by the first interface it matches, in this order; results
				// matching none are ignored.
				foreach (IResolverResult result in resolverSet.Results) {
					INamespaceResolverResult namespaceResult = result as INamespaceResolverResult;
					if (namespaceResult != null) {
						AddNamespaceItem(completionItems, context.ProjectAssembly, namespaceResult);
						continue;
					}

					ITypeResolverResult typeResult = result as ITypeResolverResult;
					if (typeResult != null) {
						AddTypeItem(completionItems, context.ProjectAssembly, typeResult, isAttribute);
						continue;
					}

					ITypeMemberResolverResult typeMemberResult = result as ITypeMemberResolverResult;
					if (typeMemberResult != null) {
						AddTypeMemberItem(completionItems, context.ProjectAssembly, typeMemberResult);
						continue;
					}

					IParameterResolverResult parameterResult = result as IParameterResolverResult;
					if (parameterResult != null) {
						AddParameterItem(completionItems, context.ProjectAssembly, parameterResult);
						continue;
					}

					IVariableResolverResult variableResult = result as IVariableResolverResult;
					if (variableResult != null) {
						AddVariableItem(completionItems, context.ProjectAssembly, variableResult);
						continue;
					}
				}

				// Keywords and snippets are offered only when there is no target expression, so
				// they do not appear after a member access.
				if (context.TargetExpression == null) {
					AddKeywordItems(completionItems, context);
					AddCodeSnippetItems(completionItems, view);
				}
			}
			
			if (completionItems.Count > 0) {
				var session = new CompletionSession();
				session.CanCommitWithoutPopup = canCommitWithoutPopup;
				// Any of these characters commits the selected item and is then typed.
				session.CommitCharacters = new CharClass(" {}[]().,:;+-*/%&|^!~=<>?@#'\"\\");
				session.Context = context;
				session.MatchOptions = CompletionMatchOptions.Default;

				// Allows '!', '[' and '-' to be typed while the list stays open inside
				// documentation comments.
				if (context.Location == CSharpContextLocations.DocumentationComment) {
					session.AllowedCharacters.Add('!');
					session.AllowedCharacters.Add('[');
					session.AllowedCharacters.Add('-');
				}

				foreach (ICompletionItem item in completionItems.Values) {
					if (item != null)
						session.Items.Add(item);
				}

				view.Scroller.ScrollToCaret();

				if (this.OnSessionOpening(session)) {
					// When the context supplies a range that starts before the caret, the session
					// opens over that range so the partly typed word is matched and replaced.
					if ((context.InitializationSnapshotRange != null) && (context.InitializationSnapshotRange.Value.StartOffset != context.SnapshotOffset.Offset))
						session.Open(view, context.InitializationSnapshotRange.Value.TextRange);
					else
						session.Open(view);

					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Returns a value indicating if an <see cref="ICompletionSession"/> should be opened based on a typed word start.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> instance to use.</param>
		/// <returns><see langword="true"/> if the session should be opened; otherwise, <see langword="false"/>.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override bool ShouldShowForTypedWordStart(IEditorView view) {
			// Returns false at once if typed-word-start completion is turned off.
			if (!this.CanShowOnTypedWordStart)
				return false;
			
			if (view == null)
				return false;
			
			var textSnapshotReader = view.GetReader();
			if (textSnapshotReader == null)
				return false;

			// Check for start of Simple LINQ query
			IToken token = textSnapshotReader.ReadTokenReverse();
			if ((token != null) && (token.Id == CSharpTokenId.From)) {
				// Found "from", continue until contextually safe token or not
				token = textSnapshotReader.ReadTokenReverse();
				// Walks back from "from", skipping whitespace, line terminators and comments, until a
				// token decides the result.
				while (token != null) {
					switch (token.Id) {
						case CSharpTokenId.WhiteSpace:
						case CSharpTokenId.LineTerminator:
						case CSharpTokenId.EndOfLineComment:
						case CSharpTokenId.MultiLineComment:
							break;
						case CSharpTokenId.OpenParenthesis:
						case CSharpTokenId.Await:
						case CSharpTokenId.By:
						case CSharpTokenId.Case:
						case CSharpTokenId.EqualsKeyword:
						case CSharpTokenId.Group:
						case CSharpTokenId.In:
						case CSharpTokenId.On:
						case CSharpTokenId.Orderby:
						case CSharpTokenId.Out:
						case CSharpTokenId.Ref:
						case CSharpTokenId.Return:
						case CSharpTokenId.Select:
						case CSharpTokenId.Throw:
						case CSharpTokenId.Where:
						case CSharpTokenId.OpenSquareBracket:
						case CSharpTokenId.Comma:
						case CSharpTokenId.Colon:
						case CSharpTokenId.Question:
						case CSharpTokenId.Lambda:
						case CSharpTokenId.Assignment:
						case CSharpTokenId.Addition:
						case CSharpTokenId.Subtraction:
						case CSharpTokenId.Multiplication:
						case CSharpTokenId.Division:
						case CSharpTokenId.Modulus:
						case CSharpTokenId.BitwiseAnd:
						case CSharpTokenId.BitwiseOr:
						case CSharpTokenId.ExclusiveOr:
						case CSharpTokenId.LessThan:
						case CSharpTokenId.NullCoalescing:
						case CSharpTokenId.ConditionalAnd:
						case CSharpTokenId.ConditionalOr:
						case CSharpTokenId.Equality:
						case CSharpTokenId.Inequality:
						case CSharpTokenId.LessThanEqual:
						case CSharpTokenId.GreaterThanEqual:
						case CSharpTokenId.AdditionAssignment:
						case CSharpTokenId.SubtractionAssignment:
						case CSharpTokenId.MultiplicationAssignment:
						case CSharpTokenId.DivisionAssignment:
						case CSharpTokenId.ModulusAssignment:
						case CSharpTokenId.AndAssignment:
						case CSharpTokenId.OrAssignment:
						case CSharpTokenId.ExclusiveOrAssignment:
						case CSharpTokenId.LeftShift:
						case CSharpTokenId.LeftShiftAssignment:
						case CSharpTokenId.RightShiftAssignment:
						case CSharpTokenId.GreaterThan:
						case CSharpTokenId.Negation:
						case CSharpTokenId.OnesComplement:
							// One of the listed tokens before "from" lets completion open, but
							// only when the context at the caret has a location.
							var context = this.CreateContext(view);
							if (context != null)
								return (context.Location != null);
							return false;
						default:
							// Any other preceding token, or reaching the start, means "from" is
							// not taken as a query start.
							return false;
					}
					token = textSnapshotReader.ReadTokenReverse();
				}
			}

			return false;
		}

	}

}
