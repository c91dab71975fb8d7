namespace QuaneniaSoftware.Text.Parsing.LLParser.Resolvers {
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Documents the <c>QuaneniaSoftware.Text.Parsing.LLParser.Resolvers</c> namespace, which
	/// the C# grammar imports; this assembly puts no public type in it, and this class lets the
	/// namespace exist for that using directive.
	/// </summary>
	[CompilerGenerated]
	internal static class NamespaceDoc {
	}
}
