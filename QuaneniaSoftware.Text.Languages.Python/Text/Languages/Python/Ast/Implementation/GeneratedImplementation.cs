using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class CompilationUnit : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
		private System.Collections.Generic.IList<Statement> statementsValue;
		public override int Id { get { return PythonAstNodeId.CompilationUnit; } }
		public System.Collections.Generic.IList<Statement> Statements {
			get {
				if (statementsValue == null)
					statementsValue = new System.Collections.Generic.List<Statement>();
				return statementsValue;
			}
		}
	
		public bool HasStatements {
			get {
				if (statementsValue != null)
					if (statementsValue.Count > 0)
						return true;
				return false;
			}
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (statementsValue != null)
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode item in statementsValue) 
					if (item != null)
						yield return item;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ComprehensionClauseBase : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
		private ComprehensionClauseBase nextClauseValue;
		public override int Id { get { return PythonAstNodeId.ComprehensionClauseBase; } }
		public ComprehensionClauseBase NextClause {
			get { return nextClauseValue; }
			set { nextClauseValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (nextClauseValue != null)
				yield return nextClauseValue;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ComprehensionExpression : Expression {
		private Expression childExpressionValue;
		private ComprehensionClauseBase clauseValue;
		public override int Id { get { return PythonAstNodeId.ComprehensionExpression; } }
		public Expression ChildExpression {
			get { return childExpressionValue; }
			set { childExpressionValue = value; }
		}
	
		public ComprehensionClauseBase Clause {
			get { return clauseValue; }
			set { clauseValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (childExpressionValue != null)
				yield return childExpressionValue;
			if (clauseValue != null)
				yield return clauseValue;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ComprehensionFor : ComprehensionClauseBase {
		private Expression elementExpressionValue;
		private Expression enumerableExpressionValue;
		public override int Id { get { return PythonAstNodeId.ComprehensionFor; } }
		public Expression ElementExpression {
			get { return elementExpressionValue; }
			set { elementExpressionValue = value; }
		}
	
		public Expression EnumerableExpression {
			get { return enumerableExpressionValue; }
			set { enumerableExpressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (elementExpressionValue != null)
				yield return elementExpressionValue;
			if (enumerableExpressionValue != null)
				yield return enumerableExpressionValue;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ComprehensionIf : ComprehensionClauseBase {
		private Expression conditionExpressionValue;
		public override int Id { get { return PythonAstNodeId.ComprehensionIf; } }
		public Expression ConditionExpression {
			get { return conditionExpressionValue; }
			set { conditionExpressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (conditionExpressionValue != null)
				yield return conditionExpressionValue;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ConditionalExpression : Expression {
		private Expression conditionExpressionValue;
		private Expression falseExpressionValue;
		private Expression trueExpressionValue;
		public override int Id { get { return PythonAstNodeId.ConditionalExpression; } }
		public Expression ConditionExpression {
			get { return conditionExpressionValue; }
			set { conditionExpressionValue = value; }
		}
	
		public Expression FalseExpression {
			get { return falseExpressionValue; }
			set { falseExpressionValue = value; }
		}
	
		public Expression TrueExpression {
			get { return trueExpressionValue; }
			set { trueExpressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (conditionExpressionValue != null)
				yield return conditionExpressionValue;
			if (trueExpressionValue != null)
				yield return trueExpressionValue;
			if (falseExpressionValue != null)
				yield return falseExpressionValue;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ContinueStatement : Statement {
		public override int Id { get { return PythonAstNodeId.ContinueStatement; } }
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class Decorator : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
		private System.Collections.Generic.IList<Argument> argumentsValue;
		private SimpleName nameValue;
		public override int Id { get { return PythonAstNodeId.Decorator; } }
		public System.Collections.Generic.IList<Argument> Arguments {
			get {
				if (argumentsValue == null)
					argumentsValue = new System.Collections.Generic.List<Argument>();
				return argumentsValue;
			}
		}
	
		public bool HasArguments {
			get {
				if (argumentsValue != null)
					if (argumentsValue.Count > 0)
						return true;
				return false;
			}
		}
	
		public SimpleName Name {
			get { return nameValue; }
			set { nameValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (nameValue != null)
				yield return nameValue;
			if (argumentsValue != null)
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode item in argumentsValue) 
					if (item != null)
						yield return item;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class DeleteStatement : Statement {
		private Expression expressionValue;
		public override int Id { get { return PythonAstNodeId.DeleteStatement; } }
		public Expression Expression {
			get { return expressionValue; }
			set { expressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (expressionValue != null)
				yield return expressionValue;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class DictionaryExpression : Expression {
		private System.Collections.Generic.IList<Expression> itemsValue;
		public override int Id { get { return PythonAstNodeId.DictionaryExpression; } }
		public System.Collections.Generic.IList<Expression> Items {
			get {
				if (itemsValue == null)
					itemsValue = new System.Collections.Generic.List<Expression>();
				return itemsValue;
			}
		}
	
		public bool HasItems {
			get {
				if (itemsValue != null)
					if (itemsValue.Count > 0)
						return true;
				return false;
			}
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (itemsValue != null)
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode item in itemsValue) 
					if (item != null)
						yield return item;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class Ellipsis : Expression {
		public override int Id { get { return PythonAstNodeId.Ellipsis; } }
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ExecuteStatement : Statement {
		private Expression codeExpressionValue;
		private Expression globalsExpressionValue;
		private Expression localsExpressionValue;
		public override int Id { get { return PythonAstNodeId.ExecuteStatement; } }
		public Expression CodeExpression {
			get { return codeExpressionValue; }
			set { codeExpressionValue = value; }
		}
	
		public Expression GlobalsExpression {
			get { return globalsExpressionValue; }
			set { globalsExpressionValue = value; }
		}
	
		public Expression LocalsExpression {
			get { return localsExpressionValue; }
			set { localsExpressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (codeExpressionValue != null)
				yield return codeExpressionValue;
			if (globalsExpressionValue != null)
				yield return globalsExpressionValue;
			if (localsExpressionValue != null)
				yield return localsExpressionValue;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ExpressionStatement : Statement {
		private Expression expressionValue;
		public override int Id { get { return PythonAstNodeId.ExpressionStatement; } }
		public Expression Expression {
			get { return expressionValue; }
			set { expressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (expressionValue != null)
				yield return expressionValue;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ForStatement : Statement {
		private Expression elementExpressionValue;
		private Statement elseStatementValue;
		private Expression enumerableExpressionValue;
		private Statement loopStatementValue;
		public override int Id { get { return PythonAstNodeId.ForStatement; } }
		public Expression ElementExpression {
			get { return elementExpressionValue; }
			set { elementExpressionValue = value; }
		}
	
		public Statement ElseStatement {
			get { return elseStatementValue; }
			set { elseStatementValue = value; }
		}
	
		public Expression EnumerableExpression {
			get { return enumerableExpressionValue; }
			set { enumerableExpressionValue = value; }
		}
	
		public Statement LoopStatement {
			get { return loopStatementValue; }
			set { loopStatementValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (elementExpressionValue != null)
				yield return elementExpressionValue;
			if (enumerableExpressionValue != null)
				yield return enumerableExpressionValue;
			if (loopStatementValue != null)
				yield return loopStatementValue;
			if (elseStatementValue != null)
				yield return elseStatementValue;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class FromImportStatement : Statement {
		private System.Collections.Generic.IList<BoundName> identifiersValue;
		private BoundName moduleNameValue;
		public override int Id { get { return PythonAstNodeId.FromImportStatement; } }
		public System.Collections.Generic.IList<BoundName> Identifiers {
			get {
				if (identifiersValue == null)
					identifiersValue = new System.Collections.Generic.List<BoundName>();
				return identifiersValue;
			}
		}
	
		public bool HasIdentifiers {
			get {
				if (identifiersValue != null)
					if (identifiersValue.Count > 0)
						return true;
				return false;
			}
		}
	
		public BoundName ModuleName {
			get { return moduleNameValue; }
			set { moduleNameValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (moduleNameValue != null)
				yield return moduleNameValue;
			if (identifiersValue != null)
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode item in identifiersValue) 
					if (item != null)
						yield return item;
		}
	}
	
	[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class GeneratorExpression : Expression {
		private Expression childExpressionValue;
		public override int Id { get { return PythonAstNodeId.GeneratorExpression; } }
		public Expression ChildExpression {
			get { return childExpressionValue; }
			set { childExpressionValue = value; }
		}
	
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (childExpressionValue != null)
				yield return childExpressionValue;
		}
	}
}
