using System;
using Windows.UI.Text;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Represents a typeface: a font family with a style, weight and stretch.
	/// </summary>
	public class TypefaceEx : IEquatable<TypefaceEx> {

		/// <summary>
		/// Initializes a new instance of the <see cref="TypefaceEx"/> class.
		/// </summary>
		/// <param name="fontFamily">The font family.</param>
		/// <param name="style">The font style.</param>
		/// <param name="weight">The font weight.</param>
		/// <param name="stretch">The font stretch.</param>
		public TypefaceEx(FontFamily fontFamily, FontStyle style, FontWeight weight, FontStretch stretch) {
			this.FontFamily = fontFamily;
			this.Style = style;
			this.Weight = weight;
			this.Stretch = stretch;
		}

		/// <summary>
		/// Returns whether this typeface equals the specified typeface: the same font family (by name), style, weight and stretch.
		/// </summary>
		/// <param name="other">The other typeface.</param>
		/// <returns><see langword="true"/> if the typefaces are equal; otherwise, <see langword="false"/>.</returns>
		public bool Equals(TypefaceEx other) {
			if (Object.ReferenceEquals(other, null))
				return false;
			if (Object.ReferenceEquals(other, this))
				return true;
			return (String.Equals(GetFamilyName(this.FontFamily), GetFamilyName(other.FontFamily), StringComparison.Ordinal)) &&
				(this.Style == other.Style) && (this.Weight.Weight == other.Weight.Weight) && (this.Stretch == other.Stretch);
		}

		/// <summary>
		/// Returns whether this typeface equals the specified object.
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <returns><see langword="true"/> if the object is an equal typeface; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj) {
			return this.Equals(obj as TypefaceEx);
		}

		/// <summary>
		/// Gets the font family.
		/// </summary>
		public FontFamily FontFamily { get; private set; }

		/// <summary>
		/// Returns the name of a font family, or <see langword="null"/> for none.
		/// </summary>
		private static string GetFamilyName(FontFamily fontFamily) {
			return (fontFamily != null ? fontFamily.Source : null);
		}

		/// <summary>
		/// Returns a hash code for the typeface.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode() {
			string familyName = GetFamilyName(this.FontFamily);
			return ((familyName != null ? familyName.GetHashCode() : 0) ^ ((int)this.Style << 8) ^ (this.Weight.Weight << 12) ^ ((int)this.Stretch << 24));
		}

		/// <summary>
		/// Returns whether two typefaces are equal.
		/// </summary>
		/// <param name="left">The first typeface.</param>
		/// <param name="right">The second typeface.</param>
		/// <returns><see langword="true"/> if the typefaces are equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator ==(TypefaceEx left, TypefaceEx right) {
			return (Object.ReferenceEquals(left, null) ? Object.ReferenceEquals(right, null) : left.Equals(right));
		}

		/// <summary>
		/// Returns whether two typefaces differ.
		/// </summary>
		/// <param name="left">The first typeface.</param>
		/// <param name="right">The second typeface.</param>
		/// <returns><see langword="true"/> if the typefaces differ; otherwise, <see langword="false"/>.</returns>
		public static bool operator !=(TypefaceEx left, TypefaceEx right) {
			return !(left == right);
		}

		/// <summary>
		/// Gets the font stretch.
		/// </summary>
		public FontStretch Stretch { get; private set; }

		/// <summary>
		/// Gets the font style.
		/// </summary>
		public FontStyle Style { get; private set; }

		/// <summary>
		/// Gets the font weight.
		/// </summary>
		public FontWeight Weight { get; private set; }

	}

}
