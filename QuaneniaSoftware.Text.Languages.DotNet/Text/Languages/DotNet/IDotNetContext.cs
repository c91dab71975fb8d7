using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;

namespace QuaneniaSoftware.Text.Languages.DotNet {

	/// <summary>
	/// Provides the base requirements for the context of an offset in .NET code: the expression there, its location and the assembly it resolves in.
	/// </summary>
	public interface IDotNetContext {

		/// <summary>
		/// Gets the argument index.
		/// </summary>
		int? ArgumentIndex { get; }

		/// <summary>
		/// Gets the argument list snapshot offset.
		/// </summary>
		TextSnapshotOffset? ArgumentListSnapshotOffset { get; }

		/// <summary>
		/// Gets the argument snapshot offset.
		/// </summary>
		TextSnapshotOffset? ArgumentSnapshotOffset { get; }

		/// <summary>
		/// Gets the containing ast node.
		/// </summary>
		IAstNode ContainingAstNode { get; }

		/// <summary>
		/// Gets the containing ast type declaration.
		/// </summary>
		TypeDeclaration ContainingAstTypeDeclaration { get; }

		/// <summary>
		/// Gets the initialization snapshot range.
		/// </summary>
		TextSnapshotRange? InitializationSnapshotRange { get; }

		/// <summary>
		/// Gets the kind.
		/// </summary>
		DotNetContextKind Kind { get; }

		/// <summary>
		/// Gets the location.
		/// </summary>
		IDotNetContextLocation Location { get; }

		/// <summary>
		/// Gets the project assembly.
		/// </summary>
		IProjectAssembly ProjectAssembly { get; }

		/// <summary>
		/// Gets the snapshot offset.
		/// </summary>
		TextSnapshotOffset SnapshotOffset { get; }

		/// <summary>
		/// Gets the target expression.
		/// </summary>
		Expression TargetExpression { get; }

		/// <summary>
		/// Gets the target snapshot offset.
		/// </summary>
		TextSnapshotOffset? TargetSnapshotOffset { get; }

		/// <summary>
		/// Returns the result of the resolve operation.
		/// </summary>
		IResolverResultSet Resolve();

	}
}
