namespace QuaneniaSoftware.Text.Tagging {

	/// <summary>
	/// Provides a tag that marks a collapsed outlining region, whose text is replaced by a spacer.
	/// </summary>
	public interface ICollapsedRegionTag : IIntraTextSpacerTag {
	}
}
