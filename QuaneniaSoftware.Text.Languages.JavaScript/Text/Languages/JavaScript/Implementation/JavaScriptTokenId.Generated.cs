namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation
{
  using QuaneniaSoftware.Text.Lexing.Implementation;
  using System;
  using System.CodeDom.Compiler;
  using System.Linq;
  using System.Reflection;

	/// <summary>
  /// Contains the set of constant ID values for lexical tokens identified by the <b>JavaScript</b> lexer.
  /// </summary>
  [GeneratedCode("LanguageDesigner", "13.1.581.0")]
  public class JavaScriptTokenId : TokenIdProviderBase
  {
    public const int Whitespace = 13000;
    public const int LineTerminator = 13001;
    public const int LineContinuation = 13002;
    public const int OpenCurlyBrace = 13003;
    public const int CloseCurlyBrace = 13004;
    public const int OpenSquareBrace = 13005;
    public const int CloseSquareBrace = 13006;
    public const int OpenParenthesis = 13007;
    public const int CloseParenthesis = 13008;
    public const int Dot = 13009;
    public const int Comma = 13010;
    public const int Colon = 13011;
    public const int SemiColon = 13012;
    public const int QuestionMark = 13013;
    public const int Backslash = 13014;
    public const int CommentSingleLine = 13015;
    public const int CommentMultiLine = 13016;
    public const int LiteralDecimalInteger = 13017;
    public const int LiteralDoubleQuoteString = 13018;
    public const int LiteralHexadecimalInteger = 13019;
    public const int LiteralReal = 13020;
    public const int LiteralRegularExpression = 13021;
    public const int LiteralSingleQuoteString = 13022;
    public const int Identifier = 13023;
    /// <summary>
    /// Break
    /// </summary>
    [Description("Break")]
    public const int KeywordBreak = 13024;
    /// <summary>
    /// Case
    /// </summary>
    [Description("Case")]
    public const int KeywordCase = 13025;
    /// <summary>
    /// Catch
    /// </summary>
    [Description("Catch")]
    public const int KeywordCatch = 13026;
    /// <summary>
    /// Continue
    /// </summary>
    [Description("Continue")]
    public const int KeywordContinue = 13027;
    /// <summary>
    /// Debugger
    /// </summary>
    [Description("Debugger")]
    public const int KeywordDebugger = 13028;
    /// <summary>
    /// Default
    /// </summary>
    [Description("Default")]
    public const int KeywordDefault = 13029;
    /// <summary>
    /// Delete
    /// </summary>
    [Description("Delete")]
    public const int KeywordDelete = 13030;
    /// <summary>
    /// Do
    /// </summary>
    [Description("Do")]
    public const int KeywordDo = 13031;
    /// <summary>
    /// Else
    /// </summary>
    [Description("Else")]
    public const int KeywordElse = 13032;
    /// <summary>
    /// False
    /// </summary>
    [Description("False")]
    public const int KeywordFalse = 13033;
    /// <summary>
    /// Finally
    /// </summary>
    [Description("Finally")]
    public const int KeywordFinally = 13034;
    /// <summary>
    /// For
    /// </summary>
    [Description("For")]
    public const int KeywordFor = 13035;
    /// <summary>
    /// Function
    /// </summary>
    [Description("Function")]
    public const int KeywordFunction = 13036;
    /// <summary>
    /// If
    /// </summary>
    [Description("If")]
    public const int KeywordIf = 13037;
    /// <summary>
    /// In
    /// </summary>
    [Description("In")]
    public const int KeywordIn = 13038;
    /// <summary>
    /// InstanceOf
    /// </summary>
    [Description("InstanceOf")]
    public const int KeywordInstanceOf = 13039;
    /// <summary>
    /// New
    /// </summary>
    [Description("New")]
    public const int KeywordNew = 13040;
    /// <summary>
    /// Null
    /// </summary>
    [Description("Null")]
    public const int KeywordNull = 13041;
    /// <summary>
    /// Return
    /// </summary>
    [Description("Return")]
    public const int KeywordReturn = 13042;
    /// <summary>
    /// Switch
    /// </summary>
    [Description("Switch")]
    public const int KeywordSwitch = 13043;
    /// <summary>
    /// This
    /// </summary>
    [Description("This")]
    public const int KeywordThis = 13044;
    /// <summary>
    /// Throw
    /// </summary>
    [Description("Throw")]
    public const int KeywordThrow = 13045;
    /// <summary>
    /// True
    /// </summary>
    [Description("True")]
    public const int KeywordTrue = 13046;
    /// <summary>
    /// Try
    /// </summary>
    [Description("Try")]
    public const int KeywordTry = 13047;
    /// <summary>
    /// TypeOf
    /// </summary>
    [Description("TypeOf")]
    public const int KeywordTypeOf = 13048;
    /// <summary>
    /// Var
    /// </summary>
    [Description("Var")]
    public const int KeywordVar = 13049;
    /// <summary>
    /// Void
    /// </summary>
    [Description("Void")]
    public const int KeywordVoid = 13050;
    /// <summary>
    /// While
    /// </summary>
    [Description("While")]
    public const int KeywordWhile = 13051;
    /// <summary>
    /// With
    /// </summary>
    [Description("With")]
    public const int KeywordWith = 13052;
    /// <summary>
    /// Class
    /// </summary>
    [Description("Class")]
    public const int ReservedKeywordClass = 13053;
    /// <summary>
    /// Const
    /// </summary>
    [Description("Const")]
    public const int ReservedKeywordConst = 13054;
    /// <summary>
    /// Enum
    /// </summary>
    [Description("Enum")]
    public const int ReservedKeywordEnum = 13055;
    /// <summary>
    /// Export
    /// </summary>
    [Description("Export")]
    public const int ReservedKeywordExport = 13056;
    /// <summary>
    /// Extends
    /// </summary>
    [Description("Extends")]
    public const int ReservedKeywordExtends = 13057;
    /// <summary>
    /// Implements
    /// </summary>
    [Description("Implements")]
    public const int ReservedKeywordImplements = 13058;
    /// <summary>
    /// Import
    /// </summary>
    [Description("Import")]
    public const int ReservedKeywordImport = 13059;
    /// <summary>
    /// Interface
    /// </summary>
    [Description("Interface")]
    public const int ReservedKeywordInterface = 13060;
    /// <summary>
    /// Let
    /// </summary>
    [Description("Let")]
    public const int ReservedKeywordLet = 13061;
    /// <summary>
    /// Package
    /// </summary>
    [Description("Package")]
    public const int ReservedKeywordPackage = 13062;
    /// <summary>
    /// Private
    /// </summary>
    [Description("Private")]
    public const int ReservedKeywordPrivate = 13063;
    /// <summary>
    /// Protected
    /// </summary>
    [Description("Protected")]
    public const int ReservedKeywordProtected = 13064;
    /// <summary>
    /// Public
    /// </summary>
    [Description("Public")]
    public const int ReservedKeywordPublic = 13065;
    /// <summary>
    /// Static
    /// </summary>
    [Description("Static")]
    public const int ReservedKeywordStatic = 13066;
    /// <summary>
    /// Super
    /// </summary>
    [Description("Super")]
    public const int ReservedKeywordSuper = 13067;
    /// <summary>
    /// Yield
    /// </summary>
    [Description("Yield")]
    public const int ReservedKeywordYield = 13068;
    public const int OperatorLessThan = 13069;
    public const int OperatorGreaterThan = 13070;
    public const int OperatorLessThanOrEqual = 13071;
    public const int OperatorGreaterThanOrEqual = 13072;
    public const int OperatorEquality = 13073;
    public const int OperatorInequality = 13074;
    public const int OperatorStrictEquality = 13075;
    public const int OperatorStrictInequality = 13076;
    public const int OperatorAddition = 13077;
    public const int OperatorSubtraction = 13078;
    public const int OperatorMultiplication = 13079;
    public const int OperatorDivision = 13080;
    public const int OperatorModulus = 13081;
    public const int OperatorIncrement = 13082;
    public const int OperatorDecrement = 13083;
    public const int OperatorLeftShift = 13084;
    public const int OperatorRightShift = 13085;
    public const int OperatorZeroFillRightShift = 13086;
    public const int OperatorBitwiseAnd = 13087;
    public const int OperatorBitwiseOr = 13088;
    public const int OperatorExclusiveOr = 13089;
    public const int OperatorNegation = 13090;
    public const int OperatorOnesComplement = 13091;
    public const int OperatorConditionalAnd = 13092;
    public const int OperatorConditionalOr = 13093;
    public const int OperatorAssignment = 13094;
    public const int OperatorAdditionAssignment = 13095;
    public const int OperatorSubtractionAssignment = 13096;
    public const int OperatorMultiplicationAssignment = 13097;
    public const int OperatorDivisionAssignment = 13098;
    public const int OperatorModulusAssignment = 13099;
    public const int OperatorLeftShiftAssignment = 13100;
    public const int OperatorRightShiftAssignment = 13101;
    public const int OperatorZeroFillRightShiftAssignment = 13102;
    public const int OperatorBitwiseAndAssignment = 13103;
    public const int OperatorBitwiseOrAssignment = 13104;
    public const int OperatorExclusiveOrAssignment = 13105;

    /// <summary>
    /// Gets the maximum ID value in the provider.
    /// </summary>
    public override int MaxId
    {
      get { return JavaScriptTokenId.OperatorExclusiveOrAssignment; }
    }

    /// <summary>
    /// Gets the minimum ID value in the provider.
    /// </summary>
    public override int MinId
    {
      get { return JavaScriptTokenId.Whitespace; }
    }

    /// <summary>
    /// Returns a value indicating if the specified ID exists within the ID range for this provider.
    /// </summary>
    /// <param name="id">The ID to evaluate.</param>
    /// <returns><c>true</c> if the ID exists; otherwise, <c>false</c>.</returns>
    public override bool ContainsId(int id)
    {
      return ((id >= this.MinId) && (id <= this.MaxId));
    }
    
    /// <summary>
    /// Gets all public static fields.
    /// </summary>
    static FieldInfo[] GetFields()
    {
      return typeof(JavaScriptTokenId).GetTypeInfo().DeclaredFields.Where(f => f.IsPublic && f.IsStatic).ToArray();
    }
    
    /// <summary>
    /// Gets the description for a specified ID.
    /// </summary>
    /// <param name="id">The ID to retrieve the corresponding description.</param>
    /// <returns>The description, if found; otherwise, <c>null</c>.</returns>
    public override string GetDescription(int id)
    {
      foreach (FieldInfo field in GetFields())
      if (id.Equals(field.GetValue(null))) {
        var attribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();
        if (attribute != null) {
          return ((DescriptionAttribute)attribute).Description;
        }
        else
          return field.Name;
      }
        
      return null;
    }

    /// <summary>
    /// Gets the key for a specified ID.
    /// </summary>
    /// <param name="id">The ID to retrieve the corresponding key.</param>
    /// <returns>The key, if found; otherwise, <c>null</c>.</returns>
    public override string GetKey(int id)
    {
      foreach (FieldInfo field in GetFields())
      if (id.Equals(field.GetValue(null)))
        return field.Name;
        
      return null;
    }

    /// <summary>
    /// Returns a value indicating if a specified tag id relates to a comment classification type.
    /// </summary>
    /// <param name="id">The id of the classification type to check.</param>
    /// <returns>
    /// <see langword="true"/> if the tag id relates to a comment classification type; otherwise, <see langword="false"/>.
    /// </returns>
    public static bool IsCommentClassificationType(int id)
    {
      return ((id >= JavaScriptTokenId.CommentSingleLine) && (id <= JavaScriptTokenId.CommentMultiLine));
    }
    
    /// <summary>
    /// Returns a value indicating if a specified tag id relates to an identifier classification type.
    /// </summary>
    /// <param name="id">The id of the classification type to check.</param>
    /// <returns>
    /// <see langword="true"/> if the tag id relates to an identifier classification type; otherwise, <see langword="false"/>.
    /// </returns>
    public static bool IsIdentifierClassificationType(int id)
    {
      return (id == JavaScriptTokenId.Identifier);
    }
    
    /// <summary>
    /// Returns a value indicating if a specified tag id relates to a keyword classification type.
    /// </summary>
    /// <param name="id">The id of the classification type to check.</param>
    /// <returns>
    /// <see langword="true"/> if the tag id relates to a keyword classification type; otherwise, <see langword="false"/>.
    /// </returns>
    public static bool IsKeywordClassificationType(int id)
    {
      return ((id >= JavaScriptTokenId.KeywordBreak) && (id <= JavaScriptTokenId.ReservedKeywordYield));
    }
    
    /// <summary>
    /// Returns a value indicating if a specified tag id relates to a number classification type.
    /// </summary>
    /// <param name="id">The id of the classification type to check.</param>
    /// <returns>
    /// <see langword="true"/> if the tag id relates to a number classification type; otherwise, <see langword="false"/>.
    /// </returns>
    public static bool IsNumberClassificationType(int id)
    {
      return ((id == JavaScriptTokenId.LiteralDecimalInteger) ||
              ((id >= JavaScriptTokenId.LiteralHexadecimalInteger) && (id <= JavaScriptTokenId.LiteralReal)));
    }
    
    /// <summary>
    /// Returns a value indicating if a specified tag id relates to an operator classification type.
    /// </summary>
    /// <param name="id">The id of the classification type to check.</param>
    /// <returns>
    /// <see langword="true"/> if the tag id relates to an operator classification type; otherwise, <see langword="false"/>.
    /// </returns>
    public static bool IsOperatorClassificationType(int id)
    {
      return ((id >= JavaScriptTokenId.OperatorLessThan) && (id <= JavaScriptTokenId.OperatorExclusiveOrAssignment));
    }
    
    /// <summary>
    /// Returns a value indicating if a specified tag id relates to a string classification type.
    /// </summary>
    /// <param name="id">The id of the classification type to check.</param>
    /// <returns>
    /// <see langword="true"/> if the tag id relates to a string classification type; otherwise, <see langword="false"/>.
    /// </returns>
    public static bool IsStringClassificationType(int id)
    {
      return ((id == JavaScriptTokenId.LiteralDoubleQuoteString) ||
              ((id >= JavaScriptTokenId.LiteralRegularExpression) && (id <= JavaScriptTokenId.LiteralSingleQuoteString)));
    }

    /// <summary>
    /// Custom attribute for storing a description.
    /// </summary>
    private class DescriptionAttribute : Attribute
    {
      private string descriptionValue = null;
      
      /// <summary>
      /// Initializes a new instance of the <see cref="DescriptionAttribute"/> class.
      /// </summary>
      /// <param name="descriptionValue">The description text.</param>
      public DescriptionAttribute(string descriptionValue)
      {
        this.descriptionValue = descriptionValue;
      }
      
      /// <summary>
      /// Gets the description text.
      /// </summary>
      /// <value>The description text.</value>
      public string Description
      {
        get { return this.descriptionValue; }
      }
    }
  }
}
