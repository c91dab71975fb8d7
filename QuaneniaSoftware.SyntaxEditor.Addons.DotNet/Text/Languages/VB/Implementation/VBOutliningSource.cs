/*
 * Builds the code-folding ranges for a VB document from already parsed .NET data.
 * AddNodesFromParseData gets a buffer reader for the snapshot, walks the tree's top-level children
 * through AddNodesRecursive, and then adds #Region directives from a separate list.
 * AddNodesRecursive switches on each node's Id to pick a typed AddNode overload, and decides
 * whether the node's children are visited too. Each overload works out a start and end offset.
 * Every overload sends its range through AddNodeCore, which drops invalid ranges and adds either a
 * closed or an open node to the base source. The static definitions are shared by all instances
 * and set the per-kind options, such as IsImplementation or the "Imports ..." collapsed text.
 */
using System;
using System.Linq;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// An outlining source for VB language nodes.
	/// </summary>
	public class VBOutliningSource : RangeOutliningSourceBase {

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for documentation comments.
		/// </summary>
		private static OutliningNodeDefinition documentationCommentDefinition = new DocumentationCommentOutliningNodeDefinition();

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for region preprocessor directives.
		/// </summary>
		private static OutliningNodeDefinition regionPreprocessorDirectiveDefinition = new RegionPreprocessorDirectiveOutliningNodeDefinition();

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for namespace declaration.
		/// </summary>
		private static OutliningNodeDefinition namespaceDeclarationDefinition = new OutliningNodeDefinition("NamespaceDeclaration");

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for using directive section.
		/// </summary>
		private static OutliningNodeDefinition usingDirectiveSectionDefinition = new OutliningNodeDefinition("UsingDirectiveSection") {
			IsImplementation = true,
			DefaultCollapsedContent = "Imports ...",
		};

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for class declaration.
		/// </summary>
		private static OutliningNodeDefinition classDeclarationDefinition = new OutliningNodeDefinition("ClassDeclaration");

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for enumeration declaration.
		/// </summary>
		private static OutliningNodeDefinition enumerationDeclarationDefinition = new OutliningNodeDefinition("EnumerationDeclaration");

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for interface declaration.
		/// </summary>
		private static OutliningNodeDefinition interfaceDeclarationDefinition = new OutliningNodeDefinition("InterfaceDeclaration");

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for structure declaration.
		/// </summary>
		private static OutliningNodeDefinition structureDeclarationDefinition = new OutliningNodeDefinition("StructureDeclaration");

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for constructor declaration.
		/// </summary>
		private static OutliningNodeDefinition constructorDeclarationDefinition = new OutliningNodeDefinition("ConstructorDeclaration") {
			IsImplementation = true,
		};

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for event declaration.
		/// </summary>
		private static OutliningNodeDefinition eventDeclarationDefinition = new OutliningNodeDefinition("EventDeclaration") {
			IsImplementation = true,
		};

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for method declaration.
		/// </summary>
		private static OutliningNodeDefinition methodDeclarationDefinition = new OutliningNodeDefinition("MethodDeclaration") {
			IsImplementation = true,
		};

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for operator declaration.
		/// </summary>
		private static OutliningNodeDefinition operatorDeclarationDefinition = new OutliningNodeDefinition("OperatorDeclaration") {
			IsImplementation = true,
		};

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for property declaration.
		/// </summary>
		private static OutliningNodeDefinition propertyDeclarationDefinition = new OutliningNodeDefinition("PropertyDeclaration") {
			IsImplementation = true,
		};

		/// <summary>
		/// An <see cref="IOutliningNodeDefinition"/> for accessor declaration.
		/// </summary>
		private static OutliningNodeDefinition accessorDeclarationDefinition = new OutliningNodeDefinition("AccessorDeclaration") {
			IsImplementation = true,
		};

		/// <summary>
		/// Initializes a new instance of the <see cref="VBOutliningSource"/> class.
		/// </summary>
		/// <param name="snapshot">The snapshot of the text the source is targeted for.</param>
		public VBOutliningSource(ITextSnapshot snapshot)
			: base(snapshot) {
		}

		/// <summary>
		/// An accessor folds only its body span. With no body nothing is added, and a body with a
		/// null end becomes an open node in AddNodeCore.
		/// </summary>
		private void AddNode(AccessorDeclaration astNode) {
			AccessorBody body = astNode.Body;
			if (body != null)
				this.AddNodeCore(body.StartOffset, body.EndOffset, accessorDeclarationDefinition);
		}

		/// <summary>
		/// The class fold starts after the header rather than at the declaration start, so the
		/// header line stays visible when collapsed. If no usable start is found, the whole
		/// declaration from astNode.StartOffset is folded.
		/// </summary>
		private void AddNode(ITextBufferReader reader, ClassDeclaration astNode) {
			ClassBody body = astNode.Body;
			if (body != null) {
				// Stays null until some header piece supplies an end offset. Null triggers the
				// fallback to the declaration start.
				int? nullableStartOffset = null;
				if (astNode.Name != null) {
					int? nullableNameEndOffset = astNode.Name.EndOffset;
					// The name may exist without a known end offset, for example in incomplete
					// code, so only a non-null end is used.
					if (nullableNameEndOffset != null)
						nullableStartOffset = astNode.Name.EndOffset;
				}
				// When type parameters are present, the position one past the last one overrides
				// the name end. For example, a last type parameter ending at 25 gives a start of
				// 26.
				if (astNode.HasTypeParameters) {
					var lastTypeParameter = astNode.TypeParameters.LastOrDefault();
					if ((lastTypeParameter != null) && (lastTypeParameter.EndOffset != null))
						nullableStartOffset = lastTypeParameter.EndOffset + 1;
				}
				// The offset is used only if it is non-negative and inside the text. With no
				// reader (null snapshot) or an out-of-range offset, the start falls back to
				// astNode.StartOffset.
				if ((nullableStartOffset != null) && (nullableStartOffset >= 0) && (reader != null) && (nullableStartOffset < reader.Length)) {
					// Reads the single character at the candidate start to decide whether to step
					// over it.
					char ch = reader.GetSubstring(nullableStartOffset.Value, 1)[0];
					// Only one character is skipped. A space at offset 14 moves the start to 15. A
					// '\r' also counts as white space and is skipped, but '\n' is not.
					if ((ch != '\n') && (Char.IsWhiteSpace(ch)))
						nullableStartOffset++; // Skip a white space character that is not an end-of-line
				} else
					nullableStartOffset = astNode.StartOffset;
				// A null body end makes AddNodeCore add an open node starting here.
				this.AddNodeCore(nullableStartOffset, body.EndOffset, classDeclarationDefinition);
			}
		}

		/// <summary>
		/// A constructor folds its body span only. A missing body adds nothing.
		/// </summary>
		private void AddNode(ConstructorDeclaration astNode) {
			ConstructorBody body = astNode.Body;
			if (body != null)
				this.AddNodeCore(body.StartOffset, body.EndOffset, constructorDeclarationDefinition);
		}

		/// <summary>
		/// A documentation comment folds its full extent. Null input is ignored because the region
		/// path passes nodes produced by an 'as' cast.
		/// </summary>
		private void AddNode(DocumentationComment astNode) {
			if (astNode != null)
				this.AddNodeCore(astNode.StartOffset, astNode.EndOffset, documentationCommentDefinition);
		}

		/// <summary>
		/// An enumeration folds from its body start to its body end. There is no header trimming
		/// here, unlike class, interface and structure.
		/// </summary>
		private void AddNode(EnumerationDeclaration astNode) {
			EnumerationBody body = astNode.Body;
			if (body != null)
				this.AddNodeCore(body.StartOffset, body.EndOffset, enumerationDeclarationDefinition);
		}

		/// <summary>
		/// An event folds its body only, which is present only for declarations that have one.
		/// </summary>
		private void AddNode(EventDeclaration astNode) {
			EventBody body = astNode.Body;
			if (body != null)
				this.AddNodeCore(body.StartOffset, body.EndOffset, eventDeclarationDefinition);
		}

		/// <summary>
		/// Same start rule as classes: the name end, overridden by one past the last type
		/// parameter, then one white-space character skipped. Without a reader or a usable offset,
		/// the start falls back to the declaration start.
		/// </summary>
		private void AddNode(ITextBufferReader reader, InterfaceDeclaration astNode) {
			InterfaceBody body = astNode.Body;
			if (body != null) {
				int? nullableStartOffset = null;
				if (astNode.Name != null) {
					int? nullableNameEndOffset = astNode.Name.EndOffset;
					if (nullableNameEndOffset != null)
						nullableStartOffset = astNode.Name.EndOffset;
				}
				if (astNode.HasTypeParameters) {
					var lastTypeParameter = astNode.TypeParameters.LastOrDefault();
					if ((lastTypeParameter != null) && (lastTypeParameter.EndOffset != null))
						nullableStartOffset = lastTypeParameter.EndOffset + 1;
				}
				if ((nullableStartOffset != null) && (nullableStartOffset >= 0) && (reader != null) && (nullableStartOffset < reader.Length)) {
					char ch = reader.GetSubstring(nullableStartOffset.Value, 1)[0];
					if ((ch != '\n') && (Char.IsWhiteSpace(ch)))
						nullableStartOffset++; // Skip a white space character that is not an end-of-line
				} else
					nullableStartOffset = astNode.StartOffset;
				this.AddNodeCore(nullableStartOffset, body.EndOffset, interfaceDeclarationDefinition);
			}
		}

		/// <summary>
		/// Later header pieces override earlier ones, so the last present piece sets the start: the
		/// name, then the type parameters (+1), then the parameters (+1), then the return type (no
		/// +1).
		/// </summary>
		private void AddNode(ITextBufferReader reader, MethodDeclaration astNode) {
			MethodBody body = astNode.Body;
			if (body != null) {
				int? nullableStartOffset = null;
				if (astNode.Name != null) {
					int? nullableNameEndOffset = astNode.Name.EndOffset;
					if (nullableNameEndOffset != null)
						nullableStartOffset = astNode.Name.EndOffset;
				}
				if (astNode.HasTypeParameters) {
					var lastTypeParameter = astNode.TypeParameters.LastOrDefault();
					if ((lastTypeParameter != null) && (lastTypeParameter.EndOffset != null))
						nullableStartOffset = lastTypeParameter.EndOffset + 1;
				}
				// For "Function F(x As Integer) As String", the last parameter's end +1 is
				// replaced below by the return type's end, because the return type is present.
				if (astNode.HasParameters) {
					var lastParameter = astNode.Parameters.LastOrDefault();
					if ((lastParameter != null) && (lastParameter.EndOffset != null))
						nullableStartOffset = lastParameter.EndOffset + 1;
				}
				// The return type end is used as is, without the +1 applied after type parameters
				// and parameters.
				if (astNode.ReturnType != null)
					if (astNode.ReturnType.EndOffset != null)
						nullableStartOffset = astNode.ReturnType.EndOffset;
				// The same bounds check and single white-space skip as the type declarations.
				if ((nullableStartOffset != null) && (nullableStartOffset >= 0) && (reader != null) && (nullableStartOffset < reader.Length)) {
					char ch = reader.GetSubstring(nullableStartOffset.Value, 1)[0];
					if ((ch != '\n') && (Char.IsWhiteSpace(ch)))
						nullableStartOffset++; // Skip a white space character that is not an end-of-line
				} else
					nullableStartOffset = astNode.StartOffset;
				// The range ends at the body end, so the whole body folds under the signature.
				this.AddNodeCore(nullableStartOffset, body.EndOffset, methodDeclarationDefinition);
			}
		}

		/// <summary>
		/// A namespace folds its body span. The body's children are reached by recursion through
		/// NamespaceBody.
		/// </summary>
		private void AddNode(NamespaceDeclaration astNode) {
			NamespaceBody body = astNode.Body;
			if (body != null)
				this.AddNodeCore(body.StartOffset, body.EndOffset, namespaceDeclarationDefinition);
		}

		/// <summary>
		/// An operator folds its body only.
		/// </summary>
		private void AddNode(OperatorDeclaration astNode) {
			OperatorBody body = astNode.Body;
			if (body != null)
				this.AddNodeCore(body.StartOffset, body.EndOffset, operatorDeclarationDefinition);
		}

		/// <summary>
		/// For properties the start comes from the name, then one past the last parameter, then the
		/// declared type end, with the last present value winning.
		/// </summary>
		private void AddNode(ITextBufferReader reader, PropertyDeclaration astNode) {
			PropertyBody body = astNode.Body;
			if (body != null) {
				int? nullableStartOffset = null;
				if (astNode.Name != null) {
					int? nullableNameEndOffset = astNode.Name.EndOffset;
					if (nullableNameEndOffset != null)
						nullableStartOffset = astNode.Name.EndOffset;
				}
				if (astNode.HasParameters) {
					var lastParameter = astNode.Parameters.LastOrDefault();
					if ((lastParameter != null) && (lastParameter.EndOffset != null))
						nullableStartOffset = lastParameter.EndOffset + 1;
				}
				// A type clause, when it has an end offset, overrides the parameter position.
				if (astNode.Type != null)
					if (astNode.Type.EndOffset != null)
						nullableStartOffset = astNode.Type.EndOffset;
				// The same bounds check, white-space skip and fallback to the declaration start as
				// the other declarations.
				if ((nullableStartOffset != null) && (nullableStartOffset >= 0) && (reader != null) && (nullableStartOffset < reader.Length)) {
					char ch = reader.GetSubstring(nullableStartOffset.Value, 1)[0];
					if ((ch != '\n') && (Char.IsWhiteSpace(ch)))
						nullableStartOffset++; // Skip a white space character that is not an end-of-line
				} else
					nullableStartOffset = astNode.StartOffset;
				this.AddNodeCore(nullableStartOffset, body.EndOffset, propertyDeclarationDefinition);
			}
		}

		/// <summary>
		/// A region folds from the directive start to its end. Null comes from a failed 'as' cast
		/// of a directive whose Id matched.
		/// </summary>
		private void AddNode(RegionPreprocessorDirective astNode) {
			if (astNode != null)
				this.AddNodeCore(astNode.StartOffset, astNode.EndOffset, regionPreprocessorDirectiveDefinition);
		}

		/// <summary>
		/// Same start computation as classes and interfaces: the name end, one past the last type
		/// parameter, then one white-space skip.
		/// </summary>
		private void AddNode(ITextBufferReader reader, StructureDeclaration astNode) {
			StructureBody body = astNode.Body;
			if (body != null) {
				int? nullableStartOffset = null;
				if (astNode.Name != null) {
					int? nullableNameEndOffset = astNode.Name.EndOffset;
					if (nullableNameEndOffset != null)
						nullableStartOffset = astNode.Name.EndOffset;
				}
				if (astNode.HasTypeParameters) {
					var lastTypeParameter = astNode.TypeParameters.LastOrDefault();
					if ((lastTypeParameter != null) && (lastTypeParameter.EndOffset != null))
						nullableStartOffset = lastTypeParameter.EndOffset + 1;
				}
				if ((nullableStartOffset != null) && (nullableStartOffset >= 0) && (reader != null) && (nullableStartOffset < reader.Length)) {
					char ch = reader.GetSubstring(nullableStartOffset.Value, 1)[0];
					if ((ch != '\n') && (Char.IsWhiteSpace(ch)))
						nullableStartOffset++; // Skip a white space character that is not an end-of-line
				} else
					nullableStartOffset = astNode.StartOffset;
				this.AddNodeCore(nullableStartOffset, body.EndOffset, structureDeclarationDefinition);
			}
		}

		/// <summary>
		/// An Imports section folds only when it holds two or more directives, so a single Imports
		/// line gets no fold.
		/// </summary>
		private void AddNode(ITextBufferReader reader, UsingDirectiveSection astNode) {
			if ((astNode.HasDirectives) && (astNode.Directives.Count > 1)) {
				// The end is allowed to equal reader.Length, unlike the start checks elsewhere,
				// which require the offset to be below the length.
				int? nullableEndOffset = astNode.EndOffset;
				if ((nullableEndOffset != null) && (nullableEndOffset >= 0) && (reader != null) && (nullableEndOffset <= reader.Length)) {
					// This moves the reader's shared position. IsAtStart guards against reading
					// before offset 0.
					reader.Offset = nullableEndOffset.Value;
					// When the character just before the end is '\n', the end is taken from the
					// reader's offset after the reverse read, so the range stops at that line
					// break.
					if ((!reader.IsAtStart) && (reader.ReadReverse() == '\n'))
						nullableEndOffset = reader.Offset;
				}

				this.AddNodeCore(astNode.StartOffset, nullableEndOffset, usingDirectiveSectionDefinition);
			}
		}

		/// <summary>
		/// This is the single funnel to the base class. A null or negative start, or a null
		/// definition, drops the node silently.
		/// </summary>
		private void AddNodeCore(int? startOffset, int? endOffset, IOutliningNodeDefinition definition) {
			if ((startOffset == null) || (startOffset.Value < 0) || (definition == null))
				return;

			// A known end adds a closed range only when start < end. For example, start 20 and end
			// 20 adds nothing, and an inverted range is dropped too.
			if (endOffset != null) {
				if (startOffset < endOffset)
					this.AddNode(new TextRange(startOffset.Value, endOffset.Value), definition);
			}
			else
				this.AddOpenNode(startOffset.Value, definition);
		}

		/// <summary>
		/// Adds nodes from parse data.
		/// </summary>
		/// <param name="parseData">An <see cref="IDotNetParseData"/> to process.</param>
		public virtual void AddNodesFromParseData(IDotNetParseData parseData) {
			// Validate parameters
			if (parseData == null)
				throw new ArgumentNullException("parseData");

			// The reader starts at offset 0. A null snapshot gives a null reader, which makes the
			// header trimming fall back to declaration starts and leaves the Imports end
			// unadjusted.
			ITextBufferReader reader = (parseData.Snapshot != null) ? parseData.Snapshot.GetReader(0).BufferReader : null;
			this.AddNodesFromParseData(parseData, reader);
		}

		/// <summary>
		/// Adds nodes from parse data.
		/// </summary>
		/// <param name="parseData">An <see cref="IDotNetParseData"/> to process.</param>
		/// <param name="reader">An <see cref="ITextBufferReader"/> that can be used to access the text.</param>
		protected void AddNodesFromParseData(IDotNetParseData parseData, ITextBufferReader reader) {
			// Validate parameters
			if (parseData == null)
				throw new ArgumentNullException("parseData");

			// Tree nodes are added first, starting from the root's children. The root itself is
			// not dispatched.
			if (parseData.Ast != null) {
				foreach (IAstNode childAstNode in parseData.Ast.Children)
					this.AddNodesRecursive(reader, childAstNode);
			}

			// Directives live outside the tree, so regions are added in a separate pass. Other
			// directive kinds are skipped.
			if (parseData.PreprocessorDirectives != null) {
				foreach (PreprocessorDirective astNode in parseData.PreprocessorDirectives) {
					if ((astNode != null) && (astNode.Id == DotNetAstNodeId.RegionPreprocessorDirective))
						this.AddNode(astNode as RegionPreprocessorDirective);
				}
			}
		}

		/// <summary>
		/// Recursively adds nodes.
		/// </summary>
		/// <param name="reader">An <see cref="ITextBufferReader"/> that can be used to access the text.</param>
		/// <param name="astNode">The current <see cref="IAstNode"/> being processed.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ast")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected virtual void AddNodesRecursive(ITextBufferReader reader, IAstNode astNode) {
			// Null children are tolerated so that a partial tree from incomplete code does not
			// throw.
			if (astNode == null)
				return;

			// Each case either returns, which skips the node's children, or breaks, which recurses
			// into them. An unlisted Id adds nothing and skips the whole subtree.
			switch (astNode.Id) {
				case DotNetAstNodeId.AccessorDeclaration: {
					AccessorDeclaration accessorDeclaration = astNode as AccessorDeclaration;
					if (accessorDeclaration != null)
						this.AddNode(accessorDeclaration);
					// The accessor's contents are not visited, so nothing inside an accessor body
					// gets its own fold.
					return;
				}

				case DotNetAstNodeId.ClassDeclaration: {
					ClassDeclaration classDeclaration = astNode as ClassDeclaration;
					if (classDeclaration != null)
						this.AddNode(reader, classDeclaration);
					// Recursing lets members inside the class body be reached through ClassBody.
					break;
				}

				case DotNetAstNodeId.ConstructorDeclaration: {
					ConstructorDeclaration constructorDeclaration = astNode as ConstructorDeclaration;
					if (constructorDeclaration != null)
						this.AddNode(constructorDeclaration);
					break;
				}

				case DotNetAstNodeId.DocumentationComment: {
					DocumentationComment documentationComment = astNode as DocumentationComment;
					if (documentationComment != null)
						this.AddNode(documentationComment);
					// A documentation comment has no outlined descendants, so recursion stops.
					return;
				}

				case DotNetAstNodeId.EnumerationDeclaration: {
					EnumerationDeclaration enumerationDeclaration = astNode as EnumerationDeclaration;
					if (enumerationDeclaration != null)
						this.AddNode(enumerationDeclaration);
					break;
				}

				case DotNetAstNodeId.EventDeclaration: {
					EventDeclaration eventDeclaration = astNode as EventDeclaration;
					if (eventDeclaration != null)
						this.AddNode(eventDeclaration);
					break;
				}

				case DotNetAstNodeId.InterfaceDeclaration: {
					InterfaceDeclaration interfaceDeclaration = astNode as InterfaceDeclaration;
					if (interfaceDeclaration != null)
						this.AddNode(reader, interfaceDeclaration);
					break;
				}

				case DotNetAstNodeId.MethodDeclaration: {
					MethodDeclaration methodDeclaration = astNode as MethodDeclaration;
					if (methodDeclaration != null)
						this.AddNode(reader, methodDeclaration);
					// Children are visited, but the kinds found inside a method hit the default
					// case and are skipped, so statements inside a method are not folded.
					break;
				}

				case DotNetAstNodeId.NamespaceDeclaration: {
					NamespaceDeclaration namespaceDeclaration = astNode as NamespaceDeclaration;
					if (namespaceDeclaration != null)
						this.AddNode(namespaceDeclaration);
					break;
				}

				case DotNetAstNodeId.OperatorDeclaration: {
					OperatorDeclaration operatorDeclaration = astNode as OperatorDeclaration;
					if (operatorDeclaration != null)
						this.AddNode(operatorDeclaration);
					break;
				}

				case DotNetAstNodeId.PropertyDeclaration: {
					PropertyDeclaration propertyDeclaration = astNode as PropertyDeclaration;
					if (propertyDeclaration != null)
						this.AddNode(reader, propertyDeclaration);
					// Recursion reaches the accessors through PropertyBody, which is listed below
					// as a pass-through kind.
					break;
				}

				case DotNetAstNodeId.StructureDeclaration: {
					StructureDeclaration structureDeclaration = astNode as StructureDeclaration;
					if (structureDeclaration != null)
						this.AddNode(reader, structureDeclaration);
					break;
				}

				case DotNetAstNodeId.UsingDirectiveSection: {
					UsingDirectiveSection usingDirectiveSection = astNode as UsingDirectiveSection;
					if (usingDirectiveSection != null)
						this.AddNode(reader, usingDirectiveSection);
					// Directives inside the section are not outlined individually.
					return;
				}

				// These kinds add no fold themselves but are passed through, so declarations
				// nested under them are still visited.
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

				// Any kind not listed, with its whole subtree, is ignored. A new outlined or
				// container kind needs its own case above.
				default:
					return;
			} // switch

			// Recurse
			if (astNode.HasChildren) {
				// This depth-first, in-order walk gives folds in document order, with each parent
				// added before its children.
				foreach (IAstNode childAstNode in astNode.Children)
					this.AddNodesRecursive(reader, childAstNode);
			}
		}

	}

}
