namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Languages;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
    public class ParameterDeclaration
                : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase {
        
        private System.Collections.Generic.IList<AttributeSection> attributeSectionsValue;
        private Expression initializerValue;
        
        private ParameterModifiers modifiersValue;
        private SimpleName nameValue;
        private QualifiedName typeValue;
      #region Public Properties

        public override int Id {
            get {
                return DotNetAstNodeId.ParameterDeclaration;
            }
        }

        public System.Collections.Generic.IList<AttributeSection> AttributeSections {
            get {
                if ((this.attributeSectionsValue == null)) {
                    this.attributeSectionsValue = new System.Collections.Generic.List<AttributeSection>();
                }
                return this.attributeSectionsValue;
            }
        }

        public bool HasAttributeSections {
            get {
                if (((this.attributeSectionsValue != null) 
                            && (this.attributeSectionsValue.Count > 0))) {
                    return true;
                }
                return false;
            }
        }

        public Expression Initializer {
            get {
                return this.initializerValue;
            }
            set {
                this.initializerValue = value;
            }
        }

        public ParameterModifiers Modifiers {
            get {
                return this.modifiersValue;
            }
            set {
                this.modifiersValue = value;
            }
        }

        public SimpleName Name {
            get {
                return this.nameValue;
            }
            set {
                this.nameValue = value;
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
            if ((this.attributeSectionsValue != null)) {
                foreach (AttributeSection child in this.attributeSectionsValue) {
                    if ((child != null)) {
                        yield return child;
                    }
                }
            }
            if ((this.nameValue != null)) {
                yield return this.nameValue;
            }
            if ((this.typeValue != null)) {
                yield return this.typeValue;
            }
            if ((this.initializerValue != null)) {
                yield return this.initializerValue;
            }
        }
      #endregion
    }
}
