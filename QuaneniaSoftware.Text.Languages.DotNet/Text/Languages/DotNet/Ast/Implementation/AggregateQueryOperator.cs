using System.Collections.Generic;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// Represents an Aggregate query operator.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2" + ".572.0")]
	public class AggregateQueryOperator : QueryOperator {

		private IList<QueryOperator> childQueryOperatorsValue;
		private RangeVariableDeclarator declaratorValue;
		private RangeVariableDeclaration projectionValue;

		/// <summary>
		/// Gets the unique identifier of the <see cref="IAstNode"/>.
		/// </summary>
		/// <value>The unique identifier of the <see cref="IAstNode"/>.</value>
		public override int Id {
			get { return DotNetAstNodeId.AggregateQueryOperator; }
		}

		/// <summary>
		/// Gets the child query operators.
		/// </summary>
		/// <value>The child query operators.</value>
		public IList<QueryOperator> ChildQueryOperators {
			get {
				if (childQueryOperatorsValue == null) childQueryOperatorsValue = new List<QueryOperator>();
				return childQueryOperatorsValue;
			}
		}

		/// <summary>
		/// Gets whether this instance has any child query operators.
		/// </summary>
		/// <value>whether this instance has any child query operators.</value>
		public bool HasChildQueryOperators {
			get {
				if (childQueryOperatorsValue != null) {
					if (childQueryOperatorsValue.Count > 0)
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets or sets the declarator.
		/// </summary>
		/// <value>The declarator.</value>
		public RangeVariableDeclarator Declarator {
			get { return declaratorValue; }
			set { declaratorValue = value; }
		}

		/// <summary>
		/// Gets or sets the projection.
		/// </summary>
		/// <value>The projection.</value>
		public RangeVariableDeclaration Projection {
			get { return projectionValue; }
			set { projectionValue = value; }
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
			if (declaratorValue != null)
				yield return declaratorValue;
			if (childQueryOperatorsValue != null) {
				foreach (QueryOperator item in childQueryOperatorsValue) {
					if (item != null)
						yield return item;
				}
			}
			if (projectionValue != null)
				yield return projectionValue;
		}
	}
}
