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

    #region SkipQueryOperator

    ///<summary>
    ///Represents a Skip query operator.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class SkipQueryOperator : QueryOperator {
        
        // Fields
		private Expression countExpressionValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.SkipQueryOperator;
			}
		}
        
		public Expression CountExpression {
			get {
				return this.countExpressionValue;
			}
			set {
				this.countExpressionValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.countExpressionValue != null)
				yield return this.countExpressionValue;
        }
    }
    #endregion
}
