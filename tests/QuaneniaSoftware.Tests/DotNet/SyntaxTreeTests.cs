/*
 * Checks two lookup tables of the .NET syntax tree. Node ids map to a key and a readable
 * description. Operator kinds map to the method names that overloaded operators carry in metadata,
 * such as op_Multiply for multiplication.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using ReflectionExtensions = QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.ReflectionExtensions;
using Xunit;

namespace QuaneniaSoftware.Tests.DotNet {

	public class SyntaxTreeTests {

		[Theory]
		[InlineData(DotNetAstNodeId.Argument, "Argument", "Argument")]
		[InlineData(DotNetAstNodeId.AccessorBody, "AccessorBody", "Accessor body")]
		public void NodeIdsHaveKeysAndDescriptions(int id, string key, string description) {
			// A provider instance answers the lookups, while the ids themselves are constants on
			// the same class.
			var provider = new DotNetAstNodeId();
			Assert.True(provider.ContainsId(id));
			Assert.Equal(key, provider.GetKey(id));
			Assert.Equal(description, provider.GetDescription(id));
		}

		[Theory]
		[InlineData(OperatorKind.Addition, "op_Addition")]
		[InlineData(OperatorKind.Multiplication, "op_Multiply")]
		[InlineData(OperatorKind.Negation, "op_UnaryNegation")]
		[InlineData(OperatorKind.StringConcatenation, "op_Concatenate")]
		[InlineData(OperatorKind.IsTrue, "op_True")]
		public void OperatorsMapToMetadataMethodNames(OperatorKind kind, string methodName) {
			Assert.Equal(methodName, ReflectionExtensions.GetOverloadedOperatorMethodName(kind));
		}
	}
}
