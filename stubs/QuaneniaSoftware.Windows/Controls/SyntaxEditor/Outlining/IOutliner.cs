// Stand-in for the maker's WPF syntax-editor outlining contracts (QuaneniaSoftware.Windows.Controls.SyntaxEditor.Outlining.IOutliner,
// IOutliningNodeDefinition, OutliningNodeAction), which no registry serves.
namespace QuaneniaSoftware.Windows.Controls.SyntaxEditor.Outlining {
	/// <summary>
	/// A language service that finds the collapsible regions of a snapshot.
	/// </summary>
	public interface IOutliner {}

	/// <summary>
	/// A kind of collapsible region.
	/// </summary>
	public interface IOutliningNodeDefinition {}

	/// <summary>
	/// What a token does to outlining.
	/// </summary>
	public enum OutliningNodeAction {
		/// <summary>Nothing.</summary>
		None,
		/// <summary>It starts a region.</summary>
		Start,
		/// <summary>It ends a region.</summary>
		End
	}
}
