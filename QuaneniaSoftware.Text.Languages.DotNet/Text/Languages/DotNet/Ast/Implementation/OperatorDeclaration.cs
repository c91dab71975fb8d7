namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Languages;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
    public class OperatorDeclaration
                : TypeMemberDeclaration {
        
        private OperatorBody bodyValue;
        private OperatorKind operatorValue;
        
        private System.Collections.Generic.IList<ParameterDeclaration> parametersValue;
        private ReturnTypeDeclaration returnTypeValue;
      #region Public Properties

        public override int Id {
            get {
                return DotNetAstNodeId.OperatorDeclaration;
            }
        }

        public OperatorBody Body {
            get {
                return this.bodyValue;
            }
            set {
                this.bodyValue = value;
            }
        }

        public OperatorKind Operator {
            get {
                return this.operatorValue;
            }
            set {
                this.operatorValue = value;
            }
        }

        public System.Collections.Generic.IList<ParameterDeclaration> Parameters {
            get {
                if ((this.parametersValue == null)) {
                    this.parametersValue = new System.Collections.Generic.List<ParameterDeclaration>();
                }
                return this.parametersValue;
            }
        }

        public bool HasParameters {
            get {
                if (((this.parametersValue != null) 
                            && (this.parametersValue.Count > 0))) {
                    return true;
                }
                return false;
            }
        }

        public ReturnTypeDeclaration ReturnType {
            get {
                return this.returnTypeValue;
            }
            set {
                this.returnTypeValue = value;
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
            if ((this.returnTypeValue != null)) {
                yield return this.returnTypeValue;
            }
            if ((this.parametersValue != null)) {
                foreach (ParameterDeclaration child in this.parametersValue) {
                    if ((child != null)) {
                        yield return child;
                    }
                }
            }
            if ((this.bodyValue != null)) {
                yield return this.bodyValue;
            }
        }
      #endregion
      #region Public Override Properties

        public sealed override TypeMemberDeclarationKind Kind {
            get {
                return TypeMemberDeclarationKind.Operator;
            }
        }
      #endregion
    }
}
