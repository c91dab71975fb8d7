using System;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation {

	public partial class OutliningManager {

		/// <summary>
		/// Measures the collapsed text in the font of the view given as the tag parameter, with room for the adornment's
		/// border and padding.
		/// </summary>
		/// <param name="parameter">The parameter the tags were requested with, which is the view for a layout.</param>
		/// <param name="text">The collapsed text.</param>
		/// <param name="size">Receives the size of the space to reserve.</param>
		/// <param name="baseline">Receives the baseline of the reserved space.</param>
		static partial void MeasureCollapsedText(object parameter, string text, ref Size size, ref double baseline) {
			ITextView view = parameter as ITextView;
			if ((view == null) || (view.SyntaxEditor == null))
				return;

			TextBlock textBlock = new TextBlock() { Text = text, FontFamily = view.SyntaxEditor.FontFamily, FontSize = view.SyntaxEditor.FontSize };
			textBlock.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			// Two units each side for the border and the padding of the adornment
			size = new Size(Math.Ceiling(textBlock.DesiredSize.Width) + 4, Math.Ceiling(textBlock.DesiredSize.Height));
			baseline = textBlock.BaselineOffset;
		}

	}

}
