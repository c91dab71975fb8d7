/*
 * Lookahead predicates for the C# grammar decide whether the upcoming tokens form a `var`
 * declaration, a simple name, an unbound generic dimension list or a type. All of them work on the
 * token reader held by the parser state. CanMatchVarType wraps its scan in Push and Pop, so the
 * reader ends where it started. The other predicates advance the reader as they match and leave it
 * wherever they stopped, even on failure. IsType and IsSimpleName call each other to handle type
 * arguments nested inside names.
 */
namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.Languages.CSharp;
	using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
	using QuaneniaSoftware.Text.Parsing.LLParser;
	using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
	using System;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>Represents the LL(k) grammar for the C# language.</summary>
	public partial class CSharpGrammar : DotNetGrammarBase {

		/// <summary>
		/// Returns true only when `var` is followed by an identifier or contextual keyword, so `var
		/// x` counts while a lone `var` does not.
		/// </summary>
		private bool CanMatchVarType(IParserState state) {
			if (state.TokenReader.LookAheadToken.Id != CSharpTokenId.Var)
				return false;

			// Advance
			state.TokenReader.Push();
			try {
				state.TokenReader.Advance();

				return identifierOrContextualKeyword.CanMatch(state);
			}
			finally {
				// Restores the position saved by Push on every path, including when the nested
				// match throws.
				state.TokenReader.Pop();
			}
		}

		/// <summary>
		/// Matches an unbound generic list such as `&lt;&gt;` or `&lt;,,&gt;`. A missing closing
		/// `&gt;` returns false without giving back the tokens already consumed.
		/// </summary>
		private static bool IsGenericDimensionSpecifier(IParserState state) {
			ITokenReader tokenReader = state.TokenReader;
			if (tokenReader.LookAheadToken.Id == CSharpTokenId.LessThan) {
				tokenReader.Advance();

				while (tokenReader.LookAheadToken.Id == CSharpTokenId.Comma)
					tokenReader.Advance();

				if (tokenReader.LookAheadToken.Id != CSharpTokenId.GreaterThan)
					return false;
				else {
					tokenReader.Advance();
					return true;
				}
			}

			return false;
		}

		private bool IsSimpleName(IParserState state) {
			ITokenReader tokenReader = state.TokenReader;
			if (identifierOrContextualKeyword.CanMatch(state)) {
				tokenReader.Advance();

				// Check for open generic specifier
				if (tokenReader.LookAheadToken.Id == CSharpTokenId.LessThan) {
					tokenReader.Advance();

					// Each type argument is matched by a recursive call, so `Pair<int, string>`
					// runs IsType once for `int` and once for `string`.
					if (!this.IsType(state))
						return false;
					else
						while (tokenReader.LookAheadToken.Id == CSharpTokenId.Comma) {
							tokenReader.Advance();

							if (!this.IsType(state))
								return false;
						}

					if (tokenReader.LookAheadToken.Id != CSharpTokenId.GreaterThan)
						return false;
					else
						tokenReader.Advance();
				}

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// For `List&lt;int&gt;[,]`, the default branch matches `List&lt;int&gt;` through
		/// IsSimpleName, then the rank loop consumes `[`, `,` and `]` and returns true.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private bool IsType(IParserState state) {
			ITokenReader tokenReader = state.TokenReader;
			switch (tokenReader.LookAheadToken.Id) {
				case CSharpTokenId.Object:
				case CSharpTokenId.String:
				case CSharpTokenId.Bool:
				case CSharpTokenId.Decimal:
				case CSharpTokenId.SByte:
				case CSharpTokenId.Byte:
				case CSharpTokenId.Short:
				case CSharpTokenId.UShort:
				case CSharpTokenId.Int:
				case CSharpTokenId.UInt:
				case CSharpTokenId.Long:
				case CSharpTokenId.ULong:
				case CSharpTokenId.Char:
				case CSharpTokenId.Float:
				case CSharpTokenId.Double:
				case CSharpTokenId.Dynamic:
					tokenReader.Advance();
					break;
					
				case CSharpTokenId.Void:
					tokenReader.Advance();
					
					// Void must be followed by ptr, because it's not a data type
					if (tokenReader.LookAheadToken.Id == CSharpTokenId.Multiplication) {
						while (tokenReader.LookAheadToken.Id == CSharpTokenId.Multiplication)
							tokenReader.Advance();
						
						return true;
					}
					else
						return false;
					
				default:
					if (identifierOrContextualKeyword.CanMatch(state)) {
						// A failed simple name rejects the type, so no suffix is consumed after it.
						if (!IsSimpleName(state))
							return false;
							
						// An alias qualifier such as `global::System` may appear once, before any
						// dotted parts.
						if (tokenReader.LookAheadToken.Id == CSharpTokenId.DoubleColon) {
							tokenReader.Advance();

							if (!IsSimpleName(state))
								return false;
						}

						while (tokenReader.LookAheadToken.Id == CSharpTokenId.Dot) {
							tokenReader.Advance();

							if (!IsSimpleName(state))
								return false;
						}
					}
					else
						return false;
					break;
			}

			// Suffixes are taken in a fixed order: nullable marks, then pointer stars, then array
			// ranks. So `int?*[]` matches fully, while `int[]?` returns true with the `?` left
			// unconsumed.
			while (tokenReader.LookAheadToken.Id == CSharpTokenId.Question)
				tokenReader.Advance();

			while (tokenReader.LookAheadToken.Id == CSharpTokenId.Multiplication)
				tokenReader.Advance();

			while (tokenReader.LookAheadToken.Id == CSharpTokenId.OpenSquareBracket) {
				tokenReader.Advance();

				while (tokenReader.LookAheadToken.Id == CSharpTokenId.Comma)
					tokenReader.Advance();

				if (tokenReader.LookAheadToken.Id != CSharpTokenId.CloseSquareBracket)
					return false;
				else
					tokenReader.Advance();
			}

			return true;
		}

		/// <summary>Initializes a new instance of CSharpGrammar.</summary>
		public CSharpGrammar() : this(new CSharpGrammarOptions()) { }
	}
}
