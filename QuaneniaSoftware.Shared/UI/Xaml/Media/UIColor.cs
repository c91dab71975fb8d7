using System;
using System.Globalization;
using Windows.UI;

namespace QuaneniaSoftware.UI.Xaml.Media {

	/// <summary>
	/// Represents a mutable ARGB color that converts to and from web color strings and that can be
	/// adjusted in the HLS (hue, lightness, saturation) color space.
	/// </summary>
	/// <remarks>
	/// This is a value type: a copy made by assignment is adjusted independently of the original.
	/// </remarks>
	public struct UIColor {

		private byte a;
		private byte r;
		private byte g;
		private byte b;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UIColor"/> struct.
		/// </summary>
		/// <param name="a">The alpha channel value.</param>
		/// <param name="r">The red channel value.</param>
		/// <param name="g">The green channel value.</param>
		/// <param name="b">The blue channel value.</param>
		private UIColor(byte a, byte r, byte g, byte b) {
			this.a = a;
			this.r = r;
			this.g = g;
			this.b = b;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Converts HLS values to an RGB channel value.
		/// </summary>
		private static double HueToChannel(double m1, double m2, double hue) {
			hue = hue - Math.Floor(hue);
			if (hue < 1d / 6d)
				return m1 + (m2 - m1) * hue * 6d;
			if (hue < 0.5d)
				return m2;
			if (hue < 2d / 3d)
				return m1 + (m2 - m1) * (2d / 3d - hue) * 6d;
			return m1;
		}

		/// <summary>
		/// Gets the color's hue (0 to 1), lightness (0 to 1) and saturation (0 to 1).
		/// </summary>
		private void GetHls(out double hue, out double lightness, out double saturation) {
			double red = this.r / 255d;
			double green = this.g / 255d;
			double blue = this.b / 255d;
			double max = Math.Max(red, Math.Max(green, blue));
			double min = Math.Min(red, Math.Min(green, blue));

			lightness = (max + min) / 2d;
			if (max == min) {
				// Gray: no hue and no saturation
				hue = 0;
				saturation = 0;
				return;
			}

			double delta = max - min;
			saturation = (lightness <= 0.5d ? delta / (max + min) : delta / (2d - max - min));

			if (red == max)
				hue = (green - blue) / delta;
			else if (green == max)
				hue = 2d + (blue - red) / delta;
			else
				hue = 4d + (red - green) / delta;
			hue /= 6d;
			if (hue < 0)
				hue += 1d;
		}

		/// <summary>
		/// Sets the color channels from hue (0 to 1), lightness (0 to 1) and saturation (0 to 1), keeping the alpha.
		/// </summary>
		private void SetHls(double hue, double lightness, double saturation) {
			lightness = Math.Max(0, Math.Min(1, lightness));
			saturation = Math.Max(0, Math.Min(1, saturation));

			if (saturation == 0) {
				this.r = this.g = this.b = ToChannel(lightness);
				return;
			}

			double m2 = (lightness <= 0.5d ? lightness * (1d + saturation) : lightness + saturation - lightness * saturation);
			double m1 = 2d * lightness - m2;
			this.r = ToChannel(HueToChannel(m1, m2, hue + 1d / 3d));
			this.g = ToChannel(HueToChannel(m1, m2, hue));
			this.b = ToChannel(HueToChannel(m1, m2, hue - 1d / 3d));
		}

		/// <summary>
		/// Converts a 0 to 1 channel value to a byte.
		/// </summary>
		private static byte ToChannel(double value) {
			return (byte)Math.Round(Math.Max(0, Math.Min(1, value)) * 255d);
		}

		#endregion

		#region Public Members

		/// <summary>
		/// Gets or sets the alpha channel value.
		/// </summary>
		public byte A {
			get { return this.a; }
			set { this.a = value; }
		}

		/// <summary>
		/// Makes the color darker, by reducing its HLS lightness by the specified fraction.
		/// </summary>
		/// <param name="amount">The fraction (0 to 1) of the lightness to remove; 1 gives black.</param>
		public void Darken(double amount) {
			this.HlsLightness = this.HlsLightness * (1d - amount);
		}

		/// <summary>
		/// Creates a <see cref="UIColor"/> from a <see cref="Color"/>.
		/// </summary>
		/// <param name="color">The color.</param>
		/// <returns>The <see cref="UIColor"/>.</returns>
		public static UIColor FromColor(Color color) {
			return new UIColor(color.A, color.R, color.G, color.B);
		}

		/// <summary>
		/// Creates the complement of a <see cref="Color"/>: the color with the opposite hue and the same lightness, saturation and alpha.
		/// </summary>
		/// <param name="color">The color.</param>
		/// <returns>The complementary <see cref="UIColor"/>.</returns>
		public static UIColor FromColorComplement(Color color) {
			var result = UIColor.FromColor(color);
			double hue, lightness, saturation;
			result.GetHls(out hue, out lightness, out saturation);
			result.SetHls(hue + 0.5d, lightness, saturation);
			return result;
		}

		/// <summary>
		/// Creates a <see cref="UIColor"/> from a web color: <c>#RGB</c>, <c>#ARGB</c>, <c>#RRGGBB</c> or <c>#AARRGGBB</c>
		/// (the <c>#</c> may be left out), or a named color such as <c>Red</c>.
		/// </summary>
		/// <param name="webColor">The web color.</param>
		/// <returns>The <see cref="UIColor"/>.</returns>
		/// <exception cref="ArgumentException">Thrown when <paramref name="webColor"/> is not a valid web color.</exception>
		public static UIColor FromWebColor(string webColor) {
			if (String.IsNullOrWhiteSpace(webColor))
				throw new ArgumentException("A web color is required.", "webColor");

			string text = webColor.Trim();
			bool hasHash = (text[0] == '#');
			if (hasHash)
				text = text.Substring(1);

			switch (text.Length) {
				case 3:
				case 4:
				case 6:
				case 8: {
					bool isHex = true;
					foreach (char ch in text) {
						if (!Uri.IsHexDigit(ch)) {
							isHex = false;
							break;
						}
					}
					if (!isHex)
						break;

					// Short forms repeat each digit, so "#F80" is "#FF8800"
					int digitsPerChannel = (text.Length > 4 ? 2 : 1);
					int channelCount = text.Length / digitsPerChannel;
					var channels = new byte[channelCount];
					for (int index = 0; index < channelCount; index++) {
						int value = 0;
						for (int digit = 0; digit < digitsPerChannel; digit++)
							value = value * 16 + Uri.FromHex(text[index * digitsPerChannel + digit]);
						channels[index] = (byte)(digitsPerChannel == 1 ? value * 17 : value);
					}
					return (channelCount == 4 ? new UIColor(channels[0], channels[1], channels[2], channels[3]) : new UIColor(255, channels[0], channels[1], channels[2]));
				}
			}

			if (!hasHash) {
				// Named colors
				var namedColor = System.Drawing.Color.FromName(text);
				if (namedColor.IsKnownColor && !namedColor.IsSystemColor)
					return new UIColor(namedColor.A, namedColor.R, namedColor.G, namedColor.B);
			}

			throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "'{0}' is not a valid web color.", webColor), "webColor");
		}

