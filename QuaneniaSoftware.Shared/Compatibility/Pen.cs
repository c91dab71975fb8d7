using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Describes how a line or outline is stroked: with which brush and how thick.
	/// </summary>
	public class Pen {

		/// <summary>
		/// Initializes a new instance of the <see cref="Pen"/> class.
		/// </summary>
		/// <param name="brush">The brush that strokes.</param>
		/// <param name="thickness">The stroke thickness.</param>
		public Pen(Brush brush, double thickness) {
			this.Brush = brush;
			this.Thickness = thickness;
		}

		/// <summary>
		/// Gets the brush that strokes.
		/// </summary>
		public Brush Brush { get; private set; }

		/// <summary>
		/// Gets the stroke thickness.
		/// </summary>
		public double Thickness { get; private set; }

	}

}
