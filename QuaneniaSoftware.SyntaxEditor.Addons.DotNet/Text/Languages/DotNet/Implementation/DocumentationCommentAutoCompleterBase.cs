/*
 * Builds documentation comment edits for language-specific auto-completers. For a stub, an offset
 * is moved onto the parse data's snapshot, and the syntax tree is climbed from there to the
 * nearest documentable declaration. That declaration's type parameters, parameters and return type
 * go into AutoCompleteData, which then yields summary, typeparam, param and returns lines. For end
 * tags, raw tag text is parsed by DocTagData, and the tags after the caret are balanced to decide
 * whether a closing tag is still missing. A tag name regex is built once and cached on the
 * instance.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Provides an abstract base class for an auto-completer that generates documentation comments.
    /// </summary>
    public abstract class DocumentationCommentAutoCompleterBase : IDocumentationCommentAutoCompleter {

		#region Nested Types

		/// <summary>
		/// Name lists stay null when the source list is null or empty, and an unnamed entry becomes
		/// "?" so it still gets a line. HasReturnType is false when the type or its identifiers are
		/// missing, or when the last identifier's text is exactly "Void".
		/// </summary>
		internal class AutoCompleteData {
            public AutoCompleteData(IAstNode targetAstNode, IList<TypeParameter> typeParameters, ReturnTypeDeclaration returnType, IList<ParameterDeclaration> parameters) {
                this.TargetAstNode = targetAstNode;

				// Extract type parameters
				if (typeParameters != null) {
					if (typeParameters.Count > 0) {
						this.TypeParameterNames = new List<String>();
						foreach (var typeParameter in typeParameters) {
							if (typeParameter != null)
								this.TypeParameterNames.Add((!String.IsNullOrEmpty(typeParameter.Name) ? typeParameter.Name : "?"));
							else
								this.TypeParameterNames.Add("?");
                        }
					}
				}
                
                // Test return type for void
                this.HasReturnType = ((returnType != null) && (returnType.Type != null) && (returnType.Type.HasIdentifiers) && (returnType.Type.Identifiers.Last().Text != "Void"));
                
                // Extract parameters
                if (parameters != null) {
					if (parameters.Count > 0) {
						this.ParameterNames = new List<String>();
						foreach (var parameter in parameters) {
							if ((parameter != null) && (parameter.Name != null))
								this.ParameterNames.Add((!String.IsNullOrEmpty(parameter.Name.Text) ? parameter.Name.Text : "?"));
							else
								this.ParameterNames.Add("?");
                        }
					}
				}
            }

            public Boolean HasReturnType { get; private set; }
			public IList<String> ParameterNames { get; private set; }
            public IAstNode TargetAstNode { get; private set; }
			public IList<String> TypeParameterNames { get; private set; }
		}

		/// <summary>
		/// Text starting with "&lt;/" is an end tag, text ending with "/&gt;" or starting with
		/// "&lt;!" counts as empty, and anything else is a start tag. The name is the first run
		/// that begins with a letter or underscore and continues with letters, digits, underscores
		/// or hyphens. So &lt;param name="a"&gt; gives Start and "param", and text without such a
		/// run leaves Name null.
		/// </summary>
		internal class DocTagData {
			public DocTagData(DocumentationCommentAutoCompleterBase owner, String tagText) {
				if (owner == null)
					throw new ArgumentNullException("owner");
				if (String.IsNullOrEmpty(tagText))
					throw new ArgumentNullException("tagText");

				Int32 nameOffset = 1;
				if (tagText.StartsWith("</", StringComparison.Ordinal)) {
					this.Kind = DocTagKind.End;
					nameOffset = 2;
				}
				else if ((tagText.EndsWith("/>", StringComparison.Ordinal)) || (tagText.StartsWith("<!", StringComparison.Ordinal)))
					this.Kind = DocTagKind.Empty;
				else
					this.Kind = DocTagKind.Start;

                // Determine name
                if (owner.tagNameRegex == null)
                    owner.tagNameRegex = new Regex(@"[\p{L}_][\p{L}\p{N}_\-]*");

                // The search starts after the opening one or two characters. The regex is created
                // on first use and cached on the owner, so every tag parsed by that instance
                // reuses it.
                Match m = owner.tagNameRegex.Match(tagText, nameOffset);
				if ((m != null) && (m.Success))
                    this.Name = m.Value;
			}

			public DocTagKind Kind { get; private set; }
			public String Name { get; private set; }

			/// <summary>
			/// Rebuilds the tag from kind and name alone, dropping any attributes.
			/// </summary>
			public override String ToString() {
				DocTagKind kind = this.Kind;
				switch (kind) {
					case DocTagKind.Empty:
						return String.Format(CultureInfo.InvariantCulture, "<{0} />", this.Name);
					case DocTagKind.End:
						return String.Format(CultureInfo.InvariantCulture, "</{0}>", this.Name);
					default:
						return String.Format(CultureInfo.InvariantCulture, "<{0}>", this.Name);
				}
			}
		}

		/// <summary>
		/// Empty covers self-closing tags and "&lt;!" markup, which open nothing and are ignored
		/// when balancing.
		/// </summary>
		internal enum DocTagKind {
			Start,
			End,
			Empty
		}

		#endregion

		#region Fields

        /// <summary>
        /// All three features start enabled, and the C# completer reads each flag before running
        /// its feature.
        /// </summary>
        private Boolean isEndTagCompletionEnabled = true;
        private Boolean isNewLineGenerationEnabled = true;
        private Boolean isStubGenerationEnabled = true;

        /// <devdoc>
        /// Store the tag name regex since it takes some time to construct and initialize.
        /// </devdoc>
		private Regex tagNameRegex;

		#endregion

		#region Constructor

		/// <summary>
        /// Initializes a new instance of the DocumentationCommentAutoCompleterBase.
        /// </summary>
        protected DocumentationCommentAutoCompleterBase() {
        }

		#endregion

        #region GetAutoCompleteData

		/// <summary>
        /// Returns data that describes the stub documentation comment to generate for the declaration at the specified offset.
        /// </summary>
        /// <param name="targetSnapshotOffset">The <see cref="TextSnapshotOffset"/> of the declaration.</param>
		/// <returns>
		/// An <see cref="AutoCompleteData"/>, or <see langword="null"/> if no stub should be generated.
		/// </returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal AutoCompleteData GetAutoCompleteData(TextSnapshotOffset targetSnapshotOffset) {
            // Finds the declaration that a "///" at this offset should document. It returns null
            // when the document lacks .NET parse data with a syntax tree.
            if (targetSnapshotOffset.IsDeleted)
                return null;

            ICodeDocument document = targetSnapshotOffset.Snapshot.Document as ICodeDocument;
            if (document == null)
                return null;
            IDotNetParseData parseData = document.ParseData as IDotNetParseData;
            if ((parseData == null) || (parseData.Ast == null))
                return null;

            // Translate the snapshot offset to the parse data snapshot
            TextSnapshotOffset translatedSnapshotOffset = this.TranslateToParseDataSnapshot(parseData, targetSnapshotOffset);
            AutoCompleteData data = null;

            // The search starts at the deepest node containing the offset, or at the root if none
            // does, and climbs through parents. The first node of a listed kind ends the search
            // whether or not it yields data, so an offset inside a method body returns null
            // instead of documenting the enclosing class.
            IAstNode astNode = parseData.Ast.FindDescendantNode(translatedSnapshotOffset);
            if (astNode == null)
                astNode = parseData.Ast;

            while (astNode != null) {
                switch (astNode.Id) {
                    case DotNetAstNodeId.EnumerationMemberDeclaration:
                    case DotNetAstNodeId.InterfaceEventDeclaration:
                        // These kinds have no body, type parameters or parameters to check, so
                        // they always get a summary-only stub.
                        data = new AutoCompleteData(astNode, null, null, null);
                        return data;
                    case DotNetAstNodeId.ClassDeclaration:
                        ClassDeclaration classDeclaration = astNode as ClassDeclaration;
                        if (classDeclaration != null) {
                            // A declaration with a body counts only when the offset lies outside
                            // that body; the same rule repeats for every other kind that has a
                            // body.
                            if ((classDeclaration.Body == null) ||
                                (!classDeclaration.Body.Contains(translatedSnapshotOffset)))
                                data = new AutoCompleteData(astNode, (classDeclaration.HasTypeParameters ? classDeclaration.TypeParameters : null), null, null);
                        }
                        return data;
                    case DotNetAstNodeId.ConstructorDeclaration:
                        ConstructorDeclaration constructorDecl = astNode as ConstructorDeclaration;
                        if (constructorDecl != null) {
                            if ((constructorDecl.Body == null) ||
                                (!constructorDecl.Body.Contains(translatedSnapshotOffset)))
                                data = new AutoCompleteData(astNode, null, null, (constructorDecl.HasParameters ? constructorDecl.Parameters : null));
                        }
                        return data;
                    case DotNetAstNodeId.DelegateDeclaration:
                        DelegateDeclaration delegateDecl = astNode as DelegateDeclaration;
                        // Delegates, interface methods and interface properties have no body
                        // check, so reaching them always yields data.
                        if (delegateDecl != null)
                            data = new AutoCompleteData(astNode, (delegateDecl.HasTypeParameters ? delegateDecl.TypeParameters : null), delegateDecl.ReturnType, (delegateDecl.HasParameters ? delegateDecl.Parameters : null));
                        return data;
                    case DotNetAstNodeId.EnumerationDeclaration:
                        EnumerationDeclaration enumDecl = astNode as EnumerationDeclaration;
                        if (enumDecl != null) {
                            if ((enumDecl.Body == null) ||
                                (!enumDecl.Body.Contains(translatedSnapshotOffset)))
                                data = new AutoCompleteData(astNode, null, null, null);
                        }
                        return data;
                    case DotNetAstNodeId.EventDeclaration:
                        EventDeclaration eventDecl = astNode as EventDeclaration;
                        if (eventDecl != null) {
                            if ((eventDecl.Body == null) ||
                                (!eventDecl.Body.Contains(translatedSnapshotOffset)))
                                data = new AutoCompleteData(astNode, null, null, null);
                        }
                        return data;
                    case DotNetAstNodeId.FieldDeclaration:
                        FieldDeclaration fieldDecl = astNode as FieldDeclaration;
                        if (fieldDecl != null) {
                        	// Only the first declarator's type is used, wrapped as a return type.
                        	// Returns lines are still written only for method-like kinds, and a
                        	// field with no declarators yields null.
                        	VariableDeclarator firstVarDecl = fieldDecl.Declarators.FirstOrDefault();
                            if (firstVarDecl != null)
                                data = new AutoCompleteData(astNode, null, new ReturnTypeDeclaration() { Type = firstVarDecl.Type }, null);
                        }
                        return data;
                    case DotNetAstNodeId.InterfaceDeclaration:
                        InterfaceDeclaration interfaceDecl = astNode as InterfaceDeclaration;
                        if (interfaceDecl != null) {
                            if ((interfaceDecl.Body == null) ||
                                (!interfaceDecl.Body.Contains(translatedSnapshotOffset)))
                                data = new AutoCompleteData(astNode, (interfaceDecl.HasTypeParameters ? interfaceDecl.TypeParameters : null), null, null);
                        }
                        return data;
                    case DotNetAstNodeId.InterfaceMethodDeclaration:
                        InterfaceMethodDeclaration interfaceMethodDecl = astNode as InterfaceMethodDeclaration;
                        if (interfaceMethodDecl != null)
                            data = new AutoCompleteData(astNode, (interfaceMethodDecl.HasTypeParameters ? interfaceMethodDecl.TypeParameters : null), interfaceMethodDecl.ReturnType, (interfaceMethodDecl.HasParameters ? interfaceMethodDecl.Parameters : null));
                        return data;
                    case DotNetAstNodeId.InterfacePropertyDeclaration:
                        InterfacePropertyDeclaration interfacePropDecl = astNode as InterfacePropertyDeclaration;
                        if (interfacePropDecl != null)
                            data = new AutoCompleteData(astNode, null, interfacePropDecl.Type, null);
                        return data;
                    case DotNetAstNodeId.MethodDeclaration:
                        MethodDeclaration methodDecl = astNode as MethodDeclaration;
                        if (methodDecl != null) {
                            if ((methodDecl.Body == null) ||
                                (!methodDecl.Body.Contains(translatedSnapshotOffset)))
                                data = new AutoCompleteData(astNode, (methodDecl.HasTypeParameters ? methodDecl.TypeParameters : null), methodDecl.ReturnType, (methodDecl.HasParameters ? methodDecl.Parameters : null));
                        }
                        return data;
                    case DotNetAstNodeId.OperatorDeclaration:
                        OperatorDeclaration operatorDecl = astNode as OperatorDeclaration;
                        if (operatorDecl != null) {
                            if ((operatorDecl.Body == null) ||
                                (!operatorDecl.Body.Contains(translatedSnapshotOffset)))
                                data = new AutoCompleteData(astNode, null, operatorDecl.ReturnType, (operatorDecl.HasParameters ? operatorDecl.Parameters : null));
                        }
                        return data;
                    case DotNetAstNodeId.PropertyDeclaration:
                        PropertyDeclaration propDecl = astNode as PropertyDeclaration;
                        if (propDecl != null) {
                            if ((propDecl.Body == null) ||
                                (!propDecl.Body.Contains(translatedSnapshotOffset)))
                                data = new AutoCompleteData(astNode, null, propDecl.Type, null);
                        }
                        return data;
                    case DotNetAstNodeId.StructureDeclaration:
                        StructureDeclaration structDecl = astNode as StructureDeclaration;
                        if (structDecl != null) {
                            if ((structDecl.Body == null) ||
                                (!structDecl.Body.Contains(translatedSnapshotOffset)))
                                data = new AutoCompleteData(astNode, (structDecl.HasTypeParameters ? structDecl.TypeParameters : null), null, null);
                        }
                       	return data;
                }
                // Any other node kind passes the search to its parent, and climbing past the root
                // ends it with null.
                astNode = astNode.Parent;
            }

			return null;
		}

		#endregion

        /// <summary>
        /// Gets whether end tag auto-completion is enabled.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if end tag auto-completion is enabled; otherwise, <see langword="false"/>.
        /// </value>
		public Boolean IsEndTagCompletionEnabled {
			get { return this.isEndTagCompletionEnabled; }
			set { this.isEndTagCompletionEnabled = value; }
		}

        /// <summary>
        /// Gets whether new line generation is enabled.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if new line generation is enabled; otherwise, <see langword="false"/>.
        /// </value>
		public Boolean IsNewLineGenerationEnabled {
			get { return this.isNewLineGenerationEnabled; }
			set { this.isNewLineGenerationEnabled = value; }
		}

        /// <summary>
        /// Gets whether stub generation is enabled.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if stub generation is enabled; otherwise, <see langword="false"/>.
        /// </value>
		public Boolean IsStubGenerationEnabled {
			get { return this.isStubGenerationEnabled; }
			set { this.isStubGenerationEnabled = value; }
		}

		#region GetEndTagAutoCompletionText

		/// <summary>
		/// Returns the end tag auto-completion text that should be inserted.
		/// </summary>
		/// <param name="preTags">The list of tags that exist before the insert point.</param>
		/// <param name="postTags">The list of tags that exist after the insert point.</param>
		/// <returns>The auto-completion text or <see langword="null"/> to not insert any auto-completion text.</returns>
		internal String GetEndTagAutoCompletionText(IList<String> preTags, IList<String> postTags) {
			// The last pre-tag is the tag just closed by '>'. Only a start tag with a name can
			// need an end tag.
			String startTag = ((preTags != null) ? preTags.LastOrDefault() : null);
			if (startTag == null)
				return null;

			DocTagData startTagData = new DocTagData(this, startTag);
			if ((startTagData == null) || (startTagData.Kind != DocTagKind.Start) || (String.IsNullOrEmpty(startTagData.Name)))
				return null;

			if ((postTags != null) && (postTags.Count >= 0)) {
				// openedTags acts as a stack with the newest start tag at index 0. An end tag that
				// matches an opened tag pops it and everything opened after it. Any other end tag
				// that does not match the start tag belongs to an enclosing element, so the scan
				// stops. Empty tags and nameless tags are skipped.
				List<String> openedTags = new List<String>();
				Boolean pushedUnmatchedEndTag = false;

				// Locate the unmatched end tag
				foreach (String postTag in postTags) {
					if (String.IsNullOrEmpty(postTag))
						continue;

					DocTagData endTagData = new DocTagData(this, postTag);
					if (String.IsNullOrEmpty(endTagData.Name))
						continue;

					switch (endTagData.Kind) {
						case DocTagKind.Start:
							openedTags.Insert(0, endTagData.Name);
							break;
						case DocTagKind.End:
							// With post-tags "<b>", "</b>", "</para>" after a typed "<para>", the
							// "<b>" is pushed and then popped, and "</para>" returns null here.
							if (endTagData.Name == startTagData.Name)
								return null; // No auto-completion text needed
                        
							Int32 pos = openedTags.IndexOf(endTagData.Name);
							if (pos != -1)
								openedTags.RemoveRange(0, pos + 1);
							else
								pushedUnmatchedEndTag = true;
							break;
					}

					if (pushedUnmatchedEndTag)
						break;
				}
			}

			// Reached when no matching end tag was found. For a typed "<para>" followed by
			// "</summary>", the summary tag is unmatched, the scan stops and "</para>" is
			// returned.
			return String.Format(CultureInfo.InvariantCulture, "</{0}>", startTagData.Name);
		}

		#endregion

		#region InsertStubDocumentationComment

        private static void InsertStubDocumentationComment(IEditorView view, AutoCompleteData data, String delimiter) {
            if (data == null)
                return;

			// The leading whitespace is used to ensure that lines all start at the same position
			String leadingWhitespace = String.Empty;
			// The indentation of the line holding the typed "///" is copied so every generated
			// line lines up under it.
			ITextSnapshotLine line = view.Selection.EndSnapshotOffset.Line;
			Int32 firstNonWSPos = line.FirstNonWhitespaceCharacterOffset;
			if ((firstNonWSPos - line.StartOffset) > 0) 
				leadingWhitespace = line.Snapshot.GetSubstring(new TextRange(line.StartOffset, firstNonWSPos));

			// The caller has already typed the delimiter, so the prefix starts with a space to
			// finish that line as " <summary>". It then opens an indented content line, and the
			// suffix holds every line after it.
			String prefix = " <summary>\n" + leadingWhitespace + delimiter + " ";
			StringBuilder suffix = new StringBuilder();

			#region Summary

			suffix.Append("\n");
			suffix.Append(leadingWhitespace);
			suffix.Append(delimiter);
			suffix.Append(" </summary>");

			#endregion

			#region Type Parameters

			if (data.TypeParameterNames != null) {
                foreach (var typeParameterName in data.TypeParameterNames) {
                    suffix.Append("\n");
                    suffix.Append(leadingWhitespace);
                    suffix.Append(delimiter);
                    suffix.Append(" <typeparam name=\"");
                    suffix.Append(typeParameterName);
                    suffix.Append("\"></typeparam>");
                }
            }

			#endregion

			#region Parameters

			if (data.ParameterNames != null) {
                foreach (var parameterName in data.ParameterNames) {
                    suffix.Append("\n");
                    suffix.Append(leadingWhitespace);
                    suffix.Append(delimiter);
                    suffix.Append(" <param name=\"");
                    suffix.Append(parameterName);
                    suffix.Append("\"></param>");
                }
            }

			#endregion

			#region Return Type

			// Returns lines are written only for delegates, interface methods, methods and
			// operators. Properties and fields get none even when HasReturnType is true.
			if ((data.HasReturnType) && (data.TargetAstNode != null)) {
				switch (data.TargetAstNode.Id) {
					case DotNetAstNodeId.DelegateDeclaration:
					case DotNetAstNodeId.InterfaceMethodDeclaration:
					case DotNetAstNodeId.MethodDeclaration:
					case DotNetAstNodeId.OperatorDeclaration:
						suffix.Append("\n");
						suffix.Append(leadingWhitespace);
						suffix.Append(delimiter);
						suffix.Append(" <returns></returns>");
						break;
				}
            }

			#endregion

            // For int F<T>(int a) indented by four spaces, the lines read "    /// <summary>", "
            // /// ", "    /// </summary>", then typeparam T, param a and <returns></returns>.
            // Prefix and suffix meet on the empty content line, and lines are joined with "\n".
            view.InsertSurroundingText(prefix, suffix.ToString());
        }

		/// <summary>
        /// Inserts a stub documentation comment at the specified <see cref="TextSnapshotOffset"/>.
        /// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to insert the text into.</param>
        /// <param name="targetSnapshotOffset">A <see cref="TextSnapshotOffset"/> for the stub documentation comment.</param>
        /// <param name="delimiter">The delimiter to insert, such as "///".</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected virtual void InsertStubDocumentationComment(IEditorView view, TextSnapshotOffset targetSnapshotOffset, String delimiter) {
            if (view == null)
                throw new ArgumentNullException("view");
            if (delimiter == null)
                throw new ArgumentNullException("delimiter");
            if (targetSnapshotOffset.IsDeleted)
                return;

            // Nothing is inserted unless a declaration to document is found; the static overload
            // builds and inserts the text.
            AutoCompleteData data = this.GetAutoCompleteData(targetSnapshotOffset);
            if (data != null)
                DocumentationCommentAutoCompleterBase.InsertStubDocumentationComment(view, data, delimiter);
        }

		#endregion

        #region TranslateToParseDataSnapshot

		/// <summary>
        /// Translates the specified <see cref="TextSnapshotOffset"/> into a new <see cref="TextSnapshotOffset"/> for the snapshot of the <see cref="IParseData"/> that services the specified <see cref="IDotNetParseData"/>.
        /// </summary>
		/// <param name="parseData">The <see cref="IDotNetParseData"/> that services the translation.</param>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> to translate.</param>
		/// <returns>
		/// The result of the translation.
		/// </returns>
        protected virtual TextSnapshotOffset TranslateToParseDataSnapshot(IDotNetParseData parseData, TextSnapshotOffset snapshotOffset) {
            // AST offsets refer to the parse data's snapshot, which can differ from the edited
            // one, so the offset is moved onto it before the tree is searched. An offset from
            // another document, or a missing parse snapshot, leaves it unchanged.
            TextSnapshotOffset result = snapshotOffset;
            if ((parseData != null) && (parseData.Snapshot != null)) {
                if (result.Snapshot.Document == parseData.Snapshot.Document)
                    result = result.TranslateTo(parseData.Snapshot, TextOffsetTrackingMode.Negative);
            }

            return result;
        }

		#endregion
    }
}
