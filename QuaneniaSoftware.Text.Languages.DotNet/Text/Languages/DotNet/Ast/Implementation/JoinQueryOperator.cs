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
    public class JoinQueryOperator : QueryOperator {
        private JoinQueryOperator childJoinValue;
        private RangeVariableDeclarator declaratorValue;
        private Expression leftKeyExpressionValue;
        private RangeVariableDeclaration projectionValue;
        private Expression rightKeyExpressionValue;

        /// <summary>
        /// Gets the ID of this AST node.
        /// </summary>
        /// <value>The ID of this AST node.</value>
        public override int Id {
            get {
                return DotNetAstNodeId.JoinQueryOperator;
            }
        }
        
        /// <summary>
        /// Gets or sets the child join.
        /// </summary>
        /// <value>The child join.</value>
        public JoinQueryOperator ChildJoin {
            get {
                return this.childJoinValue;
            }

            set {
                this.childJoinValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the declarator.
        /// </summary>
        /// <value>The declarator.</value>
        public RangeVariableDeclarator Declarator {
            get {
                return this.declaratorValue;
            }

            set {
                this.declaratorValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the left key expression.
        /// </summary>
        /// <value>The left key expression.</value>
        public Expression LeftKeyExpression {
            get {
                return this.leftKeyExpressionValue;
            }

            set {
                this.leftKeyExpressionValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the projection.
        /// </summary>
        /// <value>The projection.</value>
        public RangeVariableDeclaration Projection {
            get {
                return this.projectionValue;
            }

            set {
                this.projectionValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the right key expression.
        /// </summary>
        /// <value>The right key expression.</value>
        public Expression RightKeyExpression {
            get {
                return this.rightKeyExpressionValue;
            }

            set {
                this.rightKeyExpressionValue = value;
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
            if (this.declaratorValue != null) yield return this.declaratorValue;
            if (this.childJoinValue != null) yield return this.childJoinValue;
            if (this.leftKeyExpressionValue != null) yield return this.leftKeyExpressionValue;
            if (this.rightKeyExpressionValue != null) yield return this.rightKeyExpressionValue;
            if (this.projectionValue != null) yield return this.projectionValue;
        }
    }
}
