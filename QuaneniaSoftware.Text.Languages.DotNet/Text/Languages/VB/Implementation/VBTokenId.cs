using System;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.Text.Lexing.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Lists constant identifiers that represent token ids of the VB language.
	/// </summary>
	/// <remarks>
	/// The numeric values are fixed: the grammar, the completion provider and the code snippet provider compare
	/// token ids with hard-coded numbers.
	/// </remarks>
	public class VBTokenId : TokenIdProviderBase {

		/// <summary>
		/// The id of the token a token reader returns at the end of the document.
		/// </summary>
		public const int EndOfStream = -1;

		/// <summary>
		/// The Whitespace token id.
		/// </summary>
		[Description("Whitespace")]
		public const int Whitespace = 11000;

		/// <summary>
		/// The LineTerminator token id.
		/// </summary>
		[Description("Line Terminator")]
		public const int LineTerminator = 11001;

		/// <summary>
		/// The LineContinuation token id.
		/// </summary>
		[Description("Line Continuation")]
		public const int LineContinuation = 11002;

		/// <summary>
		/// The OpenParenthesis token id.
		/// </summary>
		[Description("(")]
		public const int OpenParenthesis = 11003;

		/// <summary>
		/// The CloseParenthesis token id.
		/// </summary>
		[Description(")")]
		public const int CloseParenthesis = 11004;

		/// <summary>
		/// The OpenCurlyBrace token id.
		/// </summary>
		[Description("{")]
		public const int OpenCurlyBrace = 11005;

		/// <summary>
		/// The CloseCurlyBrace token id.
		/// </summary>
		[Description("}")]
		public const int CloseCurlyBrace = 11006;

		/// <summary>
		/// The OpenSquareBrace token id.
		/// </summary>
		[Description("[")]
		public const int OpenSquareBrace = 11007;

		/// <summary>
		/// The CloseSquareBrace token id.
		/// </summary>
		[Description("]")]
		public const int CloseSquareBrace = 11008;

		/// <summary>
		/// The ExclamationPoint token id.
		/// </summary>
		[Description("!")]
		public const int ExclamationPoint = 11009;

		/// <summary>
		/// The Dot token id.
		/// </summary>
		[Description(".")]
		public const int Dot = 11010;

		/// <summary>
		/// The Colon token id.
		/// </summary>
		[Description(":")]
		public const int Colon = 11011;

		/// <summary>
		/// The ColonEquals token id.
		/// </summary>
		[Description(":=")]
		public const int ColonEquals = 11012;

		/// <summary>
		/// The QuestionMark token id.
		/// </summary>
		[Description("?")]
		public const int QuestionMark = 11013;

		/// <summary>
		/// The Hash token id.
		/// </summary>
		[Description("#")]
		public const int Hash = 11014;

		/// <summary>
		/// The AtSign token id.
		/// </summary>
		[Description("@")]
		public const int AtSign = 11015;

		/// <summary>
		/// The DollarSign token id.
		/// </summary>
		[Description("$")]
		public const int DollarSign = 11016;

		/// <summary>
		/// The SingleLineComment token id.
		/// </summary>
		[Description("Single-line Comment")]
		public const int SingleLineComment = 11017;

		/// <summary>
		/// The RemComment token id.
		/// </summary>
		[Description("Rem Comment")]
		public const int RemComment = 11018;

		/// <summary>
		/// The DocumentationCommentDelimiter token id.
		/// </summary>
		[Description("Documentation Comment Delimiter")]
		public const int DocumentationCommentDelimiter = 11019;

		/// <summary>
		/// The DocumentationCommentTag token id.
		/// </summary>
		[Description("Documentation Comment Tag")]
		public const int DocumentationCommentTag = 11020;

		/// <summary>
		/// The DocumentationCommentText token id.
		/// </summary>
		[Description("Documentation Comment Text")]
		public const int DocumentationCommentText = 11021;

		/// <summary>
		/// The StringLiteral token id.
		/// </summary>
		[Description("String Literal")]
		public const int StringLiteral = 11022;

		/// <summary>
		/// The CharacterLiteral token id.
		/// </summary>
		[Description("Character Literal")]
		public const int CharacterLiteral = 11023;

		/// <summary>
		/// The DateLiteral token id.
		/// </summary>
		[Description("Date Literal")]
		public const int DateLiteral = 11024;

		/// <summary>
		/// The BooleanLiteral token id.
		/// </summary>
		[Description("Boolean Literal")]
		public const int BooleanLiteral = 11025;

		/// <summary>
		/// The IntegerLiteral token id.
		/// </summary>
		[Description("Integer Literal")]
		public const int IntegerLiteral = 11026;

		/// <summary>
		/// The LongLiteral token id.
		/// </summary>
		[Description("Long Literal")]
		public const int LongLiteral = 11027;

		/// <summary>
		/// The SingleLiteral token id.
		/// </summary>
		[Description("Single Literal")]
		public const int SingleLiteral = 11028;

		/// <summary>
		/// The DoubleLiteral token id.
		/// </summary>
		[Description("Double Literal")]
		public const int DoubleLiteral = 11029;

		/// <summary>
		/// The DecimalLiteral token id.
		/// </summary>
		[Description("Decimal Literal")]
		public const int DecimalLiteral = 11030;

		/// <summary>
		/// The Identifier token id.
		/// </summary>
		[Description("Identifier")]
		public const int Identifier = 11031;

		/// <summary>
		/// The PreprocessorDirective token id.
		/// </summary>
		[Description("Preprocessor Directive")]
		public const int PreprocessorDirective = 11032;

		/// <summary>
		/// The XmlLiteral token id.
		/// </summary>
		[Description("XML Literal")]
		public const int XmlLiteral = 11033;

		/// <summary>
		/// The Invalid token id.
		/// </summary>
		[Description("Invalid")]
		public const int Invalid = 11034;

		/// <summary>
		/// The TripleDot token id.
		/// </summary>
		[Description("...")]
		public const int TripleDot = 11035;

		/// <summary>
		/// The Comma token id.
		/// </summary>
		[Description(",")]
		public const int Comma = 11036;

		/// <summary>
		/// The Aggregate token id.
		/// </summary>
		[Description("Aggregate")]
		public const int Aggregate = 11037;

		/// <summary>
		/// The Ascending token id.
		/// </summary>
		[Description("Ascending")]
		public const int Ascending = 11038;

		/// <summary>
		/// The By token id.
		/// </summary>
		[Description("By")]
		public const int By = 11039;

		/// <summary>
		/// The Descending token id.
		/// </summary>
		[Description("Descending")]
		public const int Descending = 11040;

		/// <summary>
		/// The Distinct token id.
		/// </summary>
		[Description("Distinct")]
		public const int Distinct = 11041;

		/// <summary>
		/// The Equals token id.
		/// </summary>
		[Description("Equals")]
		public const int Equals = 11042;

		/// <summary>
		/// The From token id.
		/// </summary>
		[Description("From")]
		public const int From = 11043;

		/// <summary>
		/// The Group token id.
		/// </summary>
		[Description("Group")]
		public const int Group = 11044;

		/// <summary>
		/// The Infer token id.
		/// </summary>
		[Description("Infer")]
		public const int Infer = 11045;

		/// <summary>
		/// The Into token id.
		/// </summary>
		[Description("Into")]
		public const int Into = 11046;

		/// <summary>
		/// The Join token id.
		/// </summary>
		[Description("Join")]
		public const int Join = 11047;

		/// <summary>
		/// The Key token id.
		/// </summary>
		[Description("Key")]
		public const int Key = 11048;

		/// <summary>
		/// The NameOf token id.
		/// </summary>
		[Description("NameOf")]
		public const int NameOf = 11049;

		/// <summary>
		/// The Order token id.
		/// </summary>
		[Description("Order")]
		public const int Order = 11050;

		/// <summary>
		/// The Skip token id.
		/// </summary>
		[Description("Skip")]
		public const int Skip = 11051;

		/// <summary>
		/// The Take token id.
		/// </summary>
		[Description("Take")]
		public const int Take = 11052;

		/// <summary>
		/// The Where token id.
		/// </summary>
		[Description("Where")]
		public const int Where = 11053;

		/// <summary>
		/// The XmlEmbeddedExpressionStart token id.
		/// </summary>
		[Description("<%=")]
		public const int XmlEmbeddedExpressionStart = 11054;

		/// <summary>
		/// The XmlEmbeddedExpressionEnd token id.
		/// </summary>
		[Description("%>")]
		public const int XmlEmbeddedExpressionEnd = 11055;

		/// <summary>
		/// The AddHandler token id.
		/// </summary>
		[Description("AddHandler")]
		public const int AddHandler = 11056;

		/// <summary>
		/// The AddressOf token id.
		/// </summary>
		[Description("AddressOf")]
		public const int AddressOf = 11057;

		/// <summary>
		/// The Alias token id.
		/// </summary>
		[Description("Alias")]
		public const int Alias = 11058;

		/// <summary>
		/// The And token id.
		/// </summary>
		[Description("And")]
		public const int And = 11059;

		/// <summary>
		/// The AndAlso token id.
		/// </summary>
		[Description("AndAlso")]
		public const int AndAlso = 11060;

		/// <summary>
		/// The As token id.
		/// </summary>
		[Description("As")]
		public const int As = 11061;

		/// <summary>
		/// The Boolean token id.
		/// </summary>
		[Description("Boolean")]
		public const int Boolean = 11062;

		/// <summary>
		/// The ByRef token id.
		/// </summary>
		[Description("ByRef")]
		public const int ByRef = 11063;

		/// <summary>
		/// The Byte token id.
		/// </summary>
		[Description("Byte")]
		public const int Byte = 11064;

		/// <summary>
		/// The ByVal token id.
		/// </summary>
		[Description("ByVal")]
		public const int ByVal = 11065;

		/// <summary>
		/// The Call token id.
		/// </summary>
		[Description("Call")]
		public const int Call = 11066;

		/// <summary>
		/// The Case token id.
		/// </summary>
		[Description("Case")]
		public const int Case = 11067;

		/// <summary>
		/// The Catch token id.
		/// </summary>
		[Description("Catch")]
		public const int Catch = 11068;

		/// <summary>
		/// The CBool token id.
		/// </summary>
		[Description("CBool")]
		public const int CBool = 11069;

		/// <summary>
		/// The CByte token id.
		/// </summary>
		[Description("CByte")]
		public const int CByte = 11070;

		/// <summary>
		/// The CChar token id.
		/// </summary>
		[Description("CChar")]
		public const int CChar = 11071;

		/// <summary>
		/// The CDate token id.
		/// </summary>
		[Description("CDate")]
		public const int CDate = 11072;

		/// <summary>
		/// The CDbl token id.
		/// </summary>
		[Description("CDbl")]
		public const int CDbl = 11073;

		/// <summary>
		/// The CDec token id.
		/// </summary>
		[Description("CDec")]
		public const int CDec = 11074;

		/// <summary>
		/// The Char token id.
		/// </summary>
		[Description("Char")]
		public const int Char = 11075;

		/// <summary>
		/// The CInt token id.
		/// </summary>
		[Description("CInt")]
		public const int CInt = 11076;

		/// <summary>
		/// The Class token id.
		/// </summary>
		[Description("Class")]
		public const int Class = 11077;

		/// <summary>
		/// The CLng token id.
		/// </summary>
		[Description("CLng")]
		public const int CLng = 11078;

		/// <summary>
		/// The CObj token id.
		/// </summary>
		[Description("CObj")]
		public const int CObj = 11079;

		/// <summary>
		/// The Const token id.
		/// </summary>
		[Description("Const")]
		public const int Const = 11080;

		/// <summary>
		/// The Continue token id.
		/// </summary>
		[Description("Continue")]
		public const int Continue = 11081;

		/// <summary>
		/// The CSByte token id.
		/// </summary>
		[Description("CSByte")]
		public const int CSByte = 11082;

		/// <summary>
		/// The CShort token id.
		/// </summary>
		[Description("CShort")]
		public const int CShort = 11083;

		/// <summary>
		/// The CSng token id.
		/// </summary>
		[Description("CSng")]
		public const int CSng = 11084;

		/// <summary>
		/// The CStr token id.
		/// </summary>
		[Description("CStr")]
		public const int CStr = 11085;

		/// <summary>
		/// The CType token id.
		/// </summary>
		[Description("CType")]
		public const int CType = 11086;

		/// <summary>
		/// The CUInt token id.
		/// </summary>
		[Description("CUInt")]
		public const int CUInt = 11087;

		/// <summary>
		/// The CULng token id.
		/// </summary>
		[Description("CULng")]
		public const int CULng = 11088;

		/// <summary>
		/// The CUShort token id.
		/// </summary>
		[Description("CUShort")]
		public const int CUShort = 11089;

		/// <summary>
		/// The Date token id.
		/// </summary>
		[Description("Date")]
		public const int Date = 11090;

		/// <summary>
		/// The Decimal token id.
		/// </summary>
		[Description("Decimal")]
		public const int Decimal = 11091;

		/// <summary>
		/// The Declare token id.
		/// </summary>
		[Description("Declare")]
		public const int Declare = 11092;

		/// <summary>
		/// The Default token id.
		/// </summary>
		[Description("Default")]
		public const int Default = 11093;

		/// <summary>
		/// The Delegate token id.
		/// </summary>
		[Description("Delegate")]
		public const int Delegate = 11094;

		/// <summary>
		/// The Dim token id.
		/// </summary>
		[Description("Dim")]
		public const int Dim = 11095;

		/// <summary>
		/// The DirectCast token id.
		/// </summary>
		[Description("DirectCast")]
		public const int DirectCast = 11096;

		/// <summary>
		/// The Do token id.
		/// </summary>
		[Description("Do")]
		public const int Do = 11097;

		/// <summary>
		/// The Double token id.
		/// </summary>
		[Description("Double")]
		public const int Double = 11098;

		/// <summary>
		/// The Each token id.
		/// </summary>
		[Description("Each")]
		public const int Each = 11099;

		/// <summary>
		/// The Else token id.
		/// </summary>
		[Description("Else")]
		public const int Else = 11100;

		/// <summary>
		/// The ElseIf token id.
		/// </summary>
		[Description("ElseIf")]
		public const int ElseIf = 11101;

		/// <summary>
		/// The End token id.
		/// </summary>
		[Description("End")]
		public const int End = 11102;

		/// <summary>
		/// The EndIf token id.
		/// </summary>
		[Description("EndIf")]
		public const int EndIf = 11103;

		/// <summary>
		/// The Enum token id.
		/// </summary>
		[Description("Enum")]
		public const int Enum = 11104;

		/// <summary>
		/// The Erase token id.
		/// </summary>
		[Description("Erase")]
		public const int Erase = 11105;

		/// <summary>
		/// The Error token id.
		/// </summary>
		[Description("Error")]
		public const int Error = 11106;

		/// <summary>
		/// The Event token id.
		/// </summary>
		[Description("Event")]
		public const int Event = 11107;

		/// <summary>
		/// The Exit token id.
		/// </summary>
		[Description("Exit")]
		public const int Exit = 11108;

		/// <summary>
		/// The False token id.
		/// </summary>
		[Description("False")]
		public const int False = 11109;

		/// <summary>
		/// The Finally token id.
		/// </summary>
		[Description("Finally")]
		public const int Finally = 11110;

		/// <summary>
		/// The For token id.
		/// </summary>
		[Description("For")]
		public const int For = 11111;

		/// <summary>
		/// The Friend token id.
		/// </summary>
		[Description("Friend")]
		public const int Friend = 11112;

		/// <summary>
		/// The Function token id.
		/// </summary>
		[Description("Function")]
		public const int Function = 11113;

		/// <summary>
		/// The Get token id.
		/// </summary>
		[Description("Get")]
		public const int Get = 11114;

		/// <summary>
		/// The GetType token id.
		/// </summary>
		[Description("GetType")]
		public const int GetType = 11115;

		/// <summary>
		/// The GetXmlNamespace token id.
		/// </summary>
		[Description("GetXmlNamespace")]
		public const int GetXmlNamespace = 11116;

		/// <summary>
		/// The Global token id.
		/// </summary>
		[Description("Global")]
		public const int Global = 11117;

		/// <summary>
		/// The GoSub token id.
		/// </summary>
		[Description("GoSub")]
		public const int GoSub = 11118;

		/// <summary>
		/// The GoTo token id.
		/// </summary>
		[Description("GoTo")]
		public const int GoTo = 11119;

		/// <summary>
		/// The Handles token id.
		/// </summary>
		[Description("Handles")]
		public const int Handles = 11120;

		/// <summary>
		/// The If token id.
		/// </summary>
		[Description("If")]
		public const int If = 11121;

		/// <summary>
		/// The Implements token id.
		/// </summary>
		[Description("Implements")]
		public const int Implements = 11122;

		/// <summary>
		/// The Imports token id.
		/// </summary>
		[Description("Imports")]
		public const int Imports = 11123;

		/// <summary>
		/// The In token id.
		/// </summary>
		[Description("In")]
		public const int In = 11124;

		/// <summary>
		/// The Inherits token id.
		/// </summary>
		[Description("Inherits")]
		public const int Inherits = 11125;

		/// <summary>
		/// The Integer token id.
		/// </summary>
		[Description("Integer")]
		public const int Integer = 11126;

		/// <summary>
		/// The Interface token id.
		/// </summary>
		[Description("Interface")]
		public const int Interface = 11127;

		/// <summary>
		/// The Is token id.
		/// </summary>
		[Description("Is")]
		public const int Is = 11128;

		/// <summary>
		/// The IsNot token id.
		/// </summary>
		[Description("IsNot")]
		public const int IsNot = 11129;

		/// <summary>
		/// The Let token id.
		/// </summary>
		[Description("Let")]
		public const int Let = 11130;

		/// <summary>
		/// The Lib token id.
		/// </summary>
		[Description("Lib")]
		public const int Lib = 11131;

		/// <summary>
		/// The Like token id.
		/// </summary>
		[Description("Like")]
		public const int Like = 11132;

		/// <summary>
		/// The Long token id.
		/// </summary>
		[Description("Long")]
		public const int Long = 11133;

		/// <summary>
		/// The Loop token id.
		/// </summary>
		[Description("Loop")]
		public const int Loop = 11134;

		/// <summary>
		/// The Me token id.
		/// </summary>
		[Description("Me")]
		public const int Me = 11135;

		/// <summary>
		/// The Mod token id.
		/// </summary>
		[Description("Mod")]
		public const int Mod = 11136;

		/// <summary>
		/// The Module token id.
		/// </summary>
		[Description("Module")]
		public const int Module = 11137;

		/// <summary>
		/// The MustInherit token id.
		/// </summary>
		[Description("MustInherit")]
		public const int MustInherit = 11138;

		/// <summary>
		/// The MustOverride token id.
		/// </summary>
		[Description("MustOverride")]
		public const int MustOverride = 11139;

		/// <summary>
		/// The MyBase token id.
		/// </summary>
		[Description("MyBase")]
		public const int MyBase = 11140;

		/// <summary>
		/// The MyClass token id.
		/// </summary>
		[Description("MyClass")]
		public const int MyClass = 11141;

		/// <summary>
		/// The Namespace token id.
		/// </summary>
		[Description("Namespace")]
		public const int Namespace = 11142;

		/// <summary>
		/// The Narrowing token id.
		/// </summary>
		[Description("Narrowing")]
		public const int Narrowing = 11143;

		/// <summary>
		/// The New token id.
		/// </summary>
		[Description("New")]
		public const int New = 11144;

		/// <summary>
		/// The Next token id.
		/// </summary>
		[Description("Next")]
		public const int Next = 11145;

		/// <summary>
		/// The Not token id.
		/// </summary>
		[Description("Not")]
		public const int Not = 11146;

		/// <summary>
		/// The Nothing token id.
		/// </summary>
		[Description("Nothing")]
		public const int Nothing = 11147;

		/// <summary>
		/// The NotInheritable token id.
		/// </summary>
		[Description("NotInheritable")]
		public const int NotInheritable = 11148;

		/// <summary>
		/// The NotOverridable token id.
		/// </summary>
		[Description("NotOverridable")]
		public const int NotOverridable = 11149;

		/// <summary>
		/// The Object token id.
		/// </summary>
		[Description("Object")]
		public const int Object = 11150;

		/// <summary>
		/// The Of token id.
		/// </summary>
		[Description("Of")]
		public const int Of = 11151;

		/// <summary>
		/// The On token id.
		/// </summary>
		[Description("On")]
		public const int On = 11152;

		/// <summary>
		/// The Operator token id.
		/// </summary>
		[Description("Operator")]
		public const int Operator = 11153;

		/// <summary>
		/// The Option token id.
		/// </summary>
		[Description("Option")]
		public const int Option = 11154;

		/// <summary>
		/// The Optional token id.
		/// </summary>
		[Description("Optional")]
		public const int Optional = 11155;

		/// <summary>
		/// The Or token id.
		/// </summary>
		[Description("Or")]
		public const int Or = 11156;

		/// <summary>
		/// The OrElse token id.
		/// </summary>
		[Description("OrElse")]
		public const int OrElse = 11157;

		/// <summary>
		/// The Overloads token id.
		/// </summary>
		[Description("Overloads")]
		public const int Overloads = 11158;

		/// <summary>
		/// The Overridable token id.
		/// </summary>
		[Description("Overridable")]
		public const int Overridable = 11159;

		/// <summary>
		/// The Overrides token id.
		/// </summary>
		[Description("Overrides")]
		public const int Overrides = 11160;

		/// <summary>
		/// The ParamArray token id.
		/// </summary>
		[Description("ParamArray")]
		public const int ParamArray = 11161;

		/// <summary>
		/// The Partial token id.
		/// </summary>
		[Description("Partial")]
		public const int Partial = 11162;

		/// <summary>
		/// The Private token id.
		/// </summary>
		[Description("Private")]
		public const int Private = 11163;

		/// <summary>
		/// The Property token id.
		/// </summary>
		[Description("Property")]
		public const int Property = 11164;

		/// <summary>
		/// The Protected token id.
		/// </summary>
		[Description("Protected")]
		public const int Protected = 11165;

		/// <summary>
		/// The Public token id.
		/// </summary>
		[Description("Public")]
		public const int Public = 11166;

		/// <summary>
		/// The RaiseEvent token id.
		/// </summary>
		[Description("RaiseEvent")]
		public const int RaiseEvent = 11167;

		/// <summary>
		/// The ReadOnly token id.
		/// </summary>
		[Description("ReadOnly")]
		public const int ReadOnly = 11168;

		/// <summary>
		/// The ReDim token id.
		/// </summary>
		[Description("ReDim")]
		public const int ReDim = 11169;

		/// <summary>
		/// The Rem token id.
		/// </summary>
		[Description("Rem")]
		public const int Rem = 11170;

		/// <summary>
		/// The RemoveHandler token id.
		/// </summary>
		[Description("RemoveHandler")]
		public const int RemoveHandler = 11171;

		/// <summary>
		/// The Resume token id.
		/// </summary>
		[Description("Resume")]
		public const int Resume = 11172;

		/// <summary>
		/// The Return token id.
		/// </summary>
		[Description("Return")]
		public const int Return = 11173;

		/// <summary>
		/// The SByte token id.
		/// </summary>
		[Description("SByte")]
		public const int SByte = 11174;

		/// <summary>
		/// The Select token id.
		/// </summary>
		[Description("Select")]
		public const int Select = 11175;

		/// <summary>
		/// The Set token id.
		/// </summary>
		[Description("Set")]
		public const int Set = 11176;

		/// <summary>
		/// The Shadows token id.
		/// </summary>
		[Description("Shadows")]
		public const int Shadows = 11177;

		/// <summary>
		/// The Shared token id.
		/// </summary>
		[Description("Shared")]
		public const int Shared = 11178;

		/// <summary>
		/// The Short token id.
		/// </summary>
		[Description("Short")]
		public const int Short = 11179;

		/// <summary>
		/// The Single token id.
		/// </summary>
		[Description("Single")]
		public const int Single = 11180;

		/// <summary>
		/// The Static token id.
		/// </summary>
		[Description("Static")]
		public const int Static = 11181;

		/// <summary>
		/// The Step token id.
		/// </summary>
		[Description("Step")]
		public const int Step = 11182;

		/// <summary>
		/// The Stop token id.
		/// </summary>
		[Description("Stop")]
		public const int Stop = 11183;

		/// <summary>
		/// The String token id.
		/// </summary>
		[Description("String")]
		public const int String = 11184;

		/// <summary>
		/// The Structure token id.
		/// </summary>
		[Description("Structure")]
		public const int Structure = 11185;

		/// <summary>
		/// The Sub token id.
		/// </summary>
		[Description("Sub")]
		public const int Sub = 11186;

		/// <summary>
		/// The SyncLock token id.
		/// </summary>
		[Description("SyncLock")]
		public const int SyncLock = 11187;

		/// <summary>
		/// The Then token id.
		/// </summary>
		[Description("Then")]
		public const int Then = 11188;

		/// <summary>
		/// The Throw token id.
		/// </summary>
		[Description("Throw")]
		public const int Throw = 11189;

		/// <summary>
		/// The To token id.
		/// </summary>
		[Description("To")]
		public const int To = 11190;

		/// <summary>
		/// The True token id.
		/// </summary>
		[Description("True")]
		public const int True = 11191;

		/// <summary>
		/// The Try token id.
		/// </summary>
		[Description("Try")]
		public const int Try = 11192;

		/// <summary>
		/// The TryCast token id.
		/// </summary>
		[Description("TryCast")]
		public const int TryCast = 11193;

		/// <summary>
		/// The TypeOf token id.
		/// </summary>
		[Description("TypeOf")]
		public const int TypeOf = 11194;

		/// <summary>
		/// The UInteger token id.
		/// </summary>
		[Description("UInteger")]
		public const int UInteger = 11195;

		/// <summary>
		/// The ULong token id.
		/// </summary>
		[Description("ULong")]
		public const int ULong = 11196;

		/// <summary>
		/// The Until token id.
		/// </summary>
		[Description("Until")]
		public const int Until = 11197;

		/// <summary>
		/// The UShort token id.
		/// </summary>
		[Description("UShort")]
		public const int UShort = 11198;

		/// <summary>
		/// The Using token id.
		/// </summary>
		[Description("Using")]
		public const int Using = 11199;

		/// <summary>
		/// The Variant token id.
		/// </summary>
		[Description("Variant")]
		public const int Variant = 11200;

		/// <summary>
		/// The Wend token id.
		/// </summary>
		[Description("Wend")]
		public const int Wend = 11201;

		/// <summary>
		/// The When token id.
		/// </summary>
		[Description("When")]
		public const int When = 11202;

		/// <summary>
		/// The While token id.
		/// </summary>
		[Description("While")]
		public const int While = 11203;

		/// <summary>
		/// The Widening token id.
		/// </summary>
		[Description("Widening")]
		public const int Widening = 11204;

		/// <summary>
		/// The With token id.
		/// </summary>
		[Description("With")]
		public const int With = 11205;

		/// <summary>
		/// The WithEvents token id.
		/// </summary>
		[Description("WithEvents")]
		public const int WithEvents = 11206;

		/// <summary>
		/// The WriteOnly token id.
		/// </summary>
		[Description("WriteOnly")]
		public const int WriteOnly = 11207;

		/// <summary>
		/// The Xor token id.
		/// </summary>
		[Description("Xor")]
		public const int Xor = 11208;

		/// <summary>
		/// The Addition token id.
		/// </summary>
		[Description("+")]
		public const int Addition = 11209;

		/// <summary>
		/// The Subtraction token id.
		/// </summary>
		[Description("-")]
		public const int Subtraction = 11210;

		/// <summary>
		/// The Multiplication token id.
		/// </summary>
		[Description("*")]
		public const int Multiplication = 11211;

		/// <summary>
		/// The FloatingPointDivision token id.
		/// </summary>
		[Description("/")]
		public const int FloatingPointDivision = 11212;

		/// <summary>
		/// The IntegerDivision token id.
		/// </summary>
		[Description("\\")]
		public const int IntegerDivision = 11213;

		/// <summary>
		/// The Exponentiation token id.
		/// </summary>
		[Description("^")]
		public const int Exponentiation = 11214;

		/// <summary>
		/// The LessThan token id.
		/// </summary>
		[Description("<")]
		public const int LessThan = 11215;

		/// <summary>
		/// The GreaterThan token id.
		/// </summary>
		[Description(">")]
		public const int GreaterThan = 11216;

		/// <summary>
		/// The Equality token id.
		/// </summary>
		[Description("=")]
		public const int Equality = 11217;

		/// <summary>
		/// The Inequality token id.
		/// </summary>
		[Description("<>")]
		public const int Inequality = 11218;

		/// <summary>
		/// The LessThanOrEqual token id.
		/// </summary>
		[Description("<=")]
		public const int LessThanOrEqual = 11219;

		/// <summary>
		/// The GreaterThanOrEqual token id.
		/// </summary>
		[Description(">=")]
		public const int GreaterThanOrEqual = 11220;

		/// <summary>
		/// The Concatenation token id.
		/// </summary>
		[Description("&")]
		public const int Concatenation = 11221;

		/// <summary>
		/// The LeftShift token id.
		/// </summary>
		[Description("<<")]
		public const int LeftShift = 11222;

		/// <summary>
		/// The RightShift token id.
		/// </summary>
		[Description(">>")]
		public const int RightShift = 11223;

		/// <summary>
		/// The AdditionAssignment token id.
		/// </summary>
		[Description("+=")]
		public const int AdditionAssignment = 11224;

		/// <summary>
		/// The SubtractionAssignment token id.
		/// </summary>
		[Description("-=")]
		public const int SubtractionAssignment = 11225;

		/// <summary>
		/// The MultiplicationAssignment token id.
		/// </summary>
		[Description("*=")]
		public const int MultiplicationAssignment = 11226;

		/// <summary>
		/// The FloatingPointDivisionAssignment token id.
		/// </summary>
		[Description("/=")]
		public const int FloatingPointDivisionAssignment = 11227;

		/// <summary>
		/// The IntegerDivisionAssignment token id.
		/// </summary>
		[Description("\\=")]
		public const int IntegerDivisionAssignment = 11228;

		/// <summary>
		/// The ExponentiationAssignment token id.
		/// </summary>
		[Description("^=")]
		public const int ExponentiationAssignment = 11229;

		/// <summary>
		/// The ConcatenationAssignment token id.
		/// </summary>
		[Description("&=")]
		public const int ConcatenationAssignment = 11230;

		/// <summary>
		/// The LeftShiftAssignment token id.
		/// </summary>
		[Description("<<=")]
		public const int LeftShiftAssignment = 11231;

		/// <summary>
		/// The RightShiftAssignment token id.
		/// </summary>
		[Description(">>=")]
		public const int RightShiftAssignment = 11232;

		private class DescriptionAttribute : System.Attribute {
			private String descriptionValue;
			public DescriptionAttribute(String descriptionValue) {
				this.descriptionValue = descriptionValue;
			}
			public String Description {
				get {
					return descriptionValue;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating the minimum id in an ordinal list of ids.
		/// </summary>
		public override Int32 MinId {
			get {
				return VBTokenId.Whitespace;
			}
		}

		/// <summary>
		/// Gets a value indicating the maximum id in an ordinal list of ids.
		/// </summary>
		public override Int32 MaxId {
			get {
				return VBTokenId.RightShiftAssignment;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this provider contains the specified integer identifier.
		/// </summary>
		/// <param name="id">The integer identifier to check.</param>
		/// <returns>A value indicating whether this provider contains the specified identifier.</returns>
		public override Boolean ContainsId(Int32 id) {
			return ((id >= this.MinId) && (id <= this.MaxId));
		}

		private static FieldInfo[] GetFields() {
			return typeof(VBTokenId).GetTypeInfo().DeclaredFields.Where((System.Reflection.FieldInfo f) => {
				return f.IsPublic && f.IsStatic;
			}).ToArray<System.Reflection.FieldInfo>();
		}

		/// <summary>
		/// Gets the description of the token at the specified id.
		/// </summary>
		/// <param name="id">The id of the token for which to retrieve the description.</param>
		/// <returns>The description of the token at the specified id; or <c>null</c> if the id was not found.</returns>
		public override String GetDescription(Int32 id) {
			foreach (FieldInfo field in VBTokenId.GetFields()) {
				if (id.Equals(field.GetValue(null))) {
					System.Attribute attribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<System.Attribute>().FirstOrDefault();
					if (attribute != null)
						return ((DescriptionAttribute)attribute).Description;
					return field.Name;
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the key of the token at the specified id.
		/// </summary>
		/// <param name="id">The id of the token for which to retrieve the key.</param>
		/// <returns>The key of the token at the specified id; or <c>null</c> if the id was not found.</returns>
		public override String GetKey(Int32 id) {
			foreach (FieldInfo field in VBTokenId.GetFields()) {
				if (id.Equals(field.GetValue(null)))
					return field.Name;
			}
			return null;
		}

		/// <summary>
		/// Returns whether the specified token id is classified as a comment.
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the token id is classified as a comment; otherwise, <c>false</c>.</returns>
		public static bool IsCommentClassificationType(int id) {
			return ((id == VBTokenId.SingleLineComment) || (id == VBTokenId.RemComment));
		}

		/// <summary>
		/// Returns whether the specified token id belongs to a documentation comment.
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the token id belongs to a documentation comment; otherwise, <c>false</c>.</returns>
		public static bool IsDocumentationCommentClassificationType(int id) {
			return ((id >= VBTokenId.DocumentationCommentDelimiter) && (id <= VBTokenId.DocumentationCommentText));
		}

		/// <summary>
		/// Returns whether the specified token id is classified as a keyword.
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the token id is classified as a keyword; otherwise, <c>false</c>.</returns>
		public static bool IsKeywordClassificationType(int id) {
			// Contextual keywords (Aggregate to Where) and the reserved words (AddHandler to Xor)
			return (((id >= VBTokenId.Aggregate) && (id <= VBTokenId.Where)) || ((id >= VBTokenId.AddHandler) && (id <= VBTokenId.Xor)));
		}

		/// <summary>
		/// Returns whether the specified token id is classified as a number.
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the token id is classified as a number; otherwise, <c>false</c>.</returns>
		public static bool IsNumberClassificationType(int id) {
			return ((id >= VBTokenId.IntegerLiteral) && (id <= VBTokenId.DecimalLiteral));
		}

		/// <summary>
		/// Returns whether the specified token id is classified as an operator.
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the token id is classified as an operator; otherwise, <c>false</c>.</returns>
		public static bool IsOperatorClassificationType(int id) {
			return ((id >= VBTokenId.Addition) && (id <= VBTokenId.RightShiftAssignment));
		}

		/// <summary>
		/// Returns whether the specified token id is classified as a preprocessor keyword.
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the token id is classified as a preprocessor keyword; otherwise, <c>false</c>.</returns>
		public static bool IsPreprocessorKeywordClassificationType(int id) {
			return (id == VBTokenId.PreprocessorDirective);
		}

		/// <summary>
		/// Returns whether the specified token id is classified as a string.
		/// </summary>
		/// <param name="id">The token id to examine.</param>
		/// <returns><c>true</c> if the token id is classified as a string; otherwise, <c>false</c>.</returns>
		public static bool IsStringClassificationType(int id) {
			return ((id >= VBTokenId.StringLiteral) && (id <= VBTokenId.DateLiteral));
		}

	}
}
