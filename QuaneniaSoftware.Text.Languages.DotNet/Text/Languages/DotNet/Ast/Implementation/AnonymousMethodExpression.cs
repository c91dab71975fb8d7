using System.Collections.Generic;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// Represents an anonymous method expression.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2" + ".572.0")]
	public class AnonymousMethodExpression : Expression {

		private Modifiers modifiersValue;
		private IList<ParameterDeclaration> parametersValue;
		private IList<Statement> statementsValue;

		/// <summary>
		/// Gets the unique identifier of the <see cref="IAstNode"/>.
		/// </summary>
		/// <value>The unique identifier of the <see cref="IAstNode"/>.</value>
		public override int Id {
			get { return DotNetAstNodeId.AnonymousMethodExpression; }
		}

		/// <summary>
		/// Gets or sets the modifiers.
		/// </summary>
		/// <value>The modifiers.</value>
		public Modifiers Modifiers {
			get { return modifiersValue; }
			set { modifiersValue = value; }
		}

		/// <summary>
		/// Gets the parameters.
		/// </summary>
		/// <value>The parameters.</value>
		public IList<ParameterDeclaration> Parameters {
			get {
				if (parametersValue == null) parametersValue = new List<ParameterDeclaration>();
				return parametersValue;
			}
		}

		/// <summary>
		/// Gets whether this instance has any parameters.
		/// </summary>
		/// <value>whether this instance has any parameters.</value>
		public bool HasParameters {
			get {
				if (parametersValue != null) {
					if (parametersValue.Count > 0)
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets the statements.
		/// </summary>
		/// <value>The statements.</value>
		public IList<Statement> Statements {
			get {
				if (statementsValue == null) statementsValue = new List<Statement>();
				return statementsValue;
			}
		}

		/// <summary>
		/// Gets whether this instance has any statements.
		/// </summary>
		/// <value>whether this instance has any statements.</value>
		public bool HasStatements {
			get {
				if (statementsValue != null) {
					if (statementsValue.Count > 0)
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
			if (parametersValue != null) {
				foreach (ParameterDeclaration item in parametersValue) {
					if (item != null)
						yield return item;
				}
			}
			if (statementsValue != null) {
				foreach (Statement item in statementsValue) {
					if (item != null)
						yield return item;
				}
			}
		}
	}
}
