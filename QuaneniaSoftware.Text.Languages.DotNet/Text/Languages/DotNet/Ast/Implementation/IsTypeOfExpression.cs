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
    public class IsTypeOfExpression : Expression {
        private Expression childExpressionValue;
        private QualifiedName typeValue;

        /// <summary>
        /// Gets the ID of this AST node.
        /// </summary>
        /// <value>The ID of this AST node.</value>
        public override int Id {
            get {
                return DotNetAstNodeId.IsTypeOfExpression;
            }
        }
        
        /// <summary>
        /// Gets or sets the child expression.
        /// </summary>
        /// <value>The child expression.</value>
        public Expression ChildExpression {
            get {
                return this.childExpressionValue;
            }

            set {
                this.childExpressionValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public QualifiedName Type {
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
            if (this.childExpressionValue != null) yield return this.childExpressionValue;
            if (this.typeValue != null) yield return this.typeValue;
        }
    }
}
