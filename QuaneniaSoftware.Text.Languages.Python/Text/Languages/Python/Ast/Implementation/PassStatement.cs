/*
 * Syntax-tree node for a pass statement; it adds no members or children and differs from other
 * Statement nodes only by the id it reports, 14040 in PythonAstNodeId.
 */
using QuaneniaSoftware.Text.Parsing;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	/// <summary>Represents a pass statement.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class PassStatement : Statement {

		#region Id

		public override int Id {
			get {
				return QuaneniaSoftware.Text.Languages.Python.Ast.Implementation.PythonAstNodeId.PassStatement;
			}
		}

		#endregion

	}
}

#pragma warning restore 1591
