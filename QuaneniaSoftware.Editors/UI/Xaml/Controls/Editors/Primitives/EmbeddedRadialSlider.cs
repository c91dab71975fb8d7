using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Represents a <see cref="RadialSlider"/> embedded in a picker, whose range spans the arc from <see cref="TotalStartAngle"/> to
	/// <see cref="TotalEndAngle"/> instead of the full circle.
	/// </summary>
	/// <remarks>
	/// Angles are in degrees, 0 at the top and growing clockwise, as for the <see cref="RadialSlider"/>. It uses the
	/// <see cref="RadialSlider"/>'s default style.
	/// </remarks>
	public class EmbeddedRadialSlider : RadialSlider {

		/// <summary>
		/// Identifies the <see cref="TotalEndAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TotalEndAngleProperty = DependencyProperty.Register("TotalEndAngle", typeof(double), typeof(EmbeddedRadialSlider), new PropertyMetadata(360.0, OnTotalAnglePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="TotalStartAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TotalStartAngleProperty = DependencyProperty.Register("TotalStartAngle", typeof(double), typeof(EmbeddedRadialSlider), new PropertyMetadata(0.0, OnTotalAnglePropertyValueChanged));

		/// <summary>
		/// Gets the angle of the arc's end: <see cref="TotalEndAngle"/>.
		/// </summary>
		protected override double EndAngle {
			get { return this.TotalEndAngle; }
		}

		private static void OnTotalAnglePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((EmbeddedRadialSlider)sender).UpdateVisuals();
		}

		/// <summary>
		/// Gets the angle of the arc's start: <see cref="TotalStartAngle"/>.
		/// </summary>
		protected override double StartAngle {
			get { return this.TotalStartAngle; }
		}

		/// <summary>
		/// Gets or sets the angle, in degrees, at which the arc ends and <c>Maximum</c> lies.
		/// </summary>
		public double TotalEndAngle {
			get { return (double)this.GetValue(TotalEndAngleProperty); }
			set { this.SetValue(TotalEndAngleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the angle, in degrees, at which the arc starts and <c>Minimum</c> lies.
		/// </summary>
		public double TotalStartAngle {
			get { return (double)this.GetValue(TotalStartAngleProperty); }
			set { this.SetValue(TotalStartAngleProperty, value); }
		}

	}
}
