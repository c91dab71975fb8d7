namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation {
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	using global::System.Diagnostics.CodeAnalysis;
	using global::System.Globalization;
	using global::System.Linq;
	using global::System.Reflection;
	using global::QuaneniaSoftware.Text;
	using global::QuaneniaSoftware.Text.Implementation;
	using global::QuaneniaSoftware.Text.Languages.JavaScript;
	using global::QuaneniaSoftware.Text.Languages.JavaScript.Ast;
	using global::QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
	using global::QuaneniaSoftware.Text.Parsing;
	using global::QuaneniaSoftware.Text.Parsing.Implementation;



	/// <summary>
	/// Provides a generated mapping of AST node IDs to descriptions for easier debugging.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.581.0")]
	public class JavaScriptAstNodeId : AstNodeIdProviderBase {

		/// <summary>
		/// This attribute is private, so descriptions can only be attached inside this class and
		/// are read back through reflection in GetDescription.
		/// </summary>
		private class DescriptionAttribute : Attribute {
			private string descriptionValue;

			public DescriptionAttribute(string descriptionValue) {
				this.descriptionValue = descriptionValue;
			}

			public string Description {
				get { return this.descriptionValue; }
			}
		}


		/// <summary>
		/// Represents the Argument node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Argument")]
		public const int Argument = 13001;

		/// <summary>
		/// Represents the ArrayInitializerExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Array initializer expression")]
		public const int ArrayInitializerExpression = 13002;

		/// <summary>
		/// Represents the AssignmentExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Assignment expression")]
		public const int AssignmentExpression = 13000;

		/// <summary>
		/// Represents the BinaryOperatorExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Binary operator expression")]
		public const int BinaryOperatorExpression = 13003;

		/// <summary>
		/// Represents the BlockStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Block statement")]
		public const int BlockStatement = 13004;

		/// <summary>
		/// Represents the BreakStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Break statement")]
		public const int BreakStatement = 13005;

		/// <summary>
		/// Represents the CatchClause node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Catch clause")]
		public const int CatchClause = 13006;

		/// <summary>
		/// Represents the CompilationUnit node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Compilation unit")]
		public const int CompilationUnit = 13007;

		/// <summary>
		/// Represents the ConditionalExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Conditional expression")]
		public const int ConditionalExpression = 13008;

		/// <summary>
		/// Represents the ContinueStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Continue statement")]
		public const int ContinueStatement = 13009;

		/// <summary>
		/// Represents the DebuggerStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Debugger statement")]
		public const int DebuggerStatement = 13010;

		/// <summary>
		/// Represents the DoStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Do statement")]
		public const int DoStatement = 13011;

		/// <summary>
		/// Represents the Expression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Expression")]
		public const int Expression = 13012;

		/// <summary>
		/// Represents the ExpressionStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Expression statement")]
		public const int ExpressionStatement = 13013;

		/// <summary>
		/// Represents the ForEachStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("For each statement")]
		public const int ForEachStatement = 13014;

		/// <summary>
		/// Represents the ForStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("For statement")]
		public const int ForStatement = 13015;

		/// <summary>
		/// Represents the FunctionBody node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Function body")]
		public const int FunctionBody = 13016;

		/// <summary>
		/// Represents the FunctionDeclaration node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Function declaration")]
		public const int FunctionDeclaration = 13017;

		/// <summary>
		/// Represents the FunctionExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Function expression")]
		public const int FunctionExpression = 13018;

		/// <summary>
		/// Represents the IfStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("If statement")]
		public const int IfStatement = 13019;

		/// <summary>
		/// Represents the InstanceExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Instance expression")]
		public const int InstanceExpression = 13020;

		/// <summary>
		/// Represents the InvocationExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Invocation expression")]
		public const int InvocationExpression = 13021;

		/// <summary>
		/// Represents the LabeledStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Labeled statement")]
		public const int LabeledStatement = 13022;

		/// <summary>
		/// Represents the LiteralExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Literal expression")]
		public const int LiteralExpression = 13023;

		/// <summary>
		/// Represents the MemberAccess node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Member access")]
		public const int MemberAccess = 13024;

		/// <summary>
		/// Represents the ObjectCreationExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Object creation expression")]
		public const int ObjectCreationExpression = 13025;

		/// <summary>
		/// Represents the ObjectInitializerExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Object initializer expression")]
		public const int ObjectInitializerExpression = 13026;

		/// <summary>
		/// Represents the ParameterDeclaration node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Parameter declaration")]
		public const int ParameterDeclaration = 13027;

		/// <summary>
		/// Represents the ParenthesizedExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Parenthesized expression")]
		public const int ParenthesizedExpression = 13028;

		/// <summary>
		/// Represents the PropertyDeclaration node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Property declaration")]
		public const int PropertyDeclaration = 13029;

		/// <summary>
		/// Represents the ReturnStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Return statement")]
		public const int ReturnStatement = 13030;

		/// <summary>
		/// Represents the SequenceExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Sequence expression")]
		public const int SequenceExpression = 13031;

		/// <summary>
		/// Represents the SimpleName node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Simple name")]
		public const int SimpleName = 13032;

		/// <summary>
		/// Represents the SourceElement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Source element")]
		public const int SourceElement = 13033;

		/// <summary>
		/// Represents the Statement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Statement")]
		public const int Statement = 13034;

		/// <summary>
		/// Represents the SwitchSection node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Switch section")]
		public const int SwitchSection = 13035;

		/// <summary>
		/// Represents the SwitchStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Switch statement")]
		public const int SwitchStatement = 13036;

		/// <summary>
		/// Represents the ThrowStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Throw statement")]
		public const int ThrowStatement = 13037;

		/// <summary>
		/// Represents the TryStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Try statement")]
		public const int TryStatement = 13038;

		/// <summary>
		/// Represents the UnaryOperatorExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Unary operator expression")]
		public const int UnaryOperatorExpression = 13039;

		/// <summary>
		/// Represents the VariableDeclaration node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Variable declaration")]
		public const int VariableDeclaration = 13040;

		/// <summary>
		/// Represents the VariableDeclarationExpression node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Variable declaration expression")]
		public const int VariableDeclarationExpression = 13041;

		/// <summary>
		/// Represents the VariableStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("Variable statement")]
		public const int VariableStatement = 13042;

		/// <summary>
		/// Represents the WhileStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("While statement")]
		public const int WhileStatement = 13043;

		/// <summary>
		/// Represents the WithStatement node.
		/// </summary>
		[JavaScriptAstNodeId.DescriptionAttribute("With statement")]
		public const int WithStatement = 13044;


		/// <summary>
		/// Gets the minimum ID handled by the provider.
		/// </summary>
		/// <value>The minimum ID handled by the provider.</value>
		public override int MinId {
			// MinId must name the lowest constant. That is AssignmentExpression (13000), not the
			// first one declared, Argument (13001).
			get { return JavaScriptAstNodeId.AssignmentExpression; }
		}

		/// <summary>
		/// Gets the maximum ID handled by the provider.
		/// </summary>
		/// <value>The maximum ID handled by the provider.</value>
		public override int MaxId {
			// MaxId must name the highest constant, WithStatement (13044). A new ID above it needs
			// this updated too.
			get { return JavaScriptAstNodeId.WithStatement; }
		}


		/// <summary>
		/// Gets whether the ID provider supports the specified ID.
		/// </summary>
		/// <param name="id">The ID.</param>
		/// <returns><c>true</c> if the id is supported; otherwise, <c>false</c>.</returns>
		public override bool ContainsId(int id) {
			// This is a pure range test, so it accepts any value from 13000 to 13044 inclusive.
			// That holds only while the IDs stay contiguous with no gaps.
			return ((id >= this.MinId) && (id <= this.MaxId));
		}

		/// <summary>
		/// Reflection over the public static fields picks up every ID constant. Adding any other
		/// public static field here would also be scanned and could be matched by value.
		/// </summary>
		private static FieldInfo[] GetFields() {
			// This runs on every call and is not cached, so each lookup scans all fields.
			return typeof(JavaScriptAstNodeId).GetTypeInfo().DeclaredFields.Where(f => (f.IsPublic && f.IsStatic)).ToArray();
		}

		/// <summary>
		/// Gets the description for a specific ID.
		/// </summary>
		/// <param name="id">The ID.</param>
		/// <returns>The description for the ID; or <c>null</c> if no description is available.</returns>
		public override string GetDescription(int id) {
			// This is a linear scan, and the first field whose value equals the ID wins. Two
			// constants sharing a value would make the later one unreachable.
			foreach (FieldInfo field in GetFields()) {
				// GetValue returns a boxed int, so Equals compares values and never matches a
				// non-int field.
				if (id.Equals(field.GetValue(null))) {
					object idInfo = field
					.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();

					if (idInfo != null)	
						return ((DescriptionAttribute)idInfo).Description;
					
					// A field with no DescriptionAttribute falls back to its field name instead of
					// returning null.
					return field.Name;
				}
			}

			// Null is returned only when no constant has this value. That can happen for an ID
			// that ContainsId accepts if the range ever has a gap.
			return null;
		}

		/// <summary>
		/// Gets the key for a specific ID.
		/// </summary>
		/// <param name="id">The ID.</param>
		/// <returns>The key for the ID; or <c>null</c> if no key is available.</returns>
		public override string GetKey(int id) {
			// Always returns the field name and ignores descriptions. For example, 13019 gives
			// "IfStatement", while GetDescription gives "If statement".
			foreach (FieldInfo field in GetFields()) {
				if (id.Equals(field.GetValue(null)))
					return field.Name;
			}

			return null;
		}
	}
}
