using System;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.Text.Lexing.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Lists the ids of the tokens that the <see cref="CSharpLexer"/> produces, and classifies them.
	/// </summary>
	/// <remarks>
	/// The numbers are fixed: code elsewhere compares tokens with them directly.
	/// </remarks>
	public class CSharpTokenId : TokenIdProviderBase {

		/// <summary>Whitespace.</summary>
		[Description("Whitespace")]
		public const int WhiteSpace = 10000;

		/// <summary>Line terminator.</summary>
		[Description("Line terminator")]
		public const int LineTerminator = 10001;

		/// <summary>Identifier.</summary>
		[Description("Identifier")]
		public const int Identifier = 10002;

		/// <summary>Decimal number.</summary>
		[Description("Decimal number")]
		public const int NumberLiteralDecimal = 10003;

		/// <summary>Hexadecimal number.</summary>
		[Description("Hexadecimal number")]
		public const int NumberLiteralHex = 10004;

		/// <summary>Real number.</summary>
		[Description("Real number")]
		public const int NumberLiteralReal = 10005;

		/// <summary>The <c>(</c> operator or punctuator.</summary>
		[Description("(")]
		public const int OpenParenthesis = 10006;

		/// <summary>Character.</summary>
		[Description("Character")]
		public const int CharacterLiteral = 10007;

		/// <summary>String.</summary>
		[Description("String")]
		public const int StringLiteral = 10008;

		/// <summary>Verbatim string.</summary>
		[Description("Verbatim string")]
		public const int VerbatimStringLiteral = 10009;

		/// <summary>The <c>#</c> operator or punctuator.</summary>
		[Description("#")]
		public const int Hash = 10010;

		/// <summary>Preprocessor keyword.</summary>
		[Description("Preprocessor keyword")]
		public const int PreprocessorKeyword = 10011;

		/// <summary>Preprocessor text.</summary>
		[Description("Preprocessor text")]
		public const int PreprocessorText = 10012;

		/// <summary>The <c>{</c> operator or punctuator.</summary>
		[Description("{")]
		public const int OpenCurlyBracket = 10013;

		/// <summary>The <c>}</c> operator or punctuator.</summary>
		[Description("}")]
		public const int CloseCurlyBracket = 10014;

		/// <summary>Single-line comment.</summary>
		[Description("Single-line comment")]
		public const int EndOfLineComment = 10015;

		/// <summary>Multi-line comment.</summary>
		[Description("Multi-line comment")]
		public const int MultiLineComment = 10016;

		/// <summary>Documentation comment delimiter.</summary>
		[Description("Documentation comment delimiter")]
		public const int DocumentationCommentDelimiter = 10017;

		/// <summary>Documentation comment tag.</summary>
		[Description("Documentation comment tag")]
		public const int DocumentationCommentTag = 10018;

		/// <summary>Documentation comment text.</summary>
		[Description("Documentation comment text")]
		public const int DocumentationCommentText = 10019;

		/// <summary>The <c>abstract</c> keyword.</summary>
		[Description("abstract")]
		public const int Abstract = 10020;

		/// <summary>The <c>add</c> keyword.</summary>
		[Description("add")]
		public const int Add = 10021;

		/// <summary>The <c>alias</c> keyword.</summary>
		[Description("alias")]
		public const int Alias = 10022;

		/// <summary>The <c>as</c> keyword.</summary>
		[Description("as")]
		public const int As = 10023;

		/// <summary>The <c>ascending</c> keyword.</summary>
		[Description("ascending")]
		public const int Ascending = 10024;

		/// <summary>The <c>async</c> keyword.</summary>
		[Description("async")]
		public const int Async = 10025;

		/// <summary>The <c>from</c> keyword.</summary>
		[Description("from")]
		public const int From = 10026;

		/// <summary>The <c>base</c> keyword.</summary>
		[Description("base")]
		public const int Base = 10027;

		/// <summary>The <c>await</c> keyword.</summary>
		[Description("await")]
		public const int Await = 10028;

		/// <summary>The <c>bool</c> keyword.</summary>
		[Description("bool")]
		public const int Bool = 10029;

		/// <summary>The <c>break</c> keyword.</summary>
		[Description("break")]
		public const int Break = 10030;

		/// <summary>The <c>byte</c> keyword.</summary>
		[Description("byte")]
		public const int Byte = 10031;

		/// <summary>The <c>catch</c> keyword.</summary>
		[Description("catch")]
		public const int Catch = 10032;

		/// <summary>The <c>by</c> keyword.</summary>
		[Description("by")]
		public const int By = 10033;

		/// <summary>The <c>char</c> keyword.</summary>
		[Description("char")]
		public const int Char = 10034;

		/// <summary>The <c>checked</c> keyword.</summary>
		[Description("checked")]
		public const int Checked = 10035;

		/// <summary>The <c>class</c> keyword.</summary>
		[Description("class")]
		public const int Class = 10036;

		/// <summary>The <c>const</c> keyword.</summary>
		[Description("const")]
		public const int Const = 10037;

		/// <summary>The <c>case</c> keyword.</summary>
		[Description("case")]
		public const int Case = 10038;

		/// <summary>The <c>continue</c> keyword.</summary>
		[Description("continue")]
		public const int Continue = 10039;

		/// <summary>The <c>decimal</c> keyword.</summary>
		[Description("decimal")]
		public const int Decimal = 10040;

		/// <summary>The <c>default</c> keyword.</summary>
		[Description("default")]
		public const int Default = 10041;

		/// <summary>The <c>equals</c> keyword.</summary>
		[Description("equals")]
		public const int EqualsKeyword = 10042;

		/// <summary>The <c>delegate</c> keyword.</summary>
		[Description("delegate")]
		public const int Delegate = 10043;

		/// <summary>The <c>descending</c> keyword.</summary>
		[Description("descending")]
		public const int Descending = 10044;

		/// <summary>The <c>do</c> keyword.</summary>
		[Description("do")]
		public const int Do = 10045;

		/// <summary>The <c>double</c> keyword.</summary>
		[Description("double")]
		public const int Double = 10046;

		/// <summary>The <c>dynamic</c> keyword.</summary>
		[Description("dynamic")]
		public const int Dynamic = 10047;

		/// <summary>The <c>group</c> keyword.</summary>
		[Description("group")]
		public const int Group = 10048;

		/// <summary>The <c>else</c> keyword.</summary>
		[Description("else")]
		public const int Else = 10049;

		/// <summary>The <c>enum</c> keyword.</summary>
		[Description("enum")]
		public const int Enum = 10050;

		/// <summary>The <c>event</c> keyword.</summary>
		[Description("event")]
		public const int Event = 10051;

		/// <summary>The <c>explicit</c> keyword.</summary>
		[Description("explicit")]
		public const int Explicit = 10052;

		/// <summary>The <c>in</c> keyword.</summary>
		[Description("in")]
		public const int In = 10053;

		/// <summary>The <c>extern</c> keyword.</summary>
		[Description("extern")]
		public const int Extern = 10054;

		/// <summary>The <c>false</c> keyword.</summary>
		[Description("false")]
		public const int False = 10055;

		/// <summary>The <c>finally</c> keyword.</summary>
		[Description("finally")]
		public const int Finally = 10056;

		/// <summary>The <c>fixed</c> keyword.</summary>
		[Description("fixed")]
		public const int Fixed = 10057;

		/// <summary>The <c>float</c> keyword.</summary>
		[Description("float")]
		public const int Float = 10058;

		/// <summary>The <c>for</c> keyword.</summary>
		[Description("for")]
		public const int For = 10059;

		/// <summary>The <c>on</c> keyword.</summary>
		[Description("on")]
		public const int On = 10060;

		/// <summary>The <c>foreach</c> keyword.</summary>
		[Description("foreach")]
		public const int Foreach = 10061;

		/// <summary>The <c>get</c> keyword.</summary>
		[Description("get")]
		public const int Get = 10062;

		/// <summary>The <c>global</c> keyword.</summary>
		[Description("global")]
		public const int Global = 10063;

		/// <summary>The <c>orderby</c> keyword.</summary>
		[Description("orderby")]
		public const int Orderby = 10064;

		/// <summary>The <c>goto</c> keyword.</summary>
		[Description("goto")]
		public const int Goto = 10065;

		/// <summary>The <c>if</c> keyword.</summary>
		[Description("if")]
		public const int If = 10066;

		/// <summary>The <c>implicit</c> keyword.</summary>
		[Description("implicit")]
		public const int Implicit = 10067;

		/// <summary>The <c>out</c> keyword.</summary>
		[Description("out")]
		public const int Out = 10068;

		/// <summary>The <c>int</c> keyword.</summary>
		[Description("int")]
		public const int Int = 10069;

		/// <summary>The <c>interface</c> keyword.</summary>
		[Description("interface")]
		public const int Interface = 10070;

		/// <summary>The <c>ref</c> keyword.</summary>
		[Description("ref")]
		public const int Ref = 10071;

		/// <summary>The <c>internal</c> keyword.</summary>
		[Description("internal")]
		public const int Internal = 10072;

		/// <summary>The <c>into</c> keyword.</summary>
		[Description("into")]
		public const int Into = 10073;

		/// <summary>The <c>is</c> keyword.</summary>
		[Description("is")]
		public const int Is = 10074;

		/// <summary>The <c>join</c> keyword.</summary>
		[Description("join")]
		public const int Join = 10075;

		/// <summary>The <c>let</c> keyword.</summary>
		[Description("let")]
		public const int Let = 10076;

		/// <summary>The <c>lock</c> keyword.</summary>
		[Description("lock")]
		public const int Lock = 10077;

		/// <summary>The <c>long</c> keyword.</summary>
		[Description("long")]
		public const int Long = 10078;

		/// <summary>The <c>namespace</c> keyword.</summary>
		[Description("namespace")]
		public const int Namespace = 10079;

		/// <summary>The <c>return</c> keyword.</summary>
		[Description("return")]
		public const int Return = 10080;

		/// <summary>The <c>new</c> keyword.</summary>
		[Description("new")]
		public const int New = 10081;

		/// <summary>The <c>null</c> keyword.</summary>
		[Description("null")]
		public const int Null = 10082;

		/// <summary>The <c>object</c> keyword.</summary>
		[Description("object")]
		public const int Object = 10083;

		/// <summary>The <c>operator</c> keyword.</summary>
		[Description("operator")]
		public const int Operator = 10084;

		/// <summary>The <c>select</c> keyword.</summary>
		[Description("select")]
		public const int Select = 10085;

		/// <summary>The <c>override</c> keyword.</summary>
		[Description("override")]
		public const int Override = 10086;

		/// <summary>The <c>params</c> keyword.</summary>
		[Description("params")]
		public const int Params = 10087;

		/// <summary>The <c>partial</c> keyword.</summary>
		[Description("partial")]
		public const int Partial = 10088;

		/// <summary>The <c>private</c> keyword.</summary>
		[Description("private")]
		public const int Private = 10089;

		/// <summary>The <c>protected</c> keyword.</summary>
		[Description("protected")]
		public const int Protected = 10090;

		/// <summary>The <c>throw</c> keyword.</summary>
		[Description("throw")]
		public const int Throw = 10091;

		/// <summary>The <c>public</c> keyword.</summary>
		[Description("public")]
		public const int Public = 10092;

		/// <summary>The <c>readonly</c> keyword.</summary>
		[Description("readonly")]
		public const int Readonly = 10093;

		/// <summary>The <c>remove</c> keyword.</summary>
		[Description("remove")]
		public const int Remove = 10094;

		/// <summary>The <c>sbyte</c> keyword.</summary>
		[Description("sbyte")]
		public const int SByte = 10095;

		/// <summary>The <c>sealed</c> keyword.</summary>
		[Description("sealed")]
		public const int Sealed = 10096;

		/// <summary>The <c>set</c> keyword.</summary>
		[Description("set")]
		public const int Set = 10097;

		/// <summary>The <c>short</c> keyword.</summary>
		[Description("short")]
		public const int Short = 10098;

		/// <summary>The <c>sizeof</c> keyword.</summary>
		[Description("sizeof")]
		public const int Sizeof = 10099;

		/// <summary>The <c>where</c> keyword.</summary>
		[Description("where")]
		public const int Where = 10100;

		/// <summary>The <c>stackalloc</c> keyword.</summary>
		[Description("stackalloc")]
		public const int Stackalloc = 10101;

		/// <summary>The <c>static</c> keyword.</summary>
		[Description("static")]
		public const int Static = 10102;

		/// <summary>The <c>string</c> keyword.</summary>
		[Description("string")]
		public const int String = 10103;

		/// <summary>The <c>struct</c> keyword.</summary>
		[Description("struct")]
		public const int Struct = 10104;

		/// <summary>The <c>switch</c> keyword.</summary>
		[Description("switch")]
		public const int Switch = 10105;

		/// <summary>The <c>this</c> keyword.</summary>
		[Description("this")]
		public const int This = 10106;

		/// <summary>The <c>true</c> keyword.</summary>
		[Description("true")]
		public const int True = 10107;

		/// <summary>The <c>try</c> keyword.</summary>
		[Description("try")]
		public const int Try = 10108;

		/// <summary>The <c>[</c> operator or punctuator.</summary>
		[Description("[")]
		public const int OpenSquareBracket = 10109;

		/// <summary>The <c>typeof</c> keyword.</summary>
		[Description("typeof")]
		public const int Typeof = 10110;

		/// <summary>The <c>,</c> operator or punctuator.</summary>
		[Description(",")]
		public const int Comma = 10111;

		/// <summary>The <c>uint</c> keyword.</summary>
		[Description("uint")]
		public const int UInt = 10112;

		/// <summary>The <c>ulong</c> keyword.</summary>
		[Description("ulong")]
		public const int ULong = 10113;

		/// <summary>The <c>:</c> operator or punctuator.</summary>
		[Description(":")]
		public const int Colon = 10114;

		/// <summary>The <c>unchecked</c> keyword.</summary>
		[Description("unchecked")]
		public const int Unchecked = 10115;

		/// <summary>The <c>unsafe</c> keyword.</summary>
		[Description("unsafe")]
		public const int Unsafe = 10116;

		/// <summary>The <c>ushort</c> keyword.</summary>
		[Description("ushort")]
		public const int UShort = 10117;

		/// <summary>The <c>?</c> operator or punctuator.</summary>
		[Description("?")]
		public const int Question = 10118;

		/// <summary>The <c>=&gt;</c> operator or punctuator.</summary>
		[Description("=>")]
		public const int Lambda = 10119;

		/// <summary>The <c>using</c> keyword.</summary>
		[Description("using")]
		public const int Using = 10120;

		/// <summary>The <c>var</c> keyword.</summary>
		[Description("var")]
		public const int Var = 10121;

		/// <summary>The <c>=</c> operator or punctuator.</summary>
		[Description("=")]
		public const int Assignment = 10122;

		/// <summary>The <c>virtual</c> keyword.</summary>
		[Description("virtual")]
		public const int Virtual = 10123;

		/// <summary>The <c>void</c> keyword.</summary>
		[Description("void")]
		public const int Void = 10124;

		/// <summary>The <c>volatile</c> keyword.</summary>
		[Description("volatile")]
		public const int Volatile = 10125;

		/// <summary>The <c>while</c> keyword.</summary>
		[Description("while")]
		public const int While = 10126;

		/// <summary>The <c>+</c> operator or punctuator.</summary>
		[Description("+")]
		public const int Addition = 10127;

		/// <summary>The <c>-</c> operator or punctuator.</summary>
		[Description("-")]
		public const int Subtraction = 10128;

		/// <summary>The <c>yield</c> keyword.</summary>
		[Description("yield")]
		public const int Yield = 10129;

		/// <summary>The <c>*</c> operator or punctuator.</summary>
		[Description("*")]
		public const int Multiplication = 10130;

		/// <summary>The <c>/</c> operator or punctuator.</summary>
		[Description("/")]
		public const int Division = 10131;

		/// <summary>The <c>%</c> operator or punctuator.</summary>
		[Description("%")]
		public const int Modulus = 10132;

		/// <summary>The <c>&amp;</c> operator or punctuator.</summary>
		[Description("&")]
		public const int BitwiseAnd = 10133;

		/// <summary>The <c>|</c> operator or punctuator.</summary>
		[Description("|")]
		public const int BitwiseOr = 10134;

		/// <summary>The <c>^</c> operator or punctuator.</summary>
		[Description("^")]
		public const int ExclusiveOr = 10135;

		/// <summary>The <c>&lt;</c> operator or punctuator.</summary>
		[Description("<")]
		public const int LessThan = 10136;

		/// <summary>The <c>??</c> operator or punctuator.</summary>
		[Description("??")]
		public const int NullCoalescing = 10137;

		/// <summary>The <c>)</c> operator or punctuator.</summary>
		[Description(")")]
		public const int CloseParenthesis = 10138;

		/// <summary>The <c>&amp;&amp;</c> operator or punctuator.</summary>
		[Description("&&")]
		public const int ConditionalAnd = 10139;

		/// <summary>The <c>||</c> operator or punctuator.</summary>
		[Description("||")]
		public const int ConditionalOr = 10140;

		/// <summary>The <c>==</c> operator or punctuator.</summary>
		[Description("==")]
		public const int Equality = 10141;

		/// <summary>The <c>!=</c> operator or punctuator.</summary>
		[Description("!=")]
		public const int Inequality = 10142;

		/// <summary>The <c>&lt;=</c> operator or punctuator.</summary>
		[Description("<=")]
		public const int LessThanEqual = 10143;

		/// <summary>The <c>&gt;=</c> operator or punctuator.</summary>
		[Description(">=")]
		public const int GreaterThanEqual = 10144;

		/// <summary>The <c>+=</c> operator or punctuator.</summary>
		[Description("+=")]
		public const int AdditionAssignment = 10145;

		/// <summary>The <c>-=</c> operator or punctuator.</summary>
		[Description("-=")]
		public const int SubtractionAssignment = 10146;

		/// <summary>The <c>*=</c> operator or punctuator.</summary>
		[Description("*=")]
		public const int MultiplicationAssignment = 10147;

		/// <summary>The <c>/=</c> operator or punctuator.</summary>
		[Description("/=")]
		public const int DivisionAssignment = 10148;

		/// <summary>The <c>%=</c> operator or punctuator.</summary>
		[Description("%=")]
		public const int ModulusAssignment = 10149;

		/// <summary>The <c>&amp;=</c> operator or punctuator.</summary>
		[Description("&=")]
		public const int AndAssignment = 10150;

		/// <summary>The <c>|=</c> operator or punctuator.</summary>
		[Description("|=")]
		public const int OrAssignment = 10151;

		/// <summary>The <c>^=</c> operator or punctuator.</summary>
		[Description("^=")]
		public const int ExclusiveOrAssignment = 10152;

		/// <summary>The <c>&lt;&lt;</c> operator or punctuator.</summary>
		[Description("<<")]
		public const int LeftShift = 10153;

		/// <summary>The <c>&lt;&lt;=</c> operator or punctuator.</summary>
		[Description("<<=")]
		public const int LeftShiftAssignment = 10154;

		/// <summary>The <c>&gt;&gt;=</c> operator or punctuator.</summary>
		[Description(">>=")]
		public const int RightShiftAssignment = 10155;

		/// <summary>The <c>&gt;</c> operator or punctuator.</summary>
		[Description(">")]
		public const int GreaterThan = 10156;

		/// <summary>The <c>!</c> operator or punctuator.</summary>
		[Description("!")]
		public const int Negation = 10157;

		/// <summary>The <c>]</c> operator or punctuator.</summary>
		[Description("]")]
		public const int CloseSquareBracket = 10158;

		/// <summary>The <c>~</c> operator or punctuator.</summary>
		[Description("~")]
		public const int OnesComplement = 10159;

		/// <summary>The <c>.</c> operator or punctuator.</summary>
		[Description(".")]
		public const int Dot = 10160;

		/// <summary>The <c>;</c> operator or punctuator.</summary>
		[Description(";")]
		public const int SemiColon = 10161;

		/// <summary>The <c>++</c> operator or punctuator.</summary>
		[Description("++")]
		public const int Increment = 10162;

		/// <summary>The <c>--</c> operator or punctuator.</summary>
		[Description("--")]
		public const int Decrement = 10163;

		/// <summary>The <c>-&gt;</c> operator or punctuator.</summary>
		[Description("->")]
		public const int PointerMemberAccess = 10164;

		/// <summary>The <c>::</c> operator or punctuator.</summary>
		[Description("::")]
		public const int DoubleColon = 10165;

		private class DescriptionAttribute : Attribute {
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
		/// Gets the minimum id value provided.
		/// </summary>
		public override int MinId {
			get {
				return CSharpTokenId.WhiteSpace;
			}
		}

		/// <summary>
		/// Gets the maximum id value provided.
		/// </summary>
		public override int MaxId {
			get {
				return CSharpTokenId.DoubleColon;
			}
		}

		/// <summary>
		/// Returns whether the specified token id is mapped by the provider.
		/// </summary>
		/// <param name="id">The identifier to evaluate.</param>
		/// <returns><c>true</c> if mapped; otherwise, <c>false</c>.</returns>
		public override bool ContainsId(int id) {
			return ((id >= this.MinId) && (id <= this.MaxId));
		}

		private static FieldInfo[] GetFields() {
			return typeof(CSharpTokenId).GetTypeInfo().DeclaredFields.Where(f => f.IsPublic && f.IsStatic).ToArray();
		}

		/// <summary>
		/// Returns the description of the specified id: the text of a keyword or an operator, else a short name.
		/// </summary>
		/// <param name="id">The id to evaluate.</param>
		/// <returns>The description of the id; or <c>null</c> if the id was not found.</returns>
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
		/// Returns the key of the specified id.
		/// </summary>
		/// <param name="id">The id to evaluate.</param>
		/// <returns>The key of the id; or <c>null</c> if the id was not found.</returns>
		public override string GetKey(int id) {
			foreach (FieldInfo field in GetFields()) {
				if (id.Equals(field.GetValue(null)))
					return field.Name;
			}
			return null;
		}

		/// <summary>
		/// Returns whether the specified id is a keyword (reserved or contextual) and classified as one.
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the id is a keyword; otherwise, <c>false</c>.</returns>
		public static bool IsKeywordClassificationType(int id) {
			// The keywords run from Abstract to Yield, with some operators placed among them
			return (id >= CSharpTokenId.Abstract) && (id <= CSharpTokenId.Yield) && !IsOperatorClassificationType(id);
		}

		/// <summary>
		/// Returns whether the specified id is a number literal.
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the id is a number; otherwise, <c>false</c>.</returns>
		public static bool IsNumberClassificationType(int id) {
			switch (id) {
				case CSharpTokenId.NumberLiteralDecimal:
				case CSharpTokenId.NumberLiteralHex:
				case CSharpTokenId.NumberLiteralReal:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns whether the specified id is an operator or a punctuator.
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the id is an operator; otherwise, <c>false</c>.</returns>
		public static bool IsOperatorClassificationType(int id) {
			switch (id) {
				case CSharpTokenId.OpenParenthesis:
				case CSharpTokenId.OpenCurlyBracket:
				case CSharpTokenId.CloseCurlyBracket:
				case CSharpTokenId.OpenSquareBracket:
				case CSharpTokenId.Comma:
				case CSharpTokenId.Colon:
				case CSharpTokenId.Question:
				case CSharpTokenId.Lambda:
				case CSharpTokenId.Assignment:
				case CSharpTokenId.Addition:
				case CSharpTokenId.Subtraction:
				case CSharpTokenId.Multiplication:
				case CSharpTokenId.Division:
				case CSharpTokenId.Modulus:
				case CSharpTokenId.BitwiseAnd:
				case CSharpTokenId.BitwiseOr:
				case CSharpTokenId.ExclusiveOr:
				case CSharpTokenId.LessThan:
				case CSharpTokenId.NullCoalescing:
				case CSharpTokenId.CloseParenthesis:
				case CSharpTokenId.ConditionalAnd:
				case CSharpTokenId.ConditionalOr:
				case CSharpTokenId.Equality:
				case CSharpTokenId.Inequality:
				case CSharpTokenId.LessThanEqual:
				case CSharpTokenId.GreaterThanEqual:
				case CSharpTokenId.AdditionAssignment:
				case CSharpTokenId.SubtractionAssignment:
				case CSharpTokenId.MultiplicationAssignment:
				case CSharpTokenId.DivisionAssignment:
				case CSharpTokenId.ModulusAssignment:
				case CSharpTokenId.AndAssignment:
				case CSharpTokenId.OrAssignment:
				case CSharpTokenId.ExclusiveOrAssignment:
				case CSharpTokenId.LeftShift:
				case CSharpTokenId.LeftShiftAssignment:
				case CSharpTokenId.RightShiftAssignment:
				case CSharpTokenId.GreaterThan:
				case CSharpTokenId.Negation:
				case CSharpTokenId.CloseSquareBracket:
				case CSharpTokenId.OnesComplement:
				case CSharpTokenId.Dot:
				case CSharpTokenId.SemiColon:
				case CSharpTokenId.Increment:
				case CSharpTokenId.Decrement:
				case CSharpTokenId.PointerMemberAccess:
				case CSharpTokenId.DoubleColon:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns whether the specified id is a preprocessor keyword (the <c>#</c> and the directive name).
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the id is a preprocessor keyword; otherwise, <c>false</c>.</returns>
		public static bool IsPreprocessorKeywordClassificationType(int id) {
			return (id == CSharpTokenId.Hash) || (id == CSharpTokenId.PreprocessorKeyword);
		}

	}

}
