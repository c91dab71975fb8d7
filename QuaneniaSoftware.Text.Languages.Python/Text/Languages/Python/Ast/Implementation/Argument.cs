using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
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
}
