using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Products.Text.LLParser {
/// <summary>
///   Represents identifiers of string resources.
/// </summary>  
public enum SRName {
  /// <summary>
  ///   Represents the <c>Attempted to add a duplicate label with the name "{0}".</c> string resource.
  /// </summary>
  ExDuplicateLabel,

  /// <summary>
  ///   Represents the <c>Unable to add Alternation to production "{0}" because it includes more than one Terminal reference.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
  ExEbnfAlternationMultipleTerminalReferences,

  /// <summary>
  ///   Represents the <c>Unable to add Alternation to production "{0}" because it doesn't include any production references.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
  ExEbnfAlternationNoProductions,

  /// <summary>
  ///   Represents the <c>Unable to add Alternation to production "{0}" because it includes one or more empty production references.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
  ExEbnfAlternationNullProduction,

  /// <summary>
  ///   Represents the <c>Unable to add Concatenation to alternation production "{0}" because it references another alternation production which contains a label.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
  ExEbnfConcatenationLabelNotSupported,

  /// <summary>
  ///   Represents the <c>Unable to add Concatenation to production "{0}" because it doesn't include any terminal or non-terminal references.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
  ExEbnfConcatenationNoTerms,

  /// <summary>
  ///   Represents the <c>Unable to add Concatenation to production "{0}" because it includes one or more empty terminal or non-terminal references.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
  ExEbnfConcatenationNullTerm,

  /// <summary>
  ///   Represents the <c>The non-terminal name is empty.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf"), SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
  ExEbnfNonTerminalNoNonTerminal,

  /// <summary>
  ///   Represents the <c>Unable to add TreeConstructorList to production "{0}" because it already had one.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
  ExEbnfProductionNoTreeConstructorList,

  /// <summary>
  ///   Represents the <c>Unable to add Quantifier to production "{0}" because the maximum is greater or equal to zero and less than the minimum.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
  ExEbnfQuantifierInvalidMaximum,

  /// <summary>
  ///   Represents the <c>Unable to add Quantifier to production "{0}" because the minimum is less than zero.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
  ExEbnfQuantifierInvalidMinimum,

  /// <summary>
  ///   Represents the <c>The terminal name is empty.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
  ExEbnfTerminalNoTerminal,

  /// <summary>
  ///   Represents the <c>Attempted to use a {0} as a value when it has already been compiled.</c> string resource.
  /// </summary>
  ExGrammarNodeAlreadyCompiled,

  /// <summary>
  ///   Represents the <c>Unable to set property on {0} since it has already been compiled.</c> string resource.
  /// </summary>
  ExGrammarNodeCannotSetPropertyWhenCompiled,

  /// <summary>
  ///   Represents the <c>The grammar node is invalid.</c> string resource.
  /// </summary>
  ExGrammarNodeInvalid,

  /// <summary>
  ///   Represents the <c>{0} instances cannot be used multiple times within the same grammar.</c> string resource.
  /// </summary>
  ExGrammarNodeMultipleUse,

  /// <summary>
  ///   Represents the <c>Attempted to reference a non-existent property value.</c> string resource.
  /// </summary>
  ExGrammarNodeNoPropertyValue,

  /// <summary>
  ///   Represents the <c>No root non-terminal has been specified.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
  ExGrammarNoRootNonTerminal,

  /// <summary>
  ///   Represents the <c>Attempted to set the value of an internal keyed grammar node.</c> string resource.
  /// </summary>
  ExKeyedGrammarNodeNoPropertyValue,

  /// <summary>
  ///   Represents the <c>The label "{0}" was referenced but not found.</c> string resource.
  /// </summary>
  ExLabelNotFound,

  /// <summary>
  ///   Represents the <c>The ILLParser.ParserState property has not been set.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ILL")]
  ExILLParserNoParserState,

  /// <summary>
  ///   Represents the <c>The ILLParser.TokenReader property has not been set.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ILL")]
  ExILLParserNoTokenReader,

  /// <summary>
  ///   Represents the <c>Left-recursion has been detected in the "{0}" non-terminal. Rules must be rewritten.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
  ExNonTerminalAllowsLeftRecursion,

  /// <summary>
  ///   Represents the <c>The "{0}" non-terminal doesn't have any rules defined.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
  ExNonTerminalNoRules,

  /// <summary>
  ///   Represents the <c>The operation code "{0}" is invalid.</c> string resource.
  /// </summary>
  ExParserInvalidOpCode,

  /// <summary>
  ///   Represents the <c>The explicit value of type "{2}" must be able to be cast into the type "{3}" when used within an expression combining members of the "{0}" and "{1}" properties.</c> string resource.
  /// </summary>
  ExPropertyConstructionNodeInvalidExplicitValueType,

  /// <summary>
  ///   Represents the <c>The type "{2}" of the "{1}" property of the "{0}" type being combined with other values within an .init() or .set() expression is not handled.</c> string resource.
  /// </summary>
  ExPropertyConstructionNodeInvalidPropertyType,

  /// <summary>
  ///   Represents the <c>The expression of the set property construction node for the "{0}" type must be a MemberExpression.</c> string resource.
  /// </summary>
  ExPropertyConstructionNodeNotMemberExpression,

  /// <summary>
  ///   Represents the <c>The "{1}" property of the "{0}" type being combined with other values within an .init() or .set() expression must have a public getter.</c> string resource.
  /// </summary>
  ExPropertyConstructionNodeNoPublicPropertyGetter,

  /// <summary>
  ///   Represents the <c>The "{1}" property of the "{0}" type being set within an .init() or .set() expression must have a public setter.</c> string resource.
  /// </summary>
  ExPropertyConstructionNodeNoPublicPropertySetter,

  /// <summary>
  ///   Represents the <c>The member "{1}" of the "{0}" type could not be used in an .init() or .set() expression because it isn't a property.</c> string resource.
  /// </summary>
  ExPropertyConstructionNodeNotProperty,

  /// <summary>
  ///   Represents the <c>Parsing completed before EOF.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Eof")]
  ParseErrorCompletedParsingBeforeEof,

  /// <summary>
  ///   Represents the <c>{0} expected.</c> string resource.
  /// </summary>
  ParseErrorExpected,

  /// <summary>
  ///   Represents the <c>A "{0}" non-terminal was expected.</c> string resource.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
  ParseErrorNonTerminalExpected,

  /// <summary>
  ///   Represents the <c>A "{0}" terminal was expected.</c> string resource.
  /// </summary>
  ParseErrorTerminalExpected,

  /// <summary>
  ///   Represents the <c>Unexpected token; {0} expected.</c> string resource.
  /// </summary>
  ParseErrorUnexpectedToken,
}
}
