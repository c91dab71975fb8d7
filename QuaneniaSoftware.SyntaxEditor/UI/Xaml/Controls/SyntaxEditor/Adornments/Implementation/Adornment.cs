namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation
{
	using QuaneniaSoftware.Text;
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using System;
	using System.Diagnostics.CodeAnalysis;
	using Canvas = Windows.UI.Xaml.Controls.Canvas; // Forces correct class to be used

	/// <summary>
	/// Represents an adornment within an <see cref="IAdornmentLayer"/>.
	/// </summary>
	internal class Adornment : IAdornment
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Adornment"/> class.
		/// </summary>
		public Adornment(UIElement visualElement, object tag, TextSnapshotRange? snapshotRange, TextRangeTrackingModes? trackingModes, Action<IAdornment> removedCallback)
		{
			// Validate parameters
			if (visualElement == null)
				throw new ArgumentNullException("visualElement");

			// Initialize
			this.VisualElement = visualElement;
			// Only the visual element is required. The tag, range, tracking modes and callback may
			// all be null.
			this.Tag = tag;
			this.SnapshotRange = snapshotRange;
			this.TrackingModes = trackingModes;
			this.RemovedCallback = removedCallback;
		}

		/// <summary>
		/// Sets the current snapshot for the adornment.
		/// </summary>
		/// <param name="snapshot">The current snapshot.</param>
		internal void SetCurrentSnapshot(ITextSnapshot snapshot)
		{
			// Adornments created without a range are left as they are. An adornment with a range
			// is re-based onto each new snapshot using TrackingModes, or the default tracking
			// modes when none were given.
			if (this.SnapshotRange != null)
				this.SnapshotRange = SnapshotRange.Value.TranslateTo(snapshot, this.TrackingModes ?? TextRangeTrackingModes.Default);
		}

		#region Properties

		/// <summary>
		/// Gets or sets the location.
		/// </summary>
		/// <value>The location.</value>
		public Point Location
		{
			get { return new Point(Canvas.GetLeft(VisualElement), Canvas.GetTop(VisualElement)); }
			set
			{
				if (VisualElement != null)
				{
					// Each axis is checked on its own. A location of (NaN, 20) moves only the top
					// edge and keeps the current left.
					if ((!double.IsNaN(value.X)) && (!double.IsInfinity(value.X)))
						Canvas.SetLeft(VisualElement, value.X);

					if ((!double.IsNaN(value.Y)) && (!double.IsInfinity(value.Y)))
						Canvas.SetTop(VisualElement, value.Y);
				}
			}
		}

		/// <summary>
		/// Gets the callback that is invoked when the adornment is removed.
		/// </summary>
		/// <value>The removed callback.</value>
		public Action<IAdornment> RemovedCallback { get; private set; }

		/// <summary>
		/// Gets the snapshot range that the adornment was created with.
		/// </summary>
		/// <value>The snapshot range.</value>
		public TextSnapshotRange? SnapshotRange { get; private set; }

		/// <summary>
		/// Gets the tag to associate with the adornment.  The tag can be used to help associate an adornment with visual elements in the adornment layer.
		/// </summary>
		/// <value>The tag.</value>
		public object Tag { get; private set; }

		/// <summary>
		/// Gets the tracking modes that the adornment was created with.
		/// </summary>
		/// <value>The tracking modes.</value>
		public TextRangeTrackingModes? TrackingModes { get; private set; }

		/// <summary>
		/// Translates the adornment by the horizontal and vertical deltas.
		/// </summary>
		/// <param name="deltaX">The horizontal delta.</param>
		/// <param name="deltaY">The vertical delta.</param>
		public void Translate(double deltaX, double deltaY)
		{
			// A zero delta leaves that axis untouched. A NaN current coordinate counts as 0, so a
			// NaN left plus a deltaX of 5 gives a left of 5.
			if (deltaX != 0)
			{
				double x = Canvas.GetLeft(VisualElement);
				if (double.IsNaN(x))
					x = 0;

				Canvas.SetLeft(VisualElement, x + deltaX);
			}

			if (deltaY != 0)
			{
				double y = Canvas.GetTop(VisualElement);
				if (double.IsNaN(y))
					y = 0;

				Canvas.SetTop(VisualElement, y + deltaY);
			}
		}

		/// <summary>
		/// Gets the visual element.
		/// </summary>
		/// <value>The visual element.</value>
		public UIElement VisualElement { get; private set; }

		#endregion
	}
}
