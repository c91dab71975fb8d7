using QuaneniaSoftware.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;


namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Provides static methods to help with colors.
	/// </summary>
	internal static class ColorHelper {

		/// <summary>
		/// The default color.  This is a constant value.
		/// </summary>
		public static readonly Color DefaultColor = Colors.Red;

		/// <summary>
		/// Converts a color to a string.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="isAlphaEnabled"><see langword="true" /> if the alpha part is enabled; otherwise <see langword="false" />.</param>
		public static string ConvertToString(Color? value, bool isAlphaEnabled) {
			// A missing color gives null text, and TryConvertFromString turns empty text back into
			// a null color.
			if (!value.HasValue)
				return null;
			return UIColor.FromColor(value.Value).ToWebColor(isAlphaEnabled);
		}

		/// <summary>
		/// Generates parts.
		/// </summary>
		/// <param name="isAlphaEnabled"><see langword="true" /> if the alpha part is enabled; otherwise <see langword="false" />.</param>
		/// <returns>A collection of parts.</returns>
		public static IList<IPart> GenerateParts(bool isAlphaEnabled) {
			var list = new List<IPart>();
			// The list order sets the on-screen order: "#", then alpha only when enabled, then
			// red, green and blue.
			list.Add(new LiteralPart() { Text = "#" });
			if (isAlphaEnabled)
				list.Add(new ColorAlphaPart());
			list.Add(new ColorRedPart());
			list.Add(new ColorGreenPart());
			list.Add(new ColorBluePart());

			// The list is wrapped read-only, so callers cannot add, remove or reorder parts.
			return new ReadOnlyCollection<IPart>(list);
		}

		/// <summary>
		/// Increments the alpha property.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="delta">The delta.</param>
		/// <returns>An adjusted value.</returns>
		public static Color IncrementAlpha(Color value, int delta) {
			const byte minimum = 0;
			const byte maximum = 255;

			try {
				// The sum is computed as an int and clamped to 0..255 before the byte cast. For
				// example, A = 250 with delta 10 gives 260, which is clamped to 255, and A = 3
				// with delta -10 gives 0.
				var newValue = (byte)Int32Helper.Range(value.A + delta, minimum, maximum);
				value = Color.FromArgb(newValue, value.R, value.G, value.B);
			}
			catch (OverflowException) {
				// Ouch...The value was too big or too small for a byte so manually cap it
				value = Color.FromArgb((delta > 0 ? maximum : minimum), value.R, value.G, value.B);
			}

			return value;
		}

		/// <summary>
		/// Increments the blue property.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="delta">The delta.</param>
		/// <returns>An adjusted value.</returns>
		public static Color IncrementBlue(Color value, int delta) {
			const byte minimum = 0;
			const byte maximum = 255;

			try {
				// The same clamping applies here. For example, B = 200 with delta 100 gives 255.
				var newValue = (byte)Int32Helper.Range(value.B + delta, minimum, maximum);
				value = Color.FromArgb(value.A, value.R, value.G, newValue);
			}
			catch (OverflowException) {
				// Ouch...The value was too big or too small for a byte so manually cap it
				value = Color.FromArgb(value.A, value.R, value.G, (delta > 0 ? maximum : minimum));
			}

			return value;
		}

		/// <summary>
		/// Increments the green property.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="delta">The delta.</param>
		/// <returns>An adjusted value.</returns>
		public static Color IncrementGreen(Color value, int delta) {
			const byte minimum = 0;
			const byte maximum = 255;

			try {
				// The same clamping applies here. For example, G = 5 with delta -20 gives 0.
				var newValue = (byte)Int32Helper.Range(value.G + delta, minimum, maximum);
				value = Color.FromArgb(value.A, value.R, newValue, value.B);
			}
			catch (OverflowException) {
				// Ouch...The value was too big or too small for a byte so manually cap it
				value = Color.FromArgb(value.A, value.R, (delta > 0 ? maximum : minimum), value.B);
			}

			return value;
		}

		/// <summary>
		/// Increments the red property.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="delta">The delta.</param>
		/// <returns>An adjusted value.</returns>
		public static Color IncrementRed(Color value, int delta) {
			const byte minimum = 0;
			const byte maximum = 255;

			try {
				// The same clamping applies here. For example, R = 128 with delta 10 gives 138.
				var newValue = (byte)Int32Helper.Range(value.R + delta, minimum, maximum);
				value = Color.FromArgb(value.A, newValue, value.G, value.B);
			}
			catch (OverflowException) {
				// Ouch...The value was too big or too small for a byte so manually cap it
				value = Color.FromArgb(value.A, (delta > 0 ? maximum : minimum), value.G, value.B);
			}

			return value;
		}

		/// <summary>
		/// Attempts to convert a string to a color.
		/// </summary>
		/// <param name="text">The string to convert.</param>
		/// <param name="isAlphaEnabled"><see langword="true" /> if the alpha part is enabled; otherwise <see langword="false" />.</param>
		/// <param name="value">The parsed value.</param>
		/// <returns>
		/// <see langword="true" /> if the conversion was successful; otherwise, <see langword="false" />.  If the conversion failed, <paramref name="value" /> must be set to <see langword="null" />; otherwise it must be set to a valid value.
		/// </returns>
		public static bool TryConvertFromString(string text, bool isAlphaEnabled, out Color? value) {
			// Value is set to null up front, so every false return leaves it null.
			value = null;

			// Null or empty text is a successful conversion to a null color, so clearing the field
			// counts as valid input.
			if (String.IsNullOrEmpty(text))
				return true;

			try {
				// Only ArgumentException is treated as a bad format. Any other exception from the
				// parse propagates to the caller.
				var color = UIColor.FromWebColor(text);

				// If the alpha part is not enabled, but an alpha was parsed then set the alpha to 100% opaque
				if ((!isAlphaEnabled) && (color.A < 255))
					color.A = 255;

				// With alpha disabled, any parsed transparency is discarded first. For example, a
				// parsed alpha of 128 becomes 255, so the result is always opaque.
				value = color.ToColor();
			} catch (ArgumentException) {
				// Invalid format so return false
				return false;
			}

			return true; // Must be parsable
		}
	}
}
