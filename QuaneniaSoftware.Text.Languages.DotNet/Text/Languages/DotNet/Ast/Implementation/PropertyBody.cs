using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.Text.Parsing;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
    public class PropertyBody : AstNodeBase {
        private IList<AccessorDeclaration> accessorsValue;
        /// <summary>
        /// Gets the unique identifier for this type of AST node.
        /// </summary>
        /// <value>
        /// The unique identifier for this type of AST node.
        /// </value>
        public override int Id { get {
            return DotNetAstNodeId.PropertyBody;    
        }}

        /// <summary>
        /// Gets the AccessorDeclaration nodes for the current node.
        /// </summary>
        /// <value>
        /// The AccessorDeclaration nodes for the current node.
        /// </value>
        public IList<AccessorDeclaration> Accessors{
            get {
                if(accessorsValue == null)
                    accessorsValue = new List<AccessorDeclaration>();
                return accessorsValue;
            }
        }

        /// <summary>
        /// Gets whether there are any AccessorDeclaration nodes for the current node.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if there are any AccessorDeclaration nodes for the current node; otherwise, <see langword="false"/>.
        /// </value>
        public bool HasAccessors {
            get {
                if((accessorsValue != null) && (accessorsValue.Count > 0))
                    return true;
                return false;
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
            if(accessorsValue != null) {
                foreach(var node in accessorsValue) {
                    if(node == null)
                        continue;
                    yield return node;
                }
            }
        }
    }
}
