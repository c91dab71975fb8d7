using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QuaneniaSoftware.Products.Text.Addons.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using LLParserSR = QuaneniaSoftware.Products.Text.LLParser.SR;
using LLParserSRName = QuaneniaSoftware.Products.Text.LLParser.SRName;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation
{
	/// <summary>
	/// Represents the grammar for the Visual Basic language.
	/// </summary>
	public partial class VBGrammar : DotNetGrammarBase
	{
		#region VBGrammar
		#region Actions

		#region ValidateInterfaceMemberSpecifier
		/// <summary>
		/// Only the most recent match is checked, and nodes that are not a QualifiedName are
		/// ignored. An error is raised when the name has no member part after the interface name or
		/// its last identifier carries type arguments.
		/// </summary>
		private void ValidateInterfaceMemberSpecifier(IParserState state)
		{
			var match = state.AstNodeBuilder.Matches.LastOrDefault();
			if (match != null)
			{
				var qualifiedName = match.Node as QualifiedName;
				if (qualifiedName != null)
				{
					if (qualifiedName.HasIdentifiers)
					{
						if ((qualifiedName.Identifiers.Count() < 2) || qualifiedName.Identifiers.Last().HasTypeArguments)
							ReportError(state, ParseErrorLevel.Error, LLParserSR.GetString(LLParserSRName.ParseErrorNonTerminalExpected, SR.GetString(SRName.VBInterfaceMemberSpecifierErrorAlias)), qualifiedName);
					}
				}
			}
		}
		#endregion // ValidateInterfaceMemberSpecifier

		#region ValidateOptionNameAndValue
		/// <summary>
		/// Validates an option statement name and value.
		/// </summary>
		/// <param name="state">The current parser state.</param>
		private void ValidateOptionNameAndValue(IParserState state)
		{
			// The current token is the option name and the lookahead token is its value. Both are
			// compared case-insensitively through ToUpperInvariant. With no current token, nothing
			// is reported.
			if (state.TokenReader.Token != null)
			{
				switch (state.TokenReader.GetTokenText(state.TokenReader.Token).ToUpperInvariant())
				{
					case "EXPLICIT":
						// Errors for a bad value are placed on the option name token, not on the
						// value token.
						switch (state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken).ToUpperInvariant())
						{
							case "OFF":
							case "ON":
								return;
							default:
								state.ReportError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorOptionValueInvalid, "Explicit", "On", "Off"), state.TokenReader.Token);
								return;
						}
					
					case "INFER":
						switch (state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken).ToUpperInvariant())
						{
							case "OFF":
							case "ON":
								return;
							default:
								state.ReportError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorOptionValueInvalid, "Infer", "On", "Off"), state.TokenReader.Token);
								return;
						}
					
					case "STRICT":
						switch (state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken).ToUpperInvariant())
						{
							case "OFF":
							case "ON":
								return;
							default:
								state.ReportError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorOptionValueInvalid, "Strict", "On", "Off"), state.TokenReader.Token);
								return;
						}
					
					case "COMPARE":
						switch (state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken).ToUpperInvariant())
						{
							case "BINARY":
							case "TEXT":
								return;
							default:
								state.ReportError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorOptionValueInvalid, "Compare", "Binary", "Text"), state.TokenReader.Token);
								return;
						}
				}

				// Every known name returns inside its own case, so this line is reached only for
				// an unrecognized option name.
				state.ReportError(ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorOptionNameInvalid), state.TokenReader.Token);
			}
		}
		#endregion // ValidateOptionNameAndValue

		#region ValidateTypeOrMemberDeclarationModifiers

		/// <summary>
		/// Validates type or member declaration modifiers.
		/// </summary>
		/// <param name="state">The current parser state.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		private void ValidateTypeOrMemberDeclarationModifiers(IParserState state)
		{
			// The first "modifiers" match is paired with the last "decl" match. When there are no
			// modifier children, nothing is checked.
			var modifiersMatch = state.AstNodeBuilder.Matches.FirstOrDefault(m => (m.Label == "modifiers"));
			if ((modifiersMatch != null) && (modifiersMatch.Node != null) && modifiersMatch.Node.HasChildren)
			{
				var declMatch = state.AstNodeBuilder.Matches.LastOrDefault(m => (m.Label == "decl"));
				if ((declMatch != null) && (declMatch.Node != null))
				{
					foreach (var modifierNode in modifiersMatch.Node.Children)
					{
						// Each modifier is checked against the set allowed for the declaration's
						// node ID. An allowed modifier uses continue to skip the error report. Any
						// other modifier, or any declaration ID not listed here, breaks out of the
						// switch and is reported as invalid.
						switch (declMatch.Node.Id)
						{
							case DotNetAstNodeId.ClassDeclaration:
								switch (modifierNode.Value)
								{
									case "Assembly":
									case "Abstract":
									case "Final":
									case "Partial":
									case "Private":
									case "Family":
									case "Public":
									case "New":
										continue;
								}
								break;

							case DotNetAstNodeId.DelegateDeclaration:
							case DotNetAstNodeId.EnumerationDeclaration:
							case DotNetAstNodeId.InterfaceDeclaration:
								switch (modifierNode.Value)
								{
									case "Assembly":
									case "Private":
									case "Family":
									case "Public":
									case "New":
										continue;
								}
								break;

							case DotNetAstNodeId.StructureDeclaration:
								switch (modifierNode.Value)
								{
									case "Assembly":
									case "Partial":
									case "Private":
									case "Family":
									case "Public":
									case "New":
										continue;
								}
								break;

							case DotNetAstNodeId.ConstructorDeclaration:
								switch (modifierNode.Value)
								{
									case "Assembly":
									case "Private":
									case "Family":
									case "Public":
									case "Static":
										continue;
								}
								break;

							case DotNetAstNodeId.EventDeclaration:
								switch (modifierNode.Value)
								{
									case "Assembly":
									case "Private":
									case "Family":
									case "Public":
									case "New":
									case "Static":
										continue;
								}
								break;

							case DotNetAstNodeId.FieldDeclaration:
								switch (modifierNode.Value)
								{
									case "Assembly":
									case "Private":
									case "Family":
									case "Public":
									case "ReadOnly":
									case "New":
									case "Static":
									case "WithEvents":
										continue;
								}
								break;

							case DotNetAstNodeId.InterfaceEventDeclaration:
								switch (modifierNode.Value)
								{
									case "New":
										continue;
								}
								break;

							case DotNetAstNodeId.InterfaceMethodDeclaration:
								switch (modifierNode.Value)
								{
									case "Overloads":
									case "New":
										continue;
								}
								break;

							case DotNetAstNodeId.InterfacePropertyDeclaration:
								switch (modifierNode.Value)
								{
									case "Default":
									case "New":
									case "Overloads":
									case "ReadOnly":
									case "WriteOnly":
										continue;
								}
								break;

							// Method Declaration
							case DotNetAstNodeId.MethodDeclaration:
								switch (modifierNode.Value)
								{
									case "Assembly":
									case "Overloads":
									case "Private":
									case "Family":
									case "Public":
									case "New":
										continue;

									case "Async":
									case "Final":
									case "Iterator":
									case "Virtual":
									case "Override":
									case "Partial":
									case "Static":
										{
											// External methods cannot use these modifiers
											var methodDeclaration = declMatch.Node as MethodDeclaration;
											// These modifiers are allowed unless the node is a
											// MethodDeclaration carrying the External flag. A node
											// that is not a MethodDeclaration accepts them.
											if ((methodDeclaration == null) || ((methodDeclaration.Modifiers & Modifiers.External) != Modifiers.External))
												continue;
										}
										break;

									case "Abstract":
										{
											// Method implementations cannot be marked Abstract
											var methodDeclaration = declMatch.Node as MethodDeclaration;
											// Abstract is accepted when the node is not a
											// MethodDeclaration. It is also accepted when the
											// method is not External and has no body.
											if ((methodDeclaration == null) || ((methodDeclaration.Modifiers & Modifiers.External) != Modifiers.External) && ((methodDeclaration == null) || (methodDeclaration.Body == null)))
												continue;
										}
										break;
								}
								break;

							case DotNetAstNodeId.OperatorDeclaration:
								switch (modifierNode.Value)
								{
									case "Narrowing":
									case "Overloads":
									case "Public":
									case "New":
									case "Static":
									case "Widening":
										continue;
								}
								break;

							// Property Declaration
							case DotNetAstNodeId.PropertyDeclaration:
								switch (modifierNode.Value)
								{
									case "Assembly":
									case "Final":
									case "Overloads":
									case "Virtual":
									case "Override":
									case "Private":
									case "Family":
									case "Public":
									case "New":
									case "Static":
									case "Default":
									case "Iterator":
									case "ReadOnly":
									case "WriteOnly":
										continue;

									case "Abstract":
										{
											// Abstract is only allowed on properties that don't have any accessors
											var propertyDeclaration = declMatch.Node as PropertyDeclaration;
											// Abstract is accepted when there is no body or the
											// body has no accessors. A node that is not a
											// PropertyDeclaration also accepts it.
											if ((propertyDeclaration == null) || (propertyDeclaration.Body == null) || !propertyDeclaration.Body.HasAccessors)
												continue;
										}
										break;
								}
								// Errors are only reported for modifier nodes that have both a
								// start and an end offset. The keyword in the message depends on
								// whether the declaration is a TypeDeclaration.
								break;
						}

						// The modifier is invalid
						if (modifierNode.StartOffset != null && modifierNode.EndOffset != null)
							ReportError(state, ParseErrorLevel.Error, SR.GetString(SRName.VBParseErrorModifierInvalid, VBHelper.GetKeywordForModifier(modifierNode.Value, declMatch.Node is TypeDeclaration)), modifierNode);
					}
				}
			}
		}

		#endregion // ValidateTypeOrMemberDeclarationModifiers
		#endregion // Actions

		#region Behaviors

		#region AdvanceToNonTerminals
		/// <summary>
		/// Advances the token reader until one of the specified non-terminals can be matched, the end of the block is reached, or end of file is reached.
		/// </summary>
		/// <param name="state">The parser state.</param>
		/// <param name="endBlockTokenId1">The ID of the first token that signifies the end of a block, and should be matched.</param>
		/// <param name="endBlockTokenId2">The ID of the second token that signifies the end of a block, and should be matched.</param>
		/// <param name="requiresStatementTerminator"><see langword="true"/> if non-terminals are not matched until a token that clears this flag is encountered.</param>
		/// <param name="keywords">The keys of the non-terminals to advance to.</param>
		/// <returns>
		/// 	<see langword="true"/> if one of the non-terminals can be matched or the end of the block was reached; otherwise, <see langword="false"/> when EOF is reached.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static bool AdvanceToNonTerminals(IParserState state, int? endBlockTokenId1, int? endBlockTokenId2, bool requiresStatementTerminator, params string[] keywords)
		{
			// The stack holds the closing token IDs expected for each open block, innermost block
			// at index 0. It stays null when no end block token is given, so then only a matching
			// non-terminal or end of file stops the scan.
			List<int[]> blockStack = null;
			
			// Create a block stack to check for sub nodes
			if (endBlockTokenId1 != null)
			{
				blockStack = new List<int[]>();
				if (endBlockTokenId2 != null)
					blockStack.Insert(0, new[] { endBlockTokenId1.Value, endBlockTokenId2.Value });
				else
					blockStack.Insert(0, new[] { endBlockTokenId1.Value });
			}

			// Cache the set
			var nonTerminals = GetNonTerminals(state, keywords);

			// Advance to the next keyword
			while (!state.TokenReader.IsAtEnd)
			{
				// Handle end block during a block scan
				if (blockStack != null)
				{
					// First() cannot fail here, because the method returns as soon as the stack
					// becomes empty.
					var tokens = blockStack.First();
					if (state.TokenReader.LookAheadToken.Id == tokens[0])
					{
						// A one-token entry closes on its first token alone. A two-token entry
						// also needs the token after it to match, so an end token followed by some
						// other block's keyword does not close this block.
						if ((tokens.Length == 1) || (state.TokenReader.GetLookAheadToken(2).Id == tokens[1]))
						{
							// Popping closes the innermost block. When the caller's own block
							// closes, the method returns true with the end tokens still unread, so
							// the calling rule can match them itself.
							blockStack.RemoveAt(0);
							if (blockStack.Count == 0)
								return true;
						}
						else if (state.TokenReader.LookAheadToken.Id == VBTokenId.End)
						{
							// The expected first token was seen but the second did not match.
							// These two advances consume that pair, and the Advance at the bottom
							// of the loop then moves one more token.
							state.TokenReader.Advance();
							state.TokenReader.Advance();
						}
					}
					else
					{
						// Determine if a begin block was encountered
						switch (state.TokenReader.LookAheadToken.Id)
						{
							case VBTokenId.AddHandler:
							case VBTokenId.Class:
							case VBTokenId.Enum:
							case VBTokenId.Event:
							case VBTokenId.Function:
							case VBTokenId.Get:
							case VBTokenId.If:
							case VBTokenId.Interface:
							case VBTokenId.Module:
							case VBTokenId.Namespace:
							case VBTokenId.Operator:
							case VBTokenId.Property:
							case VBTokenId.RaiseEvent:
							case VBTokenId.RemoveHandler:
							case VBTokenId.Select:
							case VBTokenId.Set:
							case VBTokenId.Structure:
							case VBTokenId.Sub:
							case VBTokenId.SyncLock:
							case VBTokenId.Try:
							case VBTokenId.Using:
							case VBTokenId.While:
							case VBTokenId.With:
								// A nested block is pushed as the pair {End, opening token ID}.
								// It closes only when End is followed by the same ID that opened
								// it.
								blockStack.Insert(0, new[] { VBTokenId.End, state.TokenReader.LookAheadToken.Id });
								break;

							// Return to the parent level
							case VBTokenId.End:
								// endBlockTokenId1 is never null here, because blockStack is only
								// created when it has a value. Returning true leaves this token
								// unread for the caller.
								if (endBlockTokenId1.Value == VBTokenId.End)
									return true;
								break;

							case VBTokenId.LineTerminator:
							case VBTokenId.Colon:
								// Once LineTerminator or Colon is seen, keyword matching stays enabled for
								// the rest of the scan. The flag never turns back on.
								requiresStatementTerminator = false;
								break;
						}
					}
				}

				// Determine if a key token was matched directly
				if (!requiresStatementTerminator)
				{
					// Non-terminals are tried in the order the keywords were passed, and the first
					// that can match wins. The reader is not advanced, so the caller parses
					// starting at that token.
					for (var i = 0; i < nonTerminals.Length; i++)
					{
						if (nonTerminals[i].CanMatch(state))
							return true;
					}
				}

				state.TokenReader.Advance();
			}

			// Only reaching the end of the tokens returns false.
			return false;
		}
		#endregion // AdvanceToNonTerminal

		#region CanMatchTypeModifier
		private static bool CanMatchTypeModifier(IParserState state)
		{
			// This only looks at the classification of the lookahead token's ID. No token is
			// consumed.
			return VBTokenId.IsKeywordClassificationType(state.TokenReader.LookAheadToken.Id);
		}
		#endregion

		#region CanMatch_BitwiseOperator
		/// <summary>Determines whether a BitwiseOperator rule can be matched.</summary>
		private bool CanMatch_BitwiseOperator(IParserState state)
		{
			// This is a two-token lookahead: an identifier or contextual keyword, followed
			// directly by Equality.
			return
				(identifierOrContextualKeyword.CanMatch(state) && (state.TokenReader.GetLookAheadToken(2).Id == VBTokenId.Equality));
		}
		#endregion // CanMatch_BitwiseOperator

		#region CanMatch_ColonEntry
		/// <summary>Determines whether a ColonEntry rule can be matched.</summary>
		private bool CanMatch_ColonEntry(IParserState state)
		{
			// The identifier may also be a keyword, as long as ColonEquals follows it.
			return
				(identifierOrKeyword.CanMatch(state) && (state.TokenReader.GetLookAheadToken(2).Id == VBTokenId.ColonEquals));
		}
		#endregion // CanMatch_ColonEntry
		
		#region CanMatch_ConditionalExpression
		/// <summary>Determines whether a ConditionalExpression rule can be matched.</summary>
		private bool CanMatch_ConditionalExpression(IParserState state)
		{
			// The lookahead tests below delegate to CanMatchIfNotEnd with a flag and a list of
			// token IDs. Its meaning is defined there, and these methods only choose the
			// arguments.
			return CanMatchIfNotEnd(state, true, VBTokenId.End);
		}
		#endregion // CanMatch_ConditionalExpression
		
		#region CanMatch_ConditionalStatement
		/// <summary>Determines whether a ConditionalStatement rule can be matched.</summary>
		private bool CanMatch_ConditionalStatement(IParserState state)
		{
			return CanMatchIfNotEnd(state, true, VBTokenId.End, VBTokenId.ElseIf, VBTokenId.Else);
		}
		#endregion // CanMatch_ConditionalStatement
		
		#region CanMatch_DeclareInitializer
		/// <summary>Determines whether a DeclareInitializer rule can be matched.</summary>
		private static bool CanMatch_DeclareInitializer(IParserState state)
		{
			// This matches when Case comes next, unless Else directly follows it.
			return
				(state.TokenReader.LookAheadToken.Id == VBTokenId.Case) &&
				(state.TokenReader.GetLookAheadToken(2).Id != VBTokenId.Else);
		}
		#endregion // CanMatch_DeclareInitializer

		#region CanMatch_ThenStatement
		/// <summary>Determines whether a ThenStatement rule can be matched.</summary>
		private bool CanMatch_ThenStatement(IParserState state)
		{
			return CanMatchIfNotEnd(state, true, VBTokenId.End, VBTokenId.Case);
		}
		#endregion // CanMatch_ThenStatement

		#region CanMatch_IndexingExpressionOf
		/// <summary>Determines whether a IndexingExpressionOf rule can be matched.</summary>
		private bool CanMatch_IndexingExpressionOf(IParserState state)
		{
			return CanMatchIfNotEnd(state, false, VBTokenId.End);
		}
		#endregion // CanMatch_IndexingExpressionOf

		#region CanMatch_OptionStatement
		/// <summary>Determines whether a OptionStatement rule can be matched.</summary>
		private static bool CanMatch_OptionStatement(IParserState state)
		{
			// AreNext requires these two token IDs in exactly this order at the current position.
			return state.TokenReader.AreNext(VBTokenId.Sub, VBTokenId.New);
		}
		#endregion // CanMatch_OptionStatement

		#region CanMatch_RegionStart
		private static bool CanMatch_RegionStart(IParserState state)
		{
			return state.TokenReader.AreNext(VBTokenId.Aggregate, VBTokenId.Event);
		}
		#endregion

		#region CanMatch_Initializer
		/// <summary>Determines whether a Initializer rule can be matched.</summary>
		private bool CanMatch_Initializer(IParserState state)
		{
			return CanMatchIfNotEnd(state, false, VBTokenId.End);
		}
		#endregion // CanMatch_Initializer

		#region CanMatch_LinqForGroup
		/// <summary>Determines whether a LinqForGroup rule can be matched.</summary>
		private bool CanMatch_LinqForGroup(IParserState state)
		{
			return CanMatchIfNotEnd(state, true, VBTokenId.Loop);
		}
		#endregion // CanMatch_LinqForGroup

		#region CanMatch_ReturnStatement
		/// <summary>Determines whether a ReturnStatement rule can be matched.</summary>
		private static bool CanMatch_ReturnStatement(IParserState state)
		{
			// Token ElseIf alone is enough. Otherwise, Else must be followed immediately by If.
			if (state.TokenReader.LookAheadToken.Id != VBTokenId.ElseIf)
				return state.TokenReader.AreNext(VBTokenId.Else, VBTokenId.If);

			return true;
		}
		#endregion //CanMatch_ReturnStatement

		#region CanMatch_SelectEnd
		private static bool CanMatch_SelectEnd(IParserState state)
		{
			return CanMatchEnd(state, VBTokenId.Function);
		}
		#endregion

		#region CanMatch_SubEnd
		private static bool CanMatch_SubEnd(IParserState state)
		{
			return CanMatchEnd(state, VBTokenId.Property);
		}
		#endregion

		#region CanMatch_TryEnd
		private static bool CanMatch_TryEnd(IParserState state)
		{
			return CanMatchEnd(state, VBTokenId.Sub);
		}
		#endregion

		#region CanMatch_InvocationExpressionOf
		/// <summary>Determines whether a InvocationExpressionOf rule can be matched.</summary>
		private bool CanMatch_InvocationExpressionOf(IParserState state)
		{
			return CanMatchIfNotEnd(state, false, VBTokenId.End);
		}
		#endregion // CanMatch_InvocationExpressionOf

		#region CanMatch_LinqFromInClause
		/// <summary>Determines whether a LinqFromInClause rule can be matched.</summary>
		private bool CanMatch_LinqFromInClause(IParserState state)
		{
			return CanMatchIfNotEnd(state, true, VBTokenId.Next);
		}
		#endregion // CanMatch_LinqFromInClause

		#region CanMatch_OverridesModifier
		/// <summary>Determines whether a OverridesModifier rule can be matched.</summary>
		private static bool CanMatch_OverridesModifier(IParserState state)
		{
			// This matches Global only when the next token is not Dot. That lets the same keyword
			// start another construct when Dot follows.
			return (state.TokenReader.LookAheadToken.Id == VBTokenId.Global) && (state.TokenReader.GetLookAheadToken(2).Id != VBTokenId.Dot);
		}
		#endregion // CanMatch_OverridesModifier
		
		#region CanMatch_ParameterDeclarationInitializer
		/// <summary>Determines whether a ParameterDeclarationInitializer rule can be matched.</summary>
		private static bool CanMatch_ParameterDeclarationInitializer(IParserState state)
		{
			// This matches on any lookahead except Comma, so it also matches at the end of the
			// input.
			return (state.TokenReader.LookAheadToken.Id != VBTokenId.Comma);
		}
		#endregion // CanMatch_ParameterDeclarationInitializer

		#region CanMatch_ValueStatement
		/// <summary>Determines whether a ValueStatement rule can be matched.</summary>
		private static bool CanMatch_ValueStatement(IParserState state)
		{
			return state.TokenReader.AreNext(VBTokenId.Equals, VBTokenId.Key);
		}
		#endregion // CanMatch_ValueStatement

		#region CanMatch_OperatorStatement
		/// <summary>Determines whether a OperatorStatement rule can be matched.</summary>
		private bool CanMatch_OperatorStatement(IParserState state)
		{
			return CanMatchIfNotEnd(state, false, VBTokenId.End);
		}
		#endregion // CanMatch_OperatorStatement

		#region CanMatch_TypeIdentifier
		/// <summary>Determines whether a TypeIdentifier rule can be matched.</summary>
		private bool CanMatch_TypeIdentifier(IParserState state)
		{
			return identifierOrContextualKeyword.CanMatch(state);
		}
		#endregion // CanMatch_TypeIdentifier

		#region CanMatch_TypeMemberIdentifier
		/// <summary>Determines whether a TypeMemberIdentifier rule can be matched.</summary>
		private static bool CanMatch_TypeMemberIdentifier(IParserState state)
		{
			return state.TokenReader.AreNext(VBTokenId.NameOf, VBTokenId.OpenParenthesis);
		}
		#endregion // CanMatch_TypeMemberIdentifier

		#region CanMatch_XMLEmbeddedExpressionArgument
		/// <summary>Determines whether a XMLEmbeddedExpressionArgument rule can be matched.</summary>
		private bool CanMatch_XMLEmbeddedExpressionArgument(IParserState state)
		{
			return CanMatchIfNotEnd(state, false, VBTokenId.End);
		}
		#endregion // CanMatch_XMLEmbeddedExpressionArgument
		
		#region CanMatch_XMLElement
		/// <summary>Determines whether a XMLElement rule can be matched.</summary>
		private bool CanMatch_XMLElement(IParserState state)
		{
			return CanMatchIfNotEnd(state, false, VBTokenId.End);
		}
		#endregion // CanMatch_XMLElement

		#region CanMatch_ExpressionStatement
		/// <summary>Determines whether a ExpressionStatement rule can be matched.</summary>
		private static bool CanMatch_ExpressionStatement(IParserState state)
		{
			// Token DoubleLiteral alone is enough. Otherwise, LineTerminator must be followed by DoubleLiteral.
			if (state.TokenReader.LookAheadToken.Id != VBTokenId.DoubleLiteral)
				return state.TokenReader.AreNext(VBTokenId.LineTerminator, VBTokenId.DoubleLiteral);

			return true;
		}
		#endregion // CanMatch_ExpressionStatement

		#region CanMatch_ReDimStatementArgumentList
		/// <summary>Determines whether a ReDimStatementArgumentList rule can be matched.</summary>
		private static bool CanMatch_ReDimStatementArgumentList(IParserState state)
		{
			// Both the token ID and its text are checked, so only an Identifier token whose text is
			// "Preserve", in any case, qualifies.
			return
				(state.TokenReader.LookAheadToken.Id == VBTokenId.Identifier) &&
				(state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken).ToUpperInvariant() == "PRESERVE");
		}
		#endregion // CanMatch_ReDimStatementArgumentList

		#region CanMatch_PropertyStatement
		/// <summary>Determines whether a PropertyStatement rule can be matched.</summary>
		private bool CanMatch_PropertyStatement(IParserState state)
		{
			return CanMatchIfNotEnd(state, false, VBTokenId.End);
		}
		#endregion // CanMatch_PropertyStatement

		#region CanMatch_UsingStatement
		/// <summary>Determines whether a UsingStatement rule can be matched.</summary>
		private bool CanMatch_UsingStatement(IParserState state)
		{
			return CanMatchIfNotEnd(state, true, VBTokenId.End, VBTokenId.Catch, VBTokenId.Finally);
		}
		#endregion // CanMatch_UsingStatement

		#region CanMatch_IfThenStart
		private static bool CanMatch_IfThenStart(IParserState state)
		{
			return state.TokenReader.AreNext(VBTokenId.OpenParenthesis, VBTokenId.Of);
		}
		#endregion

		#region CanMatch_WhileEnd
		private static bool CanMatch_WhileEnd(IParserState state)
		{
			return state.TokenReader.AreNext(VBTokenId.OpenParenthesis, VBTokenId.Of);
		}
		#endregion

		#region CanMatch_ItemInitializerEntry
		/// <summary>Determines whether a ItemInitializerEntry rule can be matched.</summary>
		private bool CanMatch_ItemInitializerEntry(IParserState state)
		{
			return
				(identifierOrKeyword.CanMatch(state) && (state.TokenReader.GetLookAheadToken(2).Id == VBTokenId.ColonEquals));
		}
		#endregion // CanMatch_ItemInitializerEntry

		#region Binary Operator Checks
		/// <summary>Checks two binary operator expressions against the additive operator kinds.</summary>
		private static bool CheckAdditiveOperators(BinaryOperatorExpression n1, BinaryOperatorExpression n2)
		{
			// Each wrapper only fixes the set of operator kinds. The comparison of the two
			// expressions is done by BinaryOperatorKindCheck.
			return BinaryOperatorKindCheck(n1, n2, new[] { OperatorKind.Addition, OperatorKind.Subtraction });
		}

		/// <summary>Checks two binary operator expressions against the multiplicative operator kinds.</summary>
		private static bool CheckMultiplicativeOperators(BinaryOperatorExpression n1, BinaryOperatorExpression n2)
		{
			return BinaryOperatorKindCheck(n1, n2, new[] { OperatorKind.Multiplication, OperatorKind.Division });
		}

		/// <summary>Checks two binary operator expressions against the integer division operator kind.</summary>
		private static bool CheckIntegerDivisionOperator(BinaryOperatorExpression n1, BinaryOperatorExpression n2)
		{
			return BinaryOperatorKindCheck(n1, n2, new[] { OperatorKind.IntegerDivision });
		}

		/// <summary>Checks two binary operator expressions against the modulus operator kind.</summary>
		private static bool CheckModulusOperator(BinaryOperatorExpression n1, BinaryOperatorExpression n2)
		{
			return BinaryOperatorKindCheck(n1, n2, new[] { OperatorKind.Modulus });
		}

		/// <summary>Checks two binary operator expressions against the exponentiation operator kind.</summary>
		private static bool CheckExponentiationOperator(BinaryOperatorExpression n1, BinaryOperatorExpression n2)
		{
			return BinaryOperatorKindCheck(n1, n2, new[] { OperatorKind.Exponentiation });
		}

		/// <summary>Checks two binary operator expressions against the relational operator kinds.</summary>
		private static bool CheckRelationalOperators(BinaryOperatorExpression n1, BinaryOperatorExpression n2)
		{
			return BinaryOperatorKindCheck(n1, n2, new[] {
				OperatorKind.ValueEquality,
				OperatorKind.ValueInequality,
				OperatorKind.LessThan,
				OperatorKind.GreaterThan,
				OperatorKind.LessThanOrEqual,
				OperatorKind.GreaterThanOrEqual,
				OperatorKind.WildcardPatternMatch,
				OperatorKind.ReferenceEquality,
				OperatorKind.ReferenceInequality
			});
		}
		#endregion // Binary Operator Checks
		#endregion // Behaviors
		#endregion // VBGrammar
	}
}
