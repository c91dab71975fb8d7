using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using QuaneniaSoftware.Compatibility;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.TextFormatting;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {
	/// <summary>
	/// Represents the properties of a text run.
	/// </summary>
	internal class TextFormattingRunProperties : TextRunProperties {
		
		private Brush backgroundBrush;
		private Windows.Foundation.Size characterSize;
		private CultureInfo cultureInfo;
		private double fontSize;
		private Brush foregroundBrush;
		private Windows.Foundation.Size spaceSize;
		private TextFormattingMode textFormattingMode;
		private TypefaceEx typeface;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextFormattingRunProperties"/> class.
		/// </summary>
    /// <param name="typeface">The typeface.</param>
		/// <param name="fontSize">The font size.</param>
		/// <param name="textFormattingMode">The text formatting mode.</param>
		/// <param name="foregroundBrush">The foreground brush.</param>
    /// <param name="backgroundBrush">The background brush.</param>
    [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.Implementation.FormattedTextHelper.CreateFormattedText(System.Windows.UIElement,System.String,System.Globalization.CultureInfo,System.Windows.FlowDirection,System.Windows.Media.Typeface,System.Double,System.Windows.Media.Brush)")]
    public TextFormattingRunProperties(TypefaceEx typeface, double fontSize, TextFormattingMode textFormattingMode, Brush foregroundBrush, Brush backgroundBrush) {
			this.typeface = typeface;
			this.fontSize = fontSize;
			this.textFormattingMode = textFormattingMode;
			this.foregroundBrush = foregroundBrush;
			this.backgroundBrush = backgroundBrush;

			// Captured once here, so a later culture change does not affect this instance.
			this.cultureInfo = CultureInfo.CurrentCulture;

			// Measures a no-break space; the brush colour is irrelevant because the block is only
			// measured and never shown.
			TextBlock spaceElement = CreateTextBlock(typeface, fontSize, new SolidColorBrush(Windows.UI.Colors.Black), "\u00A0");
			this.spaceSize = new Windows.Foundation.Size(spaceElement.ActualWidth, spaceElement.ActualHeight);

			TextBlock characterElement = CreateTextBlock(typeface, fontSize, new SolidColorBrush(Windows.UI.Colors.Black), "a");
			// A lowercase letter serves as the reference character width.
			this.characterSize = new Windows.Foundation.Size(characterElement.ActualWidth, characterElement.ActualHeight);

			// Handle font families where a space is measured with no width
			if (this.spaceSize.Width == 0) {
				// If the space still measures zero wide, its width is taken as the growth from "a"
				// to " a". Example: "a" at 7 and " a" at 11 gives 4; if " a" is no wider, the
				// character width is used instead.
				TextBlock widthTestElement = CreateTextBlock(typeface, fontSize, new SolidColorBrush(Windows.UI.Colors.Black), " a");
				if (widthTestElement.ActualWidth > this.characterSize.Width) {
					this.spaceSize.Width = widthTestElement.ActualWidth - this.characterSize.Width;
				}
				else {
					this.spaceSize.Width = this.characterSize.Width;
				}
			}
		}

		/// <summary>
		/// Gets the rendered size of a single character, using the current formatting settings.
		/// </summary>
		internal Windows.Foundation.Size CharacterSize {
			get { return this.characterSize; }
		}

		/// <summary>
		/// Creates and returns a new TextBlock control.
		/// </summary>
		/// <param name="typeface">The typeface.</param>
		/// <param name="fontSize">The font size.</param>
		/// <param name="foregroundBrush">The foreground brush.</param>
		/// <param name="text">The <see cref="String"/> to create the <see cref="TextBlock"/> with.</param>
		/// <returns>The <see cref="TextBlock"/>.</returns>
		internal static TextBlock CreateTextBlock(TypefaceEx typeface, double fontSize, Brush foregroundBrush, string text) {
			TextBlock result = new TextBlock();
			result.FontFamily = typeface.FontFamily;
			result.FontSize = fontSize;
			// Only non-default typeface attributes are assigned; everything else keeps the
			// TextBlock defaults.
			if (typeface.Stretch != Windows.UI.Text.FontStretch.Undefined) result.FontStretch = typeface.Stretch;
			if (typeface.Style != Windows.UI.Text.FontStyle.Normal) result.FontStyle = typeface.Style;
			if (!Windows.UI.Text.FontWeights.Normal.Equals(typeface.Weight)) result.FontWeight = typeface.Weight;
			result.Foreground = foregroundBrush;
			result.Margin = new Windows.UI.Xaml.Thickness(0, 1, 0, 0);  // NOTE : Important because TextBlock needs some margin (even at TOP)
			result.Text = text;
			// Measures with no width limit, so the text never wraps.
			result.Measure(new Windows.Foundation.Size(double.MaxValue, double.MaxValue));
			return result;
		}

		/// <summary>
		/// Gets the rendered size of a single space, using the current formatting settings.
		/// </summary>
		internal Windows.Foundation.Size SpaceSize {
			get { return this.spaceSize; }
		}

		/// <summary>
		/// Gets the background brush.
		/// </summary>
		public sealed override Brush BackgroundBrush {
			get { return this.backgroundBrush; }
		}

		/// <summary>
		/// Gets the <see cref="CultureInfo"/> that specifies local punctuation and other formatting details.
		/// </summary>
		public sealed override CultureInfo CultureInfo {
			get { return this.cultureInfo; }
		}

		/// <summary>
		/// Gets the em size to use for glyph hinting.
		/// </summary>
		public sealed override double FontHintingEmSize {
			// Hinting and rendering both use the font size given at construction.
			get { return this.fontSize; }
		}

		/// <summary>
		/// Gets the em size to use for glyph rendering.
		/// </summary>
		public sealed override double FontRenderingEmSize {
			get { return this.fontSize; }
		}

		/// <summary>
		/// Gets the foreground brush.
		/// </summary>
		public sealed override Brush ForegroundBrush {
			get { return this.foregroundBrush; }
		}

		/// <summary>
		/// Gets the text formatting mode for flow-content.
		/// </summary>
		public TextFormattingMode TextFormattingMode {
			get { return this.textFormattingMode; }
		}

		/// <summary>
		/// Gets the <see cref="TypefaceEx"/> of the first character when formatting text.
		/// </summary>
		public sealed override TypefaceEx Typeface {
			get { return this.typeface; }
		}
	}

}
