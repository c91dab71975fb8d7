/*
 * Exercises the resolver of a VB project assembly that references the test assembly. Qualified
 * names built from dotted strings resolve to a type, namespace or static member whatever their
 * case. A member access on an invocation result resolves through the method's return type. Integer
 * literals resolve by their suffix to core library types, and names that reach nothing give no
 * results. ReflectedOwner gives the resolver a known type with a static method and an instance
 * property.
 */
using System.Linq;
using System.Threading.Tasks;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation;
using QuaneniaSoftware.Text.Languages.VB.Implementation;
using Xunit;
using RefQualifiedName = QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.QualifiedName;
using RefSimpleName = QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName;

namespace QuaneniaSoftware.Tests.DotNet {

	/// <summary>
	/// A known non-generic type of the test assembly for the resolver.
	/// </summary>
	public class ReflectedOwner {
		/// <summary>
		/// Returns null because only the signature is used, as the resolver reads its return type
		/// ReflectedSample&lt;int&gt;.
		/// </summary>
		public static ReflectedSample<int> Create(int count) { return null; }
		public string Title { get; set; }
	}

	public class ResolverTests {

		private static async Task<IResolver> CreateResolverAsync() {
			// Each call builds a new project assembly, so tests share no resolver. The reference
			// is awaited, so it is in place before any Resolve call.
			var projectAssembly = new VBProjectAssembly("Project");
			await projectAssembly.AssemblyReferences.AddAsync(typeof(ReflectedOwner).Assembly);
			return projectAssembly.Resolver;
		}

		internal static IQualifiedName Name(string dottedName) {
			// Splits on dots into one simple name per segment; for example,
			// "QuaneniaSoftware.Tests.DotNet.Missing" gives four names.
			return new RefQualifiedName(null, false, dottedName.Split('.').Select(s => (ISimpleName)new RefSimpleName(s)).ToArray());
		}

		[Theory]
		[InlineData("QuaneniaSoftware.Tests.DotNet.ReflectedOwner", ResolverResultKind.Type)]
		[InlineData("quaneniasoftware.TESTS.dotnet.reflectedowner", ResolverResultKind.Type)]
		[InlineData("QuaneniaSoftware.Tests.DotNet", ResolverResultKind.Namespace)]
		[InlineData("QuaneniaSoftware.Tests.DotNet.ReflectedOwner.create", ResolverResultKind.TypeMember)]
		public async Task VBResolvesQualifiedNamesIgnoringCase(string name, ResolverResultKind kind) {
			IResolver resolver = await CreateResolverAsync();
			IResolverResultSet resultSet = resolver.Resolve(new ResolverRequest(Name(name)));
			IResolverResult result = Assert.Single(resultSet.Results);
			Assert.Equal(kind, result.Kind);
		}

		[Fact]
		public async Task ResolvesMemberOfInvocationResult() {
			IResolver resolver = await CreateResolverAsync();
			var invocation = new InvocationExpression() {
				TargetExpression = new MemberAccess() { TargetExpression = Expression.FromQualifiedName(Name("QuaneniaSoftware.Tests.DotNet.ReflectedOwner")), Name = new SimpleName("Create") }
			};
			invocation.Arguments.Add(new Argument() { Expression = new LiteralExpression() { Kind = LiteralExpressionKind.Integer, StringValue = "5" } });
			// The lowercase "count" is expected to resolve to the property Count on the
			// invocation's return type, since VB matching ignores case.
			var count = new MemberAccess() { TargetExpression = invocation, Name = new SimpleName("count") };

			IResolverResultSet resultSet = resolver.Resolve(new ResolverRequest(count));
			var member = Assert.IsAssignableFrom<ITypeMemberResolverResult>(Assert.Single(resultSet.Results));
			Assert.Equal("Count", member.Member.Name);
			Assert.Equal(TypeMemberDefinitionKind.Property, member.Member.Kind);
		}

		[Theory]
		[InlineData("5", "Int32")]
		[InlineData("5L", "Int64")]
		[InlineData("5US", "UInt16")]
		public async Task VBIntegerLiteralsResolveToTheirCoreLibraryType(string text, string typeName) {
			var projectAssembly = new VBProjectAssembly("Project");
			// Only the core library is referenced here, because the literal types are looked up
			// there.
			await projectAssembly.AssemblyReferences.AddMsCorLibAsync();
			var literal = new LiteralExpression() { Kind = LiteralExpressionKind.Integer, StringValue = text };

			var result = Assert.IsAssignableFrom<ITypeResolverResult>(Assert.Single(projectAssembly.Resolver.Resolve(new ResolverRequest(literal)).Results));
			Assert.Equal("System." + typeName, ((ITypeDefinition)result.Type).FullName);
			// The literal is a value of its type rather than the type itself, so the result is
			// flagged as an instance.
			Assert.True(result.TypeIsInstance);
		}

		[Theory]
		[InlineData("QuaneniaSoftware.Tests.DotNet.Missing")]
		// An instance member is not reached through the type name.
		[InlineData("QuaneniaSoftware.Tests.DotNet.ReflectedOwner.Title")]
		public async Task UnresolvableNameGivesNoResults(string name) {
			IResolver resolver = await CreateResolverAsync();
			Assert.Empty(resolver.Resolve(new ResolverRequest(Name(name))).Results);
		}
	}
}
