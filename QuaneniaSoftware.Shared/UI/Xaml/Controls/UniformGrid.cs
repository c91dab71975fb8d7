using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls {

	/// <summary>
	/// Arranges its children in a grid of equal cells, row by row.
	/// </summary>
	/// <remarks>
	/// With neither <see cref="Rows"/> nor <see cref="Columns"/> set, the grid is as square as the visible children allow. The first row
	/// starts at <see cref="FirstColumn"/>; collapsed children take no cell.
	/// </remarks>
	public class UniformGrid : Panel {

		private int columnCount;
		private int rowCount;

		#region Dependency Property Definitions

		/// <summary>
		/// Identifies the <see cref="Columns"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register(nameof(Columns), typeof(int), typeof(UniformGrid), new PropertyMetadata(0, OnLayoutPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="FirstColumn"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FirstColumnProperty = DependencyProperty.Register(nameof(FirstColumn), typeof(int), typeof(UniformGrid), new PropertyMetadata(0, OnLayoutPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Rows"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RowsProperty = DependencyProperty.Register(nameof(Rows), typeof(int), typeof(UniformGrid), new PropertyMetadata(0, OnLayoutPropertyValueChanged));

		#endregion

		/// <summary>
		/// Arranges the children in the cells, row by row.
		/// </summary>
		/// <param name="finalSize">The size given to the panel.</param>
		/// <returns>The size used.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			if ((this.columnCount == 0) || (this.rowCount == 0))
				return finalSize;

			double cellWidth = finalSize.Width / this.columnCount;
			double cellHeight = finalSize.Height / this.rowCount;
			int index = this.GetFirstColumn();
			foreach (UIElement child in this.Children) {
				if (child.Visibility == Visibility.Collapsed) {
					child.Arrange(new Rect(0, 0, 0, 0));
					continue;
				}
				child.Arrange(new Rect((index % this.columnCount) * cellWidth, (index / this.columnCount) * cellHeight, cellWidth, cellHeight));
				index++;
			}
			return finalSize;
		}

		/// <summary>
		/// Gets or sets the number of columns; 0 lets the grid work it out.
		/// </summary>
		public int Columns {
			get { return (int)this.GetValue(ColumnsProperty); }
			set { this.SetValue(ColumnsProperty, value); }
		}

		/// <summary>
		/// Gets or sets the number of cells left empty at the start of the first row.
		/// </summary>
		public int FirstColumn {
			get { return (int)this.GetValue(FirstColumnProperty); }
			set { this.SetValue(FirstColumnProperty, value); }
		}

		/// <summary>
		/// Returns the number of rows and columns for a number of cells.
		/// </summary>
		/// <param name="rows">The number of rows asked for, or 0.</param>
		/// <param name="columns">The number of columns asked for, or 0.</param>
		/// <param name="firstColumn">The number of empty cells before the first child; it counts only when <paramref name="columns"/> is set.</param>
		/// <param name="childCount">The number of visible children.</param>
		/// <param name="rowCount">Returns the number of rows.</param>
		/// <param name="columnCount">Returns the number of columns.</param>
		internal static void GetGridSize(int rows, int columns, int firstColumn, int childCount, out int rowCount, out int columnCount) {
			rowCount = Math.Max(0, rows);
			columnCount = Math.Max(0, columns);
			if ((columnCount > 0) && (firstColumn > 0) && (firstColumn < columnCount))
				childCount += firstColumn;

			if ((rowCount == 0) && (columnCount == 0)) {
				// As square as possible, adding columns first
				columnCount = (int)Math.Ceiling(Math.Sqrt(childCount));
				rowCount = (columnCount == 0 ? 0 : (childCount + columnCount - 1) / columnCount);
			}
			else if (rowCount == 0)
				rowCount = (childCount + columnCount - 1) / columnCount;
			else if (columnCount == 0)
				columnCount = (childCount + rowCount - 1) / rowCount;
		}

		/// <summary>
		/// Returns the number of empty cells before the first child.
		/// </summary>
		private int GetFirstColumn() {
			int firstColumn = this.FirstColumn;
			return ((this.Columns > 0) && (firstColumn > 0) && (firstColumn < this.columnCount) ? firstColumn : 0);
		}

		/// <summary>
		/// Measures the children in cells as large as the largest child.
		/// </summary>
		/// <param name="availableSize">The size available to the panel.</param>
		/// <returns>The size the panel needs.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			int childCount = 0;
			foreach (UIElement child in this.Children) {
				if (child.Visibility != Visibility.Collapsed)
					childCount++;
			}
			GetGridSize(this.Rows, this.Columns, this.FirstColumn, childCount, out this.rowCount, out this.columnCount);
			if ((this.columnCount == 0) || (this.rowCount == 0))
				return new Size(0, 0);

			var cellSize = new Size(availableSize.Width / this.columnCount, availableSize.Height / this.rowCount);
			double cellWidth = 0, cellHeight = 0;
			foreach (UIElement child in this.Children) {
				child.Measure(cellSize);
				cellWidth = Math.Max(cellWidth, child.DesiredSize.Width);
				cellHeight = Math.Max(cellHeight, child.DesiredSize.Height);
			}
			return new Size(cellWidth * this.columnCount, cellHeight * this.rowCount);
		}

		/// <summary>
		/// Occurs when a property that shapes the grid changes.
		/// </summary>
		private static void OnLayoutPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((UniformGrid)obj).InvalidateMeasure();
		}

		/// <summary>
		/// Gets or sets the number of rows; 0 lets the grid work it out.
		/// </summary>
		public int Rows {
			get { return (int)this.GetValue(RowsProperty); }
			set { this.SetValue(RowsProperty, value); }
		}

	}

}
