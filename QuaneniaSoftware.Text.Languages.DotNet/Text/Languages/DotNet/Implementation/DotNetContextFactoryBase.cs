using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// The base class of the factories that compute the .NET context of an offset in a document:
	/// the target expression there, its location and the syntax tree node that contains it.
	/// </summary>
	public abstract class DotNetContextFactoryBase {

		/// <summary>
		/// Creates the context of an offset.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		/// <param name="kind">The kind of context to create.</param>
		/// <returns>The <see cref="IDotNetContext"/>, or <c>null</c> if none can be created.</returns>
		public abstract IDotNetContext CreateContext(TextSnapshotOffset snapshotOffset, DotNetContextKind kind);

		/// <summary>
		/// Returns the syntax tree of the document of a snapshot and the offset moved into the
		/// snapshot the tree was built from.
		/// </summary>
		private static IAstNode GetAst(TextSnapshotOffset snapshotOffset, out int offset) {
			offset = snapshotOffset.Offset;
			ICodeDocument document = (snapshotOffset.Snapshot != null ? snapshotOffset.Snapshot.Document as ICodeDocument : null);
			IDotNetParseData parseData = (document != null ? document.ParseData as IDotNetParseData : null);
			if ((parseData == null) || (parseData.Ast == null))
				return null;

			offset = TranslateToParseDataSnapshot(parseData, snapshotOffset).Offset;
			return parseData.Ast;
		}

		/// <summary>
		/// Returns the initializer of the implicitly typed local variable (<c>var x = …</c>,
		/// <c>Dim x = …</c>) whose declaration starts at an offset; its type is the variable's type.
		/// </summary>
		/// <param name="snapshotOffset">The offset of the declaration keyword.</param>
		/// <returns>The initializer expression, or <c>null</c> if there is no such declarator.</returns>
		protected static Expression GetImplicitLocalVariableDeclaratorExpression(TextSnapshotOffset snapshotOffset) {
			int offset;
			IAstNode ast = GetAst(snapshotOffset, out offset);
			if (ast == null)
				return null;

			for (IAstNode node = ast.FindDescendantNode(offset); node != null; node = node.Parent) {
				LocalVariableDeclaration localDecl = node as LocalVariableDeclaration;
				if (localDecl != null) {
					if (localDecl.HasDeclarators) {
						foreach (VariableDeclarator declarator in localDecl.Declarators) {
							if ((declarator != null) && (declarator.Type == null) && (declarator.Initializer != null))
								return declarator.Initializer;
						}
					}
					return null;
				}
				if ((node is Statement) || (node is TypeMemberDeclaration))
					return null;
			}
			return null;
		}

		/// <summary>
		/// Returns whether an expression is the invocation of an attribute, that is, it sits inside
		/// an attribute of the syntax tree.
		/// </summary>
		/// <param name="expression">The expression.</param>
		/// <returns><c>true</c> if the expression is in an attribute; otherwise, <c>false</c>.</returns>
		protected static bool IsAttributeInvocation(Expression expression) {
			if (expression == null)
				return false;

			for (IAstNode node = expression.Parent; node != null; node = node.Parent) {
				if (node.Id == DotNetAstNodeId.Attribute)
					return true;
				if ((node is Statement) || (node is TypeMemberDeclaration) || (node is TypeDeclaration))
					return false;
			}
			return false;
		}

		/// <summary>
		/// Returns whether an expression is a qualified name: a simple name, or member accesses of
		/// simple names ending in one.
		/// </summary>
		/// <param name="expression">The expression.</param>
		/// <returns><c>true</c> if the expression is a qualified name; otherwise, <c>false</c>.</returns>
		protected static bool IsQualifiedName(Expression expression) {
			if (expression is SimpleName)
				return true;

			MemberAccess memberAccess = expression as MemberAccess;
			if ((memberAccess != null) && (memberAccess.Name != null)) {
				if (memberAccess.TargetExpression == null)
					return ((memberAccess.Kind == MemberAccessKind.Global) || (!string.IsNullOrEmpty(memberAccess.Alias)));
				return IsQualifiedName(memberAccess.TargetExpression);
			}
			return false;
		}

		/// <summary>
		/// Sets the target expression of a context and, from the syntax tree of the document, the
		/// node that contains it; a parsed expression that has no parent is attached to that node, so
		/// it is seen in its place in the document.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="expression">The target expression, or <c>null</c> for none.</param>
		/// <param name="snapshotOffset">The offset the expression starts at.</param>
		internal static void SetTargetExpression(DotNetContext context, Expression expression, TextSnapshotOffset snapshotOffset) {
			if (context == null)
				return;

			context.TargetExpression = expression;
			if (!context.TargetSnapshotOffset.HasValue)
				context.TargetSnapshotOffset = snapshotOffset;

			int offset;
			IAstNode ast = GetAst(snapshotOffset, out offset);
			if (ast != null) {
				IAstNode containingNode = ast.FindDescendantNode(offset) ?? ast;
				context.ContainingAstNode = containingNode;
				if ((expression != null) && (expression.Parent == null))
					expression.Parent = containingNode;
			}
		}

		/// <summary>
		/// Moves an offset into the snapshot the parse data was built from.
		/// </summary>
		/// <param name="parseData">The parse data.</param>
		/// <param name="snapshotOffset">The offset.</param>
		/// <returns>The offset in the parse data's snapshot; the offset itself if the parse data has no snapshot.</returns>
		protected static TextSnapshotOffset TranslateToParseDataSnapshot(IDotNetParseData parseData, TextSnapshotOffset snapshotOffset) {
			if ((parseData != null) && (parseData.Snapshot != null) && (snapshotOffset.Snapshot != null) && (snapshotOffset.Snapshot != parseData.Snapshot))
				return snapshotOffset.TranslateTo(parseData.Snapshot, TextOffsetTrackingMode.Negative);
			return snapshotOffset;
		}

		/// <summary>
		/// Checks against the syntax tree that the argument list of a containing-invocation context
		/// really belongs to an invocation, object creation, attribute or constructor initializer; if
		/// the tree shows otherwise, the context loses its target and argument data.
		/// </summary>
		/// <param name="context">The context.</param>
		internal static void ValidateContainingInvocationByAst(DotNetContext context) {
			if ((context == null) || (!context.ArgumentListSnapshotOffset.HasValue))
				return;

			int offset;
			IAstNode ast = GetAst(context.ArgumentListSnapshotOffset.Value, out offset);
			if (ast == null)
				return;

			for (IAstNode node = ast.FindDescendantNode(offset); node != null; node = node.Parent) {
				if ((node is InvocationExpression) || (node is ObjectCreationExpression) || (node.Id == DotNetAstNodeId.Attribute) || (node is ConstructorDeclaration))
					return;
				if ((node is Statement) || (node is TypeMemberDeclaration) || (node is TypeDeclaration))
					break;
			}

			context.TargetExpression = null;
			context.ArgumentIndex = null;
			context.ArgumentListSnapshotOffset = null;
			context.ArgumentSnapshotOffset = null;
		}

	}
}
