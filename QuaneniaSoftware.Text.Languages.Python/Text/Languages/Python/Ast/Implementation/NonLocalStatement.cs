/*
 * Syntax-tree node for a nonlocal statement: it reports its id from PythonAstNodeId and holds a
 * lazily created list of SimpleName nodes, which the child enumerator yields after whatever the
 * Statement base yields.
 */
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>Represents a non local statement.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class NonLocalStatement : Statement {

		#region Id

		public override int Id {
			get {
				return QuaneniaSoftware.Text.Languages.Python.Ast.Implementation.PythonAstNodeId.NonLocalStatement;
			}
		}

		#endregion

		#region Names

		/// <summary>
		/// Stays null until Names is first read, so a node whose names are never touched carries no
		/// list.
		/// </summary>
		private IList<SimpleName> namesValue;

		/// <summary>Gets a collection of Names.</summary>
		public IList<SimpleName> Names {
			get {
				if (namesValue == null) namesValue = new List<SimpleName>();
				return namesValue;
			}
		}

		/// <summary>Gets whether Names has one or more items.</summary>
		public bool HasNames {
			// Reads the backing field directly, so asking never allocates the list; a null list
			// and an empty list both give false.
			get {
				if ((namesValue != null) && (namesValue.Count > 0)) return true;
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
			// Null entries in the list are skipped rather than yielded as children.
			if (namesValue != null) {
				foreach (IAstNode target in namesValue)
					if (target != null) yield return target;
			}
		}

		#endregion

	}
}

#pragma warning restore 1591
