namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Languages;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
    public class ObjectCreationExpression
                : Expression {
        
        private System.Collections.Generic.IList<Argument> argumentsValue;
        private InitializerExpression initializerValue;
        private QualifiedName typeValue;
      #region Public Properties

        public override int Id {
            get {
                return DotNetAstNodeId.ObjectCreationExpression;
            }
        }

        public System.Collections.Generic.IList<Argument> Arguments {
            get {
                if ((this.argumentsValue == null)) {
                    this.argumentsValue = new System.Collections.Generic.List<Argument>();
                }
                return this.argumentsValue;
            }
        }

        public bool HasArguments {
            get {
                if (((this.argumentsValue != null) 
                            && (this.argumentsValue.Count > 0))) {
                    return true;
                }
                return false;
            }
        }

        public InitializerExpression Initializer {
            get {
                return this.initializerValue;
            }
            set {
                this.initializerValue = value;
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
      #endregion
      #region Protected Internal/Internal/Private Methods

        protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator() {
            System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if ((baseEnumerator != null)) {
                while (baseEnumerator.MoveNext()) {
                    yield return baseEnumerator.Current;
                }
            }
            if ((this.typeValue != null)) {
                yield return this.typeValue;
            }
            if ((this.argumentsValue != null)) {
                foreach (Argument child in this.argumentsValue) {
                    if ((child != null)) {
                        yield return child;
                    }
                }
            }
            if ((this.initializerValue != null)) {
                yield return this.initializerValue;
            }
        }
      #endregion
    }
}
