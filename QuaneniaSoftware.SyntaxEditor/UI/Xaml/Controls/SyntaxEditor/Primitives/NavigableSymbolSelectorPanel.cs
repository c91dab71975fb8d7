/*
 * Lays out at most two visible children side by side, separated by a gap of SplitSize, for the
 * navigable symbol selector. MeasureOverride and ArrangeOverride apply the same visibility filter,
 * so a collapsed child gives all of its space to the other one. SplitSize is registered with
 * metadata that marks it as affecting measure.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	using System;
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using QuaneniaSoftware.Compatibility;
	
	/// <summary>
	/// Arranges its children in a single row, evenly splitting the space between them.
	/// </summary>
	public class NavigableSymbolSelectorPanel : Panel
	{
		/// <summary>Identifies the SplitSize dependency property.</summary>
		public static readonly DependencyProperty SplitSizeProperty = DependencyProperty.RegisterAttached("SplitSize", typeof(double), typeof(NavigableSymbolSelectorPanel), new FrameworkPropertyMetadata(0.0d, FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>Content arranging.</summary>
		protected override Size ArrangeOverride(Size finalSize)
		{
			// The second child is used only when there are exactly two children. With three or
			// more, only the first child is arranged.
			UIElement leftElement = this.Children.Count > 0 ? this.Children[0] : null;
			UIElement rightElement = this.Children.Count == 2 ? this.Children[1] : null;

			// A child that is not Visible is treated as absent, so the other child falls through
			// to the single-element branch and gets the full width.
			if (leftElement != null) if (leftElement.Visibility != Windows.UI.Xaml.Visibility.Visible) leftElement = null;
			if (rightElement != null) if (rightElement.Visibility != Windows.UI.Xaml.Visibility.Visible) rightElement = null;

			if (leftElement != null && rightElement != null)
			{
				// The left column gets half of the width left after the gap, and the right column
				// takes the rest. For example, with a width of 101 and SplitSize 4: Round(97 / 2)
				// = 48 for the left, an offset of 52, and Floor(101 - 52) = 49 for the right.
				double columnWidth = Math.Round(Math.Max(0, finalSize.Width - this.SplitSize) / 2f);
				leftElement.Arrange(new Rect(0, 0, columnWidth, finalSize.Height));

				double offset = columnWidth + this.SplitSize;
				columnWidth = Math.Floor(Math.Max(0, finalSize.Width - offset));
				rightElement.Arrange(new Rect(offset, 0, columnWidth, finalSize.Height));
			}
			else
			{
				UIElement element = (leftElement != null) ? leftElement : rightElement;
				if (element != null)
					element.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
			}

			return finalSize;
		}
		
		/// <summary>Content measuring.</summary>
		protected override Size MeasureOverride(Size availableSize)
		{
			double width = 0;
			double height = 0;
			
			double availableWidth = availableSize.Width;
			if ((!double.IsInfinity(availableWidth)) && (this.Children.Count >= 1) && (this.Children.Count <= 2))
			{
				UIElement leftElement = this.Children[0];
				UIElement rightElement = this.Children.Count == 2 ? this.Children[1] : null;

				if (leftElement != null) if (leftElement.Visibility != Windows.UI.Xaml.Visibility.Visible) leftElement = null;
				if (rightElement != null) if (rightElement.Visibility != Windows.UI.Xaml.Visibility.Visible) rightElement = null;

				if (leftElement != null && rightElement != null)
				{
					// This mirrors the arrange split using Floor. With a width of 101 and
					// SplitSize 4, the left child is measured at 48 and the right at Round(101 -
					// 52) = 49.
					double availableElementWidth = Math.Floor(Math.Max(0, availableWidth - this.SplitSize) / 2f);
					leftElement.Measure(new Size(availableElementWidth, availableSize.Height));

					double offset = availableElementWidth + this.SplitSize;

					availableElementWidth = Math.Round(Math.Max(0, availableWidth - offset));
					rightElement.Measure(new Size(availableElementWidth, availableSize.Height));

					width = Math.Ceiling(leftElement.DesiredSize.Width + this.SplitSize + rightElement.DesiredSize.Width);
					height = Math.Ceiling(Math.Max(leftElement.DesiredSize.Height, rightElement.DesiredSize.Height));
				}
				else
				{
					UIElement element = (leftElement != null) ? leftElement : rightElement;
					if (element != null)
					{
						element.Measure(availableSize);
						width = Math.Ceiling(element.DesiredSize.Width);
						height = Math.Ceiling(element.DesiredSize.Height);
					}
				}
			}
			else
			{
				// This path is used when the width is infinite or there are zero or more than two
				// children. It sums all non-null children plus one gap and does not check
				// visibility.
				width += this.SplitSize;
				foreach (UIElement element in this.Children)
				{
					if (element != null)
					{
						element.Measure(availableSize);
						width += Math.Ceiling(element.DesiredSize.Width);
						height = Math.Max(height, Math.Ceiling(element.DesiredSize.Height));
					}
				}
			}
			
			// With a finite width, the panel always requests the full available width, so the
			// summed width counts only when the width is unbounded.
			if (!double.IsInfinity(availableSize.Width))
				width = availableSize.Width;

			return new Size(width, height);
		}

		/// <summary>
		/// Gets or sets the splitter size.
		/// </summary>
		/// <value>The splitter size.</value>
		public double SplitSize
		{
			get { return (double)this.GetValue(SplitSizeProperty); }
			set { this.SetValue(SplitSizeProperty, value); }
		}
	}
}
