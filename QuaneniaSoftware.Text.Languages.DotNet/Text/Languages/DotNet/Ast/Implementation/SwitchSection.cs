using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	#region SwitchSection

	/// <summary>
	/// An AST node that represents a switch-section which is positioned within a <see cref="SwitchStatement"/>.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class SwitchSection : AstNodeBase
	{
		#region Private

		private IList<Expression> labelsValue;
		private IList<Statement> statementsValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.SwitchSection;
			}
		}
		#endregion
		#region Labels

		/// <summary>
		/// Gets a collection of <see cref="Expression"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="Expression"/> instances.</value>
		public IList<Expression> Labels {
			get {
				if (this.labelsValue == null)
					this.labelsValue = new List<Expression>();
				return this.labelsValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="Labels"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="Labels"/>.</value>
		public Boolean HasLabels {
			get {
				if ((this.labelsValue != null)&&(this.labelsValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region Statements

		/// <summary>
		/// Gets a collection of <see cref="Statement"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="Statement"/> instances.</value>
		public IList<Statement> Statements {
			get {
				if (this.statementsValue == null)
					this.statementsValue = new List<Statement>();
				return this.statementsValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="Statements"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="Statements"/>.</value>
		public Boolean HasStatements {
			get {
				if ((this.statementsValue != null)&&(this.statementsValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.labelsValue != null)
				foreach (Expression child in this.labelsValue)
					if (child != null)
						yield return child;
			if (this.statementsValue != null)
				foreach (Statement child in this.statementsValue)
					if (child != null)
						yield return child;
		}
		#endregion

	}
	#endregion
}
