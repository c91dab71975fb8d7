using System;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using System.Diagnostics.CodeAnalysis;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using QuaneniaSoftware.Products;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes
{
	/// <summary>
	/// Represents the base class for grid-based 2D symbologies.
	/// </summary>
	public abstract class Grid2DBarCodeSymbology : BarCodeSymbology
	{
		/// <summary>
		/// Identifies the <see cref="CellSize"/> dependency property. 
		/// </summary>
		/// <value>The identifier for the <see cref="CellSize"/> dependency property.</value>
		public static readonly DependencyProperty CellSizeProperty = DependencyProperty.Register(
			"CellSize",
			typeof(int),
			typeof(Grid2DBarCodeSymbology),
			new PropertyMetadata(
				5,
				OnRefreshRequiredPropertyValueChanged
			)
		);

		/// <summary>
		/// Identifies the <see cref="GridData"/> dependency property. 
		/// </summary>
		/// <value>The identifier for the <see cref="GridData"/> dependency property.</value>
		internal static readonly DependencyProperty GridDataProperty = DependencyProperty.Register(
			"GridData",
			typeof(bool[,]),
			typeof(Grid2DBarCodeSymbology),
			new PropertyMetadata(
				null,
				OnRefreshRequiredPropertyValueChanged
			)
		);

		/// <summary>
		/// Identifies the <see cref="QuietZoneThickness"/> dependency property. 
		/// </summary>
		/// <value>The identifier for the <see cref="QuietZoneThickness"/> dependency property.</value>
		public static readonly DependencyProperty QuietZoneThicknessProperty = DependencyProperty.Register(
			"QuietZoneThickness",
			typeof(Thickness),
			typeof(Grid2DBarCodeSymbology),
			new PropertyMetadata(
				new Thickness(0),
				OnRefreshRequiredPropertyValueChanged
			)
		);

		/// <summary>
		/// Gets or sets the cached grid data.
		/// </summary>
		/// <value>The cached grid data.</value>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		[SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "Member")]
		internal bool[,] GridData {
			get { return (bool[,])this.GetValue(GridDataProperty); }
			set { this.SetValue(GridDataProperty, value); }
		}

		/// <summary>
		/// Called when a refresh-required property value has changed.
		/// </summary>
		/// <param name="obj">The object that had its property value changed.</param>
		/// <param name="e">Provides data for the <see cref="DependencyPropertyChangedEventArgs"/> event.</param>
		private static void OnRefreshRequiredPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			// The callback is registered only on this class's own properties, so the cast always
			// holds. Any change to cell size, grid data or quiet zone triggers a full refresh.
			var symbology = (Grid2DBarCodeSymbology)obj;
			symbology.Refresh();
		}

		/// <summary>
		/// Gets or sets the size of each cell in pixels.
		/// </summary>
		/// <value>The size of each cell in pixels.</value>
		public int CellSize {
			get { return (int)this.GetValue(CellSizeProperty); }
			set { this.SetValue(CellSizeProperty, value); }
		}

		/// <summary>
		/// Computes the desired size of the bar code.
		/// </summary>
		/// <param name="availableSize">Available size that parent can give the child.</param>
		/// <returns>The computed desired size.</returns>
		protected override Size MeasureDesiredSize(Size availableSize) {
			// A null grid means nothing has been encoded yet, so the desired size is zero rather
			// than quiet zone only.
			var grid = this.GridData;
			double cellSize = this.CellSize;
			if (grid == null)
				return new Size();

			// Dimension 0 is columns and dimension 1 is rows, matching the [column, row] indexing
			// in Render. For example, a 21 by 21 grid at cell size 5 with a 4 pixel quiet zone on
			// each side measures 113 by 113 before zoom.
			var gridWidth = grid.GetLength(0) * cellSize;
			var gridHeight = grid.GetLength(1) * cellSize;

			var size = new Size(
				this.QuietZoneThickness.Left + gridWidth + this.QuietZoneThickness.Right,
				this.QuietZoneThickness.Top + gridHeight + this.QuietZoneThickness.Bottom
			);

			// Zoom is clamped to at least 0.01 so a zero or negative zoom cannot collapse or
			// invert the size. Render applies the same clamp so the measured and drawn scale
			// agree.
			var zoomLevel = Math.Max(0.01, this.ZoomLevel);
			size = new Size(
				size.Width * zoomLevel,
				size.Height * zoomLevel
			);

			return size;
		}

		/// <summary>
		/// Gets or sets the thickness of the quiet zone.
		/// </summary>
		/// <value>The thickness of the quiet zone.</value>
		/// <remarks>The quiet zone is an amount of white space on all sides of the bar code and is required for
		/// printing at a high quality.</remarks>
		public Thickness QuietZoneThickness {
			get { return (Thickness)this.GetValue(QuietZoneThicknessProperty); }
			set { this.SetValue(QuietZoneThicknessProperty, value); }
		}

		/// <summary>
		/// Renders the bar code.
		/// </summary>
		/// <param name="canvas">The <see cref="Canvas"/> that should be rendered to.</param>
		/// <param name="bounds">The area in the canvas that should be rendered to.</param>
		protected override void Render(Canvas canvas, Rect bounds) {
			if (canvas == null)
				throw new ArgumentNullException("canvas");

			var zoomLevel = Math.Max(0.01, this.ZoomLevel);
			var totalBounds = bounds;

			// Cell coordinates are in unzoomed units offset by the quiet zone; the drawing context
			// applies the zoom.
			var leftX = bounds.X + this.QuietZoneThickness.Left;
			var topY = bounds.Y + this.QuietZoneThickness.Top;

			double cellSize = this.CellSize;
			var grid = this.GridData;
			var backgroundBrush = this.Background;

			var context = new DrawingContext(canvas, zoomLevel);
			// The background covers the whole bounds, including the quiet zone, before any cells
			// are drawn over it. The bounds are in zoomed pixels, so they are unzoomed for the
			// context.
			if (backgroundBrush != null)
				context.FillRectangle(backgroundBrush, new Rect(totalBounds.X / zoomLevel, totalBounds.Y / zoomLevel, totalBounds.Width / zoomLevel, totalBounds.Height / zoomLevel));

			// With no grid only the background is drawn, and the watermark is skipped too.
			if (grid == null)
				return;

			// Render the data grid
			for (var row = 0; row < grid.GetLength(1); row++) {
				for (var column = 0; column < grid.GetLength(0); column++) {
					var isOn = grid[column, row];
					if (isOn) {
						// Only "on" cells are filled; "off" cells show the background through.
						var x = leftX + (cellSize * column);
						var y = topY + (cellSize * row);

						context.FillRectangle(this.Foreground, new Rect(x, y, cellSize, cellSize));
					}
				}
			}

			// Render logo, if necessary
			string logoText = QuaneniaLicenseManager.GetWatermarkText(BarCodeSymbology.licenseType ?? AssemblyLicenseType.Unlicensed);
			// The watermark is suppressed in the designer and whenever the license yields no text.
			if (logoText != null && !Windows.ApplicationModel.DesignMode.DesignModeEnabled) {
				var logoTextBlock = this.CreateTextBlock(logoText, 0);
				logoTextBlock.FontSize = this.FontSize * 0.75;

				var logoTextSize = this.MeasureText(logoTextBlock);
				logoTextBlock.Opacity = 0.85;
				// This centres the text horizontally in zoomed coordinates, which is why the
				// values below are divided by the zoom before being passed to the zoom-applying
				// context.
				leftX = totalBounds.X + ((totalBounds.Width - logoTextSize.Width) / 2.0);

				// A mostly opaque white strip, widened by 2 units on each side, keeps the text
				// readable over the cells.
				context.FillRectangle(
					Color.FromArgb(0xE0, 0xFF, 0xFF, 0xFF),
					new Rect(
						leftX / zoomLevel - 2,
						totalBounds.Y / zoomLevel,
						logoTextSize.Width / zoomLevel + 4,
						logoTextSize.Height / zoomLevel
					)
				);

				context.DrawText(
					logoTextBlock,
					new Point(
						leftX / zoomLevel,
						totalBounds.Y / zoomLevel
					)
				);
			}
		}
	}
}
