namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using DotNet.Ast.Implementation;
	using Text.Parsing;
	using UI.Xaml.Controls.SyntaxEditor.Outlining;
	using UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;

	/// <summary>Represents an outlining source for the C# language.</summary>
	public class CSharpOutliningSource : RangeOutliningSourceBase {

		/// <summary>
		/// These definitions are static and shared by every source instance, so they must not be
		/// changed per document.
		/// </summary>
		private static OutliningNodeDefinition documentationCommentDefinition = new Text.Languages.DotNet.Implementation.DocumentationCommentOutliningNodeDefinition();
		private static OutliningNodeDefinition regionPreprocessorDirectiveDefinition = new Text.Languages.DotNet.Implementation.RegionPreprocessorDirectiveOutliningNodeDefinition();
		
		/// <summary>
		/// Definitions marked IsImplementation cover using and extern sections and member bodies;
		/// type and namespace definitions leave it unset.
		/// </summary>
		private static OutliningNodeDefinition externalAliasDirectiveSectionDefinition = new OutliningNodeDefinition("ExternalAliasDirectiveSection"){ IsImplementation = true};
		private static OutliningNodeDefinition namespaceDeclarationDefinition = new OutliningNodeDefinition("NamespaceDeclaration");
		private static OutliningNodeDefinition usingDirectiveSectionDefinition = new OutliningNodeDefinition("UsingDirectiveSection"){ IsImplementation = true};

		private static OutliningNodeDefinition classDeclarationDefinition = new OutliningNodeDefinition("ClassDeclaration");
		private static OutliningNodeDefinition enumerationDeclarationDefinition = new OutliningNodeDefinition("EnumerationDeclaration");
		private static OutliningNodeDefinition interfaceDeclarationDefinition = new OutliningNodeDefinition("InterfaceDeclaration");
		private static OutliningNodeDefinition structureDeclarationDefinition = new OutliningNodeDefinition("StructureDeclaration");

		private static OutliningNodeDefinition constructorDeclarationDefinition = new OutliningNodeDefinition("ConstructorDeclaration"){ IsImplementation = true};
		private static OutliningNodeDefinition eventDeclarationDefinition = new OutliningNodeDefinition("EventDeclaration"){ IsImplementation = true};
		private static OutliningNodeDefinition methodDeclarationDefinition = new OutliningNodeDefinition("MethodDeclaration"){ IsImplementation = true};
		private static OutliningNodeDefinition operatorDeclarationDefinition = new OutliningNodeDefinition("OperatorDeclaration"){ IsImplementation = true};
		private static OutliningNodeDefinition propertyDeclarationDefinition = new OutliningNodeDefinition("PropertyDeclaration"){ IsImplementation = true};
		private static OutliningNodeDefinition accessorDeclarationDefinition = new OutliningNodeDefinition("AccessorDeclaration"){ IsImplementation = true};
		
		/// <summary>Initializes a new instance of the <c>CSharpOutliningSource</c> class.</summary>
		/// <param name="snapshot">The snapshot to use.</param>
		public CSharpOutliningSource(ITextSnapshot snapshot)
			: base(snapshot) { }

		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ITextBufferReader reader, AccessorDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, accessorDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(global::QuaneniaSoftware.Text.ITextBufferReader reader, ClassDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, classDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ITextBufferReader reader, ConstructorDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, constructorDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using the documentation node definition.</summary>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(DocumentationComment astNode) {
			if (astNode != null)
				AddNodeCore(null, astNode.StartOffset, astNode.EndOffset, documentationCommentDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ITextBufferReader reader, EnumerationDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, enumerationDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ExternalAliasDirectiveSection astNode) {
			// A section with a single directive gets no fold; at least two directives are needed.
			if ((astNode.HasDirectives) && (astNode.Directives.Count > 1)) {
				if (astNode.StartOffset.HasValue)
					AddNodeCore(null, astNode.StartOffset.Value + 7, astNode.EndOffset, externalAliasDirectiveSectionDefinition);
			}
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ITextBufferReader reader, EventDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, eventDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ITextBufferReader reader, InterfaceDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, interfaceDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ITextBufferReader reader, MethodDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, methodDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ITextBufferReader reader, NamespaceDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, namespaceDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ITextBufferReader reader, OperatorDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, operatorDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ITextBufferReader reader, PropertyDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, propertyDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(RegionPreprocessorDirective astNode) {
			if (astNode != null)
				AddNodeCore(null, astNode.StartOffset, astNode.EndOffset, regionPreprocessorDirectiveDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(ITextBufferReader reader, StructureDeclaration astNode) {
			var body = astNode.Body;
			if (body != null)
				AddNodeCore(reader, body.StartOffset, body.EndOffset, structureDeclarationDefinition);
		}
		
		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="astNode">The node to add.</param>
		private void AddNode(UsingDirectiveSection astNode) {
			// As with extern alias sections, a single using directive is not folded.
			if ((astNode.HasDirectives) && (astNode.Directives.Count > 1)) {
				if (astNode.StartOffset.HasValue)
					AddNodeCore(null, astNode.StartOffset.Value + 6, astNode.EndOffset, usingDirectiveSectionDefinition);
			}
		}

		/// <summary>Adds the specified node using child tokens to determine the starting offset.</summary>
		/// <param name="reader">The reader to use.</param>
		/// <param name="startOffset">The start offset of the outlining node to add.</param>
		/// <param name="endOffset">The end offset of the outlining node to add.</param>
		/// <param name="definition">The definition of the node to add.</param>
		private void AddNodeCore(ITextBufferReader reader, int? startOffset, int? endOffset, IOutliningNodeDefinition definition) {
			// A missing or negative start, or no definition, adds nothing; a missing end is
			// handled below as an open node.
			if ((!startOffset.HasValue) || (startOffset.Value < 0) || (definition == null))
				return;
			
			// Walk backwards through whitespace at the beginning of the node
			if (reader != null) {
				// A start at or beyond the buffer end comes from text the reader does not hold, so
				// the node is dropped.
				if (startOffset.Value >= reader.Length)
					return;

				reader.Offset = startOffset.Value;
				// Walks backwards from the body start over whitespace. The start moves only when a
				// newline is crossed. For "void M()\n    {" the fold begins right after "M()", so
				// the collapsed body joins the signature line. For "M() {" the start stays at the
				// brace, because spaces alone never move it.
				while (!reader.IsAtStart) {
					char chr = reader.ReadReverse();
					
					if (!char.IsWhiteSpace(chr))
						break;
					
					// Include any whitespace upon the first newline
					if (chr == '\n') 
						startOffset = reader.Offset;
				}
			}

			if (endOffset.HasValue) {
				// An end past the buffer length is treated like a missing end, so an open node is
				// added instead of a range.
				if ((reader == null) || (endOffset.Value <= reader.Length)) {
					// Empty or inverted ranges are skipped, and nothing else is added for them.
					if (startOffset.Value >= endOffset.Value)
						return;
					this.AddNode(new TextRange(startOffset.Value, endOffset.Value), definition);
					return;
				}
			}
			
			// Reached when the end is unknown or beyond the buffer. The node is left open, which
			// can happen with incomplete code.
			this.AddOpenNode(startOffset.Value, definition);
		}

		/// <summary>Adds outlining nodes from the specified parse data object.</summary>
		/// <param name="parseData">An <see cref="Text.Languages.DotNet.IDotNetParseData" /> instance with properties populated from a language parser.</param>
		public virtual void AddNodesFromParseData(Text.Languages.DotNet.IDotNetParseData parseData) {
			if (parseData == null)
				throw new ArgumentNullException("parseData");
			
			// Without a snapshot the reader is null, and every node is added at its raw start
			// offset with no whitespace walk-back.
			ITextBufferReader reader = (parseData.Snapshot != null) ? parseData.Snapshot.GetReader(0).BufferReader : null;
			
			this.AddNodesFromParseData(parseData, reader);
		}
		/// <summary>Adds outlining nodes from the specified parse data object.</summary>
		/// <param name="parseData">An <see cref="Text.Languages.DotNet.IDotNetParseData" /> instance with properties populated from a language parser.</param>
		/// <param name="reader">A <see cref="ITextBufferReader" /> that can be used to read the document text.</param>
		protected void AddNodesFromParseData(Text.Languages.DotNet.IDotNetParseData parseData, Text.ITextBufferReader reader) {
			if (parseData == null)
				throw new ArgumentNullException("parseData");
			
			// AST nodes are added first and region directives after them. Regions come from the
			// separate preprocessor list, because they are not part of the AST children.
			if (parseData.Ast != null) {
				foreach (var astNode in parseData.Ast.Children)
					this.AddNodesRecursive(reader, astNode);
			}

			if (parseData.PreprocessorDirectives != null) {
				foreach (var astNode in parseData.PreprocessorDirectives) {
					// The id check runs before the cast, and a failed cast gives null, which
					// AddNode ignores.
					if ((astNode != null) && (astNode.Id == DotNetAstNodeId.RegionPreprocessorDirective))
						this.AddNode(astNode as RegionPreprocessorDirective);
				}
			}
		}
		
		/// <summary>Adds the node and its child nodes to the outlining source recursively.</summary>
		/// <param name="reader">A <see cref="ITextBufferReader" /> that can be used to read the document text.</param>
		/// <param name="astNode">The node to add.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ast")]
		protected virtual void AddNodesRecursive(ITextBufferReader reader, IAstNode astNode) {
			// Bail early if this node or any child nodes of this node can't affect outlining
			if (astNode == null)
				return;
				
			// Cases that return are leaves for outlining: accessors, documentation comments and
			// directive sections. Cases that break also walk their children. Any id not listed is
			// skipped with its whole subtree, so a new container kind must be added here or its
			// nested members will never fold.
			switch (astNode.Id) {
				case DotNetAstNodeId.AccessorDeclaration:
					// The id and the runtime type are both checked. A node whose type does not
					// match is not added, but its children are still walked for the cases that
					// break.
					if (astNode is AccessorDeclaration)
						this.AddNode(reader, astNode as AccessorDeclaration);
					// Accessors are not descended into, so nothing inside an accessor body is
					// folded.
					return;

				case DotNetAstNodeId.ClassDeclaration:
					if (astNode is ClassDeclaration)
						this.AddNode(reader, astNode as ClassDeclaration);
					break;

				case DotNetAstNodeId.ConstructorDeclaration:
					if (astNode is ConstructorDeclaration)
						this.AddNode(reader, astNode as ConstructorDeclaration);
					break;

				case DotNetAstNodeId.DocumentationComment:
					if (astNode is DocumentationComment)
						this.AddNode(astNode as DocumentationComment);
					return;

				case DotNetAstNodeId.EnumerationDeclaration:
					if (astNode is EnumerationDeclaration)
						this.AddNode(reader, astNode as EnumerationDeclaration);
					break;

				case DotNetAstNodeId.ExternalAliasDirectiveSection:
					if (astNode is ExternalAliasDirectiveSection)
						this.AddNode(astNode as ExternalAliasDirectiveSection);
					return;

				case DotNetAstNodeId.EventDeclaration:
					if (astNode is EventDeclaration)
						this.AddNode(reader, astNode as EventDeclaration);
					break;

				case DotNetAstNodeId.InterfaceDeclaration:
					if (astNode is InterfaceDeclaration)
						this.AddNode(reader, astNode as InterfaceDeclaration);
					break;

				case DotNetAstNodeId.MethodDeclaration:
					if (astNode is MethodDeclaration)
						this.AddNode(reader, astNode as MethodDeclaration);
					break;

				case DotNetAstNodeId.NamespaceDeclaration:
					if (astNode is NamespaceDeclaration)
						this.AddNode(reader, astNode as NamespaceDeclaration);
					break;

				case DotNetAstNodeId.OperatorDeclaration:
					if (astNode is OperatorDeclaration)
						this.AddNode(reader, astNode as OperatorDeclaration);
					break;

				case DotNetAstNodeId.PropertyDeclaration:
					if (astNode is PropertyDeclaration)
						this.AddNode(reader, astNode as PropertyDeclaration);
					break;
					
				case DotNetAstNodeId.StructureDeclaration:
					if (astNode is StructureDeclaration)
						this.AddNode(reader, astNode as StructureDeclaration);
					break;

				case DotNetAstNodeId.UsingDirectiveSection:
					if (astNode is UsingDirectiveSection)
						this.AddNode(astNode as UsingDirectiveSection);
					return;

				// These containers add no fold themselves but are walked, so members inside bodies
				// and declarations are reached. Method, constructor and operator bodies are not
				// listed, so their statement children are skipped.
				case DotNetAstNodeId.ClassBody:
				case DotNetAstNodeId.DelegateDeclaration:
				case DotNetAstNodeId.EnumerationBody:
				case DotNetAstNodeId.EnumerationMemberDeclaration:
				case DotNetAstNodeId.EventBody:
				case DotNetAstNodeId.FieldDeclaration:
				case DotNetAstNodeId.InterfaceBody:
				case DotNetAstNodeId.InterfaceEventDeclaration:
				case DotNetAstNodeId.InterfaceMethodDeclaration:
				case DotNetAstNodeId.InterfacePropertyDeclaration:
				case DotNetAstNodeId.NamespaceBody:
				case DotNetAstNodeId.PropertyBody:
				case DotNetAstNodeId.StructureBody:
					break;

				default:
					return;
			}
			
			// Handle child nodes
			if (astNode.HasChildren) {
				foreach (var childAstNode in astNode.Children)
					this.AddNodesRecursive(reader, childAstNode);
			}
			
		}

	}
}
