using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	#region TryStatement

	/// <summary>
	/// An AST node that represents a try statement.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class TryStatement : Statement
	{
		#region Private

		private IList<CatchClause> catchClausesValue;
		private BlockStatement finallyBlockValue;
		private BlockStatement tryBlockValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.TryStatement;
			}
		}
		#endregion
		#region CatchClauses

		/// <summary>
		/// Gets a collection of <see cref="CatchClause"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="CatchClause"/> instances.</value>
		public IList<CatchClause> CatchClauses {
			get {
				if (this.catchClausesValue == null)
					this.catchClausesValue = new List<CatchClause>();
				return this.catchClausesValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="CatchClauses"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="CatchClauses"/>.</value>
		public Boolean HasCatchClauses {
			get {
				if ((this.catchClausesValue != null)&&(this.catchClausesValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region FinallyBlock

		/// <summary>
		/// Gets or sets the <see cref="BlockStatement"/>.
		/// </summary>
		/// <value>The <see cref="BlockStatement"/>.</value>
		public BlockStatement FinallyBlock {
			get {
				return this.finallyBlockValue;
			}
			set {
				this.finallyBlockValue = value;
			}
		}
		#endregion
		#region TryBlock

		/// <summary>
		/// Gets or sets the <see cref="BlockStatement"/>.
		/// </summary>
		/// <value>The <see cref="BlockStatement"/>.</value>
		public BlockStatement TryBlock {
			get {
				return this.tryBlockValue;
			}
			set {
				this.tryBlockValue = value;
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
			if (this.tryBlockValue != null)
				yield return this.tryBlockValue;
			if (this.catchClausesValue != null)
				foreach (CatchClause child in this.catchClausesValue)
					if (child != null)
						yield return child;
			if (this.finallyBlockValue != null)
				yield return this.finallyBlockValue;
		}
		#endregion

	}
	#endregion
}
