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

    #region SkipWhileQueryOperator

    ///<summary>
    ///Represents a SkipWhile query operator.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class SkipWhileQueryOperator : QueryOperator {
        
        // Fields
		private Expression conditionExpressionValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.SkipWhileQueryOperator;
			}
		}
        
		public Expression ConditionExpression {
			get {
				return this.conditionExpressionValue;
			}
			set {
				this.conditionExpressionValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.conditionExpressionValue != null)
				yield return this.conditionExpressionValue;
        }
    }
    #endregion
}
