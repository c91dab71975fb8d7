namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation {

	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Tagging;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
	using System;
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Input;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Represents a management object that handles collapsed region intra-text adornments.
	/// </summary>
	internal class CollapsedRegionAdornmentManager : IntraTextAdornmentManagerBase<ITextView, OutliningManager.CollapsedRegionTag> {

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CollapsedRegionAdornmentManager"/> class.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> to which this adornment manager is attached.</param>
		public CollapsedRegionAdornmentManager(ITextView view)
			: base(view, AdornmentLayerDefinitions.CollapsedRegion, false) {
		}

		#endregion

		#region IntraTextAdornmentManagerBase Members

		/// <summary>
		/// Adds an adornment instance to the layer for a specific tag range.
		/// </summary>
		/// <param name="viewLine">An <see cref="ITextViewLine"/> that will host the adornment.</param>
		/// <param name="tagRange">A <see cref="TagSnapshotRange{TTag}"/> to add an adornment for.</param>
		/// <param name="bounds">A <see cref="TextBounds"/> representing the position of the adornment relative to the specified view line.</param>
		/// <exception cref="ArgumentNullException"><paramref name="tagRange"/> is <c>null</c>.</exception>
		protected override void AddAdornment(ITextViewLine viewLine, TagSnapshotRange<OutliningManager.CollapsedRegionTag> tagRange, TextBounds bounds) {
			if (tagRange == null)
				throw new ArgumentNullException("tagRange");

			// The null check comes first because tagRange.Tag is dereferenced below.
			CollapsedRegionAdornment element = new CollapsedRegionAdornment(tagRange);
			// Width and height are rounded to whole units with Math.Round's default to-even
			// midpoint rule. For example, 37.6 becomes 38, 37.5 becomes 38 and 36.5 becomes 36.
			element.Width = Math.Round(bounds.Width);
			element.Height = Math.Round(bounds.Height);
			element.Content = tagRange.Tag.Text;
			element.FontFamily = this.View.SyntaxEditor.FontFamily;
			element.FontSize = this.View.SyntaxEditor.FontSize;
			// Fonts of size 12 or smaller get 1 unit of top padding, and larger fonts get none.
			// For example, size 11 gets 1 and size 14 gets 0.
			element.Padding = new Thickness(0, (element.FontSize > 12 ? 0 : 1), 0, 0);

			IHighlightingStyleRegistry highlightingStyleRegistry = this.View.HighlightingStyleRegistry;
			// If the registry or the style is missing, the element keeps its default brushes.
			IHighlightingStyle collapsedStyle = (highlightingStyleRegistry != null ? highlightingStyleRegistry[DisplayItemClassificationTypes.CollapsedText] : null);
			if ((collapsedStyle != null) && (collapsedStyle.Foreground != null)) {
				// The border and the text both take the collapsed-text foreground.
				element.BorderBrush = collapsedStyle.Foreground;
				element.Foreground = collapsedStyle.Foreground;
			}

			// The position is rounded the same way as the size. The tag's key is passed along with
			// the element.
			base.AdornmentLayer.AddAdornment(element, new Point(Math.Round(bounds.Left), Math.Round(bounds.Top)), tagRange.Tag.Key, null);
		}

		#endregion

		#region Public Static Methods

		/// <summary>
		/// Attaches to the specified <see cref="ITextView"/>, creating an instance of collapsed region adornment manager.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> to attach to.</param>
		/// <returns>The <see cref="CollapsedRegionAdornmentManager"/> that manages adornments for the attached view.</returns>
		public static CollapsedRegionAdornmentManager AttachToView(ITextView view) {
			// Every call creates a new manager, and nothing is cached per view.
			return new CollapsedRegionAdornmentManager(view);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Called when the view is closing.
		/// </summary>
		protected override void OnClosed() {
			// All adornments are removed before the base OnClosed runs.
			base.AdornmentLayer.RemoveAllAdornments();
			base.OnClosed();
		}

		#endregion

	}

}
