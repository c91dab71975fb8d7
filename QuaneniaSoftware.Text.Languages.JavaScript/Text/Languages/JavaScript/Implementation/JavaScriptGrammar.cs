/*
 * Defines the part of a JavaScript grammar that decides, from the parser's current and lookahead
 * tokens, whether certain alternatives may be taken. Several checks match only when the lookahead
 * token starts on the same line where the current token ends. The property-assignment check peeks
 * one token past the lookahead and then returns the reader to where it was. Static fields hold
 * parser callbacks and predicates over binary-operator expressions and AST node matches.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class JavaScriptGrammar : Grammar
    {
        /// <summary>
        /// CanMatchExpressionOnSameLine calls CanMatch on this nonterminal, so it must be assigned
        /// before that check runs.
        /// </summary>
        private NonTerminal expression;

        private static ParserCanMatchCallback canMatchCallback1;

        private bool CanMatchExpressionOnSameLine(IParserState state)
        {
            ITokenReader tokenReader = state.TokenReader;

            // The null guards make a missing reader or lookahead token yield false instead of
            // throwing.
            if ((tokenReader != null) && (tokenReader.LookAheadToken != null) && expression.CanMatch(state)) {

                // A null current token also gives false.
                return (tokenReader.Token != null) && (tokenReader.Token.EndPosition.Line == tokenReader.LookAheadToken.StartPosition.Line);
            }

            return false;
        }

        private static ParserCanMatchCallback canMatchCallback2;

        private bool CanMatchIncrementOrDecrementOnSameLine(IParserState state)
        {
            ITokenReader tokenReader = state.TokenReader;

            if ((tokenReader != null) && (tokenReader.LookAheadToken != null)) {
                // Any other token id falls through to false.
                switch (tokenReader.LookAheadToken.Id) {
                    case JavaScriptTokenId.OperatorIncrement:
                    case JavaScriptTokenId.OperatorDecrement:
                        return ((tokenReader.Token != null) && (tokenReader.Token.EndPosition.Line == tokenReader.LookAheadToken.StartPosition.Line));
                }
            }

            return false;
        }

        private static ParserCanMatchCallback canMatchCallback3;

        /// <summary>
        /// Matches when the lookahead is an identifier whose text equals accessor and the token
        /// after it is not a colon. For example, `get x` gives true, while `get:` gives false
        /// because a colon follows.
        /// </summary>
        private static bool CanMatchPropertyAssignment(IParserState state, string accessor)
        {
            ITokenReader tokenReader = state.TokenReader;

            if (tokenReader.LookAheadToken.Id == JavaScriptTokenId.Identifier && tokenReader.GetTokenText(tokenReader.LookAheadToken) == accessor) {
                // Advance sits between Push and Pop, and Pop is in a finally block, so it runs on
                // both the return path and the exception path.
                tokenReader.Push();
                try {
                    tokenReader.Advance();
                    return tokenReader.LookAheadToken.Id != JavaScriptTokenId.Colon;
                }
                finally {
                    tokenReader.Pop();
                }
            }

                return false;
        }

        private static ParserCanMatchCallback canMatchCallback4;

        /// <summary>
        /// Binds the accessor text to "get" behind an instance signature like the other checks.
        /// </summary>
        private bool CanMatchPropertyAssignmentGet(IParserState state)
        {
            return JavaScriptGrammar.CanMatchPropertyAssignment(state, "get");
        }

        /// <summary>
        /// The same as the getter check, but for the text "set".
        /// </summary>
        private bool CanMatchPropertyAssignmentSet(IParserState state)
        {
            return JavaScriptGrammar.CanMatchPropertyAssignment(state, "set");
        }

        /// <summary>
        /// Seventeen static predicate fields, each taking two binary-operator expressions.
        /// </summary>
        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate1;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate2;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate3;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate4;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate5;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate6;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate7;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate8;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate9;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate10;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate11;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate12;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate13;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate14;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate15;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate16;

        private static Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> binaryOperatorPredicate17;

        private static Func<IAstNodeMatch, bool> nodeMatchPredicate1;

        private static Func<IAstNodeMatch, bool> nodeMatchPredicate2;

        /// <summary>
        /// True only for an identifier lookahead that starts on the line where the current token
        /// ends.
        /// </summary>
        private bool CanMatchSimpleNameOnSameLine(IParserState state)
        {
            ITokenReader tokenReader = state.TokenReader;

            if ((tokenReader != null) && (tokenReader.LookAheadToken != null) && (tokenReader.LookAheadToken.Id == JavaScriptTokenId.Identifier)) {
                return (tokenReader.Token != null) && (tokenReader.Token.EndPosition.Line == tokenReader.LookAheadToken.StartPosition.Line);
            }

            return false;
        }

        /// <summary>
        /// Builds the grammar with a newly created default options object.
        /// </summary>
        public JavaScriptGrammar() : 
                this(new JavaScriptGrammarOptions())
        {
        }
    }
}
