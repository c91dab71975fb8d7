/*
 * Registry of integer ids for the Python syntax-tree node types, with one public constant per type
 * from 14000 to 14058, each tagged with a readable description through a private attribute. Node
 * classes return these constants from their Id property. Range checks use the fixed bounds MinId
 * and MaxId. GetDescription and GetKey map an id back to text by scanning the class's public
 * static fields with reflection on every call. Nothing is cached, so each lookup is a linear pass
 * over the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Ast.Implementation {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "14.2.610.0")]
	public class PythonAstNodeId : AstNodeIdProviderBase {

		/// <summary>
		/// Constants are listed by name, not by value: CompilationUnit holds 14000, the lowest, and
		/// the rest run from 14001 to 14058 in name order. A new constant needs a value inside the
		/// MinId to MaxId range, or MaxId must be moved, for ContainsId to accept it.
		/// </summary>
		[PythonAstNodeId.Description("Argument")]
		public const int Argument = 14001;

		[PythonAstNodeId.Description("Assert statement")]
		public const int AssertStatement = 14002;

		[PythonAstNodeId.Description("Assignment statement")]
		public const int AssignmentStatement = 14003;

		[PythonAstNodeId.Description("Attribute reference expression")]
		public const int AttributeReferenceExpression = 14004;

		[PythonAstNodeId.Description("Binary operator expression")]
		public const int BinaryOperatorExpression = 14005;

		[PythonAstNodeId.Description("Block statement")]
		public const int BlockStatement = 14006;

		[PythonAstNodeId.Description("Bound name")]
		public const int BoundName = 14007;

		[PythonAstNodeId.Description("Break statement")]
		public const int BreakStatement = 14008;

		[PythonAstNodeId.Description("Class declaration")]
		public const int ClassDeclaration = 14009;

		/// <summary>
		/// Lowest id; MinId returns it.
		/// </summary>
		[PythonAstNodeId.Description("Compilation unit")]
		public const int CompilationUnit = 14000;

		[PythonAstNodeId.Description("Comprehension clause base")]
		public const int ComprehensionClauseBase = 14010;

		[PythonAstNodeId.Description("Comprehension expression")]
		public const int ComprehensionExpression = 14011;

		[PythonAstNodeId.Description("Comprehension for")]
		public const int ComprehensionFor = 14012;

		[PythonAstNodeId.Description("Comprehension if")]
		public const int ComprehensionIf = 14013;

		[PythonAstNodeId.Description("Conditional expression")]
		public const int ConditionalExpression = 14014;

		[PythonAstNodeId.Description("Continue statement")]
		public const int ContinueStatement = 14015;

		[PythonAstNodeId.Description("Decorator")]
		public const int Decorator = 14016;

		[PythonAstNodeId.Description("Declaration base")]
		public const int DeclarationBase = 14017;

		[PythonAstNodeId.Description("Delete statement")]
		public const int DeleteStatement = 14018;

		[PythonAstNodeId.Description("Dictionary expression")]
		public const int DictionaryExpression = 14019;

		[PythonAstNodeId.Description("Ellipsis")]
		public const int Ellipsis = 14020;

		[PythonAstNodeId.Description("Execute statement")]
		public const int ExecuteStatement = 14021;

		[PythonAstNodeId.Description("Expression")]
		public const int Expression = 14022;

		[PythonAstNodeId.Description("Expression statement")]
		public const int ExpressionStatement = 14023;

		[PythonAstNodeId.Description("For statement")]
		public const int ForStatement = 14024;

		[PythonAstNodeId.Description("From import statement")]
		public const int FromImportStatement = 14025;

		[PythonAstNodeId.Description("Function declaration")]
		public const int FunctionDeclaration = 14026;

		[PythonAstNodeId.Description("Generator expression")]
		public const int GeneratorExpression = 14027;

		[PythonAstNodeId.Description("Global statement")]
		public const int GlobalStatement = 14028;

		[PythonAstNodeId.Description("If statement")]
		public const int IfStatement = 14029;

		[PythonAstNodeId.Description("If statement condition")]
		public const int IfStatementCondition = 14030;

		[PythonAstNodeId.Description("Import statement")]
		public const int ImportStatement = 14031;

		[PythonAstNodeId.Description("Invocation expression")]
		public const int InvocationExpression = 14032;

		[PythonAstNodeId.Description("Key value expression")]
		public const int KeyValueExpression = 14033;

		[PythonAstNodeId.Description("Lambda expression")]
		public const int LambdaExpression = 14034;

		[PythonAstNodeId.Description("List expression")]
		public const int ListExpression = 14035;

		[PythonAstNodeId.Description("Literal expression")]
		public const int LiteralExpression = 14036;

		[PythonAstNodeId.Description("Non local statement")]
		public const int NonLocalStatement = 14037;

		[PythonAstNodeId.Description("Parameter")]
		public const int Parameter = 14038;

		[PythonAstNodeId.Description("Parenthesized expression")]
		public const int ParenthesizedExpression = 14039;

		[PythonAstNodeId.Description("Pass statement")]
		public const int PassStatement = 14040;

		[PythonAstNodeId.Description("Print statement")]
		public const int PrintStatement = 14041;

		[PythonAstNodeId.Description("Raise statement")]
		public const int RaiseStatement = 14042;

		[PythonAstNodeId.Description("Return statement")]
		public const int ReturnStatement = 14043;

		[PythonAstNodeId.Description("Set expression")]
		public const int SetExpression = 14044;

		[PythonAstNodeId.Description("Simple name")]
		public const int SimpleName = 14045;

		[PythonAstNodeId.Description("Slice expression")]
		public const int SliceExpression = 14046;

		[PythonAstNodeId.Description("Slice item")]
		public const int SliceItem = 14047;

		[PythonAstNodeId.Description("Star expression")]
		public const int StarExpression = 14048;

		[PythonAstNodeId.Description("Statement")]
		public const int Statement = 14049;

		[PythonAstNodeId.Description("String conversion expression")]
		public const int StringConversionExpression = 14050;

		[PythonAstNodeId.Description("Subscription expression")]
		public const int SubscriptionExpression = 14051;

		[PythonAstNodeId.Description("Try statement")]
		public const int TryStatement = 14052;

		[PythonAstNodeId.Description("Try statement except clause")]
		public const int TryStatementExceptClause = 14053;

		[PythonAstNodeId.Description("Tuple expression")]
		public const int TupleExpression = 14054;

		[PythonAstNodeId.Description("Unary operator expression")]
		public const int UnaryOperatorExpression = 14055;

		[PythonAstNodeId.Description("While statement")]
		public const int WhileStatement = 14056;

		[PythonAstNodeId.Description("With statement")]
		public const int WithStatement = 14057;

		/// <summary>
		/// Highest id and the value MaxId returns. A constant added above it without updating MaxId
		/// would fall outside ContainsId.
		/// </summary>
		[PythonAstNodeId.Description("Yield expression")]
		public const int YieldExpression = 14058;

		#region DescriptionAttribute

		/// <summary>
		/// Private and nested, so only this class can apply it; GetDescription reads it back by
		/// type through reflection.
		/// </summary>
		private class DescriptionAttribute : Attribute {
			private string descriptionValue;

			public DescriptionAttribute(string descriptionValue) {
				this.descriptionValue = descriptionValue;
			}

			public string Description { get { return this.descriptionValue; } }
		}

		#endregion

		public override int MinId {
			get { return PythonAstNodeId.CompilationUnit; }
		}

		public override int MaxId {
			get { return PythonAstNodeId.YieldExpression; }
		}

		/// <summary>
		/// Inclusive bounds check: 14000 and 14058 are inside, while 13999 and 14059 are not. It
		/// only tests the range, so it accepts every value in it without looking up a field.
		/// </summary>
		public override bool ContainsId(int id) {
			return ((id >= this.MinId) && (id <= this.MaxId));
		}

		/// <summary>
		/// Const fields are static, so the filter keeps every id constant and drops any non-public
		/// field. DeclaredFields returns only fields declared on PythonAstNodeId itself, not those
		/// inherited from AstNodeIdProviderBase.
		/// </summary>
		private static FieldInfo[] GetFields() {
			return typeof(PythonAstNodeId).GetTypeInfo().DeclaredFields.Where(f => (f.IsPublic) && (f.IsStatic)).ToArray();
		}

		public override string GetDescription(int id) {
			foreach (FieldInfo field in GetFields()) {
				// GetValue boxes the constant, and int.Equals(object) is true only for a boxed int
				// with the same value, so 14037 matches the NonLocalStatement field.
				if (id.Equals(field.GetValue(null))) {
					// Inherited attributes are not considered. If a field lacks the attribute, its
					// name is returned instead, so once a field matches the result is never null.
					object attr = field.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();
					if (attr != null) return ((DescriptionAttribute)attr).Description;
					else return field.Name;
				}
			}

			// An id with no matching constant, including any id outside 14000 to 14058, gives null
			// rather than an exception.
			return null;
		}

		/// <summary>
		/// Runs the same scan as GetDescription but returns the constant's own name, so 14039 gives
		/// "ParenthesizedExpression" where GetDescription gives "Parenthesized expression".
		/// </summary>
		public override string GetKey(int id) {
			foreach (FieldInfo field in GetFields()) {
				if (id.Equals(field.GetValue(null)))
					return field.Name;
			}

			// Null for an id that matches no constant.
			return null;
		}

	}
}

#pragma warning restore 1591
