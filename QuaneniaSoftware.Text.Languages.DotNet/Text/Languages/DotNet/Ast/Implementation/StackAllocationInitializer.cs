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

    #region StackAllocationInitializer

    ///<summary>
    ///Represents a stack allocation initializer.
    ///</summary>
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class StackAllocationInitializer : Expression {
        
        // Fields
		private Expression sizeExpressionValue;
		private QualifiedName typeValue;
        
        // Properties
        
		public override int Id { 
			get {
				return DotNetAstNodeId.StackAllocationInitializer;
			}
		}
        
		public Expression SizeExpression {
			get {
				return this.sizeExpressionValue;
			}
			set {
				this.sizeExpressionValue = value;
			}
		}
        
		public QualifiedName Type {
			get {
				return this.typeValue;
			}
			set {
				this.typeValue = value;
			}
		}
        
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
			if (this.typeValue != null)
				yield return this.typeValue;
			if (this.sizeExpressionValue != null)
				yield return this.sizeExpressionValue;
        }
    }
    #endregion
}
