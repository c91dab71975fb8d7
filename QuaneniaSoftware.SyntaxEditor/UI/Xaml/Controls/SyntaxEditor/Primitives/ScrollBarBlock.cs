namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	using QuaneniaSoftware.Compatibility;
	using Windows.UI.Xaml.Controls;

	/// <summary>
	/// Represents a non-focusable content block displayed alongside scroll bars.
	/// </summary>
	public class ScrollBarBlock : ContentControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ScrollBarBlock"/> class.
		/// </summary>
		public ScrollBarBlock()
		{
			this.DefaultStyleKey = typeof(ScrollBarBlock);
			// The block is kept out of keyboard tab navigation.
			this.IsTabStop = false;
		}
	}
}
