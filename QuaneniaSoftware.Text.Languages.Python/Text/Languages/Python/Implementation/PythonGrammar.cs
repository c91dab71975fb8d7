using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QuaneniaSoftware.Text.Languages.Python.Ast;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation
{
	/// <summary>
	/// Implements the grammar for the Python language.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
	public partial class PythonGrammar : Grammar
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PythonGrammar"/> class.
		/// </summary>
		public PythonGrammar()
			: this(new PythonGrammarOptions())
		{
		}

		#region CanMatchCallInlineCompFor
		
		/// <summary>
		/// CanMatchCallInlineCompFor.
		/// </summary>
		private static bool CanMatchCallInlineCompFor(IParserState state, NonTerminal compForNonTerminal)
		{
			// Synopsis: Peek at our sibling match and see if he has a `(argument)` AST node
			if (compForNonTerminal.CanMatch(state))
			{
				IAstNodeMatchCollection matches = state.AstNodeBuilder.Matches;
				if (matches != null)
				{
					// Only the first match labelled "args" is examined.
					IAstNodeMatch argsMatch = matches.FirstOrDefault(m => m.Label == "args");
					if ((argsMatch != null) && (argsMatch.Node != null))
					{
						// It must be exactly one argument, a simple one with no name, so a call
						// with several arguments or a keyword argument is rejected.
						if ((argsMatch.Node.HasChildren) && (argsMatch.Node.Children.Count == 1))
						{
							Argument argument = argsMatch.Node.Children[0] as Argument;
							if ((argument != null) && (argument.Kind == ArgumentKind.Normal) && (argument.Name == null))
								return true;
						}
					}
				}
			}
			return false;
		}
		
		#endregion
		
		#region CanMatchDictDisplay
		
		/// <summary>
		/// CanMatchDictDisplay.
		/// </summary>
		private bool CanMatchDictDisplay(IParserState state)
		{
			// Peek ahead for a closing curly brace
			ITokenReader tokenReader = state.TokenReader;
			if (tokenReader.LookAheadToken.Id == PythonTokenId.OpenCurlyBrace)
			{
				tokenReader.Push();
				try
				{
					tokenReader.Advance();
					// Empty braces are a dictionary display
					if ((!tokenReader.IsAtEnd) && (tokenReader.LookAheadToken.Id == PythonTokenId.CloseCurlyBrace))
						return true;
					while (!tokenReader.IsAtEnd)
					{
						// The scan stops at the first colon, which makes a dictionary display, or at
						// the first right curly brace, which makes a set display; nested braces are
						// not balanced, and a left or right square brace, newline or semicolon before
						// either means the braces are not treated as a dictionary display.
						switch (tokenReader.LookAheadToken.Id)
						{
							case PythonTokenId.OpenSquareBrace:
							case PythonTokenId.LineTerminator:
							case PythonTokenId.CloseSquareBrace:
							case PythonTokenId.SemiColon:
								return false;
							case PythonTokenId.CloseCurlyBrace:
								return false;
							case PythonTokenId.Colon:
								return true;
						}
						tokenReader.Advance();
					}
				}
				finally
				{
					// Pop restores the position saved by Push on every exit path, including the
					// early returns inside the loop, so the lookahead never consumes tokens.
					tokenReader.Pop();
				}
			}
			// Also reached when the input ends before a right curly brace, or when the lookahead
			// token is not a left curly brace.
			return false;
		}
		#endregion
		
		#region CanMatchItemContinuation

		/// <summary>
		/// CanMatchItemContinuation.
		/// </summary>
		private static bool CanMatchItemContinuation(IParserState state, int delimiterTokenId, NonTerminal itemNonTerminal)
		{
			ITokenReader tokenReader = state.TokenReader;
			if (tokenReader.LookAheadToken.Id == delimiterTokenId)
			{
				tokenReader.Push();
				try
				{
					// Skips the delimiter so the item check starts at the token after it; the
					// position is restored afterwards.
					tokenReader.Advance();
					return itemNonTerminal.CanMatch(state);
				}
				finally
				{
					tokenReader.Pop();
				}
			}
			return false;
		}

		#endregion
	}
}
