/*
 * Syntax-tree node for a set expression whose elements live in a lazily created list of Expression
 * nodes, yielded as children after the base Expression children.
 */
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>Represents a set expression.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class SetExpression : Expression {

		#region Id

		public override int Id {
			get {
				return QuaneniaSoftware.Text.Languages.Python.Ast.Implementation.PythonAstNodeId.SetExpression;
			}
		}

		#endregion

		#region Items

		/// <summary>
		/// Null until Items is first read; HasItems tests this field, so checking for elements
		/// never allocates the list.
		/// </summary>
		private IList<Expression> itemsValue;

		/// <summary>Gets a collection of Items.</summary>
		public IList<Expression> Items {
			get {
				if (itemsValue == null) itemsValue = new List<Expression>();
				return itemsValue;
			}
		}

		/// <summary>Gets whether Items has one or more items.</summary>
		public bool HasItems {
			get {
				if ((itemsValue != null) && (itemsValue.Count > 0)) return true;
				return false;
			}
		}

		#endregion

		#region GetChildrenEnumerator

		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (itemsValue != null) {
				// Elements are yielded in list order and null entries are skipped, so a list
				// holding a, null and b yields a and then b.
				foreach (IAstNode target in itemsValue)
					if (target != null) yield return target;
			}
		}

		#endregion

	}
}

#pragma warning restore 1591
