using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Analysis.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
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
						case (int)AstNodeId.ClassDeclaration:
						case (int)AstNodeId.ClassDeclarationName:
						case (int)AstNodeId.ConstructorDeclaration:
						case (int)AstNodeId.DestructorDeclaration:
						case (int)AstNodeId.EventDeclaration:
						case (int)AstNodeId.EventDeclarationName:
						case (int)AstNodeId.FieldDeclaration:
						case (int)AstNodeId.InterfaceDeclaration:
						case (int)AstNodeId.InterfaceDeclarationName:
						case (int)AstNodeId.MethodDeclaration:
						case (int)AstNodeId.MethodDeclarationName:
						case (int)AstNodeId.OperatorDeclaration:
						case (int)AstNodeId.OperatorDeclarationName:
						case (int)AstNodeId.PropertyDeclaration:
						case (int)AstNodeId.StructDeclaration:
						case (int)AstNodeId.StructDeclarationName:
							// Declaration nodes are skipped so only code inside them is treated as
							// a block.
							return false;
						default:
							if (astNode.Parent != null) {
								// An identifier directly under a class declaration name breaks out
								// and is kept, before the parent check below can skip it.
								if ((astNode.Id == (int)AstNodeId.IdentifierName) && (astNode.Parent.Id == (int)AstNodeId.ClassDeclarationName))
									break;
								switch (astNode.Parent.Id) {
									// Nodes that are parts of a type or qualified name, or of an
									// access modifier, are skipped.
									case (int)AstNodeId.NamespaceOrTypeName:
									case (int)AstNodeId.QualifiedName:
									case (int)AstNodeId.VisitAccessModifier:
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
