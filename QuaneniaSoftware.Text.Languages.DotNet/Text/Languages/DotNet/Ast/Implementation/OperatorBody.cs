namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Languages;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
    public class OperatorBody
                : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
        
        private System.Collections.Generic.IList<Statement> statementsValue;
      #region Public Properties

        public override int Id {
            get {
                return DotNetAstNodeId.OperatorBody;
            }
        }

        public System.Collections.Generic.IList<Statement> Statements {
            get {
                if ((this.statementsValue == null)) {
                    this.statementsValue = new System.Collections.Generic.List<Statement>();
                }
                return this.statementsValue;
            }
        }

        public bool HasStatements {
            get {
                if (((this.statementsValue != null) 
                            && (this.statementsValue.Count > 0))) {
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
            if ((this.statementsValue != null)) {
                foreach (Statement child in this.statementsValue) {
                    if ((child != null)) {
                        yield return child;
                    }
                }
            }
        }
      #endregion
    }
}
