using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.Text.Parsing;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
    public class PropertyDeclaration : TypeMemberDeclaration, INamedTypeMember {
        private PropertyBody bodyValue;
        private IList<QualifiedName> implementsValue;
        private Expression initializerValue;
        private SimpleName nameValue;
        private IList<ParameterDeclaration> parametersValue;
        private ReturnTypeDeclaration typeValue;
        /// <summary>
        /// Gets the unique identifier for this type of AST node.
        /// </summary>
        /// <value>
        /// The unique identifier for this type of AST node.
        /// </value>
        public override int Id { get {
            return DotNetAstNodeId.PropertyDeclaration;    
        }}

        /// <summary>
        /// Gets or sets the PropertyBody node.
        /// </summary>
        /// <value>
        /// The PropertyBody node.
        /// </value>
        public PropertyBody Body{
            get {
                return bodyValue;
            }
            set {
                bodyValue = value;
            }
        }

        /// <summary>
        /// Gets the QualifiedName nodes for the current node.
        /// </summary>
        /// <value>
        /// The QualifiedName nodes for the current node.
        /// </value>
        public IList<QualifiedName> Implements{
            get {
                if(implementsValue == null)
                    implementsValue = new List<QualifiedName>();
                return implementsValue;
            }
        }

        /// <summary>
        /// Gets whether there are any QualifiedName nodes for the current node.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if there are any QualifiedName nodes for the current node; otherwise, <see langword="false"/>.
        /// </value>
        public bool HasImplements {
            get {
                if((implementsValue != null) && (implementsValue.Count > 0))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the Expression node.
        /// </summary>
        /// <value>
        /// The Expression node.
        /// </value>
        public Expression Initializer{
            get {
                return initializerValue;
            }
            set {
                initializerValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the SimpleName node.
        /// </summary>
        /// <value>
        /// The SimpleName node.
        /// </value>
        public SimpleName Name{
            get {
                return nameValue;
            }
            set {
                nameValue = value;
            }
        }

        /// <summary>
        /// Gets the ParameterDeclaration nodes for the current node.
        /// </summary>
        /// <value>
        /// The ParameterDeclaration nodes for the current node.
        /// </value>
        public IList<ParameterDeclaration> Parameters{
            get {
                if(parametersValue == null)
                    parametersValue = new List<ParameterDeclaration>();
                return parametersValue;
            }
        }

        /// <summary>
        /// Gets whether there are any ParameterDeclaration nodes for the current node.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if there are any ParameterDeclaration nodes for the current node; otherwise, <see langword="false"/>.
        /// </value>
        public bool HasParameters {
            get {
                if((parametersValue != null) && (parametersValue.Count > 0))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the ReturnTypeDeclaration node.
        /// </summary>
        /// <value>
        /// The ReturnTypeDeclaration node.
        /// </value>
        public ReturnTypeDeclaration Type{
            get {
                return typeValue;
            }
            set {
                typeValue = value;
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection of child nodes for the current node.
        /// </summary>
        /// <returns>
        /// An enumerator that can be used to iterate through the collection.
        /// </returns>
        protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
            var baseEnumerator = base.GetChildrenEnumerator();
            if (baseEnumerator != null) {
                while (baseEnumerator.MoveNext())
                    yield return baseEnumerator.Current;
            }
            if(typeValue != null)
                yield return typeValue;
            if(nameValue != null)
                yield return nameValue;
            if(parametersValue != null) {
                foreach(var node in parametersValue) {
                    if(node == null)
                        continue;
                    yield return node;
                }
            }
            if(initializerValue != null)
                yield return initializerValue;
            if(implementsValue != null) {
                foreach(var node in implementsValue) {
                    if(node == null)
                        continue;
                    yield return node;
                }
            }
            if(bodyValue != null)
                yield return bodyValue;
        }

        /// <summary>
        /// Gets the kind of member declaration represented by this node.
        /// </summary>
        /// <value>
        /// The kind of member declaration represented by this node.
        /// </value>
        public sealed override TypeMemberDeclarationKind Kind { get {
            return TypeMemberDeclarationKind.Property;    
        }}
    }
}
