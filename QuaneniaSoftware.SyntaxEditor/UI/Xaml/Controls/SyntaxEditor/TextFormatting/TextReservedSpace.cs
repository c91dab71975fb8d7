using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.TextFormatting;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {
	/// <summary>
	/// Represents a <see cref="TextRun"/> that consumes enough space to provide correct rendering when a <see cref="UIElement"/> is hosted over the space.
	/// </summary>
	internal class TextReservedSpace : TextRun {

		/// <summary>
		/// Initializes a new instance of the <see cref="TextReservedSpace"/> class.
		/// </summary>
		/// <param name="size">The <see cref="Size"/> of the reserved space.</param>
		/// <param name="baseline">The baseline offset.</param>
		/// <param name="defaultProperties">The default properties.</param>
		public TextReservedSpace(Size size, double baseline, TextFormattingRunProperties defaultProperties)
			: base(1, defaultProperties) {
			// Takes one character of the text source whatever its size, matching the single
			// character a special span covers.
			this.Size = size;
			// A NaN baseline is placed at the bottom edge. Example: NaN with a height of 20 gives
			// a baseline of 20.
			this.Baseline = (double.IsNaN(baseline)) ? size.Height : baseline;
		}

		/// <summary>
		/// Gets the baseline offset.
		/// </summary>
		[SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Reviewed")]
		public double Baseline { get; private set; }

		/// <summary>
		/// Gets the rendered reserved space size.
		/// </summary>
		public Size Size { get; private set; }
	}
}
