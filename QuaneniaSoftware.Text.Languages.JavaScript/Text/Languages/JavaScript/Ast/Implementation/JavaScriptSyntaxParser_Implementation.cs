using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	/// <summary>Represents a switch statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class SwitchStatement : Statement {
	
		#region Private Fields

		private Expression expressionValue;
		private System.Collections.Generic.IList<SwitchSection> sectionsValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.SwitchStatement; }
		}
		#endregion

		#region Expression
		/// <summary>Gets or sets the expression.</summary>
		/// <value>The expression.</value>
		public Expression Expression {
			get { return this.expressionValue; }
			set { this.expressionValue = value; }
		}
		#endregion

		#region Sections
		/// <summary>Gets the sections.</summary>
		public System.Collections.Generic.IList<SwitchSection> Sections {
			get {
				if (this.sectionsValue == null) this.sectionsValue = new System.Collections.Generic.List<SwitchSection>();
				return this.sectionsValue;
			}
		}
		
		/// <summary>Gets whether the node has any Sections.</summary>
		public bool HasSections {
			get {
				if ((this.sectionsValue != null) && (this.sectionsValue.Count > 0)) return true;
				return false;
			}
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.expressionValue != null) yield return this.expressionValue;
			if (this.sectionsValue != null) foreach (IAstNode node_sectionsValue in this.sectionsValue) if (node_sectionsValue != null) yield return node_sectionsValue;
			yield break;
		}
		#endregion
	}


	/// <summary>Represents a throw statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class ThrowStatement : Statement {

		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.ThrowStatement; }
		}
		#endregion

		#region Expression
		private Expression expressionValue;

		/// <summary>Gets or sets the expression.</summary>
		/// <value>The expression.</value>
		public Expression Expression {
			get { return this.expressionValue; }
			set { this.expressionValue = value; }
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.expressionValue != null) yield return this.expressionValue;
			yield break;
		}
		#endregion
	}


	/// <summary>Represents a try statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class TryStatement : Statement {

		#region Private Fields

		private System.Collections.Generic.IList<CatchClause> catchClausesValue;
		private BlockStatement finallyBlockValue;
		private BlockStatement tryBlockValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.TryStatement; }
		}
		#endregion

		#region CatchClauses
		/// <summary>Gets the catch clauses.</summary>
		public System.Collections.Generic.IList<CatchClause> CatchClauses {
			get {
				if (this.catchClausesValue == null) this.catchClausesValue = new System.Collections.Generic.List<CatchClause>();
				return this.catchClausesValue;
			}
		}
		
		/// <summary>Gets whether the node has any CatchClauses.</summary>
		public bool HasCatchClauses {
			get {
				if ((this.catchClausesValue != null) && (this.catchClausesValue.Count > 0)) return true;
				return false;
			}
		}
		#endregion

		#region FinallyBlock
		/// <summary>Gets or sets the finally block.</summary>
		/// <value>The finally block.</value>
		public BlockStatement FinallyBlock {
			get { return this.finallyBlockValue; }
			set { this.finallyBlockValue = value; }
		}
		#endregion
		
		#region TryBlock
		/// <summary>Gets or sets the try block.</summary>
		/// <value>The try block.</value>
		public BlockStatement TryBlock {
			get { return this.tryBlockValue; }
			set { this.tryBlockValue = value; }
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.tryBlockValue != null) yield return this.tryBlockValue;
			if (this.catchClausesValue != null) foreach (IAstNode node_catchClausesValue in this.catchClausesValue) if (node_catchClausesValue != null) yield return node_catchClausesValue;
			if (this.finallyBlockValue != null) yield return this.finallyBlockValue;
			yield break;
		}
		#endregion
	}


	/// <summary>Represents a unary operator expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class UnaryOperatorExpression : Expression {

		#region Private Fields

		private Expression childExpressionValue;
		private OperatorKind operatorValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.UnaryOperatorExpression; }
		}
		#endregion

		#region ChildExpression
		/// <summary>Gets or sets the child expression.</summary>
		/// <value>The child expression.</value>
		public Expression ChildExpression {
			get { return this.childExpressionValue; }
			set { this.childExpressionValue = value; }
		}
		#endregion
		
		#region Operator
		/// <summary>Gets or sets the operator.</summary>
		/// <value>The operator.</value>
		public OperatorKind Operator {
			get { return this.operatorValue; }
			set { this.operatorValue = value; }
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.childExpressionValue != null) yield return this.childExpressionValue;
			yield break;
		}
		#endregion
	}


	/// <summary>Represents a variable declaration.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class VariableDeclaration : AstNodeBase {

		#region Private Fields

		private Expression initializerValue;
		private SimpleName nameValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.VariableDeclaration; }
		}
		#endregion

		#region Initializer
		/// <summary>Gets or sets the initializer.</summary>
		/// <value>The initializer.</value>
		public Expression Initializer {
			get { return this.initializerValue; }
			set { this.initializerValue = value; }
		}
		#endregion
		
		#region Name
		/// <summary>Gets or sets the name.</summary>
		/// <value>The name.</value>
		public SimpleName Name {
			get { return this.nameValue; }
			set { this.nameValue = value; }
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.nameValue != null) yield return this.nameValue;
			if (this.initializerValue != null) yield return this.initializerValue;
			yield break;
		}
		#endregion
	}


	/// <summary>Represents a variable declaration expression.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class VariableDeclarationExpression : Expression {

		#region Private Fields

		private System.Collections.Generic.IList<VariableDeclaration> declarationsValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.VariableDeclarationExpression; }
		}
		#endregion

		#region Declarations
		/// <summary>Gets the variable declarations.</summary>
		public System.Collections.Generic.IList<VariableDeclaration> Declarations {
			get {
				if (this.declarationsValue == null) this.declarationsValue = new System.Collections.Generic.List<VariableDeclaration>();
				return this.declarationsValue;
			}
		}
		
		/// <summary>Gets whether the node has any Declarations.</summary>
		public bool HasDeclarations {
			get {
				if ((this.declarationsValue != null) && (this.declarationsValue.Count > 0)) return true;
				return false;
			}
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.declarationsValue != null) foreach (IAstNode node_declarationsValue in this.declarationsValue) if (node_declarationsValue != null) yield return node_declarationsValue;
			yield break;
		}
		#endregion
	}


	/// <summary>Represents a variable statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class VariableStatement : Statement {

		#region Private Fields

		private System.Collections.Generic.IList<VariableDeclaration> declarationsValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.VariableStatement; }
		}
		#endregion

		#region Declarations
		/// <summary>Gets the variable declarations.</summary>
		public System.Collections.Generic.IList<VariableDeclaration> Declarations {
			get {
				if (this.declarationsValue == null) this.declarationsValue = new System.Collections.Generic.List<VariableDeclaration>();
				return this.declarationsValue;
			}
		}
		
		/// <summary>Gets whether the node has any Declarations.</summary>
		public bool HasDeclarations {
			get {
				if ((this.declarationsValue != null) && (this.declarationsValue.Count > 0)) return true;
				return false;
			}
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.declarationsValue != null) foreach (IAstNode node_declarationsValue in this.declarationsValue) if (node_declarationsValue != null) yield return node_declarationsValue;
			yield break;
		}
		#endregion
	}


	/// <summary>Represents a while statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class WhileStatement : Statement {

		#region Private Fields

		private Statement childStatementValue;
		private Expression conditionExpressionValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.WhileStatement; }
		}
		#endregion

		#region ChildStatement
		/// <summary>Gets or sets the child statement.</summary>
		/// <value>The child statement.</value>
		public Statement ChildStatement {
			get { return this.childStatementValue; }
			set { this.childStatementValue = value; }
		}
		#endregion
		
		#region ConditionExpression
		/// <summary>Gets or sets the condition expression.</summary>
		/// <value>The condition expression.</value>
		public Expression ConditionExpression {
			get { return this.conditionExpressionValue; }
			set { this.conditionExpressionValue = value; }
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.conditionExpressionValue != null) yield return this.conditionExpressionValue;
			if (this.childStatementValue != null) yield return this.childStatementValue;
			yield break;
		}
		#endregion
	}


	/// <summary>Represents a with statement.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class WithStatement : Statement {

		#region Private Fields

		private Statement childStatementValue;
		private Expression expressionValue;

		#endregion
		
		#region Id
		/// <summary>Gets the ID of current AST node.</summary>
		/// <value>The ID of current AST node.</value>
		public override int Id {
			get { return JavaScriptAstNodeId.WithStatement; }
		}
		#endregion

		#region ChildStatement
		/// <summary>Gets or sets the child statement.</summary>
		/// <value>The child statement.</value>
		public Statement ChildStatement {
			get { return this.childStatementValue; }
			set { this.childStatementValue = value; }
		}
		#endregion
		
		#region Expression
		/// <summary>Gets or sets the expression.</summary>
		/// <value>The expression.</value>
		public Expression Expression {
			get { return this.expressionValue; }
			set { this.expressionValue = value; }
		}
		#endregion

		#region GetChildrenEnumerator
		/// <summary>Gets an enumerator of the node's children.</summary>
		/// <returns>An enumerator of the node's children.</returns>
		protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.expressionValue != null) yield return this.expressionValue;
			if (this.childStatementValue != null) yield return this.childStatementValue;
			yield break;
		}
		#endregion
	}

}
