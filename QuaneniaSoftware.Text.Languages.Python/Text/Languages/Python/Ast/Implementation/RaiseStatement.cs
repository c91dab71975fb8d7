/*
 * Syntax-tree node for a raise statement holding three optional expressions, a value, an exception
 * type and a traceback. Each is a plain settable field, with no checks between them. The child
 * enumerator exposes whichever are set, after the base Statement children.
 */
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>Represents a raise statement.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class RaiseStatement : Statement {

		#region Id

		public override int Id {
			get {
				return QuaneniaSoftware.Text.Languages.Python.Ast.Implementation.PythonAstNodeId.RaiseStatement;
			}
		}

		#endregion

		#region ExceptionTypeExpression

		private Expression exceptionTypeExpressionValue;

		/// <summary>Gets or sets the ExceptionTypeExpression.</summary>
		public Expression ExceptionTypeExpression {
			get { return exceptionTypeExpressionValue; }
			set { exceptionTypeExpressionValue = value; }
		}

		#endregion

		#region TracebackExpression

		private Expression tracebackExpressionValue;

		/// <summary>Gets or sets the TracebackExpression.</summary>
		public Expression TracebackExpression {
			get { return tracebackExpressionValue; }
			set { tracebackExpressionValue = value; }
		}

		#endregion

		#region ValueExpression

		/// <summary>
		/// Null means no value is set; the class does not require it before the other two
		/// expressions are set.
		/// </summary>
		private Expression valueExpressionValue;

		/// <summary>Gets or sets the ValueExpression.</summary>
		public Expression ValueExpression {
			get { return valueExpressionValue; }
			set { valueExpressionValue = value; }
		}

		#endregion

		#region GetChildrenEnumerator

		/// <summary>
		/// The value expression comes first, then the exception type, then the traceback; this
		/// order is fixed here, not by the order the fields are declared. Unset members are left
		/// out, so a node with only a traceback yields it directly after the base children.
		/// </summary>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (valueExpressionValue != null) yield return valueExpressionValue;
			if (exceptionTypeExpressionValue != null) yield return exceptionTypeExpressionValue;
			if (tracebackExpressionValue != null) yield return tracebackExpressionValue;
		}

		#endregion

	}
}

#pragma warning restore 1591
