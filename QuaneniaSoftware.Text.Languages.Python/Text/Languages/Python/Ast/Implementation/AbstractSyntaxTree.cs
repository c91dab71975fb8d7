using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	/// <summary>
	/// Represents an expression.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class Expression : AstNodeBase {
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.Expression;
			}
		}
	}
	
	/// <summary>
	/// Represents a bound name expression.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class BoundName : Expression {
		private string bindingValue;
		private string originalValue;
		
		/// <summary>
		/// Gets the resolved binding value.
		/// </summary>
		/// <value>The <see cref="Binding"/> value if there is one or otherwise the <see cref="ResolvedFirstName"/> value.</value>
		public string ResolvedBinding {
			get {
				if (!String.IsNullOrEmpty(this.Binding)) return this.Binding;
				return this.ResolvedFirstName;
			}
		}
		
		/// <summary>
		/// Gets the resolved first name of the <see cref="Original"/> value.
		/// </summary>
		/// <value>The first part of the <see cref="Original"/> value; for example for a original value of abc.def the first name would be abc.</value>
		public string ResolvedFirstName {
			get {
				if (!String.IsNullOrEmpty(this.Original)) {
					int indexOfPeriod = this.Original.IndexOf('.');
					if (indexOfPeriod != -1) return this.Original.Substring(0, indexOfPeriod);
					else return this.Original;
				}
				
				return null;
			}
		}
		
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			return this.Original + (!String.IsNullOrEmpty(this.Binding) ? " as " + this.Binding : null);
		}
		
		/// <summary>
		/// Gets or sets the textual, source code value of the node.
		/// </summary>
		/// <value>The value of the node.</value>
        public override string Value {
            get {
                return String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}: \"{1}\"", this.GetType().Name, this.ToString());
            }
            set {
                throw new NotSupportedException();
            }
        }
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.BoundName;
			}
		}
		
		/// <summary>
		/// Gets or sets the binding.
		/// </summary>
		/// <value>The binding.</value>
		public string Binding {
			get {
				return this.bindingValue;
			}
			set {
				this.bindingValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the original usage.
		/// </summary>
		/// <value>The original usage.</value>
		public string Original {
			get {
				return this.originalValue;
			}
			set {
				this.originalValue = value;
			}
		}
	}
	
	/// <summary>
	/// Represents a statement.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class Statement : AstNodeBase {
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.Statement;
			}
		}
	}
	
	/// <summary>
	/// Represents the base class for a decorable declaration.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class DeclarationBase : Statement {
		private BlockStatement bodyValue;
		private System.Collections.Generic.IList<Decorator> decoratorsValue;
		private SimpleName nameValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.DeclarationBase;
			}
		}
		
		/// <summary>
		/// Gets or sets the body.
		/// </summary>
		/// <value>The body.</value>
		public BlockStatement Body {
			get {
				return this.bodyValue;
			}
			set {
				this.bodyValue = value;
			}
		}
		
		/// <summary>
		/// Gets the collection of decorators.
		/// </summary>
		/// <value>The collection of decorators.</value>
		/// <exception cref="ArgumentNullException">An attempt is made to add a <see langword="null"/> reference to the list.</exception>
		public System.Collections.Generic.IList<Decorator> Decorators {
			get {
				if (this.decoratorsValue == null) this.decoratorsValue = new System.Collections.Generic.List<Decorator>();
				return this.decoratorsValue;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether there is at least one item in the collection of <see cref="Decorators"/>.
		/// </summary>
		/// <value><see langword="true"/> when the number of items in the collection of <see cref="Decorators"/> is greater than zero; otherwise, <see langword="false"/>.</value>
		public bool HasDecorators {
			get {
				if ((this.decoratorsValue != null) && (this.decoratorsValue.Count > 0)) return true;
				return false;
			}
		}
		
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public SimpleName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.nameValue != null) yield return this.nameValue;
			if (this.decoratorsValue != null) foreach (var decorator in this.decoratorsValue) if (decorator != null) yield return decorator;
			if (this.bodyValue != null) yield return this.bodyValue;
		}
	}
	
	/// <summary>
	/// Represents a function definition.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class FunctionDeclaration : DeclarationBase {
		private System.Collections.Generic.IList<Parameter> parametersValue;
		private Expression returnAnnotationExpressionValue;
		
		/// <summary>
		/// Gets the declaring <see cref="ClassDeclaration"/>.
		/// </summary>
		/// <value>The <see cref="ClassDeclaration"/> in which this method is declared; or <see langword="null"/> if this is a standalone function.</value>
		public ClassDeclaration DeclaringClass {
			get {
				// Detect if function declared directly inside of class declaration body
				BlockStatement block = this.Parent as BlockStatement;
				if ((block != null) && (block.Parent != null) && (block.Parent.Id == PythonAstNodeId.ClassDeclaration))
					return block.Parent as ClassDeclaration;

				// Not a method
				return null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the function is a class method.
		/// </summary>
		/// <value><c>True</c> if the method is a class method; otherwise, <c>false</c>.</value>
		public bool IsClassMethod {
			get {
				// Detect class method
				if (this.HasDecorators)
					foreach (Decorator decorator in this.Decorators)
						if ((decorator != null) && (decorator.Name != null) && (decorator.Name.Text == "classmethod"))
							return true;

				// Not a class method
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the function is a method.
		/// </summary>
		/// <value><c>True</c> if the function is a method; otherwise, <c>false</c>.</value>
		public bool IsMethod {
			get {
				return this.DeclaringClass != null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the function is a static method.
		/// </summary>
		/// <value><c>True</c> if the method is a static method; otherwise, <c>false</c>.</value>
		public bool IsStaticMethod {
			get {
				// Detect static method
				if (this.HasDecorators)
					foreach (Decorator decorator in this.Decorators)
						if ((decorator != null) && (decorator.Name != null) && (decorator.Name.Text == "staticmethod"))
							return true;

				// Not a static method
				return false;
			}
		}
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.FunctionDeclaration;
			}
		}
		
		/// <summary>
		/// Gets the collection of parameters.
		/// </summary>
		/// <value>The collection of parameters.</value>
		/// <exception cref="ArgumentNullException">An attempt is made to add a <see langword="null"/> reference to the list.</exception>
		public System.Collections.Generic.IList<Parameter> Parameters {
			get {
				if (this.parametersValue == null) this.parametersValue = new System.Collections.Generic.List<Parameter>();
				return this.parametersValue;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether there is at least one item in the collection of <see cref="Parameters"/>.
		/// </summary>
		/// <value><see langword="true"/> when the number of items in the collection of <see cref="Parameters"/> is greater than zero; otherwise, <see langword="false"/>.</value>
		public bool HasParameters {
			get {
				if ((this.parametersValue != null) && (this.parametersValue.Count > 0)) return true;
				return false;
			}
		}
		
		/// <summary>
		/// Gets or sets the return annotation expression.
		/// </summary>
		/// <value>The return annotation expression.</value>
		public Expression ReturnAnnotationExpression {
			get {
				return this.returnAnnotationExpressionValue;
			}
			set {
				this.returnAnnotationExpressionValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.parametersValue != null) foreach (var parameter in this.parametersValue) if (parameter != null) yield return parameter;
			if (this.returnAnnotationExpressionValue != null) yield return this.returnAnnotationExpressionValue;
		}
	}
	
	/// <summary>
	/// Represents an argument.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class Argument : AstNodeBase {
		private Expression expressionValue;
		private ArgumentKind kindValue;
		private SimpleName nameValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.Argument;
			}
		}
		
		/// <summary>
		/// Gets or sets the expression.
		/// </summary>
		/// <value>The expression.</value>
		public Expression Expression {
			get {
				return this.expressionValue;
			}
			set {
				this.expressionValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the kind.
		/// </summary>
		/// <value>The kind.</value>
		public ArgumentKind Kind {
			get {
				return this.kindValue;
			}
			set {
				this.kindValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public SimpleName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.nameValue != null) yield return this.nameValue;
			if (this.expressionValue != null) yield return this.expressionValue;
		}
	}
	
	/// <summary>
	/// Represents an assert statement.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class AssertStatement : Statement {
		private Expression conditionExpressionValue;
		private Expression messageExpressionValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.AssertStatement;
			}
		}
		
		/// <summary>
		/// Gets or sets the condition expression.
		/// </summary>
		/// <value>The condition expression.</value>
		public Expression ConditionExpression {
			get {
				return this.conditionExpressionValue;
			}
			set {
				this.conditionExpressionValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the message expression.
		/// </summary>
		/// <value>The message expression.</value>
		public Expression MessageExpression {
			get {
				return this.messageExpressionValue;
			}
			set {
				this.messageExpressionValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.conditionExpressionValue != null) yield return this.conditionExpressionValue;
			if (this.messageExpressionValue != null) yield return this.messageExpressionValue;
		}
	}
	
	/// <summary>
	/// Represents an assignment statement.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class AssignmentStatement : Statement {
		private Expression leftExpressionValue;
		private OperatorKind operatorValue;
		private Expression rightExpressionValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.AssignmentStatement;
			}
		}
		
		/// <summary>
		/// Gets or sets the left expression.
		/// </summary>
		/// <value>The left expression.</value>
		public Expression LeftExpression {
			get {
				return this.leftExpressionValue;
			}
			set {
				this.leftExpressionValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the operator.
		/// </summary>
		/// <value>The operator.</value>
		public OperatorKind Operator {
			get {
				return this.operatorValue;
			}
			set {
				this.operatorValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the right expression.
		/// </summary>
		/// <value>The right expression.</value>
		public Expression RightExpression {
			get {
				return this.rightExpressionValue;
			}
			set {
				this.rightExpressionValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.leftExpressionValue != null) yield return this.leftExpressionValue;
			if (this.rightExpressionValue != null) yield return this.rightExpressionValue;
		}
	}
	
	/// <summary>
	/// Represents an attribute reference.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class AttributeReferenceExpression : Expression {
		private SimpleName nameValue;
		private Expression targetExpressionValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.AttributeReferenceExpression;
			}
		}
		
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public SimpleName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the target expression.
		/// </summary>
		/// <value>The target expression.</value>
		public Expression TargetExpression {
			get {
				return this.targetExpressionValue;
			}
			set {
				this.targetExpressionValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.targetExpressionValue != null) yield return this.targetExpressionValue;
			if (this.nameValue != null) yield return this.nameValue;
		}
	}
	
	/// <summary>
	/// Represents a binary operator expression.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class BinaryOperatorExpression : Expression {
		private Expression leftExpressionValue;
		private OperatorKind operatorValue;
		private Expression rightExpressionValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.BinaryOperatorExpression;
			}
		}
		
		/// <summary>
		/// Gets or sets the left expression.
		/// </summary>
		/// <value>The left expression.</value>
		public Expression LeftExpression {
			get {
				return this.leftExpressionValue;
			}
			set {
				this.leftExpressionValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the operator.
		/// </summary>
		/// <value>The operator.</value>
		public OperatorKind Operator {
			get {
				return this.operatorValue;
			}
			set {
				this.operatorValue = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the right expression.
		/// </summary>
		/// <value>The right expression.</value>
		public Expression RightExpression {
			get {
				return this.rightExpressionValue;
			}
			set {
				this.rightExpressionValue = value;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.leftExpressionValue != null) yield return this.leftExpressionValue;
			if (this.rightExpressionValue != null) yield return this.rightExpressionValue;
		}
	}
	
	/// <summary>
	/// Represents a block statement.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class BlockStatement : Statement {
		private System.Collections.Generic.IList<Statement> childStatementsValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.BlockStatement;
			}
		}
		
		/// <summary>
		/// Gets the collection of child statements.
		/// </summary>
		/// <value>The collection of child statements.</value>
		/// <exception cref="ArgumentNullException">An attempt is made to add a <see langword="null"/> reference to the list.</exception>
		public System.Collections.Generic.IList<Statement> ChildStatements {
			get {
				if (this.childStatementsValue == null) this.childStatementsValue = new System.Collections.Generic.List<Statement>();
				return this.childStatementsValue;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether there is at least one item in the collection of <see cref="ChildStatements"/>.
		/// </summary>
		/// <value><see langword="true"/> when the number of items in the collection of <see cref="ChildStatements"/> is greater than zero; otherwise, <see langword="false"/>.</value>
		public bool HasChildStatements {
			get {
				if ((this.childStatementsValue != null) && (this.childStatementsValue.Count > 0)) return true;
				return false;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.childStatementsValue != null) foreach (var childStatement in this.childStatementsValue) if (childStatement != null) yield return childStatement;
		}
	}
	
	/// <summary>
	/// Represents a break statement.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class BreakStatement : Statement {
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.BreakStatement;
			}
		}
	}
	
	/// <summary>
	/// Represents a class definition.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class ClassDeclaration : DeclarationBase {
		private System.Collections.Generic.IList<Expression> inheritanceValue;
		
		/// <summary>
		/// Gets the id of the node.
		/// </summary>
		/// <value>The unique numeric id of the node.</value>
		/// <remarks>This integer value can be used in optimized switch statement using the <see cref="IAstNode.Id"/> property to get the id without requiring a type cast.</remarks>
		public override int Id {
			get {
				return PythonAstNodeId.ClassDeclaration;
			}
		}
		
		/// <summary>
		/// Gets the collection of inheritance.
		/// </summary>
		/// <value>The collection of inheritance.</value>
		/// <exception cref="ArgumentNullException">An attempt is made to add a <see langword="null"/> reference to the list.</exception>
		public System.Collections.Generic.IList<Expression> Inheritance {
			get {
				if (this.inheritanceValue == null) this.inheritanceValue = new System.Collections.Generic.List<Expression>();
				return this.inheritanceValue;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether there is at least one item in the collection of <see cref="Inheritance"/>.
		/// </summary>
		/// <value><see langword="true"/> when the number of items in the collection of <see cref="Inheritance"/> is greater than zero; otherwise, <see langword="false"/>.</value>
		public bool HasInheritance {
			get {
				if ((this.inheritanceValue != null) && (this.inheritanceValue.Count > 0)) return true;
				return false;
			}
		}
		
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			if (this.inheritanceValue != null) foreach (var inheritanceItem in this.inheritanceValue) if (inheritanceItem != null) yield return inheritanceItem;
		}
	}
}
