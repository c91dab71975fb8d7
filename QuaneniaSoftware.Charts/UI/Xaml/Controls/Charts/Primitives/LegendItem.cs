using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
	/// <summary>
	/// Represents an item in the a legend.
	/// </summary>
	public class LegendItem
	{
        /// <summary>
        /// Gets the marker style.
        /// </summary>
        /// <value>The marker style.</value>
        public Style MarkerStyle { get; internal set; }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text { get; internal set; }
	}
}
