// Stand-in for the maker's WPF syntax-editor quick-info provider for collapsed regions
// (QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.CollapsedRegionQuickInfoProvider), which no
// registry serves; the stand-in editor collapses nothing, so the provider has nothing to show.
namespace QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation {
	/// <summary>
	/// A language service that shows the text of a collapsed region in a tip.
	/// </summary>
	public class CollapsedRegionQuickInfoProvider {}
}
