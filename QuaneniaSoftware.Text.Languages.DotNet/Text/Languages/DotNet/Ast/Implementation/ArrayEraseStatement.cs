using System.Collections.Generic;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// Represents an array erase statement.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2" + ".572.0")]
	public class ArrayEraseStatement : Statement {

		private IList<Expression> variableNamesValue;

		/// <summary>
		/// Gets the unique identifier of the <see cref="IAstNode"/>.
		/// </summary>
		/// <value>The unique identifier of the <see cref="IAstNode"/>.</value>
		public override int Id {
			get { return DotNetAstNodeId.ArrayEraseStatement; }
		}

		/// <summary>
		/// Gets the variable names.
		/// </summary>
		/// <value>The variable names.</value>
		public IList<Expression> VariableNames {
			get {
				if (variableNamesValue == null) variableNamesValue = new List<Expression>();
				return variableNamesValue;
			}
		}

		/// <summary>
		/// Gets whether this instance has any variable names.
		/// </summary>
		/// <value>whether this instance has any variable names.</value>
		public bool HasVariableNames {
			get {
				if (variableNamesValue != null) {
					if (variableNamesValue.Count > 0)
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets an enumerator for the <see cref="IAstNode"/>'s children.
		/// </summary>
		/// <returns>An enumerator for the <see cref="IAstNode"/>'s children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			if (variableNamesValue != null) {
				foreach (Expression item in variableNamesValue) {
					if (item != null)
						yield return item;
				}
			}
		}
	}
}
