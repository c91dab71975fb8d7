using System;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Represents the square behind a <see cref="SaturationBrightnessPicker"/>: the colors of one hue, saturation growing to the right and brightness upward.
	/// </summary>
	/// <remarks>
	/// The template lays <see cref="BrightnessBrush"/> (transparent at the top to black at the bottom) over
	/// <see cref="SaturationBrush"/> (white at the left to the pure hue at the right).
	/// </remarks>
	public class SaturationBrightnessSquare : Control {

		/// <summary>
		/// Identifies the <see cref="BrightnessBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BrightnessBrushProperty = DependencyProperty.Register("BrightnessBrush", typeof(Brush), typeof(SaturationBrightnessSquare), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Hue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HueProperty = DependencyProperty.Register("Hue", typeof(double), typeof(SaturationBrightnessSquare), new PropertyMetadata(0.0, OnHuePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SaturationBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SaturationBrushProperty = DependencyProperty.Register("SaturationBrush", typeof(Brush), typeof(SaturationBrightnessSquare), new PropertyMetadata(null));

		/// <summary>
		/// Initializes a new instance of the <c>SaturationBrightnessSquare</c> class.
		/// </summary>
		public SaturationBrightnessSquare() {
			this.DefaultStyleKey = typeof(SaturationBrightnessSquare);
			this.BrightnessBrush = CreateLinearBrush(new Point(0, 0), new Point(0, 1), Color.FromArgb(0, 0, 0, 0), Colors.Black);
			this.UpdateSaturationBrush();
		}

		private static void OnHuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((SaturationBrightnessSquare)sender).UpdateSaturationBrush();
		}

		/// <summary>
		/// Returns a two-stop linear gradient brush.
		/// </summary>
		private static Brush CreateLinearBrush(Point startPoint, Point endPoint, Color startColor, Color endColor) {
			var brush = new LinearGradientBrush() { StartPoint = startPoint, EndPoint = endPoint };
			brush.GradientStops.Add(new GradientStop() { Color = startColor, Offset = 0 });
			brush.GradientStops.Add(new GradientStop() { Color = endColor, Offset = 1 });
			return brush;
		}

		/// <summary>
		/// Makes the saturation gradient of the current hue.
		/// </summary>
		private void UpdateSaturationBrush() {
			this.SaturationBrush = CreateLinearBrush(new Point(0, 0), new Point(1, 0), Colors.White, HsbHelper.FromHsb(255, this.Hue, 1, 1));
		}

		/// <summary>
		/// Gets the brush that darkens the square toward its bottom.
		/// </summary>
		public Brush BrightnessBrush {
			get { return (Brush)this.GetValue(SaturationBrightnessSquare.BrightnessBrushProperty); }
			private set { this.SetValue(SaturationBrightnessSquare.BrightnessBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets the hue shown, in degrees.
		/// </summary>
		public double Hue {
			get { return (double)this.GetValue(SaturationBrightnessSquare.HueProperty); }
			set { this.SetValue(SaturationBrightnessSquare.HueProperty, value); }
		}

		/// <summary>
		/// Gets the brush that saturates the square toward its right.
		/// </summary>
		public Brush SaturationBrush {
			get { return (Brush)this.GetValue(SaturationBrightnessSquare.SaturationBrushProperty); }
			private set { this.SetValue(SaturationBrightnessSquare.SaturationBrushProperty, value); }
		}
	}
}
