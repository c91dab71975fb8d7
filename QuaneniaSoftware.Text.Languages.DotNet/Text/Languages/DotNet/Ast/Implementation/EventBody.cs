using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  
	/// <summary>
	/// An implemented <see cref="AstNodeBase"/> for an
	/// <see cref="IEventBody"/>.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class EventBody : AstNodeBase {
		
		private IList<AccessorDeclaration> accessorsValue;
		
		/// <summary>
		/// Gets the ID of the node that should match the ID found on the related
		/// grammar node.
		/// </summary>
		/// <value>The ID that is unique to the class of node.</value>
		/// <remarks>The IDs of all available node types are stored in the
		/// <see cref="DotNetAstNodeId"/> class.</remarks>
		public override int Id {
			get { return DotNetAstNodeId.EventBody; }
		}
		
		/// <summary>
		/// Gets the <see cref="IList{AccessorDeclaration}"/> of
		/// <see cref="AccessorDeclaration"/> instances of the
		/// <see cref="EventBody"/>.
		/// </summary>
		/// <value>The <see cref="IList{AccessorDeclaration}"/> of
		/// <see cref="AccessorDeclaration"/> instances of the
		/// <see cref="EventBody"/>.  The default is an empty list.</value>
		public IList<AccessorDeclaration> Accessors {
			get {
				if (this.accessorsValue == null)
					this.accessorsValue = new List<AccessorDeclaration>();
				return this.accessorsValue;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="EventBody"/> has accessors.
		/// </summary>
		/// <value><c>true</c> if the <see cref="EventBody"/> has
		/// accessors; otherwise, <c>false</c>.</value>
		public bool HasAccessors {
			get {
				if ((this.accessorsValue != null) && (this.accessorsValue.Count > 0))
					return true;
				return false;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}

			if (this.accessorsValue != null) {
				foreach (IAstNode childItem in this.accessorsValue) {
					if (childItem == null)
						continue;
					yield return childItem;
				}
			}
		}

    }
}
