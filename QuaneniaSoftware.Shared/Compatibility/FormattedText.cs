using System;
using System.Globalization;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Represents a run of text in one typeface and size, which can be measured, in the manner of the desktop XAML formatted text.
	/// </summary>
	public class FormattedText {

		private readonly FlowDirection flowDirection;
		private readonly Brush foreground;
		private readonly double emSize;
		private readonly CultureInfo culture;
		private readonly string text;
		private readonly TypefaceEx typeface;

		/// <summary>
		/// Initializes a new instance of the <see cref="FormattedText"/> class.
		/// </summary>
		/// <param name="textToFormat">The text.</param>
		/// <param name="culture">The culture of the text.</param>
		/// <param name="flowDirection">The flow direction of the text.</param>
		/// <param name="typeface">The typeface.</param>
		/// <param name="emSize">The font size.</param>
		/// <param name="foreground">The brush that paints the text.</param>
		public FormattedText(string textToFormat, CultureInfo culture, FlowDirection flowDirection, TypefaceEx typeface, double emSize, Brush foreground) {
			if (textToFormat == null)
				throw new ArgumentNullException("textToFormat");
			if (typeface == null)
				throw new ArgumentNullException("typeface");

			this.text = textToFormat;
			this.culture = culture;
			this.flowDirection = flowDirection;
			this.typeface = typeface;
			this.emSize = emSize;
			this.foreground = foreground;
		}

		/// <summary>
		/// Gets the width of the text on one line, trailing whitespace included.
		/// </summary>
		public double WidthIncludingTrailingWhitespace {
			get {
				var textBlock = new TextBlock() {
					FlowDirection = this.flowDirection,
					FontFamily = this.typeface.FontFamily,
					FontSize = this.emSize,
					FontStretch = this.typeface.Stretch,
					FontStyle = this.typeface.Style,
					FontWeight = this.typeface.Weight,
					Foreground = this.foreground,
					Text = this.text,
					TextWrapping = TextWrapping.NoWrap
				};
				if ((this.culture != null) && (this.culture.Name.Length > 0))
					textBlock.Language = this.culture.Name;
				textBlock.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
				return textBlock.DesiredSize.Width;
			}
		}

	}

}
