using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  
	/// <summary>
	/// An implemented <see cref="AstNodeBase"/> for an
	/// <see cref="IEnumerationBody"/>.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "12.2.572.0")]
	public class EnumerationBody : AstNodeBase {
		
		private IList<EnumerationMemberDeclaration> membersValue;
		
		/// <summary>
		/// Gets the ID of the node that should match the ID found on the related
		/// grammar node.
		/// </summary>
		/// <value>The ID that is unique to the class of node.</value>
		/// <remarks>The IDs of all available node types are stored in the
		/// <see cref="DotNetAstNodeId"/> class.</remarks>
		public override int Id {
			get { return DotNetAstNodeId.EnumerationBody; }
		}
		
		/// <summary>
		/// Gets the <see cref="IList{EnumerationMemberDeclaration}"/> of
		/// <see cref="EnumerationMemberDeclaration"/> instances of the
		/// <see cref="EnumerationBody"/>.
		/// </summary>
		/// <value>The <see cref="IList{EnumerationMemberDeclaration}"/> of
		/// <see cref="EnumerationMemberDeclaration"/> instances of the
		/// <see cref="EnumerationBody"/>.  The default is an empty list.</value>
		public IList<EnumerationMemberDeclaration> Members {
			get {
				if (this.membersValue == null)
					this.membersValue = new List<EnumerationMemberDeclaration>();
				return this.membersValue;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="EnumerationBody"/> has members.
		/// </summary>
		/// <value><c>true</c> if the <see cref="EnumerationBody"/> has
		/// members; otherwise, <c>false</c>.</value>
		public bool HasMembers {
			get {
				if ((this.membersValue != null) && (this.membersValue.Count > 0))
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

			if (this.membersValue != null) {
				foreach (IAstNode childItem in this.membersValue) {
					if (childItem == null)
						continue;
					yield return childItem;
				}
			}
		}

    }
}
