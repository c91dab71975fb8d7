using System;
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
    public class InterfacePropertyDeclaration : InterfaceMemberDeclaration, INamedTypeMember, IAstNode {
        private IList<InterfaceAccessorDeclaration> accessorsValue;
        private SimpleName nameValue;
        private IList<ParameterDeclaration> parametersValue;
        private ReturnTypeDeclaration typeValue;

        /// <summary>
        /// Gets the ID of this AST node.
        /// </summary>
        /// <value>The ID of this AST node.</value>
        public override int Id {
            get {
                return DotNetAstNodeId.InterfacePropertyDeclaration;
            }
        }
        
        /// <summary>
        /// Contains the accessors.
        /// </summary>
        /// <value>Contains the accessors.</value>
        public IList<InterfaceAccessorDeclaration> Accessors {
            get {
                if (this.accessorsValue == null) {
                    this.accessorsValue = new List<InterfaceAccessorDeclaration>();
                }
                return this.accessorsValue;
            }
        }

        /// <summary>
        /// Gets whether this node has any accessors.
        /// </summary>
        /// <value><c>true</c> if this node has any accessors; otherwise, <c>false</c>.</value>
        public bool HasAccessors {
            get {
                if ((this.accessorsValue != null) && (this.accessorsValue.Count > 0)) return true;
                return false;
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
        public ReturnTypeDeclaration Type {
            get {
                return this.typeValue;
            }

            set {
                this.typeValue = value;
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
            if (this.typeValue != null) yield return this.typeValue;
            if (this.nameValue != null) yield return this.nameValue;
            if (this.parametersValue != null) {
                foreach (IAstNode child in this.parametersValue) {
                    if (child != null) yield return child;
                }
            }
            if (this.accessorsValue != null) {
                foreach (IAstNode child in this.accessorsValue) {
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
                return TypeMemberDeclarationKind.InterfaceProperty;
            }
        }
    }
}
