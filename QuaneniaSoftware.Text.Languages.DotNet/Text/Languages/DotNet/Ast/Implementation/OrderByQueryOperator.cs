namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Languages;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
    public class OrderByQueryOperator
                : QueryOperator {
        
        private System.Collections.Generic.IList<Ordering> orderingsValue;
      #region Public Properties

        public override int Id {
            get {
                return DotNetAstNodeId.OrderByQueryOperator;
            }
        }

        public System.Collections.Generic.IList<Ordering> Orderings {
            get {
                if ((this.orderingsValue == null)) {
                    this.orderingsValue = new System.Collections.Generic.List<Ordering>();
                }
                return this.orderingsValue;
            }
        }

        public bool HasOrderings {
            get {
                if (((this.orderingsValue != null) 
                            && (this.orderingsValue.Count > 0))) {
                    return true;
                }
                return false;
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
            if ((this.orderingsValue != null)) {
                foreach (Ordering child in this.orderingsValue) {
                    if ((child != null)) {
                        yield return child;
                    }
                }
            }
        }
      #endregion
    }
}
