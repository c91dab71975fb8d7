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
    public class LambdaExpression : Expression {
        private Modifiers modifiersValue;
        private IList<ParameterDeclaration> parametersValue;
        private IList<Statement> statementsValue;

        /// <summary>
        /// Gets the ID of this AST node.
        /// </summary>
        /// <value>The ID of this AST node.</value>
        public override int Id {
            get {
                return DotNetAstNodeId.LambdaExpression;
            }
        }
        
        /// <summary>
        /// Gets or sets the modifiers.
        /// </summary>
        /// <value>The modifiers.</value>
        public Modifiers Modifiers {
            get {
                return this.modifiersValue;
            }

            set {
                this.modifiersValue = value;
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
        /// Contains the statements.
        /// </summary>
        /// <value>Contains the statements.</value>
        public IList<Statement> Statements {
            get {
                if (this.statementsValue == null) {
                    this.statementsValue = new List<Statement>();
                }
                return this.statementsValue;
            }
        }

        /// <summary>
        /// Gets whether this node has any statements.
        /// </summary>
        /// <value><c>true</c> if this node has any statements; otherwise, <c>false</c>.</value>
        public bool HasStatements {
            get {
                if ((this.statementsValue != null) && (this.statementsValue.Count > 0)) return true;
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
            if (this.parametersValue != null) {
                foreach (IAstNode child in this.parametersValue) {
                    if (child != null) yield return child;
                }
            }
            if (this.statementsValue != null) {
                foreach (IAstNode child in this.statementsValue) {
                    if (child != null) yield return child;
                }
            }
        }
    }
}
