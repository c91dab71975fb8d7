namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using System.Globalization;
    
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Implementation;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    using QuaneniaSoftware.Text.RegularExpressions;
    using QuaneniaSoftware.Text.Languages.DotNet.Ast;
    using QuaneniaSoftware.Text.Languages.DotNet.Reflection;

    #region ReturnTypeExpression

    ///<summary>
    ///Represents a return type expression.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class ReturnTypeExpression : Expression {
        
        // Fields
		private Expression childExpressionValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.ReturnTypeExpression;
			}
		}
        
		public Expression ChildExpression {
			get {
				return this.childExpressionValue;
			}
			set {
				this.childExpressionValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.childExpressionValue != null)
				yield return this.childExpressionValue;
        }
    }
    #endregion
}
