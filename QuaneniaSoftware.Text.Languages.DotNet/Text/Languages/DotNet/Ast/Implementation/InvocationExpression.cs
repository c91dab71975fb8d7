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
    public class InvocationExpression : Expression {
        private IList<Argument> argumentsValue;
        private Expression targetExpressionValue;

        /// <summary>
        /// Gets the ID of this AST node.
        /// </summary>
        /// <value>The ID of this AST node.</value>
        public override int Id {
            get {
                return DotNetAstNodeId.InvocationExpression;
            }
        }
        
        /// <summary>
        /// Contains the arguments.
        /// </summary>
        /// <value>Contains the arguments.</value>
        public IList<Argument> Arguments {
            get {
                if (this.argumentsValue == null) {
                    this.argumentsValue = new List<Argument>();
                }
                return this.argumentsValue;
            }
        }

        /// <summary>
        /// Gets whether this node has any arguments.
        /// </summary>
        /// <value><c>true</c> if this node has any arguments; otherwise, <c>false</c>.</value>
        public bool HasArguments {
            get {
                if ((this.argumentsValue != null) && (this.argumentsValue.Count > 0)) return true;
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the target expression.
        /// </summary>
        /// <value>The target expression.</value>
        public Expression TargetExpression {
            get {
                return this.targetExpressionValue;
            }

            set {
                this.targetExpressionValue = value;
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
            if (this.targetExpressionValue != null) yield return this.targetExpressionValue;
            if (this.argumentsValue != null) {
                foreach (IAstNode child in this.argumentsValue) {
                    if (child != null) yield return child;
                }
            }
        }
    }
}
