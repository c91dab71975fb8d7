using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection;

using QuaneniaSoftware.Text.Lexing.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {
	/// <summary>
	/// A TokenIdProvider class to expose the constants in the PythonTokenId class.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "14.2.610.0")]
	public class PythonTokenId : TokenIdProviderBase {

		// Constants
		public const int Whitespace = 14000;
		public const int LineTerminator = 14001;
		public const int LineContinuation = 14002;
		public const int OpenParenthesis = 14003;
		public const int CloseParenthesis = 14004;
		public const int OpenSquareBrace = 14005;
		public const int CloseSquareBrace = 14006;
		public const int OpenCurlyBrace = 14007;
		public const int CloseCurlyBrace = 14008;
		public const int Comma = 14009;
		public const int Colon = 14010;
		public const int Dot = 14011;
		public const int SemiColon = 14012;
		public const int DecoratorDelimiter = 14013;
		public const int ReverseQuote = 14014;
		public const int RightArrow = 14015;
		public const int CommentSingleLine = 14016;
		public const int OperatorAddition = 14017;
		public const int OperatorSubtraction = 14018;
		public const int OperatorMultiplication = 14019;
		public const int OperatorPower = 14020;
		public const int OperatorDivision = 14021;
		public const int OperatorFloorDivision = 14022;
		public const int OperatorModulus = 14023;
		public const int OperatorLeftShift = 14024;
		public const int OperatorRightShift = 14025;
		public const int OperatorBitwiseAnd = 14026;
		public const int OperatorBitwiseOr = 14027;
		public const int OperatorExclusiveOr = 14028;
		public const int OperatorOnesComplement = 14029;
		public const int OperatorLessThan = 14030;
		public const int OperatorGreaterThan = 14031;
		public const int OperatorLessThanOrEqual = 14032;
		public const int OperatorGreaterThanOrEqual = 14033;
		public const int OperatorEquality = 14034;
		public const int OperatorInequality = 14035;

		// Assignment operators
		public const int OperatorAssignment = 14036;
		public const int OperatorAdditionAssignment = 14037;
		public const int OperatorSubtractionAssignment = 14038;
		public const int OperatorMultiplicationAssignment = 14039;
		public const int OperatorPowerAssignment = 14040;
		public const int OperatorDivisionAssignment = 14041;
		public const int OperatorFloorDivisionAssignment = 14042;
		public const int OperatorModulusAssignment = 14043;
		public const int OperatorBitwiseAndAssignment = 14044;
		public const int OperatorBitwiseOrAssignment = 14045;
		public const int OperatorExclusiveOrAssignment = 14046;
		public const int OperatorLeftShiftAssignment = 14047;
		public const int OperatorRightShiftAssignment = 14048;

		// Literal
		public const int LiteralBytes = 14049;
		public const int LiteralBinaryInteger = 14050;
		public const int LiteralDecimalInteger = 14051;
		public const int LiteralDoubleQuoteString = 14052;
		public const int LiteralDoubleQuoteLongString = 14053;
		public const int LiteralHexadecimalInteger = 14054;
		public const int LiteralImaginary = 14055;
		public const int LiteralOctalInteger = 14056;
		public const int LiteralReal = 14057;
		public const int LiteralSingleQuoteString = 14058;
		public const int LiteralSingleQuoteLongString = 14059;

		// Identifier
		public const int Identifier = 14060;
		public const int SystemIdentifier = 14061;
		/// <summary>and</summary>
		[Description("and")]
		public const int KeywordAnd = 14062;
		/// <summary>as</summary>
		[Description("as")]
		public const int KeywordAs = 14063;
		/// <summary>assert</summary>
		[Description("assert")]
		public const int KeywordAssert = 14064;
		/// <summary>break</summary>
		[Description("break")]
		public const int KeywordBreak = 14065;
		/// <summary>class</summary>
		[Description("class")]
		public const int KeywordClass = 14066;
		/// <summary>continue</summary>
		[Description("continue")]
		public const int KeywordContinue = 14067;
		/// <summary>def</summary>
		[Description("def")]
		public const int KeywordDef = 14068;
		/// <summary>del</summary>
		[Description("del")]
		public const int KeywordDel = 14069;
		/// <summary>elif</summary>
		[Description("elif")]
		public const int KeywordElIf = 14070;
		/// <summary>else</summary>
		[Description("else")]
		public const int KeywordElse = 14071;
		/// <summary>except</summary>
		[Description("except")]
		public const int KeywordExcept = 14072;
		/// <summary>exec</summary>
		[Description("exec")]
		public const int KeywordExec = 14073;
		/// <summary>False</summary>
		[Description("False")]
		public const int KeywordFalse = 14074;
		/// <summary>finally</summary>
		[Description("finally")]
		public const int KeywordFinally = 14075;
		/// <summary>for</summary>
		[Description("for")]
		public const int KeywordFor = 14076;
		/// <summary>from</summary>
		[Description("from")]
		public const int KeywordFrom = 14077;
		/// <summary>global</summary>
		[Description("global")]
		public const int KeywordGlobal = 14078;
		/// <summary>if</summary>
		[Description("if")]
		public const int KeywordIf = 14079;
		/// <summary>import</summary>
		[Description("import")]
		public const int KeywordImport = 14080;
		/// <summary>in</summary>
		[Description("in")]
		public const int KeywordIn = 14081;
		/// <summary>is</summary>
		[Description("is")]
		public const int KeywordIs = 14082;
		/// <summary>lambda</summary>
		[Description("lambda")]
		public const int KeywordLambda = 14083;
		/// <summary>nonlocal</summary>
		[Description("nonlocal")]
		public const int KeywordNonLocal = 14084;
		/// <summary>None</summary>
		[Description("None")]
		public const int KeywordNone = 14085;
		/// <summary>not</summary>
		[Description("not")]
		public const int KeywordNot = 14086;
		/// <summary>or</summary>
		[Description("or")]
		public const int KeywordOr = 14087;
		/// <summary>pass</summary>
		[Description("pass")]
		public const int KeywordPass = 14088;
		/// <summary>print</summary>
		[Description("print")]
		public const int KeywordPrint = 14089;
		/// <summary>raise</summary>
		[Description("raise")]
		public const int KeywordRaise = 14090;
		/// <summary>return</summary>
		[Description("return")]
		public const int KeywordReturn = 14091;
		/// <summary>True</summary>
		[Description("True")]
		public const int KeywordTrue = 14092;
		/// <summary>try</summary>
		[Description("try")]
		public const int KeywordTry = 14093;
		/// <summary>while</summary>
		[Description("while")]
		public const int KeywordWhile = 14094;
		/// <summary>with</summary>
		[Description("with")]
		public const int KeywordWith = 14095;
		/// <summary>yield</summary>
		[Description("yield")]
		public const int KeywordYield = 14096;
		public const int Indent = 14097;
		public const int Dedent = 14098;

		private class DescriptionAttribute : Attribute {

			// Fields
			private string descriptionValue;

			public DescriptionAttribute(string descriptionValue) {
				this.descriptionValue = descriptionValue;
			}

			public string Description {
				get {
					return this.descriptionValue;
				}
			}


		}


		/// <summary>
		/// The minimum id value provided.
		/// </summary>
		/// <remarks>
		/// The returned number may not be unique between different token id provider instances.
		/// </remarks>
		public override int MinId {
			get {
				return PythonTokenId.Whitespace;
			}
		}

		/// <summary>
		/// The maximum id value provided.
		/// </summary>
		/// <remarks>
		/// The returned number may not be unique between different token id provider instances.
		/// </remarks>
		public override int MaxId {
			get {
				return PythonTokenId.Dedent;
			}
		}

		/// <summary>
		/// Returns if the specified token id is mapped by the provider.
		/// </summary>
		/// <param name="id">The identifier to evaluate.</param>
		/// <returns><c>True</c> if mapped; otherwise, false.</returns>
		public override bool ContainsId(int id) {
			return ((id >= this.MinId) && (id <= this.MaxId));
		}

		private static FieldInfo[] GetFields() {
			return typeof(PythonTokenId).GetTypeInfo().DeclaredFields.Where(f => f.IsPublic && f.IsStatic).ToArray();
		}

		/// <summary>
		/// Returns the string representation of the specified id.
		/// </summary>
		/// <param name="id">The id to evaluate.</param>
		/// <returns>The <see cref="String"/> representation of the specified <paramref name="id"/>.</returns>
		public override string GetDescription(int id) {
			foreach (FieldInfo field in GetFields()) {
				if (id.Equals(field.GetValue(null))) {
					DescriptionAttribute descriptionAttribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
					if (descriptionAttribute != null)
						return descriptionAttribute.Description;
					else
						return field.Name;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns a unique key corresponding to the specified token id.
		/// </summary>
		/// <param name="id">The token id for which to return a key.</param>
		/// <returns>The unique key for the token id; otherwise, null.  It is suggested that if present, the token key match the declared name of the token id.</returns>
		public override string GetKey(int id) {
			foreach (FieldInfo field in GetFields())
				if (id.Equals(field.GetValue(null)))
					return field.Name;

			return null;
		}

    /// <summary>
    /// Returns a value indicating if the specified ID indicates a "comment" classification type.
    /// </summary>
    /// <param name="id">The ID to evaluate.</param>
    /// <returns>Returns if the specified ID indicates a "comment" classification type.</returns>
    public static bool IsCommentClassificationType(int id) {
      return (id == PythonTokenId.CommentSingleLine);
    }
  
		/// <summary>
		/// Returns a value indicating if the specified ID indicates a "identifier" classification type.
		/// </summary>
		/// <param name="id">The ID to evaluate.</param>
		/// <returns>Returns if the specified ID indicates a "identifier" classification type.</returns>
		public static bool IsIdentifierClassificationType(int id) {
			return (id == PythonTokenId.Identifier);
		}

		/// <summary>
		/// Returns a value indicating if the specified ID indicates a "keyword" classification type.
		/// </summary>
		/// <param name="id">The ID to evaluate.</param>
		/// <returns>Returns if the specified ID indicates a "keyword" classification type.</returns>
		public static bool IsKeywordClassificationType(int id) {
			return ((id >= PythonTokenId.KeywordAnd) && (id <= PythonTokenId.KeywordYield));
		}

		/// <summary>
		/// Returns a value indicating if the specified ID indicates a "number" classification type.
		/// </summary>
		/// <param name="id">The ID to evaluate.</param>
		/// <returns>Returns if the specified ID indicates a "number" classification type.</returns>
		public static bool IsNumberClassificationType(int id) {
			return (((id >= PythonTokenId.LiteralBinaryInteger) && (id <= PythonTokenId.LiteralDecimalInteger)) ||
				((id >= PythonTokenId.LiteralHexadecimalInteger) && (id <= PythonTokenId.LiteralReal)));
		}

		/// <summary>
		/// Returns a value indicating if the specified ID indicates a "operator" classification type.
		/// </summary>
		/// <param name="id">The ID to evaluate.</param>
		/// <returns>Returns if the specified ID indicates a "operator" classification type.</returns>
		public static bool IsOperatorClassificationType(int id) {
			return ((id >= PythonTokenId.OperatorAddition) && (id <= PythonTokenId.OperatorRightShiftAssignment));
		}

		/// <summary>
		/// Returns a value indicating if the specified ID indicates a "systemIdentifier" classification type.
		/// </summary>
		/// <param name="id">The ID to evaluate.</param>
		/// <returns>Returns if the specified ID indicates a "systemIdentifier" classification type.</returns>
		public static bool IsPythonSystemIdentifierClassificationType(int id) {
			return (id == PythonTokenId.SystemIdentifier);
		}

		/// <summary>
		/// Returns a value indicating if the specified ID indicates a "string" classification type.
		/// </summary>
		/// <param name="id">The ID to evaluate.</param>
		/// <returns>Returns if the specified ID indicates a "string" classification type.</returns>
		public static bool IsStringClassificationType(int id) {
			return ((id == PythonTokenId.LiteralBytes) ||
				((id >= PythonTokenId.LiteralDoubleQuoteString) && (id <= PythonTokenId.LiteralDoubleQuoteLongString)) ||
				((id >= PythonTokenId.LiteralSingleQuoteString) && (id <= PythonTokenId.LiteralSingleQuoteLongString)));
		}
	}
}