		/// <summary>
		/// Gets or sets the HLS lightness of the color, from 0 (black) to 1 (white).
		/// </summary>
		/// <remarks>Setting the lightness keeps the hue, saturation and alpha.</remarks>
		public double HlsLightness {
			get {
				double hue, lightness, saturation;
				this.GetHls(out hue, out lightness, out saturation);
				return lightness;
			}
			set {
				double hue, lightness, saturation;
				this.GetHls(out hue, out lightness, out saturation);
				this.SetHls(hue, value, saturation);
			}
		}

		/// <summary>
		/// Gets whether the color is light, meaning that dark text reads well on it.
		/// </summary>
		public bool IsLight {
			get { return this.W3CBrightness > 127; }
		}

		/// <summary>
		/// Makes the color lighter, by moving its HLS lightness the specified fraction of the way to white.
		/// </summary>
		/// <param name="amount">The fraction (0 to 1) of the remaining lightness to add; 1 gives white.</param>
		public void Lighten(double amount) {
			double lightness = this.HlsLightness;
			this.HlsLightness = lightness + (1d - lightness) * amount;
		}

		/// <summary>
		/// Tints the color by scaling each of its channels, alpha included, by the matching channel of the tint color.
		/// </summary>
		/// <param name="tintColor">The tint color; white leaves the color unchanged.</param>
		public void Tint(Color tintColor) {
			this.a = (byte)(this.a * tintColor.A / 255);
			this.r = (byte)(this.r * tintColor.R / 255);
			this.g = (byte)(this.g * tintColor.G / 255);
			this.b = (byte)(this.b * tintColor.B / 255);
		}

		/// <summary>
		/// Converts the color to a <see cref="Color"/>.
		/// </summary>
		/// <returns>The <see cref="Color"/>.</returns>
		public Color ToColor() {
			return Color.FromArgb(this.a, this.r, this.g, this.b);
		}

		/// <summary>
		/// Converts the color to a web color, <c>#RRGGBB</c> or, with alpha, <c>#AARRGGBB</c>.
		/// </summary>
		/// <param name="includeAlpha">Whether to write the alpha channel.</param>
		/// <returns>The web color, in upper-case hexadecimal digits.</returns>
		public string ToWebColor(bool includeAlpha) {
			return (includeAlpha ?
				String.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", this.a, this.r, this.g, this.b) :
				String.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", this.r, this.g, this.b));
		}

		/// <summary>
		/// Gets the W3C brightness of the color, from 0 (black) to 255 (white), which weighs the channels as the eye perceives them.
		/// </summary>
		public int W3CBrightness {
			get { return (this.r * 299 + this.g * 587 + this.b * 114) / 1000; }
		}

		#endregion

	}

}
