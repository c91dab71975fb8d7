#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {

	#region SliceExpression

	/// <summary>Defines a Slice expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class SliceExpression : Expression {

		private System.Collections.Generic.IList<SliceItem> itemsValue;
		private Expression targetExpressionValue;
		/// <summary>ID: 14046.</summary>
		public override int Id { get { return PythonAstNodeId.SliceExpression; } }

		/// <summary>Gets the collection of slice item list.</summary>
		public System.Collections.Generic.IList<SliceItem> Items {
			get {
				if (this.itemsValue == null) this.itemsValue = new System.Collections.Generic.List<SliceItem>();
				return this.itemsValue;
			}
		}

		/// <summary>Gets if there are any slice item list.</summary>
		public bool HasItems {
			get {
				if (this.itemsValue != null && this.itemsValue.Count > 0) return true;
				return false;
			}
		}

		/// <summary>Gets or sets the slice target expression.</summary>
		public Expression TargetExpression {
			get { return this.targetExpressionValue; }
			set { this.targetExpressionValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.targetExpressionValue != null) yield return this.targetExpressionValue;
			if (this.itemsValue != null) {
				foreach (var child in this.itemsValue) if (child != null) yield return child;
			}
		}

	}
	#endregion

	#region SliceItem

	/// <summary>Defines a slice item of a slice expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class SliceItem : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

		private bool hasFirstColonValue;
		private bool hasSecondColonValue;
		private Expression lowerBoundExpressionValue;
		private Expression strideExpressionValue;
		private Expression upperBoundExpressionValue;
		/// <summary>ID: 14047.</summary>
		public override int Id { get { return PythonAstNodeId.SliceItem; } }

		/// <summary>Gets or sets if the slice item has the first colon.</summary>
		public bool HasFirstColon {
			get { return this.hasFirstColonValue; }
			set { this.hasFirstColonValue = value; }
		}

		/// <summary>Gets or sets if the slice item has the second colon.</summary>
		public bool HasSecondColon {
			get { return this.hasSecondColonValue; }
			set { this.hasSecondColonValue = value; }
		}

		/// <summary>Gets or sets the lower bound expression.</summary>
		public Expression LowerBoundExpression {
			get { return this.lowerBoundExpressionValue; }
			set { this.lowerBoundExpressionValue = value; }
		}

		/// <summary>Gets or sets the stride expression.</summary>
		public Expression StrideExpression {
			get { return this.strideExpressionValue; }
			set { this.strideExpressionValue = value; }
		}

		/// <summary>Gets or sets the upper bound expression.</summary>
		public Expression UpperBoundExpression {
			get { return this.upperBoundExpressionValue; }
			set { this.upperBoundExpressionValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.lowerBoundExpressionValue != null) yield return this.lowerBoundExpressionValue;
			if (this.upperBoundExpressionValue != null) yield return this.upperBoundExpressionValue;
			if (this.strideExpressionValue != null) yield return this.strideExpressionValue;
		}

	}
	#endregion

	#region StarExpression

	/// <summary>Defines a star expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class StarExpression : Expression {

		private Expression childExpressionValue;
		/// <summary>ID: 14048.</summary>
		public override int Id { get { return PythonAstNodeId.StarExpression; } }

		/// <summary>Gets or sets the child expression.</summary>
		public Expression ChildExpression {
			get { return this.childExpressionValue; }
			set { this.childExpressionValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.childExpressionValue != null) yield return this.childExpressionValue;
		}

	}
	#endregion

	#region StringConversionExpression

	/// <summary>Defines a string conversion expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class StringConversionExpression : Expression {

		private Expression childExpressionValue;
		/// <summary>ID: 14050.</summary>
		public override int Id { get { return PythonAstNodeId.StringConversionExpression; } }

		/// <summary>Gets or sets the child expression.</summary>
		public Expression ChildExpression {
			get { return this.childExpressionValue; }
			set { this.childExpressionValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.childExpressionValue != null) yield return this.childExpressionValue;
		}

	}
	#endregion

	#region SubscriptionExpression

	/// <summary>Defines a subscription expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class SubscriptionExpression : Expression {

		private Expression indexExpressionValue;
		private Expression targetExpressionValue;
		/// <summary>ID: 14051.</summary>
		public override int Id { get { return PythonAstNodeId.SubscriptionExpression; } }

		/// <summary>Gets or sets the index expression.</summary>
		public Expression IndexExpression {
			get { return this.indexExpressionValue; }
			set { this.indexExpressionValue = value; }
		}

		/// <summary>Gets or sets the target expression.</summary>
		public Expression TargetExpression {
			get { return this.targetExpressionValue; }
			set { this.targetExpressionValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.targetExpressionValue != null) yield return this.targetExpressionValue;
			if (this.indexExpressionValue != null) yield return this.indexExpressionValue;
		}

	}
	#endregion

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

	#region TryStatementExceptClause

	/// <summary>Defines a try statement except clause.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class TryStatementExceptClause : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {

		private Expression conditionExpressionValue;
		private Statement statementValue;
		private Expression targetExpressionValue;
		/// <summary>ID: 14053.</summary>
		public override int Id { get { return PythonAstNodeId.TryStatementExceptClause; } }

		/// <summary>Gets or sets the condition expression.</summary>
		public Expression ConditionExpression {
			get { return this.conditionExpressionValue; }
			set { this.conditionExpressionValue = value; }
		}

		/// <summary>Gets or sets the Statement.</summary>
		public Statement Statement {
			get { return this.statementValue; }
			set { this.statementValue = value; }
		}

		/// <summary>Gets or sets the target expression.</summary>
		public Expression TargetExpression {
			get { return this.targetExpressionValue; }
			set { this.targetExpressionValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.conditionExpressionValue != null) yield return this.conditionExpressionValue;
			if (this.targetExpressionValue != null) yield return this.targetExpressionValue;
			if (this.statementValue != null) yield return this.statementValue;
		}

	}
	#endregion

	#region TupleExpression

	/// <summary>Defines a tuple expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class TupleExpression : Expression {

		private System.Collections.Generic.IList<Expression> itemsValue;
		/// <summary>ID: 14054.</summary>
		public override int Id { get { return PythonAstNodeId.TupleExpression; } }

		/// <summary>Gets the collection of expression list.</summary>
		public System.Collections.Generic.IList<Expression> Items {
			get {
				if (this.itemsValue == null) this.itemsValue = new System.Collections.Generic.List<Expression>();
				return this.itemsValue;
			}
		}

		/// <summary>Gets if there are any expression list.</summary>
		public bool HasItems {
			get {
				if (this.itemsValue != null && this.itemsValue.Count > 0) return true;
				return false;
			}
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.itemsValue != null) {
				foreach (var child in this.itemsValue) if (child != null) yield return child;
			}
		}

	}
	#endregion

	#region UnaryOperatorExpression

	/// <summary>Defines an unary operator expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class UnaryOperatorExpression : Expression {

		private Expression childExpressionValue;
		private OperatorKind operatorValue;
		/// <summary>ID: 14055.</summary>
		public override int Id { get { return PythonAstNodeId.UnaryOperatorExpression; } }

		/// <summary>Gets or sets the child expression.</summary>
		public Expression ChildExpression {
			get { return this.childExpressionValue; }
			set { this.childExpressionValue = value; }
		}

		/// <summary>Gets or sets the unary operator kind.</summary>
		public OperatorKind Operator {
			get { return this.operatorValue; }
			set { this.operatorValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.childExpressionValue != null) yield return this.childExpressionValue;
		}

	}
	#endregion

	#region WhileStatement

	/// <summary>Defines a while statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class WhileStatement : Statement {

		private Expression conditionExpressionValue;
		private Statement elseStatementValue;
		private Statement loopStatementValue;
		/// <summary>ID: 14056.</summary>
		public override int Id { get { return PythonAstNodeId.WhileStatement; } }

		/// <summary>Gets or sets the condition expression.</summary>
		public Expression ConditionExpression {
			get { return this.conditionExpressionValue; }
			set { this.conditionExpressionValue = value; }
		}

		/// <summary>Gets or sets the else Statement.</summary>
		public Statement ElseStatement {
			get { return this.elseStatementValue; }
			set { this.elseStatementValue = value; }
		}

		/// <summary>Gets or sets the loop Statement.</summary>
		public Statement LoopStatement {
			get { return this.loopStatementValue; }
			set { this.loopStatementValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.conditionExpressionValue != null) yield return this.conditionExpressionValue;
			if (this.loopStatementValue != null) yield return this.loopStatementValue;
			if (this.elseStatementValue != null) yield return this.elseStatementValue;
		}

	}
	#endregion

	#region WithStatement

	/// <summary>Defines a with statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class WithStatement : Statement {

		private Statement childStatementValue;
		private Expression contextExpressionValue;
		private Expression targetExpressionValue;
		/// <summary>ID: 14057.</summary>
		public override int Id { get { return PythonAstNodeId.WithStatement; } }

		/// <summary>Gets or sets the child Statement.</summary>
		public Statement ChildStatement {
			get { return this.childStatementValue; }
			set { this.childStatementValue = value; }
		}

		/// <summary>Gets or sets the context expression.</summary>
		public Expression ContextExpression {
			get { return this.contextExpressionValue; }
			set { this.contextExpressionValue = value; }
		}

		/// <summary>Gets or sets the target expression.</summary>
		public Expression TargetExpression {
			get { return this.targetExpressionValue; }
			set { this.targetExpressionValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.contextExpressionValue != null) yield return this.contextExpressionValue;
			if (this.targetExpressionValue != null) yield return this.targetExpressionValue;
			if (this.childStatementValue != null) yield return this.childStatementValue;
		}

	}
	#endregion

	#region YieldExpression

	/// <summary>Defines a yield expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class YieldExpression : Expression {

		private Expression childExpressionValue;
		private bool useSubiteratorValue;
		/// <summary>ID: 14058.</summary>
		public override int Id { get { return PythonAstNodeId.YieldExpression; } }

		/// <summary>Gets or sets the preceding child expression.</summary>
		public Expression ChildExpression {
			get { return this.childExpressionValue; }
			set { this.childExpressionValue = value; }
		}

		/// <summary>Gets or sets if a subiterator is used.</summary>
		public bool UseSubiterator {
			get { return this.useSubiteratorValue; }
			set { this.useSubiteratorValue = value; }
		}

		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes, or null if there are none.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {

			// Yield base class nodes
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;

			if (this.childExpressionValue != null) yield return this.childExpressionValue;
		}

	}
	#endregion

}

#pragma warning restore 1591
