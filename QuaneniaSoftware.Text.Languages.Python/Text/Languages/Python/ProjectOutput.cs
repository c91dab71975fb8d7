namespace QuaneniaSoftware.Text.Languages.Python {
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;

	#region PythonReference1

	namespace Ast.Implementation {
		/// <summary>
		/// Represents a global statement.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class GlobalStatement : Statement {
			private IList<SimpleName> namesValue;	// Core.Ast.AstListProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.GlobalStatement; } }

			/// <summary>
			/// Gets the list of child names.
			/// </summary>
			public IList<SimpleName> Names {
				get {
					if (namesValue == null)
						namesValue = new List<SimpleName>();
					return namesValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="GlobalStatement.Names"/>.
			/// </summary>
			public Boolean HasNames { get { return ((namesValue != null) && (namesValue.Count > 0)); } }
			
			/// <summary>
			/// Returns an enumerator to iterate the child nodes of this node.
			/// </summary>
			/// <returns>An enumerator to iterate the child nodes of this node.</returns>
			protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
				IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
				if (baseEnumerator != null) {
					while (baseEnumerator.MoveNext())
						yield return baseEnumerator.Current;
				}
				if (namesValue != null) {
					foreach (IAstNode childNode in namesValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
			}
		}
	}

	namespace Ast.Implementation {
		/// <summary>
		/// Represents an if statement.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class IfStatement : Statement {
			private IList<IfStatementCondition> conditionsValue;	// Core.Ast.AstListProperty
			private Statement elseStatementValue;	// Core.Ast.AstObjectProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.IfStatement; } }

			/// <summary>
			/// Gets the list of child conditions.
			/// </summary>
			public IList<IfStatementCondition> Conditions {
				get {
					if (conditionsValue == null)
						conditionsValue = new List<IfStatementCondition>();
					return conditionsValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="IfStatement.Conditions"/>.
			/// </summary>
			public Boolean HasConditions { get { return ((conditionsValue != null) && (conditionsValue.Count > 0)); } }
			
			/// <summary>
			/// Gets or sets the <see cref="IfStatement"/> <c>ElseStatement</c>.
			/// </summary>
			public Statement ElseStatement {
				get { return elseStatementValue; }
				set {
					elseStatementValue = value;
				}
			}

			/// <summary>
			/// Returns an enumerator to iterate the child nodes of this node.
			/// </summary>
			/// <returns>An enumerator to iterate the child nodes of this node.</returns>
			protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
				IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
				if (baseEnumerator != null) {
					while (baseEnumerator.MoveNext())
						yield return baseEnumerator.Current;
				}
				if (conditionsValue != null) {
					foreach (IAstNode childNode in conditionsValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
				if (elseStatementValue != null)
					yield return elseStatementValue;
			}
		}
	}

	namespace Ast.Implementation {
		/// <summary>
		/// Represents a condition along with corresponding statement for an if statement.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class IfStatementCondition : AstNodeBase {
			private Expression conditionExpressionValue;	// Core.Ast.AstObjectProperty
			private Statement statementValue;	// Core.Ast.AstObjectProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.IfStatementCondition; } }

			/// <summary>
			/// Gets or sets the <see cref="IfStatementCondition"/> <c>ConditionExpression</c>.
			/// </summary>
			public Expression ConditionExpression {
				get { return conditionExpressionValue; }
				set {
					conditionExpressionValue = value;
				}
			}

			/// <summary>
			/// Gets or sets the <see cref="IfStatementCondition"/> <c>Statement</c>.
			/// </summary>
			public Statement Statement {
				get { return statementValue; }
				set {
					statementValue = value;
				}
			}

			/// <summary>
			/// Returns an enumerator to iterate the child nodes of this node.
			/// </summary>
			/// <returns>An enumerator to iterate the child nodes of this node.</returns>
			protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
				IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
				if (baseEnumerator != null) {
					while (baseEnumerator.MoveNext())
						yield return baseEnumerator.Current;
				}
				if (conditionExpressionValue != null)
					yield return conditionExpressionValue;
				if (statementValue != null)
					yield return statementValue;
			}
		}
	}

	namespace Ast.Implementation {
		/// <summary>
		/// Represents an Python import statement.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class ImportStatement : Statement {
			private IList<BoundName> moduleNamesValue;	// Core.Ast.AstListProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.ImportStatement; } }

			/// <summary>
			/// Gets the list of child module names.
			/// </summary>
			public IList<BoundName> ModuleNames {
				get {
					if (moduleNamesValue == null)
						moduleNamesValue = new List<BoundName>();
					return moduleNamesValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="ImportStatement.ModuleNames"/>.
			/// </summary>
			public Boolean HasModuleNames { get { return ((moduleNamesValue != null) && (moduleNamesValue.Count > 0)); } }
			
			/// <summary>
			/// Returns an enumerator to iterate the child nodes of this node.
			/// </summary>
			/// <returns>An enumerator to iterate the child nodes of this node.</returns>
			protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
				IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
				if (baseEnumerator != null) {
					while (baseEnumerator.MoveNext())
						yield return baseEnumerator.Current;
				}
				if (moduleNamesValue != null) {
					foreach (IAstNode childNode in moduleNamesValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
			}
		}
	}

	namespace Ast.Implementation {
		/// <summary>
		/// Represents an invocation expression.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class InvocationExpression : Expression {
			private IList<Argument> argumentsValue;	// Core.Ast.AstListProperty
			private Expression targetExpressionValue;	// Core.Ast.AstObjectProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.InvocationExpression; } }

			/// <summary>
			/// Gets the list of child arguments.
			/// </summary>
			public IList<Argument> Arguments {
				get {
					if (argumentsValue == null)
						argumentsValue = new List<Argument>();
					return argumentsValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="InvocationExpression.Arguments"/>.
			/// </summary>
			public Boolean HasArguments { get { return ((argumentsValue != null) && (argumentsValue.Count > 0)); } }

			/// <summary>
			/// Gets or sets the <see cref="InvocationExpression"/> <c>TargetExpression</c>.
			/// </summary>
			public Expression TargetExpression {
				get { return targetExpressionValue; }
				set {
					targetExpressionValue = value;
				}
			}

			/// <summary>
			/// Returns an enumerator to iterate the child nodes of this node.
			/// </summary>
			/// <returns>An enumerator to iterate the child nodes of this node.</returns>
			protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
				IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
				if (baseEnumerator != null) {
					while (baseEnumerator.MoveNext())
						yield return baseEnumerator.Current;
				}
				if (targetExpressionValue != null)
					yield return targetExpressionValue;
				if (argumentsValue != null) {
					foreach (IAstNode childNode in argumentsValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
			}
		}
	}

	namespace Ast.Implementation {
		/// <summary>
		/// Represents a key value expression.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class KeyValueExpression : Expression {
			private Expression keyExpressionValue;	// Core.Ast.AstObjectProperty
			private Expression valueExpressionValue;	// Core.Ast.AstObjectProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.KeyValueExpression; } }

			/// <summary>
			/// Gets or sets the <see cref="KeyValueExpression"/> <c>KeyExpression</c>.
			/// </summary>
			public Expression KeyExpression {
				get { return keyExpressionValue; }
				set {
					keyExpressionValue = value;
				}
			}

			/// <summary>
			/// Gets or sets the <see cref="KeyValueExpression"/> <c>ValueExpression</c>.
			/// </summary>
			public Expression ValueExpression {
				get { return valueExpressionValue; }
				set {
					valueExpressionValue = value;
				}
			}

			/// <summary>
			/// Returns an enumerator to iterate the child nodes of this node.
			/// </summary>
			/// <returns>An enumerator to iterate the child nodes of this node.</returns>
			protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
				IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
				if (baseEnumerator != null) {
					while (baseEnumerator.MoveNext())
						yield return baseEnumerator.Current;
				}
				if (keyExpressionValue != null)
					yield return keyExpressionValue;
				if (valueExpressionValue != null)
					yield return valueExpressionValue;
			}
		}
	}

	namespace Ast.Implementation {
		/// <summary>
		/// Represents a lambda expression.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class LambdaExpression : Expression {
			private Expression childExpressionValue;	// Core.Ast.AstObjectProperty
			private IList<Parameter> parametersValue;	// Core.Ast.AstListProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.LambdaExpression; } }

			/// <summary>
			/// Gets or sets the <see cref="LambdaExpression"/> <c>ChildExpression</c>.
			/// </summary>
			public Expression ChildExpression {
				get { return childExpressionValue; }
				set {
					childExpressionValue = value;
				}
			}

			/// <summary>
			/// Gets the list of child parameters.
			/// </summary>
			public IList<Parameter> Parameters {
				get {
					if (parametersValue == null)
						parametersValue = new List<Parameter>();
					return parametersValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="LambdaExpression.Parameters"/>.
			/// </summary>
			public Boolean HasParameters { get { return ((parametersValue != null) && (parametersValue.Count > 0)); } }
			
			/// <summary>
			/// Returns an enumerator to iterate the child nodes of this node.
			/// </summary>
			/// <returns>An enumerator to iterate the child nodes of this node.</returns>
			protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
				IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
				if (baseEnumerator != null) {
					while (baseEnumerator.MoveNext())
						yield return baseEnumerator.Current;
				}
				if (parametersValue != null) {
					foreach (IAstNode childNode in parametersValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
				if (childExpressionValue != null)
					yield return childExpressionValue;
			}
		}
	}

	namespace Ast.Implementation {
		/// <summary>
		/// Defines a Python list expression.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class ListExpression : Expression {
			private IList<Expression> itemsValue;	// Core.Ast.AstListProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.ListExpression; } }

			/// <summary>
			/// Gets the list of child item expressions.
			/// </summary>
			public IList<Expression> Items {
				get {
					if (itemsValue == null)
						itemsValue = new List<Expression>();
					return itemsValue;
				}
			}
			
			/// <summary>
			/// Gets a value indicating whether the node currently has a child <see cref="ListExpression.Items"/>.
			/// </summary>
			public Boolean HasItems { get { return ((itemsValue != null) && (itemsValue.Count > 0)); } }
			
			/// <summary>
			/// Returns an enumerator to iterate the child nodes of this node.
			/// </summary>
			/// <returns>An enumerator to iterate the child nodes of this node.</returns>
			protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
				IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
				if (baseEnumerator != null) {
					while (baseEnumerator.MoveNext())
						yield return baseEnumerator.Current;
				}
				if (itemsValue != null) {
					foreach (IAstNode childNode in itemsValue) {
						if (childNode != null)
							yield return childNode;
					}
				}
			}
		}
	}

	namespace Ast.Implementation {
		/// <summary>
		/// Represents a literal expression.
		/// </summary>
		[GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
		public class LiteralExpression : Expression {
			private LiteralExpressionKind kindValue;	// Core.Ast.AstProperty
			private String stringValueValue;	// Core.Ast.AstProperty

			/// <summary>
			/// Gets the unique Id of this ast node type.
			/// </summary>
			public override Int32 Id { get { return PythonAstNodeId.LiteralExpression; } }

			/// <summary>
			/// Gets or sets the <see cref="LiteralExpression"/> <c>Kind</c>.
			/// </summary>
			public LiteralExpressionKind Kind {
				get { return kindValue; }
				set {
					kindValue = value;
				}
			}

			/// <summary>
			/// Gets or sets the <see cref="LiteralExpression"/> <c>StringValue</c> property.
			/// </summary>
			public String StringValue {
				get { return stringValueValue; }
				set {
					stringValueValue = value;
				}
			}
		}
	}

	#endregion PythonReference1
}
