using System;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents a picker that edits a color as hue (on a ring) and saturation and brightness (on a square), with its alpha channel.
	/// </summary>
	/// <remarks>
	/// The template joins a <see cref="RadialHuePicker"/> to <see cref="Hue"/> and a <see cref="SaturationBrightnessPicker"/>
	/// to <see cref="Saturation"/> and <see cref="Brightness"/>; a <see cref="ColorPicker"/> binds its own members to these.
	/// </remarks>
	public class HsbColorPicker : PickerBase {

		/// <summary>
		/// Identifies the <see cref="A"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AProperty = DependencyProperty.Register("A", typeof(int), typeof(HsbColorPicker), new PropertyMetadata(255, OnColorPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Brightness"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BrightnessProperty = DependencyProperty.Register("Brightness", typeof(double), typeof(HsbColorPicker), new PropertyMetadata(1.0, OnColorPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Hue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HueProperty = DependencyProperty.Register("Hue", typeof(double), typeof(HsbColorPicker), new PropertyMetadata(0.0, OnColorPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Saturation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SaturationProperty = DependencyProperty.Register("Saturation", typeof(double), typeof(HsbColorPicker), new PropertyMetadata(1.0, OnColorPropertyValueChanged));

		/// <summary>
		/// Occurs when the color has changed.
		/// </summary>
		public event EventHandler ColorChanged;

		/// <summary>
		/// Initializes a new instance of the <c>HsbColorPicker</c> class.
		/// </summary>
		public HsbColorPicker() {
			this.DefaultStyleKey = typeof(HsbColorPicker);
		}

		private static void OnColorPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (HsbColorPicker)sender;
			EventHandler handler = picker.ColorChanged;
			if (handler != null)
				handler(picker, EventArgs.Empty);
		}

		/// <summary>
		/// Gets or sets the alpha channel, from 0 to 255.
		/// </summary>
		public int A {
			get { return (int)this.GetValue(HsbColorPicker.AProperty); }
			set { this.SetValue(HsbColorPicker.AProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brightness, from 0 to 1.
		/// </summary>
		public double Brightness {
			get { return (double)this.GetValue(HsbColorPicker.BrightnessProperty); }
			set { this.SetValue(HsbColorPicker.BrightnessProperty, value); }
		}

		/// <summary>
		/// Gets or sets the hue, in degrees.
		/// </summary>
		public double Hue {
			get { return (double)this.GetValue(HsbColorPicker.HueProperty); }
			set { this.SetValue(HsbColorPicker.HueProperty, value); }
		}

		/// <summary>
		/// Gets or sets the saturation, from 0 to 1.
		/// </summary>
		public double Saturation {
			get { return (double)this.GetValue(HsbColorPicker.SaturationProperty); }
			set { this.SetValue(HsbColorPicker.SaturationProperty, value); }
		}
	}
}
