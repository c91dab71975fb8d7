using System;
using Windows.UI;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {
	using ColorHelper = QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.ColorHelper;

	/// <summary>
	/// Represents a picker that edits a <see cref="Color"/> through its red, green and blue channels or its hue, saturation and brightness.
	/// </summary>
	/// <remarks>
	/// <see cref="Value"/>, the channels (<see cref="A"/>, <see cref="R"/>, <see cref="G"/>, <see cref="B"/>) and
	/// <see cref="Hue"/>, <see cref="Saturation"/> and <see cref="Brightness"/> are kept in step: setting any of them updates the others.
	/// </remarks>
	public class ColorPicker : PickerBase {

		/// <summary>
		/// Identifies the <see cref="A"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AProperty = DependencyProperty.Register("A", typeof(int), typeof(ColorPicker), new PropertyMetadata((int)ColorHelper.DefaultColor.A, OnChannelPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="B"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BProperty = DependencyProperty.Register("B", typeof(int), typeof(ColorPicker), new PropertyMetadata((int)ColorHelper.DefaultColor.B, OnChannelPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Brightness"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BrightnessProperty = DependencyProperty.Register("Brightness", typeof(double), typeof(ColorPicker), new PropertyMetadata(1.0, OnHsbPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="G"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GProperty = DependencyProperty.Register("G", typeof(int), typeof(ColorPicker), new PropertyMetadata((int)ColorHelper.DefaultColor.G, OnChannelPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Hue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HueProperty = DependencyProperty.Register("Hue", typeof(double), typeof(ColorPicker), new PropertyMetadata(0.0, OnHsbPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsAlphaEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsAlphaEnabledProperty = DependencyProperty.Register("IsAlphaEnabled", typeof(bool), typeof(ColorPicker), new PropertyMetadata(true, OnIsAlphaEnabledPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="R"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RProperty = DependencyProperty.Register("R", typeof(int), typeof(ColorPicker), new PropertyMetadata((int)ColorHelper.DefaultColor.R, OnChannelPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Saturation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SaturationProperty = DependencyProperty.Register("Saturation", typeof(double), typeof(ColorPicker), new PropertyMetadata(1.0, OnHsbPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(Color), typeof(ColorPicker), new PropertyMetadata(ColorHelper.DefaultColor, OnValuePropertyValueChanged));

		private bool isUpdating;

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>ColorPicker</c> class.
		/// </summary>
		public ColorPicker() {
			this.DefaultStyleKey = typeof(ColorPicker);
		}

		private static void OnChannelPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (ColorPicker)sender;
			if (!picker.isUpdating)
				picker.Value = Color.FromArgb(picker.IsAlphaEnabled ? ToChannel(picker.A) : (byte)255, ToChannel(picker.R), ToChannel(picker.G), ToChannel(picker.B));
		}

		private static void OnHsbPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (ColorPicker)sender;
			if (picker.isUpdating)
				return;

			// The hue, saturation and brightness stay as set (a gray keeps its hue); only the value and channels follow.
			picker.isUpdating = true;
			try {
				picker.SetValueAndChannels(HsbHelper.FromHsb(picker.IsAlphaEnabled ? ToChannel(picker.A) : (byte)255, picker.Hue, picker.Saturation, picker.Brightness));
			}
			finally {
				picker.isUpdating = false;
			}
		}

		private static void OnIsAlphaEnabledPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (ColorPicker)sender;
			if ((!picker.IsAlphaEnabled) && (picker.Value.A != 255)) {
				Color color = picker.Value;
				color.A = 255;
				picker.Value = color;
			}
		}

		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (ColorPicker)sender;
			if (!picker.isUpdating) {
				picker.isUpdating = true;
				try {
					Color color = picker.Value;
					picker.SetValueAndChannels(color);
					double hue, saturation, brightness;
					HsbHelper.ToHsb(color, out hue, out saturation, out brightness);
					// A gray or black color has no hue (or saturation) of its own, so the current one is kept.
					if (saturation > 0)
						picker.Hue = hue;
					if (brightness > 0)
						picker.Saturation = saturation;
					picker.Brightness = brightness;
				}
				finally {
					picker.isUpdating = false;
				}
			}

			EventHandler handler = picker.ValueChanged;
			if (handler != null)
				handler(picker, EventArgs.Empty);
		}

		/// <summary>
		/// Returns a channel value kept within 0 to 255.
		/// </summary>
		private static byte ToChannel(int value) {
			return (byte)Math.Max(0, Math.Min(255, value));
		}

		/// <summary>
		/// Sets the value and the channels to a color.
		/// </summary>
		private void SetValueAndChannels(Color color) {
			this.Value = color;
			this.A = color.A;
			this.R = color.R;
			this.G = color.G;
			this.B = color.B;
		}

		/// <summary>
		/// Gets or sets the alpha channel of the value, from 0 to 255.
		/// </summary>
		public int A {
			get { return (int)this.GetValue(ColorPicker.AProperty); }
			set { this.SetValue(ColorPicker.AProperty, value); }
		}

		/// <summary>
		/// Gets or sets the blue channel of the value, from 0 to 255.
		/// </summary>
		public int B {
			get { return (int)this.GetValue(ColorPicker.BProperty); }
			set { this.SetValue(ColorPicker.BProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brightness of the value, from 0 to 1.
		/// </summary>
		public double Brightness {
			get { return (double)this.GetValue(ColorPicker.BrightnessProperty); }
			set { this.SetValue(ColorPicker.BrightnessProperty, value); }
		}

		/// <summary>
		/// Gets or sets the green channel of the value, from 0 to 255.
		/// </summary>
		public int G {
			get { return (int)this.GetValue(ColorPicker.GProperty); }
			set { this.SetValue(ColorPicker.GProperty, value); }
		}

		/// <summary>
		/// Gets or sets the hue of the value, in degrees.
		/// </summary>
		public double Hue {
			get { return (double)this.GetValue(ColorPicker.HueProperty); }
			set { this.SetValue(ColorPicker.HueProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the alpha channel is edited.
		/// </summary>
		/// <value><c>true</c> if the alpha channel is edited; <c>false</c> if colors are opaque. The default is <c>true</c>.</value>
		public bool IsAlphaEnabled {
			get { return (bool)this.GetValue(ColorPicker.IsAlphaEnabledProperty); }
			set { this.SetValue(ColorPicker.IsAlphaEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets the red channel of the value, from 0 to 255.
		/// </summary>
		public int R {
			get { return (int)this.GetValue(ColorPicker.RProperty); }
			set { this.SetValue(ColorPicker.RProperty, value); }
		}

		/// <summary>
		/// Gets or sets the saturation of the value, from 0 to 1.
		/// </summary>
		public double Saturation {
			get { return (double)this.GetValue(ColorPicker.SaturationProperty); }
			set { this.SetValue(ColorPicker.SaturationProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public Color Value {
			get { return (Color)this.GetValue(ColorPicker.ValueProperty); }
			set { this.SetValue(ColorPicker.ValueProperty, value); }
		}
	}
}
