namespace QuaneniaSoftware.Text.CodeDom {

	using System;
	using System.CodeDom;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Provides helpers that build the CodeDom members generated code is made of.
	/// </summary>
	public static class CodeDomHelper {

		/// <summary>
		/// The tool name written into the <see cref="GeneratedCodeAttribute"/> of generated types.
		/// </summary>
		public const string GeneratorName = "LanguageDesigner";

		/// <summary>
		/// Adds a <c>summary</c> documentation comment to a member.
		/// </summary>
		/// <param name="member">The member.</param>
		/// <param name="summary">The summary text; XML markup is written as is.</param>
		public static void AddSummary(CodeTypeMember member, string summary) {
			if (member == null)
				throw new ArgumentNullException("member");
			member.Comments.Add(new CodeCommentStatement("<summary>", true));
			member.Comments.Add(new CodeCommentStatement(summary, true));
			member.Comments.Add(new CodeCommentStatement("</summary>", true));
		}

		/// <summary>
		/// Returns the statement <c>if (parameter == null) throw new ArgumentNullException("parameter");</c>.
		/// </summary>
		/// <param name="parameterName">The name of the parameter.</param>
		/// <returns>The statement.</returns>
		public static CodeStatement CreateArgumentNullCheck(string parameterName) {
			return new CodeConditionStatement(
				new CodeBinaryOperatorExpression(new CodeArgumentReferenceExpression(parameterName), CodeBinaryOperatorType.IdentityEquality, new CodePrimitiveExpression(null)),
				new CodeThrowExceptionStatement(new CodeObjectCreateExpression(typeof(ArgumentNullException), new CodePrimitiveExpression(parameterName))));
		}

		/// <summary>
		/// Returns a public class marked as generated code.
		/// </summary>
		/// <param name="name">The class name.</param>
		/// <param name="summary">The documentation summary.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateClass(string name, string summary) {
			CodeTypeDeclaration declaration = new CodeTypeDeclaration(name) {
				IsClass = true,
				TypeAttributes = System.Reflection.TypeAttributes.Public,
			};
			declaration.CustomAttributes.Add(CreateGeneratedCodeAttribute());
			AddSummary(declaration, summary);
			return declaration;
		}

		/// <summary>
		/// Returns a <see cref="GeneratedCodeAttribute"/> naming the language designer.
		/// </summary>
		/// <returns>The <see cref="CodeAttributeDeclaration"/>.</returns>
		public static CodeAttributeDeclaration CreateGeneratedCodeAttribute() {
			Version version = typeof(CodeDomHelper).Assembly.GetName().Version;
			return new CodeAttributeDeclaration(new CodeTypeReference("GeneratedCode"),
				new CodeAttributeArgument(new CodePrimitiveExpression(GeneratorName)),
				new CodeAttributeArgument(new CodePrimitiveExpression(version.ToString())));
		}

		/// <summary>
		/// Returns a public property with a getter that returns an expression.
		/// </summary>
		/// <param name="type">The property type.</param>
		/// <param name="name">The property name.</param>
		/// <param name="summary">The documentation summary.</param>
		/// <param name="value">The value the getter returns.</param>
		/// <returns>The <see cref="CodeMemberProperty"/>.</returns>
		public static CodeMemberProperty CreateGetProperty(CodeTypeReference type, string name, string summary, CodeExpression value) {
			CodeMemberProperty property = new CodeMemberProperty() {
				Name = name,
				Type = type,
				Attributes = MemberAttributes.Public | MemberAttributes.Final,
				HasGet = true,
			};
			property.GetStatements.Add(new CodeMethodReturnStatement(value));
			AddSummary(property, summary);
			return property;
		}

		/// <summary>
		/// Returns an expression that calls a generic method.
		/// </summary>
		/// <param name="target">The object the method is called on.</param>
		/// <param name="methodName">The method name.</param>
		/// <param name="typeArgument">The type argument.</param>
		/// <param name="parameters">The arguments.</param>
		/// <returns>The <see cref="CodeMethodInvokeExpression"/>.</returns>
		public static CodeMethodInvokeExpression CreateGenericInvoke(CodeExpression target, string methodName, CodeTypeReference typeArgument, params CodeExpression[] parameters) {
			CodeMethodReferenceExpression method = new CodeMethodReferenceExpression(target, methodName);
			method.TypeArguments.Add(typeArgument);
			return new CodeMethodInvokeExpression(method, parameters);
		}

		/// <summary>
		/// Returns the XML-escaped form of a text, for use in documentation comments.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns>The escaped text.</returns>
		public static string EscapeXml(string text) {
			return System.Security.SecurityElement.Escape(text ?? String.Empty);
		}

	}

}
