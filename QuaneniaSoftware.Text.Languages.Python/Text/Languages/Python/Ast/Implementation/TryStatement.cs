#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	#region TryStatement

	/// <summary>Defines a try statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class TryStatement : Statement {

		private Statement elseStatementValue;
		private System.Collections.Generic.IList<TryStatementExceptClause> exceptClausesValue;
		private Statement executedStatementValue;
		private Statement finallyStatementValue;
		/// <summary>ID: 14052.</summary>
		public override int Id { get { return PythonAstNodeId.TryStatement; } }

		/// <summary>Gets or sets the else Statement.</summary>
		public Statement ElseStatement {
			get { return this.elseStatementValue; }
			set { this.elseStatementValue = value; }
		}

		/// <summary>Gets the collection of except clauses.</summary>
		public System.Collections.Generic.IList<TryStatementExceptClause> ExceptClauses {
			get {
				if (this.exceptClausesValue == null) this.exceptClausesValue = new System.Collections.Generic.List<TryStatementExceptClause>();
				return this.exceptClausesValue;
			}
		}

		/// <summary>Gets if there are any except clauses.</summary>
		public bool HasExceptClauses {
			get {
				if (this.exceptClausesValue != null && this.exceptClausesValue.Count > 0) return true;
				return false;
			}
		}

		/// <summary>Gets or sets the executed Statement.</summary>
		public Statement ExecutedStatement {
			get { return this.executedStatementValue; }
			set { this.executedStatementValue = value; }
		}

		/// <summary>Gets or sets the finally Statement.</summary>
		public Statement FinallyStatement {
			get { return this.finallyStatementValue; }
			set { this.finallyStatementValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.executedStatementValue != null) yield return this.executedStatementValue;
			if (this.exceptClausesValue != null) {
				foreach (var child in this.exceptClausesValue) if (child != null) yield return child;
			}
			if (this.elseStatementValue != null) yield return this.elseStatementValue;
			if (this.finallyStatementValue != null) yield return this.finallyStatementValue;
		}

	}
	#endregion

}

#pragma warning restore 1591
