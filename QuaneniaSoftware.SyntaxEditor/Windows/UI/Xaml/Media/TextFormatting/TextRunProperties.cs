namespace Windows.UI.Xaml.Media.TextFormatting {
	using global::System;
	using global::System.Globalization;
	using QuaneniaSoftware.Compatibility;

	/// <summary>
	/// Exposes the character and run properties defined for a <see cref="TextRun" /> instance.
	/// </summary>
	internal abstract class TextRunProperties {

		/// <summary>
		/// Initializes a new instance of the <see cref="TextRunProperties" /> class.
		/// </summary>
		protected TextRunProperties() { }

		/// <summary>
		/// When overridden in a derived class, gets the brush that is used to draw the background of the text range.
		/// </summary>
		/// <value>The brush that is used to draw the background of the text range.</value>
		public abstract Brush BackgroundBrush { get; }

		/// <summary>
		/// Gets the culture-specific character formatting information possibly used to resolve the culture-specific
		/// typeface.
		/// </summary>
		/// <value>A <see cref="CultureInfo" /> instance.</value>
		public abstract CultureInfo CultureInfo { get; }
		
		/// <summary>
		/// Gets a value used primarily for font anti-aliasing.
		/// </summary>
		/// <value>The font hinting em size of the text range.</value>
		public abstract Double FontHintingEmSize { get; }

		/// <summary>
		/// When overridden in a derived class, gets the em size of the typeface.
		/// </summary>
		/// <value>The em size of the typeface.</value>
		public abstract Double FontRenderingEmSize { get; }

		/// <summary>
		/// Gets the brush that is used to draw the text.
		/// </summary>
		/// <value>The brush that is used to draw the text.</value>
		public abstract Brush ForegroundBrush { get; }

		/// <summary>
		/// Gets the structure specifying all font properties of the text range.
		/// </summary>
		/// <value>A <see cref="Typeface" /> instance.</value>
		public abstract TypefaceEx Typeface { get; }
	}
}
