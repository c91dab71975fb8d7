using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	/// <summary>
	/// Represents the box drawn in place of a collapsed outlining region, showing the region's collapsed content.
	/// </summary>
	public class CollapsedRegionAdornment : ContentControl {

		/// <summary>
		/// Initializes a new instance of the <see cref="CollapsedRegionAdornment"/> class.
		/// </summary>
		/// <param name="tagRange">The collapsed region tag and its range.</param>
		public CollapsedRegionAdornment(TagSnapshotRange<OutliningManager.CollapsedRegionTag> tagRange) {
			this.DefaultStyleKey = typeof(CollapsedRegionAdornment);
			this.TagRange = tagRange;
		}

		/// <summary>
		/// Gets the collapsed region tag and its range.
		/// </summary>
		/// <value>The <see cref="TagSnapshotRange{T}"/> of the collapsed region.</value>
		public TagSnapshotRange<OutliningManager.CollapsedRegionTag> TagRange { get; private set; }

	}

}
