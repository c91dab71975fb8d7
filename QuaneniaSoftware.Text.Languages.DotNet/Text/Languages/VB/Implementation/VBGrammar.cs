/*
 * Supplies lookahead predicates for a Visual Basic LL grammar. Each CanMatch method peeks at
 * upcoming tokens through the parser state's token reader and reports whether a production can
 * start here, so the parser can choose between alternatives that one token cannot tell apart. Most
 * predicates wrap their scan in Push and Pop inside try/finally, so the reader position is
 * restored on every exit, including early returns. The Is helpers advance the reader without
 * restoring it; in this file they are called only from within a caller's Push/Pop scope. Several
 * predicates delegate to the non-terminal fields' own CanMatch, which tests the current look-ahead
 * token.
 */
using System;
using System.Linq;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using NonTerminal = QuaneniaSoftware.Text.Parsing.LLParser.Implementation.NonTerminal;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>Represents a language parsing grammar.</summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Grammars require a descriptor for each symbol.")]
	public partial class VBGrammar : DotNetGrammarBase {

		// Declare symbols
		private NonTerminal identifierOrContextualKeyword;
		/// <summary>
		/// Tested after a Dot, where any keyword may serve as a member name; the first name segment
		/// uses identifierOrContextualKeyword instead.
		/// </summary>
		private NonTerminal identifierOrKeyword;
		/// <summary>
		/// Tested by CanMatchNextQueryOperator, either at the look-ahead or just past one line
		/// terminator.
		/// </summary>
		private NonTerminal queryOperator;
		/// <summary>
		/// Tested by CanMatchBlockContentRequiresStatement after any run of line terminators and
		/// colons has been skipped.
		/// </summary>
		private NonTerminal statement;
		/// <summary>
		/// CanMatchVariableMemberDeclaration pairs this with the AST builder's last recorded match
		/// to require preceding modifiers.
		/// </summary>
		private NonTerminal variableDeclarators;

		/// <summary>Initializes a new instance of the class.</summary>
		public VBGrammar() : this(new VBGrammarOptions()) {
		}

		/// <summary>
		/// True when a parenthesized list is followed by an opening curly brace, or when To appears
		/// at the outer depth. For example, "(3) {" gives true: ')' drops the count to 0, the
		/// reader advances, and '{' follows. A line terminator anywhere gives false.
		/// </summary>
		private bool CanMatchArrayCreationExpression(IParserState state) {
	    // Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    if (tokenReader.LookAheadToken.Id != VBTokenId.OpenParenthesis)
	      return false;

	    tokenReader.Push();
	    try {
	      tokenReader.Advance();
	      // Starts at 1 because the opening parenthesis has just been consumed.
	      int delimiterCount = 1;
	      while (!tokenReader.IsAtEnd) {
	        switch (tokenReader.LookAheadToken.Id) {
	          case VBTokenId.LineTerminator:
	            return false;
	          case VBTokenId.OpenParenthesis:
	            delimiterCount++;
	            break;
	          case VBTokenId.CloseParenthesis:
	            if (--delimiterCount <= 0) {
	              tokenReader.Advance();
	              switch (tokenReader.LookAheadToken.Id) {
	                case VBTokenId.OpenParenthesis:
	                  // Continue skips the Advance at the bottom, so the next '(' is counted by
	                  // the loop. "(3)(2) {" therefore walks the second group before reaching '{'.
	                  continue;
	                case VBTokenId.OpenCurlyBrace:
	                  return true;
	                default:
	                  return false;
	              }
	            }
	            break;
	          case VBTokenId.ColonEquals:
	            if (delimiterCount == 1) // A named argument indicates an invocation rather than an array creation
	              return false;
	            break;
	          case VBTokenId.To:
	            if (delimiterCount == 1) // An explicit lower bound indicates an array creation
	              return true;
	            break;
	        }
	        tokenReader.Advance();
	      }
	    } finally {
	      // Restores the reader on every return path, including the returns from inside the
	      // switch.
	      tokenReader.Pop();
	    }
	    return false;
		}

		/// <summary>
		/// Matches a bare rank specifier: '(' immediately followed by ')' or ','. "()" and "(,)"
		/// match, while "(5)" does not, because its second look-ahead is a literal.
		/// </summary>
		private bool CanMatchArrayTypeModifiers(IParserState state) {
	    // Scan to determine if it can match
	    if (state.TokenReader.LookAheadToken.Id != VBTokenId.OpenParenthesis)
	      return false;
	    switch (state.TokenReader.GetLookAheadToken(2).Id) {
	      case VBTokenId.CloseParenthesis:
	      case VBTokenId.Comma:
	        return true;
	    }
	    return false;
		}

		/// <summary>
		/// Accepts '&lt;' only when a target specifier and its colon follow. This separates
		/// file-level attribute statements from attributes placed on a declaration.
		/// </summary>
		private bool CanMatchAttributeStatement(IParserState state) {
	    // Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    if (tokenReader.LookAheadToken.Id != VBTokenId.LessThan)
	      return false;
	    tokenReader.Push();
	    try {
	      tokenReader.Advance();
	      return this.CanMatchAttributeTargetSpecifier(state);
	    } finally {
	      tokenReader.Pop();
	    }
		}

		private bool CanMatchAttributeTargetSpecifier(IParserState state) {
	    // Scan to determine if it can match
	    switch (state.TokenReader.LookAheadToken.Id) {
	      case VBTokenId.Identifier:
	        // Assembly arrives as a plain identifier, so its text is uppercased and compared.
	        // Module has its own token id and needs no text check.
	        if (state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken).ToUpperInvariant() != "ASSEMBLY")
	          return false;
	        break;
	    	case VBTokenId.Module:
	    		break;
			default:
				return false;
	    }
	    // The second look-ahead must be the colon, as in "Module:".
	    return (state.TokenReader.GetLookAheadToken(2).Id == VBTokenId.Colon);
		}

		/// <summary>
		/// Recognizes "Property Name [(params)] As [&lt;attributes&gt;] New …". Returns true only
		/// when New follows As, so "Property P As Integer" gives false.
		/// </summary>
		private bool CanMatchAutoPropertyMemberDeclaration(IParserState state) {
	    // Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    if (tokenReader.LookAheadToken.Id != VBTokenId.Property)
	      return false;
	    tokenReader.Push();
	    try {
	      tokenReader.Advance();
	      if (!this.identifierOrContextualKeyword.CanMatch(state))
	        return false;
	      tokenReader.Advance();
	      if (tokenReader.LookAheadToken.Id == VBTokenId.OpenParenthesis) {
	        // Skip parameter list
	        int delimiterCount = 0;
	        while (!tokenReader.IsAtEnd) {
	          switch (tokenReader.LookAheadToken.Id) {
	            case VBTokenId.LineTerminator:
	              return false;
	            case VBTokenId.OpenParenthesis:
	              delimiterCount++;
	              break;
	            case VBTokenId.CloseParenthesis:
	              delimiterCount--;
	              break;
	          }
	          tokenReader.Advance();
	          if (delimiterCount <= 0)
	            break;
	        }
	      }
	      if (tokenReader.LookAheadToken.Id != VBTokenId.As)
	        return false;
	      tokenReader.Advance();
	      if (tokenReader.LookAheadToken.Id == VBTokenId.LessThan) {
	        // Skip attributes
	        int delimiterCount = 0;
	        while (!tokenReader.IsAtEnd) {
	          switch (tokenReader.LookAheadToken.Id) {
	            case VBTokenId.LineTerminator:
	              return false;
	            case VBTokenId.LessThan:
	              delimiterCount++;
	              break;
	            case VBTokenId.GreaterThan:
	              delimiterCount--;
	              break;
	            case VBTokenId.Equality:
	              break;
	          }
	          tokenReader.Advance();
	          if (delimiterCount <= 0)
	            break;
	        }
	      }
	      return (tokenReader.LookAheadToken.Id == VBTokenId.New);

	    } finally {
	      tokenReader.Pop();
	    }
		}

		/// <summary>
		/// First gives false at end of stream, or at an End token that is not a bare End statement,
		/// so "End If" stops the block. Then it tests for a statement, looking past any leading
		/// line terminators and colons.
		/// </summary>
		private bool CanMatchBlockContentRequiresStatement(IParserState state) {
	    if (!this.CanMatchIfNotEnd(state, true, new int[] { VBTokenId.End }))
	      return false;

	    switch (state.TokenReader.LookAheadToken.Id) {
	      case VBTokenId.LineTerminator:
	      case VBTokenId.Colon:
	        // The separators are skipped inside Push/Pop, so only the probe sees past them. The
	        // reader is left at the separator.
	        state.TokenReader.Push();
	        try {
	          while (state.TokenReader.LookAheadToken.Id == VBTokenId.LineTerminator || state.TokenReader.LookAheadToken.Id == VBTokenId.Colon)
	            state.TokenReader.Advance();

	          return this.statement.CanMatch(state);
	        } finally {
	          state.TokenReader.Pop();
	        }
	    }

			return this.statement.CanMatch(state);
		}

		private bool CanMatchBoundZeroTo(IParserState state) {
	    // Needs an integer literal followed by To, and the literal's text must be exactly "0".
	    return state.TokenReader.AreNext(VBTokenId.IntegerLiteral, VBTokenId.To) && state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken) == "0";
		}

		/// <summary>
		/// Tells the If operator from an If statement. "If(a, b, c)" reaches a comma at parenthesis
		/// depth 0 and gives true. "If (x) Then" closes the If's own parenthesis first, which
		/// drives the count to -1 and gives false.
		/// </summary>
		private bool CanMatchConditionalExpression(IParserState state) {
	    // Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    if (tokenReader.LookAheadToken.Id != VBTokenId.If)
	      return false;

	    tokenReader.Push();
	    try {
	      tokenReader.Advance();
	      if (tokenReader.LookAheadToken.Id != VBTokenId.OpenParenthesis)
	        return false;
	      tokenReader.Advance();

	      // Both counts start at 0 because If and '(' are already consumed. A closing token that
	      // drops either count below zero ends the scan with false.
	      int delimiterCount = 0;
	      int parenthesisCount = 0;
	      while (!tokenReader.IsAtEnd) {
	        switch (tokenReader.LookAheadToken.Id) {
	          case VBTokenId.OpenCurlyBrace:
	            delimiterCount++;
	            break;
	          case VBTokenId.CloseCurlyBrace:
	            if (--delimiterCount < 0)
	              return false;
	            break;
	          case VBTokenId.OpenParenthesis:
	            parenthesisCount++;
	            break;
	          case VBTokenId.CloseParenthesis:
	            if (--parenthesisCount < 0)
	              return false;
	            break;
	          case VBTokenId.Comma:
	            if (parenthesisCount == 0)
	              return true;
	            break;
	        }
	        tokenReader.Advance();
	      }

	    } finally {
	      tokenReader.Pop();
	    }
	    return false;
		}

		/// <summary>
		/// After skipping any line terminators and colons, checks that End is followed by the given
		/// token id, for example End then Sub. The skip runs inside Push/Pop, so the position is
		/// unchanged.
		/// </summary>
		private static bool CanMatchEnd(IParserState state, int tokenId) {
	    ITokenReader tokenReader = state.TokenReader;
	    switch (tokenReader.LookAheadToken.Id) {
	      case VBTokenId.LineTerminator:
	      case VBTokenId.Colon:
	        tokenReader.Push();
	        try {
	          while (tokenReader.LookAheadToken.Id == VBTokenId.LineTerminator || tokenReader.LookAheadToken.Id == VBTokenId.Colon)
	            tokenReader.Advance();
	          return tokenReader.AreNext(VBTokenId.End, tokenId);
	        } finally {
	          tokenReader.Pop();
	        }
	    }

	    return tokenReader.AreNext(VBTokenId.End, tokenId);
		}

		/// <summary>
		/// Matches End followed by end of stream, a line terminator or a colon. "End If" and "End
		/// Sub" are excluded.
		/// </summary>
		private bool CanMatchEndStatement(IParserState state) {
	    if (state.TokenReader.LookAheadToken.Id != VBTokenId.End)
	      return false;
	    switch (state.TokenReader.GetLookAheadToken(2).Id) {
	      case VBTokenId.EndOfStream:
	      case VBTokenId.LineTerminator:
	      case VBTokenId.Colon:
	        return true;
	    }
	    return false;
		}

		private bool CanMatchErrorClauseDisable(IParserState state) {
	    var token = state.TokenReader.LookAheadToken;
	    switch (token.Id) {
	      case VBTokenId.IntegerLiteral:
	        // A literal with text exactly "0" matches.
	        return state.TokenReader.GetTokenText(token) == "0";
	      case VBTokenId.Subtraction:
	        return state.TokenReader.GetTokenText(state.TokenReader.GetLookAheadToken(2)) == "-1";
	      default:
	        return false;
	    }
		}

		/// <summary>
		/// A name followed by As or '=' marks a named range variable. A name followed by anything
		/// else is left to parse as a plain expression.
		/// </summary>
		private bool CanMatchExpressionRangeVariableDeclarationAssignment(IParserState state) {
	    if (!this.identifierOrContextualKeyword.CanMatch(state))
	      return false;

	    // Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    tokenReader.Push();
	    try {
	      tokenReader.Advance();
	      switch (tokenReader.LookAheadToken.Id) {
	        case VBTokenId.As:
	        case VBTokenId.Equality:
	          return true;
	      }
	    } finally {
	      tokenReader.Pop();
	    }
	    return false;
		}

		private bool CanMatchFieldInitializerAssignment(IParserState state) {
	    // Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    tokenReader.Push();
	    try {
	      // CanMatchFieldInitializerKey requires an identifier followed by Dot, so the reader
	      // steps over "Key" only in that case. "Key .Id = 1" and ".Id = 1" both reach the Dot
	      // check.
	      if (this.CanMatchFieldInitializerKey(state))
	        tokenReader.Advance();

	      if (tokenReader.LookAheadToken.Id != VBTokenId.Dot)
	        return false;
	      tokenReader.Advance();

	      if (!this.identifierOrKeyword.CanMatch(state))
	        return false;
	      tokenReader.Advance();

	      // The member name must be followed directly by '='. ".Id.Sub = 1" gives false.
	      return tokenReader.LookAheadToken.Id == VBTokenId.Equality;
	    } finally {
	      tokenReader.Pop();
	    }
		}

		private bool CanMatchFieldInitializerKey(IParserState state) {
	    if (state.TokenReader.AreNext(VBTokenId.Identifier, VBTokenId.Dot))
	      return string.Compare(state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken), "Key", StringComparison.OrdinalIgnoreCase) == 0;
	    return false;
		}

		/// <summary>
		/// Gives false at end of stream. A look-ahead listed in tokenIds also gives false, unless
		/// the End-statement check is on, the token is End, and it forms a bare End statement. A
		/// null array means only end of stream stops the match. With {End}, "End If" gives false,
		/// while "End" on its own line gives true.
		/// </summary>
		private bool CanMatchIfNotEnd(IParserState state, bool checkForEndStatement, params int[] tokenIds) {
	    if (state.TokenReader.IsAtEnd)
	      return false;
	    if (tokenIds != null) {
	      int index = Array.IndexOf(tokenIds, state.TokenReader.LookAheadToken.Id);
	      if (index != -1)
	        return checkForEndStatement && (tokenIds[index] == VBTokenId.End) && this.CanMatchEndStatement(state);
	    }
	    return true;
		}

		private bool CanMatchLabelDeclarationStatement(IParserState state) {
	    // Matches an integer literal or a name directly followed by a colon, such as "10:" or
	    // "Retry:".
	    return ((state.TokenReader.LookAheadToken.Id == VBTokenId.IntegerLiteral) || this.identifierOrContextualKeyword.CanMatch(state))
	      && (state.TokenReader.GetLookAheadToken(2).Id == VBTokenId.Colon);
		}

		/// <summary>
		/// True only when Then has something other than a line terminator or colon after it. "If x
		/// Then y = 1" matches; "If x Then" at the end of a line does not.
		/// </summary>
		private bool CanMatchLineIfThenStatement(IParserState state) {
	    if (state.TokenReader.LookAheadToken.Id == VBTokenId.Then)
	      switch (state.TokenReader.GetLookAheadToken(2).Id) {
	        case VBTokenId.LineTerminator:
	        case VBTokenId.Colon:
	          break; // No match
	        default:
	          return true;
	      }
	    return false;
		}

		private bool CanMatchNextQueryOperator(IParserState state) {
	    // Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    // Lets a query continue onto the next line: one line terminator may sit before the next
	    // query operator.
	    if (tokenReader.LookAheadToken.Id == VBTokenId.LineTerminator) {
	      tokenReader.Push();
	      try {
	        tokenReader.Advance();
	        return this.queryOperator.CanMatch(state);
	      } finally {
	        tokenReader.Pop();
	      }
	    }
	    return this.queryOperator.CanMatch(state);
		}

		/// <summary>
		/// Matches '?' only when it touches the previous token. Token is the last consumed token,
		/// so "x?" matches and "x ?" does not. A null Token at the start of input gives false.
		/// </summary>
		private bool CanMatchNullableNameModifier(IParserState state) {
	    // PERF: cheap check on adjacent question mark
	    IToken lookAheadToken = state.TokenReader.LookAheadToken;
	    if (lookAheadToken.Id == VBTokenId.QuestionMark) {
	      IToken token = state.TokenReader.Token;
	      if ((token != null) && (token.EndOffset == lookAheadToken.StartOffset))
	        return true;
	    }
	    return false;
		}

		private bool CanMatchPropertyAccessorDeclaration(IParserState state) {
			// Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    tokenReader.Push();
	    try {
	      // Each IsAttributeBlock call consumes one "<…>" block. Any malformed block rejects the
	      // accessor.
	      while (tokenReader.LookAheadToken.Id == VBTokenId.LessThan) {
	        if (!this.IsAttributeBlock(state))
	          return false;
	      }

	      // Any run of the listed modifiers is skipped; the scan then must land on Get or Set. End
	      // of stream falls through to false.
	      while (!tokenReader.IsAtEnd) {
	        switch (tokenReader.LookAheadToken.Id) {
	          case VBTokenId.Default:
	          case VBTokenId.Friend:
	          case VBTokenId.MustOverride:
	          case VBTokenId.NotOverridable:
	          case VBTokenId.Overloads:
	          case VBTokenId.Overridable:
	          case VBTokenId.Overrides:
	          case VBTokenId.Private:
			  case VBTokenId.Protected:
	          case VBTokenId.Public:
	          case VBTokenId.ReadOnly:
	          case VBTokenId.Shadows:
	          case VBTokenId.Shared:
	          case VBTokenId.WriteOnly:
	            tokenReader.Advance();
	            break;
	          case VBTokenId.Get:
			  case VBTokenId.Set:
	            return true;
	          default:
	            return false;
	        }
	      }
	    } finally {
	      tokenReader.Pop();
	    }
	    return false;
		}

		/// <summary>
		/// Matches a possibly Global-qualified dotted name whose segments may each carry an empty
		/// arity list. The whole name must then be followed by ')', as in "Dictionary(Of ,))".
		/// </summary>
		private bool CanMatchQualifiedOpenTypeName(IParserState state) {
	    // Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    tokenReader.Push();
	    try {
	      if (tokenReader.LookAheadToken.Id == VBTokenId.Global) {
	        tokenReader.Advance();
	        if (tokenReader.LookAheadToken.Id != VBTokenId.Dot)
	          return false;
	        tokenReader.Advance();

	        if (!this.identifierOrKeyword.CanMatch(state))
	          return false;
	        tokenReader.Advance();
	      } else if (this.identifierOrContextualKeyword.CanMatch(state))
	        tokenReader.Advance();
	      else
	        return false;

	      // Remove optional type arity
	      if ((tokenReader.LookAheadToken.Id == VBTokenId.OpenParenthesis) && !IsTypeArityList(state))
	        return false;

	      while (tokenReader.LookAheadToken.Id == VBTokenId.Dot) {
	        tokenReader.Advance();
	        if (!this.identifierOrKeyword.CanMatch(state))
	          return false;
	        tokenReader.Advance();

	        // Remove optional type arity
	        if ((tokenReader.LookAheadToken.Id == VBTokenId.OpenParenthesis) && !IsTypeArityList(state)) {
	          return false;
	        }
	      }
	      // IsTypeArityList rejects real type arguments, so "List(Of Integer)" fails before this
	      // point.
	      return tokenReader.LookAheadToken.Id == VBTokenId.CloseParenthesis;
	    } finally {
	      tokenReader.Pop();
	    }
		}

		/// <summary>
		/// From or Aggregate, optionally followed by one line terminator, must be followed by a
		/// name for a query to start.
		/// </summary>
		private bool CanMatchQueryExpression(IParserState state) {
	    // Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    switch (tokenReader.LookAheadToken.Id) {
	      case VBTokenId.From:
	      case VBTokenId.Aggregate:
	        tokenReader.Push();
	        try {
	          tokenReader.Advance();
	          if (tokenReader.LookAheadToken.Id == VBTokenId.LineTerminator)
	            tokenReader.Advance();
	          return this.identifierOrContextualKeyword.CanMatch(state);
	        } finally {
	          tokenReader.Pop();
	        }
	    }
	    return false;
		}

		/// <summary>
		/// After the name, skips '(' and '?' tokens and stops at the first other token. ')', ',',
		/// As or '=' means a declaration, as in "r As New Reader" or "x = Create()". Anything else,
		/// such as the Dot in "x.Dispose", gives false.
		/// </summary>
		private bool CanMatchUsingStatementVariableDeclarationExpression(IParserState state) {
	    if (this.identifierOrContextualKeyword.CanMatch(state)) {
	      // Scan to determine if it can match
	      ITokenReader tokenReader = state.TokenReader;
	      tokenReader.Push();
	      try {
	        tokenReader.Advance();
	        while (!tokenReader.IsAtEnd) {
	          switch (tokenReader.LookAheadToken.Id) {
	            case VBTokenId.CloseParenthesis:
	            case VBTokenId.Comma:
	            case VBTokenId.As:
	            case VBTokenId.Equality:
	              return true;
	            case VBTokenId.OpenParenthesis:
	            case VBTokenId.QuestionMark:
	              break;
	            default:
	              return false;
	          }
	          tokenReader.Advance();
	        }
	      } finally {
	        tokenReader.Pop();
	      }
	    }
	    return false;
		}

		private bool CanMatchVariableMemberDeclaration(IParserState state) {
	    // See if there are modifiers
	    if (this.variableDeclarators.CanMatch(state) && (state.AstNodeBuilder != null) && (state.AstNodeBuilder.Matches != null)) {
	    	var match = state.AstNodeBuilder.Matches.LastOrDefault();
			// The last recorded match must be a non-empty node labelled "modifiers", meaning
			// modifiers were already parsed before these declarators.
			if ((match != null) && (match.Node != null) && (match.Node.Length > 0) && (match.Label == "modifiers"))
				return true;
	    }

	    return false;
		}

		/// <summary>
		/// Consumes one attribute: an optional target specifier (two tokens, target and colon), a
		/// type name, and an optional balanced parenthesized argument list.
		/// </summary>
		private bool IsAttribute(IParserState state) {
	    // Skip an attribute target specifier
	    if (this.CanMatchAttributeTargetSpecifier(state)) {
	      state.TokenReader.Advance();
	      state.TokenReader.Advance();
	    }

	    if (!this.IsSimpleTypeName(state))
	      return false;
	    if ((state.TokenReader.LookAheadToken.Id == VBTokenId.OpenParenthesis) && !IsParenthesisPair(state))
	      return false;
	    return true;
		}

		/// <summary>
		/// Consumes "&lt;attr {, attr} [line terminator]&gt;" plus one optional trailing line
		/// terminator. Tokens read before a failure stay consumed.
		/// </summary>
		private bool IsAttributeBlock(IParserState state) {
	    // Scan to the end of an attribute list
	    ITokenReader tokenReader = state.TokenReader;
	    if (tokenReader.LookAheadToken.Id != VBTokenId.LessThan)
	      return false;
	    tokenReader.Advance();

	    if (!this.IsAttribute(state))
	      return false;
	    while (tokenReader.LookAheadToken.Id == VBTokenId.Comma) {
	      tokenReader.Advance();
	      if (!this.IsAttribute(state))
	        return false;
	    }

	    if (tokenReader.LookAheadToken.Id == VBTokenId.LineTerminator)
	      tokenReader.Advance();
	    if (tokenReader.LookAheadToken.Id != VBTokenId.GreaterThan)
	      return false;
	    tokenReader.Advance();
	    if (tokenReader.LookAheadToken.Id == VBTokenId.LineTerminator)
	      tokenReader.Advance();

	    return true;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "It's a complex but necessary method.")]
		private bool IsSimpleTypeName(IParserState state) {
	    ITokenReader tokenReader = state.TokenReader;
	    // Intrinsic type keywords give true at once without advancing the reader.
	    switch (tokenReader.LookAheadToken.Id) {
	      case VBTokenId.Boolean:
	      case VBTokenId.Byte:
	      case VBTokenId.Char:
	      case VBTokenId.Date:
	      case VBTokenId.Decimal:
	      case VBTokenId.Double:
	      case VBTokenId.Integer:
	      case VBTokenId.Long:
	      case VBTokenId.Object:
	      case VBTokenId.SByte:
	      case VBTokenId.Short:
	      case VBTokenId.Single:
	      case VBTokenId.String:
	      case VBTokenId.UInteger:
	      case VBTokenId.ULong:
	      case VBTokenId.UShort:
	        return true;
	    }

	    if (tokenReader.LookAheadToken.Id == VBTokenId.Global) {
	      tokenReader.Advance();
	      if (tokenReader.LookAheadToken.Id != VBTokenId.Dot)
	        return false;
	      tokenReader.Advance();

	      if (!this.identifierOrKeyword.CanMatch(state))
	        return false;
	      tokenReader.Advance();
	      // After the Global-qualified first segment, a parenthesized group is skipped whole. This
	      // covers type arguments or a rank specifier.
	      if ((tokenReader.LookAheadToken.Id == VBTokenId.OpenParenthesis) && !IsParenthesisPair(state))
	        return false;

	    } else {
	      if (!this.identifierOrContextualKeyword.CanMatch(state))
	        return false;
	      tokenReader.Advance();

	      // Remove optional type arguments or array rank specifier
	      if ((tokenReader.LookAheadToken.Id == VBTokenId.OpenParenthesis) && !IsParenthesisPair(state))
	        return false;
	    }

	    // Each following dotted segment must be a name, optionally followed by one balanced
	    // parenthesized group.
	    while (tokenReader.LookAheadToken.Id == VBTokenId.Dot) {
	      tokenReader.Advance();
	      if (!this.identifierOrKeyword.CanMatch(state))
	        return false;
	      tokenReader.Advance();

	      // Remove optional type arguments or array rank specifier
	      if ((tokenReader.LookAheadToken.Id == VBTokenId.OpenParenthesis) && !IsParenthesisPair(state))
	        return false;
	    }

	    return true;
		}

		/// <summary>
		/// Walks a balanced parenthesis group. The count starts at 0 and the first '(' raises it to
		/// 1. For "(Of T(,))" the count runs 1, 2, 1, 0. An unbalanced group that reaches end of
		/// stream gives false.
		/// </summary>
		private static bool IsParenthesisPair(IParserState state) {
	    // Scan to determine if it can match
	    ITokenReader tokenReader = state.TokenReader;
	    if (tokenReader.LookAheadToken.Id != VBTokenId.OpenParenthesis)
	      return false;
	    int parenthesisCount = 0;
	    while (!tokenReader.IsAtEnd) {
	      switch (tokenReader.LookAheadToken.Id) {
	        case VBTokenId.OpenParenthesis:
	          parenthesisCount++;
	          break;
	        case VBTokenId.CloseParenthesis:
	          // Consumes the matching ')'; callers that go on scanning see the token after it.
	          if (--parenthesisCount <= 0) {
	            tokenReader.Advance();
	            return true;
	          }
	          break;
	      }
	      tokenReader.Advance();
	    }
	    return false;
		}

		/// <summary>
		/// Accepts only empty arity lists such as "(Of)", "(Of ,)" or "(Of ,,)". Any type argument
		/// after Of makes the closing-parenthesis check fail. It consumes the whole list on
		/// success.
		/// </summary>
		private static bool IsTypeArityList(IParserState state) {
	    ITokenReader tokenReader = state.TokenReader;
	    if (tokenReader.LookAheadToken.Id != VBTokenId.OpenParenthesis)
	      return false;

	    // Scan past the Of
	    tokenReader.Advance();
	    if (tokenReader.LookAheadToken.Id != VBTokenId.Of)
	      return false;
	    tokenReader.Advance();

	    // Get past any comma placeholders
	    while (tokenReader.LookAheadToken.Id == VBTokenId.Comma)
	      tokenReader.Advance();

	    // Scan past the closing parenthesis
	    if (tokenReader.LookAheadToken.Id != VBTokenId.CloseParenthesis)
	      return false;
	    tokenReader.Advance();

	    return true;
		}

	}
}
