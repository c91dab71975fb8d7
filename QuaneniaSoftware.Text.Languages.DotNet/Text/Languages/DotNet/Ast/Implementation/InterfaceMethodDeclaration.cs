using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    [GeneratedCode("LanguageDesigner", "12.2.572.0")]
    public class InterfaceMethodDeclaration : InterfaceMemberDeclaration, INamedTypeMember, IAstNode {
        private SimpleName nameValue;
        private IList<ParameterDeclaration> parametersValue;
        private ReturnTypeDeclaration returnTypeValue;
        private IList<TypeParameter> typeParametersValue;

        /// <summary>
        /// Gets the ID of this AST node.
        /// </summary>
        /// <value>The ID of this AST node.</value>
        public override int Id {
            get {
                return DotNetAstNodeId.InterfaceMethodDeclaration;
            }
        }
        
        /// <summary>
        /// Gets or sets the member name.
        /// </summary>
        /// <value>The member name.</value>
        public SimpleName Name {
            get {
                return this.nameValue;
            }

            set {
                this.nameValue = value;
            }
        }

        /// <summary>
        /// Contains the parameters.
        /// </summary>
        /// <value>Contains the parameters.</value>
        public IList<ParameterDeclaration> Parameters {
            get {
                if (this.parametersValue == null) {
                    this.parametersValue = new List<ParameterDeclaration>();
                }
                return this.parametersValue;
            }
        }

        /// <summary>
        /// Gets whether this node has any parameters.
        /// </summary>
        /// <value><c>true</c> if this node has any parameters; otherwise, <c>false</c>.</value>
        public bool HasParameters {
            get {
                if ((this.parametersValue != null) && (this.parametersValue.Count > 0)) return true;
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the return type.
        /// </summary>
        /// <value>The return type.</value>
        public ReturnTypeDeclaration ReturnType {
            get {
                return this.returnTypeValue;
            }

            set {
                this.returnTypeValue = value;
            }
        }

        /// <summary>
        /// Contains the type parameters.
        /// </summary>
        /// <value>Contains the type parameters.</value>
        public IList<TypeParameter> TypeParameters {
            get {
                if (this.typeParametersValue == null) {
                    this.typeParametersValue = new List<TypeParameter>();
                }
                return this.typeParametersValue;
            }
        }

        /// <summary>
        /// Gets whether this node has any type parameters.
        /// </summary>
        /// <value><c>true</c> if this node has any type parameters; otherwise, <c>false</c>.</value>
        public bool HasTypeParameters {
            get {
                if ((this.typeParametersValue != null) && (this.typeParametersValue.Count > 0)) return true;
                return false;
            }
        }

        /// <summary>
        /// Gets an enumerator that can iterate through child AST nodes.
        /// </summary>
        /// <returns>An enumerator that can iterate through child AST nodes.</returns>
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
            }
            if (this.returnTypeValue != null) yield return this.returnTypeValue;
            if (this.nameValue != null) yield return this.nameValue;
            if (this.typeParametersValue != null) {
                foreach (IAstNode child in this.typeParametersValue) {
                    if (child != null) yield return child;
                }
            }
            if (this.parametersValue != null) {
                foreach (IAstNode child in this.parametersValue) {
                    if (child != null) yield return child;
                }
            }
        }

        /// <summary>
        /// Gets the kind of member declaration.
        /// </summary>
        /// <value>The kind of member declaration.</value>
        public sealed override TypeMemberDeclarationKind Kind {
            get {
                return TypeMemberDeclarationKind.InterfaceMethod;
            }
        }
    }
}
