using System;
using QuaneniaSoftware.Text;
using Windows.Foundation;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments {

	/// <summary>
	/// Provides an element drawn on an adornment layer of a view.
	/// </summary>
	public interface IAdornment {

		/// <summary>
		/// Gets or sets the location of the element within the layer.
		/// </summary>
		Point Location { get; set; }

		/// <summary>
		/// Gets the callback run when the adornment is removed from its layer.
		/// </summary>
		Action<IAdornment> RemovedCallback { get; }

		/// <summary>
		/// Gets the snapshot range the adornment follows, if any.
		/// </summary>
		TextSnapshotRange? SnapshotRange { get; }

		/// <summary>
		/// Gets custom data.
		/// </summary>
		object Tag { get; }

		/// <summary>
		/// Gets how the snapshot range is tracked through text changes, if it is.
		/// </summary>
		TextRangeTrackingModes? TrackingModes { get; }

		/// <summary>
		/// Moves the element.
		/// </summary>
		/// <param name="deltaX">The horizontal distance.</param>
		/// <param name="deltaY">The vertical distance.</param>
		void Translate(double deltaX, double deltaY);

		/// <summary>
		/// Gets the element.
		/// </summary>
		UIElement VisualElement { get; }

	}

}
