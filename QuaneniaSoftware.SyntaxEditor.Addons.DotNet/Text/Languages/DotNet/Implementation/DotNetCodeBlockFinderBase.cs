using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Analysis.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// Provides a base implementation of an <see cref="ILLParseDataCodeBlockFinder"/>
	/// for dot NET programming languages.
	/// </summary>
	public abstract class DotNetCodeBlockFinderBase : LLParseDataCodeBlockFinder {

		/// <summary>
		/// Initializes a new instance of the <see cref="DotNetCodeBlockFinderBase"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected DotNetCodeBlockFinderBase() {

			// Ignore certain AST nodes
			this.Filter = (astNode) => {
				// The filter returns true to keep a node and false to skip it; a null node is
				// kept.
				if (astNode != null) {
					switch (astNode.Id) {
						// Ignore declarations
						case DotNetAstNodeId.ClassDeclaration:
						case DotNetAstNodeId.ConstructorDeclaration:
						case DotNetAstNodeId.EventDeclaration:
						case DotNetAstNodeId.FieldDeclaration:
						case DotNetAstNodeId.InterfaceDeclaration:
						case DotNetAstNodeId.MethodDeclaration:
						case DotNetAstNodeId.OperatorDeclaration:
						case DotNetAstNodeId.PropertyDeclaration:
						case DotNetAstNodeId.StructureDeclaration:
							// Declaration nodes are skipped so only code inside them is treated as
							// a block.
							return false;
						default:
							if (astNode.Parent != null) {
								switch (astNode.Parent.Id) {
									// Nodes that are parts of a qualified name are skipped (the
									// .NET AST has no separate declaration-name nodes; a
									// destructor is a method declaration).
									case DotNetAstNodeId.QualifiedName:
										return false;
								}
							}
							break;
					}
				}
				return true;
			};
		}
	}
}
