namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Languages;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
    public class ParenthesizedExpression
                : Expression {
        
        private Expression childExpressionValue;
      #region Public Properties

        public override int Id {
            get {
                return DotNetAstNodeId.ParenthesizedExpression;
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
      #endregion
      #region Protected Internal/Internal/Private Methods

        protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
            System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if ((baseEnumerator != null)) {
                while (baseEnumerator.MoveNext()) {
                    yield return baseEnumerator.Current;
                }
            }
            if ((this.childExpressionValue != null)) {
                yield return this.childExpressionValue;
            }
        }
      #endregion
    }
}
