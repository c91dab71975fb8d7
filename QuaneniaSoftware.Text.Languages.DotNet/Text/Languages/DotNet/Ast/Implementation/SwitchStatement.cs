using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	#region SwitchStatement

	/// <summary>
	/// An AST node that represents a switch statement.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class SwitchStatement : Statement
	{
		#region Private

		private Expression expressionValue;
		private IList<SwitchSection> sectionsValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.SwitchStatement;
			}
		}
		#endregion
		#region Expression

		/// <summary>
		/// Gets or sets the <see cref="Expression"/>.
		/// </summary>
		/// <value>The <see cref="Expression"/>.</value>
		public Expression Expression {
			get {
				return this.expressionValue;
			}
			set {
				this.expressionValue = value;
			}
		}
		#endregion
		#region Sections

		/// <summary>
		/// Gets a collection of <see cref="SwitchSection"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="SwitchSection"/> instances.</value>
		public IList<SwitchSection> Sections {
			get {
				if (this.sectionsValue == null)
					this.sectionsValue = new List<SwitchSection>();
				return this.sectionsValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="Sections"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="Sections"/>.</value>
		public Boolean HasSections {
			get {
				if ((this.sectionsValue != null)&&(this.sectionsValue.Count > 0))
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
			if (this.expressionValue != null)
				yield return this.expressionValue;
			if (this.sectionsValue != null)
				foreach (SwitchSection child in this.sectionsValue)
					if (child != null)
						yield return child;
		}
		#endregion

	}
	#endregion
}
