using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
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
}
