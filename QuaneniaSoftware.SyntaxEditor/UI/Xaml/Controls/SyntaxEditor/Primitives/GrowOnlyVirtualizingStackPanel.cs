/*
 * Stack panel whose reported width never shrinks: each measure pass returns the widest width seen
 * so far, while the height follows the current pass.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Virtualizing")]
	public class GrowOnlyVirtualizingStackPanel : StackPanel
	{
        private double minWidth = 0;
        protected override Size MeasureOverride(Size constraint)
        {
            Size measuredSize = base.MeasureOverride(constraint);

            // Example: measured widths of 200 then 150 both report 200.
            minWidth = Math.Max(minWidth, measuredSize.Width);

            return new Size(minWidth, measuredSize.Height);
        }
	}
}
