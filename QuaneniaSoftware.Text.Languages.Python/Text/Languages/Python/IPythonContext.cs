/*
 * Describes where in a text snapshot a Python lookup happens, with the surrounding expression,
 * node, project and version, and offers Resolve to produce resolver results for it.
 */
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Languages.Python.Resolution;
using QuaneniaSoftware.Text.Parsing;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python {

	public interface IPythonContext {

		/// <summary>
		/// ResolverData uses the file name of this offset's snapshot document as its path when none
		/// was given.
		/// </summary>
		TextSnapshotOffset SnapshotOffset { get; }
		Expression TargetExpression { get; }
		TextSnapshotOffset? TargetSnapshotOffset { get; }
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		IAstNode ContainingAstNode { get; }
		int? ArgumentIndex { get; }
		TextSnapshotOffset? ArgumentListSnapshotOffset { get; }
		TextSnapshotOffset? ArgumentSnapshotOffset { get; }
		TextSnapshotRange? InitializationSnapshotRange { get; }
		IProject Project { get; }
		PythonContextKind Kind { get; }
		IPythonContextLocation Location { get; }
		PythonVersion Version { get; }

		IResolverResultSet Resolve();

	}
}
