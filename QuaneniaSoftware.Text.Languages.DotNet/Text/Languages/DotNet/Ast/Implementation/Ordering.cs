namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Languages;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
    public class Ordering
                : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
        
        private OrderingDirection directionValue;
        private Expression expressionValue;
      #region Public Properties

        public override int Id {
            get {
                return DotNetAstNodeId.Ordering;
            }
        }

        public OrderingDirection Direction {
            get {
                return this.directionValue;
            }
            set {
                this.directionValue = value;
            }
        }

        public Expression Expression {
            get {
                return this.expressionValue;
            }
            set {
                this.expressionValue = value;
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
            if ((this.expressionValue != null)) {
                yield return this.expressionValue;
            }
        }
      #endregion
    }
}
