namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using QuaneniaSoftware.Compatibility;

	/// <summary>
	/// Represents a tray for containing content related to scroll bars.
	/// </summary>
	public class ScrollBarTray : ContentControl
	{
		///<summary>Identifies the Orientation dependency property.</summary> 
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(ScrollBarTray), new FrameworkPropertyMetadata(Orientation.Horizontal));

		/// <summary>
		/// Initializes a new instance of the <see cref="ScrollBarTray"/> class.
		/// </summary>
		public ScrollBarTray()
		{
			this.DefaultStyleKey = typeof(ScrollBarTray);
			// The tray is kept out of keyboard tab navigation.
			this.IsTabStop = false;
		}
		
		/// <summary>
		/// Provides a base implementation for measuring children.
		/// </summary>
		/// <param name="availableSize">A <see cref="Size"/> indicating the maximum size to impose on children.</param>
		/// <returns>Returns the measured desired size of the child.</returns>
		protected override Size MeasureOverride(Size availableSize) 
		{
			// The content is measured normally first, and then the cross-axis size is discarded.
			Size desiredSize = base.MeasureOverride(availableSize);

			// A horizontal tray reports zero height and a vertical one reports zero width, so it
			// never forces its container to grow across its orientation. Its size on that axis
			// comes from arrangement instead.
			if (this.Orientation == Orientation.Horizontal)
				desiredSize.Height = 0;
			else
				desiredSize.Width = 0;

			return desiredSize; 
		}

		/// <summary>
		/// Gets or sets the orientation in which elements are tiled.
		/// </summary>
		/// <value>The default layout direction. The default is <see cref="Orientation.Horizontal"/>.</value> 
		public Orientation Orientation 
		{
			get {return (Orientation)GetValue(OrientationProperty);} 
			set {SetValue(OrientationProperty, value);}
		}
	}
}
