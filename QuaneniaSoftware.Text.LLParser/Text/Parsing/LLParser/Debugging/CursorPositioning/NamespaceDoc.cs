namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.CursorPositioning {
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Documents the <c>QuaneniaSoftware.Text.Parsing.LLParser.Debugging.CursorPositioning</c> namespace, which
	/// the Language Designer's source debugging tagger imports; this assembly puts no public type in it, and this class lets the
	/// namespace exist for that using directive.
	/// </summary>
	[CompilerGenerated]
	internal static class NamespaceDoc {
	}
}
