using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// Contains node identifier constants.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.2.590.0")]
	public class DotNetAstNodeId : QuaneniaSoftware.Text.Parsing.Implementation.AstNodeIdProviderBase {
		private class DescriptionAttribute : System.Attribute {
			
			string descriptionValue;
			
			public DescriptionAttribute(string descriptionValue) {
				this.descriptionValue = descriptionValue;
			}
			public string Description { get { return descriptionValue; } }			
		}
		
		/// <summary>
		/// Accessor body.
		/// </summary>
		[DescriptionAttribute("Accessor body")]
		public const int AccessorBody = 10000;
		/// <summary>
		/// Accessor declaration.
		/// </summary>
		[DescriptionAttribute("Accessor declaration")]
		public const int AccessorDeclaration = 10001;
		/// <summary>
		/// Address of expression (VB only).
		/// </summary>
		[DescriptionAttribute("Address of expression (VB only)")]
		public const int AddressOfExpression = 10002;
		/// <summary>
		/// Aggregate query operator (VB only).
		/// </summary>
		[DescriptionAttribute("Aggregate query operator (VB only)")]
		public const int AggregateQueryOperator = 10003;
		/// <summary>
		/// Anonymous method expression.
		/// </summary>
		[DescriptionAttribute("Anonymous method expression")]
		public const int AnonymousMethodExpression = 10004;
		/// <summary>
		/// Argument.
		/// </summary>
		[DescriptionAttribute("Argument")]
		public const int Argument = 10005;
		/// <summary>
		/// Array erase statement.
		/// </summary>
		[DescriptionAttribute("Array erase statement")]
		public const int ArrayEraseStatement = 10006;
		/// <summary>
		/// Array reallocate clause.
		/// </summary>
		[DescriptionAttribute("Array reallocate clause")]
		public const int ArrayReallocateClause = 10007;
		/// <summary>
		/// Array reallocate statement.
		/// </summary>
		[DescriptionAttribute("Array reallocate statement")]
		public const int ArrayReallocateStatement = 10008;
		/// <summary>
		/// Assignment expression.
		/// </summary>
		[DescriptionAttribute("Assignment expression")]
		public const int AssignmentExpression = 10009;
		/// <summary>
		/// Attribute.
		/// </summary>
		[DescriptionAttribute("Attribute")]
		public const int Attribute = 10010;
		/// <summary>
		/// Attribute argument.
		/// </summary>
		[DescriptionAttribute("Attribute argument")]
		public const int AttributeArgument = 10011;
		/// <summary>
		/// Attribute section.
		/// </summary>
		[DescriptionAttribute("Attribute section")]
		public const int AttributeSection = 10012;
		/// <summary>
		/// Await expression.
		/// </summary>
		[DescriptionAttribute("Await expression")]
		public const int AwaitExpression = 10013;
		/// <summary>
		/// Binary operator expression.
		/// </summary>
		[DescriptionAttribute("Binary operator expression")]
		public const int BinaryOperatorExpression = 10014;
		/// <summary>
		/// Block statement.
		/// </summary>
		[DescriptionAttribute("Block statement")]
		public const int BlockStatement = 10015;
		/// <summary>
		/// Break statement.
		/// </summary>
		[DescriptionAttribute("Break statement")]
		public const int BreakStatement = 10016;
		/// <summary>
		/// Cast expression.
		/// </summary>
		[DescriptionAttribute("Cast expression")]
		public const int CastExpression = 10017;
		/// <summary>
		/// Catch clause.
		/// </summary>
		[DescriptionAttribute("Catch clause")]
		public const int CatchClause = 10018;
		/// <summary>
		/// Checked expression.
		/// </summary>
		[DescriptionAttribute("Checked expression")]
		public const int CheckedExpression = 10019;
		/// <summary>
		/// Checked statement.
		/// </summary>
		[DescriptionAttribute("Checked statement")]
		public const int CheckedStatement = 10020;
		/// <summary>
		/// Class body.
		/// </summary>
		[DescriptionAttribute("Class body")]
		public const int ClassBody = 10021;
		/// <summary>
		/// Class declaration.
		/// </summary>
		[DescriptionAttribute("Class declaration")]
		public const int ClassDeclaration = 10022;
		/// <summary>
		/// Compilation unit.
		/// </summary>
		[DescriptionAttribute("Compilation unit")]
		public const int CompilationUnit = 10023;
		/// <summary>
		/// Compilation unit option.
		/// </summary>
		[DescriptionAttribute("Compilation unit option")]
		public const int CompilationUnitOption = 10024;
		/// <summary>
		/// Conditional expression.
		/// </summary>
		[DescriptionAttribute("Conditional expression")]
		public const int ConditionalExpression = 10025;
		/// <summary>
		/// Constructor body.
		/// </summary>
		[DescriptionAttribute("Constructor body")]
		public const int ConstructorBody = 10026;
		/// <summary>
		/// Constructor declaration.
		/// </summary>
		[DescriptionAttribute("Constructor declaration")]
		public const int ConstructorDeclaration = 10027;
		/// <summary>
		/// Continue statement.
		/// </summary>
		[DescriptionAttribute("Continue statement")]
		public const int ContinueStatement = 10028;
		/// <summary>
		/// Default value expression.
		/// </summary>
		[DescriptionAttribute("Default value expression")]
		public const int DefaultValueExpression = 10029;
		/// <summary>
		/// Delegate declaration.
		/// </summary>
		[DescriptionAttribute("Delegate declaration")]
		public const int DelegateDeclaration = 10030;
		/// <summary>
		/// Distinct query operator (VB only).
		/// </summary>
		[DescriptionAttribute("Distinct query operator (VB only)")]
		public const int DistinctQueryOperator = 10031;
		/// <summary>
		/// Documentation comment.
		/// </summary>
		[DescriptionAttribute("Documentation comment")]
		public const int DocumentationComment = 10032;
		/// <summary>
		/// Do statement.
		/// </summary>
		[DescriptionAttribute("Do statement")]
		public const int DoStatement = 10033;
		/// <summary>
		/// Else if section (VB only).
		/// </summary>
		[DescriptionAttribute("Else if section (VB only)")]
		public const int ElseIfSection = 10034;
		/// <summary>
		/// End statement.
		/// </summary>
		[DescriptionAttribute("End statement")]
		public const int EndStatement = 10035;
		/// <summary>
		/// Enumeration body.
		/// </summary>
		[DescriptionAttribute("Enumeration body")]
		public const int EnumerationBody = 10036;
		/// <summary>
		/// Enumeration declaration.
		/// </summary>
		[DescriptionAttribute("Enumeration declaration")]
		public const int EnumerationDeclaration = 10037;
		/// <summary>
		/// Enumeration member declaration.
		/// </summary>
		[DescriptionAttribute("Enumeration member declaration")]
		public const int EnumerationMemberDeclaration = 10038;
		/// <summary>
		/// Event body.
		/// </summary>
		[DescriptionAttribute("Event body")]
		public const int EventBody = 10039;
		/// <summary>
		/// Event declaration.
		/// </summary>
		[DescriptionAttribute("Event declaration")]
		public const int EventDeclaration = 10040;
		/// <summary>
		/// Exit statement.
		/// </summary>
		[DescriptionAttribute("Exit statement")]
		public const int ExitStatement = 10041;
		/// <summary>
		/// Expression.
		/// </summary>
		[DescriptionAttribute("Expression")]
		public const int Expression = 10042;
		/// <summary>
		/// Expression statement.
		/// </summary>
		[DescriptionAttribute("Expression statement")]
		public const int ExpressionStatement = 10043;
		/// <summary>
		/// External alias directive.
		/// </summary>
		[DescriptionAttribute("External alias directive")]
		public const int ExternalAliasDirective = 10044;
		/// <summary>
		/// External alias directive section.
		/// </summary>
		[DescriptionAttribute("External alias directive section")]
		public const int ExternalAliasDirectiveSection = 10045;
		/// <summary>
		/// Field declaration.
		/// </summary>
		[DescriptionAttribute("Field declaration")]
		public const int FieldDeclaration = 10046;
		/// <summary>
		/// Fixed size buffer declaration.
		/// </summary>
		[DescriptionAttribute("Fixed size buffer declaration")]
		public const int FixedSizeBufferDeclaration = 10047;
		/// <summary>
		/// Fixed size buffer declarator.
		/// </summary>
		[DescriptionAttribute("Fixed size buffer declarator")]
		public const int FixedSizeBufferDeclarator = 10048;
		/// <summary>
		/// Fixed statement.
		/// </summary>
		[DescriptionAttribute("Fixed statement")]
		public const int FixedStatement = 10049;
		/// <summary>
		/// For each statement.
		/// </summary>
		[DescriptionAttribute("For each statement")]
		public const int ForEachStatement = 10050;
		/// <summary>
		/// For statement.
		/// </summary>
		[DescriptionAttribute("For statement")]
		public const int ForStatement = 10051;
		/// <summary>
		/// From query operator.
		/// </summary>
		[DescriptionAttribute("From query operator")]
		public const int FromQueryOperator = 10052;
		/// <summary>
		/// Go to statement.
		/// </summary>
		[DescriptionAttribute("Go to statement")]
		public const int GoToStatement = 10053;
		/// <summary>
		/// Group query operator.
		/// </summary>
		[DescriptionAttribute("Group query operator")]
		public const int GroupQueryOperator = 10054;
		/// <summary>
		/// If statement.
		/// </summary>
		[DescriptionAttribute("If statement")]
		public const int IfStatement = 10055;
		/// <summary>
		/// Initializer expression.
		/// </summary>
		[DescriptionAttribute("Initializer expression")]
		public const int InitializerExpression = 10056;
		/// <summary>
		/// Instance expression.
		/// </summary>
		[DescriptionAttribute("Instance expression")]
		public const int InstanceExpression = 10057;
		/// <summary>
		/// Interface accessor declaration.
		/// </summary>
		[DescriptionAttribute("Interface accessor declaration")]
		public const int InterfaceAccessorDeclaration = 10058;
		/// <summary>
		/// Interface body.
		/// </summary>
		[DescriptionAttribute("Interface body")]
		public const int InterfaceBody = 10059;
		/// <summary>
		/// Interface declaration.
		/// </summary>
		[DescriptionAttribute("Interface declaration")]
		public const int InterfaceDeclaration = 10060;
		/// <summary>
		/// Interface event declaration.
		/// </summary>
		[DescriptionAttribute("Interface event declaration")]
		public const int InterfaceEventDeclaration = 10061;
		/// <summary>
		/// Interface member declaration.
		/// </summary>
		[DescriptionAttribute("Interface member declaration")]
		public const int InterfaceMemberDeclaration = 10062;
		/// <summary>
		/// Interface method declaration.
		/// </summary>
		[DescriptionAttribute("Interface method declaration")]
		public const int InterfaceMethodDeclaration = 10063;
		/// <summary>
		/// Interface property declaration.
		/// </summary>
		[DescriptionAttribute("Interface property declaration")]
		public const int InterfacePropertyDeclaration = 10064;
		/// <summary>
		/// Invocation expression.
		/// </summary>
		[DescriptionAttribute("Invocation expression")]
		public const int InvocationExpression = 10065;
		/// <summary>
		/// Is type of expression.
		/// </summary>
		[DescriptionAttribute("Is type of expression")]
		public const int IsTypeOfExpression = 10066;
		/// <summary>
		/// Join query operator.
		/// </summary>
		[DescriptionAttribute("Join query operator")]
		public const int JoinQueryOperator = 10067;
		/// <summary>
		/// Labeled statement.
		/// </summary>
		[DescriptionAttribute("Labeled statement")]
		public const int LabeledStatement = 10068;
		/// <summary>
		/// Lambda expression.
		/// </summary>
		[DescriptionAttribute("Lambda expression")]
		public const int LambdaExpression = 10069;
		/// <summary>
		/// Let query operator.
		/// </summary>
		[DescriptionAttribute("Let query operator")]
		public const int LetQueryOperator = 10070;
		/// <summary>
		/// Literal expression.
		/// </summary>
		[DescriptionAttribute("Literal expression")]
		public const int LiteralExpression = 10071;
		/// <summary>
		/// Local variable declaration.
		/// </summary>
		[DescriptionAttribute("Local variable declaration")]
		public const int LocalVariableDeclaration = 10072;
		/// <summary>
		/// Lock statement.
		/// </summary>
		[DescriptionAttribute("Lock statement")]
		public const int LockStatement = 10073;
		/// <summary>
		/// Member access.
		/// </summary>
		[DescriptionAttribute("Member access")]
		public const int MemberAccess = 10074;
		/// <summary>
		/// Method body.
		/// </summary>
		[DescriptionAttribute("Method body")]
		public const int MethodBody = 10075;
		/// <summary>
		/// Method declaration.
		/// </summary>
		[DescriptionAttribute("Method declaration")]
		public const int MethodDeclaration = 10076;
		/// <summary>
		/// Namespace body.
		/// </summary>
		[DescriptionAttribute("Namespace body")]
		public const int NamespaceBody = 10077;
		/// <summary>
		/// Namespace declaration.
		/// </summary>
		[DescriptionAttribute("Namespace declaration")]
		public const int NamespaceDeclaration = 10078;
		/// <summary>
		/// Object creation expression.
		/// </summary>
		[DescriptionAttribute("Object creation expression")]
		public const int ObjectCreationExpression = 10079;
		/// <summary>
		/// Operator body.
		/// </summary>
		[DescriptionAttribute("Operator body")]
		public const int OperatorBody = 10080;
		/// <summary>
		/// Operator declaration.
		/// </summary>
		[DescriptionAttribute("Operator declaration")]
		public const int OperatorDeclaration = 10081;
		/// <summary>
		/// Order by query operator.
		/// </summary>
		[DescriptionAttribute("Order by query operator")]
		public const int OrderByQueryOperator = 10082;
		/// <summary>
		/// Ordering.
		/// </summary>
		[DescriptionAttribute("Ordering")]
		public const int Ordering = 10083;
		/// <summary>
		/// Parameter declaration.
		/// </summary>
		[DescriptionAttribute("Parameter declaration")]
		public const int ParameterDeclaration = 10084;
		/// <summary>
		/// Parenthesized expression.
		/// </summary>
		[DescriptionAttribute("Parenthesized expression")]
		public const int ParenthesizedExpression = 10085;
		/// <summary>
		/// Preprocessor directive.
		/// </summary>
		[DescriptionAttribute("Preprocessor directive")]
		public const int PreprocessorDirective = 10086;
		/// <summary>
		/// Property body.
		/// </summary>
		[DescriptionAttribute("Property body")]
		public const int PropertyBody = 10087;
		/// <summary>
		/// Property declaration.
		/// </summary>
		[DescriptionAttribute("Property declaration")]
		public const int PropertyDeclaration = 10088;
		/// <summary>
		/// Qualified name.
		/// </summary>
		[DescriptionAttribute("Qualified name")]
		public const int QualifiedName = 10089;
		/// <summary>
		/// Query expression.
		/// </summary>
		[DescriptionAttribute("Query expression")]
		public const int QueryExpression = 10090;
		/// <summary>
		/// Query operator.
		/// </summary>
		[DescriptionAttribute("Query operator")]
		public const int QueryOperator = 10091;
		/// <summary>
		/// Range variable declaration.
		/// </summary>
		[DescriptionAttribute("Range variable declaration")]
		public const int RangeVariableDeclaration = 10092;
		/// <summary>
		/// Range variable declarator.
		/// </summary>
		[DescriptionAttribute("Range variable declarator")]
		public const int RangeVariableDeclarator = 10093;
		/// <summary>
		/// Region preprocessor directive.
		/// </summary>
		[DescriptionAttribute("Region preprocessor directive")]
		public const int RegionPreprocessorDirective = 10094;
		/// <summary>
		/// Return statement.
		/// </summary>
		[DescriptionAttribute("Return statement")]
		public const int ReturnStatement = 10095;
		/// <summary>
		/// Return type declaration.
		/// </summary>
		[DescriptionAttribute("Return type declaration")]
		public const int ReturnTypeDeclaration = 10096;
		/// <summary>
		/// Return type expression (used by resolver).
		/// </summary>
		[DescriptionAttribute("Return type expression (used by resolver)")]
		public const int ReturnTypeExpression = 10097;
		/// <summary>
		/// Select query operator.
		/// </summary>
		[DescriptionAttribute("Select query operator")]
		public const int SelectQueryOperator = 10098;
		/// <summary>
		/// Simple name.
		/// </summary>
		[DescriptionAttribute("Simple name")]
		public const int SimpleName = 10099;
		/// <summary>
		/// Size of expression.
		/// </summary>
		[DescriptionAttribute("Size of expression")]
		public const int SizeOfExpression = 10100;
		/// <summary>
		/// Skip query operator (VB only).
		/// </summary>
		[DescriptionAttribute("Skip query operator (VB only)")]
		public const int SkipQueryOperator = 10101;
		/// <summary>
		/// Skip while query operator (VB only).
		/// </summary>
		[DescriptionAttribute("Skip while query operator (VB only)")]
		public const int SkipWhileQueryOperator = 10102;
		/// <summary>
		/// Stack allocation initializer.
		/// </summary>
		[DescriptionAttribute("Stack allocation initializer")]
		public const int StackAllocationInitializer = 10103;
		/// <summary>
		/// Statement.
		/// </summary>
		[DescriptionAttribute("Statement")]
		public const int Statement = 10104;
		/// <summary>
		/// Stop statement.
		/// </summary>
		[DescriptionAttribute("Stop statement")]
		public const int StopStatement = 10105;
		/// <summary>
		/// Structure body.
		/// </summary>
		[DescriptionAttribute("Structure body")]
		public const int StructureBody = 10106;
		/// <summary>
		/// Structure declaration.
		/// </summary>
		[DescriptionAttribute("Structure declaration")]
		public const int StructureDeclaration = 10107;
		/// <summary>
		/// Switch section.
		/// </summary>
		[DescriptionAttribute("Switch section")]
		public const int SwitchSection = 10108;
		/// <summary>
		/// Switch statement.
		/// </summary>
		[DescriptionAttribute("Switch statement")]
		public const int SwitchStatement = 10109;
		/// <summary>
		/// Take query operator (VB only).
		/// </summary>
		[DescriptionAttribute("Take query operator (VB only)")]
		public const int TakeQueryOperator = 10110;
		/// <summary>
		/// Take while query operator (VB only).
		/// </summary>
		[DescriptionAttribute("Take while query operator (VB only)")]
		public const int TakeWhileQueryOperator = 10111;
		/// <summary>
		/// Throw statement.
		/// </summary>
		[DescriptionAttribute("Throw statement")]
		public const int ThrowStatement = 10112;
		/// <summary>
		/// Try cast expression.
		/// </summary>
		[DescriptionAttribute("Try cast expression")]
		public const int TryCastExpression = 10113;
		/// <summary>
		/// Try statement.
		/// </summary>
		[DescriptionAttribute("Try statement")]
		public const int TryStatement = 10114;
		/// <summary>
		/// Type declaration.
		/// </summary>
		[DescriptionAttribute("Type declaration")]
		public const int TypeDeclaration = 10115;
		/// <summary>
		/// Type member declaration.
		/// </summary>
		[DescriptionAttribute("Type member declaration")]
		public const int TypeMemberDeclaration = 10116;
		/// <summary>
		/// Type of expression.
		/// </summary>
		[DescriptionAttribute("Type of expression")]
		public const int TypeOfExpression = 10117;
		/// <summary>
		/// Type parameter.
		/// </summary>
		[DescriptionAttribute("Type parameter")]
		public const int TypeParameter = 10118;
		/// <summary>
		/// Unary operator expression.
		/// </summary>
		[DescriptionAttribute("Unary operator expression")]
		public const int UnaryOperatorExpression = 10119;
		/// <summary>
		/// Unchecked expression.
		/// </summary>
		[DescriptionAttribute("Unchecked expression")]
		public const int UncheckedExpression = 10120;
		/// <summary>
		/// Unchecked statement.
		/// </summary>
		[DescriptionAttribute("Unchecked statement")]
		public const int UncheckedStatement = 10121;
		/// <summary>
		/// Unsafe statement.
		/// </summary>
		[DescriptionAttribute("Unsafe statement")]
		public const int UnsafeStatement = 10122;
		/// <summary>
		/// Unstructured error handler statement.
		/// </summary>
		[DescriptionAttribute("Unstructured error handler statement")]
		public const int UnstructuredErrorHandlerStatement = 10123;
		/// <summary>
		/// Unstructured error resume statement.
		/// </summary>
		[DescriptionAttribute("Unstructured error resume statement")]
		public const int UnstructuredErrorResumeStatement = 10124;
		/// <summary>
		/// Unstructured error throw statement.
		/// </summary>
		[DescriptionAttribute("Unstructured error throw statement")]
		public const int UnstructuredErrorThrowStatement = 10125;
		/// <summary>
		/// Using directive.
		/// </summary>
		[DescriptionAttribute("Using directive")]
		public const int UsingDirective = 10126;
		/// <summary>
		/// Using directive section.
		/// </summary>
		[DescriptionAttribute("Using directive section")]
		public const int UsingDirectiveSection = 10127;
		/// <summary>
		/// Using statement.
		/// </summary>
		[DescriptionAttribute("Using statement")]
		public const int UsingStatement = 10128;
		/// <summary>
		/// Variable declaration expression.
		/// </summary>
		[DescriptionAttribute("Variable declaration expression")]
		public const int VariableDeclarationExpression = 10129;
		/// <summary>
		/// Variable declarator.
		/// </summary>
		[DescriptionAttribute("Variable declarator")]
		public const int VariableDeclarator = 10130;
		/// <summary>
		/// Where query operator.
		/// </summary>
		[DescriptionAttribute("Where query operator")]
		public const int WhereQueryOperator = 10131;
		/// <summary>
		/// While statement.
		/// </summary>
		[DescriptionAttribute("While statement")]
		public const int WhileStatement = 10132;
		/// <summary>
		/// With statement (VB only).
		/// </summary>
		[DescriptionAttribute("With statement (VB only)")]
		public const int WithStatement = 10133;
		/// <summary>
		/// With target expression (VB only).
		/// </summary>
		[DescriptionAttribute("With target expression (VB only)")]
		public const int WithTargetExpression = 10134;
		/// <summary>
		/// Xml namespace expression (VB only).
		/// </summary>
		[DescriptionAttribute("Xml namespace expression (VB only)")]
		public const int XmlNamespaceExpression = 10135;
		/// <summary>
		/// Yield statement.
		/// </summary>
		[DescriptionAttribute("Yield statement")]
		public const int YieldStatement = 10136;

		/// <summary>
		/// Gets the minimum value.
		/// </summary>
		/// <value>The minimum value.</value>
		public override int MinId { get { return AccessorBody; } }

		/// <summary>
		/// Gets the maximum value.
		/// </summary>
		/// <value>The maximum value.</value>
		public override int MaxId { get { return YieldStatement; } }

		/// <summary>
		/// Gets whether the specified node identifier is contained within this specific <see cref="IAstNodeIdProvider"/>.
		/// </summary>
		/// <param name="id">The node identifier to test.</param>
		/// <returns>
		/// <c>True</c> if the node identifier is contained within this specific <see cref="IAstNodeIdProvider"/>; otherwise, <c>false</c>.
		/// </returns>
		public override bool ContainsId(int id) {
			return ((id >= this.MinId) && (id <= this.MaxId));
		}
		
		private static FieldInfo[] GetFields() {
			return (from f in typeof(DotNetAstNodeId).GetTypeInfo().DeclaredFields
				where f.IsPublic && f.IsStatic
				select f).ToArray();
		}

		/// <summary>
		/// Gets the description for an identifier.
		/// </summary>
		/// <param name="id">An ID.</param>
		/// <returns>
		/// The description of the ID or <c>null</c> if none.
		/// </returns>
		public override string GetDescription(int id) {
			foreach (var field in GetFields()) {
				if (id.Equals(field.GetValue(null))) {
					var attribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
					if (attribute != null) return attribute.Description;
					else return field.Name;
				}
			}
			
			return null;
		}

		/// <summary>
		/// Gets the key for an identifier.
		/// </summary>
		/// <param name="id">An ID.</param>
		/// <returns>The key of the ID if known; otherwise, <c>null</c>.</returns>
		public override string GetKey(int id) {
			foreach (var field in GetFields()) {
				if (id.Equals(field.GetValue(null))) {
					return field.Name;
				}
			}
			
			return null;
		}
	}
}
