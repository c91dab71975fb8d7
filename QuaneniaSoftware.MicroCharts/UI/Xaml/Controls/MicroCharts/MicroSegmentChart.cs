using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.UI.Xaml.Input;
using System;
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Represents a micro chart that shows a whole number out of a total as a row of segments, the first <see cref="Value"/> of them highlighted.
	/// </summary>
	/// <remarks>
	/// The template's items control (laid out by <see cref="ItemsPanel"/>) receives one <see cref="MicroSegmentChartItem"/> per segment,
	/// styled by <see cref="ItemContainerStyle"/>. <see cref="IncreaseCommand"/> and <see cref="DecreaseCommand"/> step the value within 0 to <see cref="Total"/>.
	/// </remarks>
	[TemplatePart(Name = ItemsControlPartName, Type = typeof(ItemsControl))]
	public class MicroSegmentChart : Control {

		/// <summary>
		/// Identifies the <see cref="DecreaseCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DecreaseCommandProperty = DependencyPropertyEx.Register("DecreaseCommand", typeof(ICommand), typeof(MicroSegmentChart), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="IncreaseCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IncreaseCommandProperty = DependencyPropertyEx.Register("IncreaseCommand", typeof(ICommand), typeof(MicroSegmentChart), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="ItemContainerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ItemContainerStyleProperty = DependencyPropertyEx.Register("ItemContainerStyle", typeof(Style), typeof(MicroSegmentChart), new FrameworkPropertyMetadata(null, OnSegmentsPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="ItemsPanel"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ItemsPanelProperty = DependencyPropertyEx.Register("ItemsPanel", typeof(ItemsPanelTemplate), typeof(MicroSegmentChart), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Total"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TotalProperty = DependencyPropertyEx.Register("Total", typeof(int), typeof(MicroSegmentChart), new FrameworkPropertyMetadata(5, OnSegmentsPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyPropertyEx.Register("Value", typeof(int), typeof(MicroSegmentChart), new FrameworkPropertyMetadata(0, OnSegmentsPropertyValueChanged));

		private const string ItemsControlPartName = "PART_ItemsControl";

		private ItemsControl itemsControl;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroSegmentChart"/> class.
		/// </summary>
		public MicroSegmentChart() {
			this.DefaultStyleKey = typeof(MicroSegmentChart);
			this.SetValue(MicroSegmentChart.IncreaseCommandProperty, new DelegateCommand<object>(p => this.Value = CoerceValue(this.Value + 1, this.Total)));
			this.SetValue(MicroSegmentChart.DecreaseCommandProperty, new DelegateCommand<object>(p => this.Value = CoerceValue(this.Value - 1, this.Total)));
		}

		/// <summary>
		/// Called when a property that changes the segments has changed.
		/// </summary>
		/// <param name="d">The chart.</param>
		/// <param name="e">The event data.</param>
		private static void OnSegmentsPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var chart = d as MicroSegmentChart;
			if (chart != null)
				chart.UpdateSegments();
		}

		/// <summary>
		/// Returns a value kept within 0 and the total.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="total">The total.</param>
		/// <returns>The value, no less than 0 and no greater than <paramref name="total"/>.</returns>
		internal static int CoerceValue(int value, int total) {
			return Math.Max(0, Math.Min(value, Math.Max(0, total)));
		}

		/// <summary>
		/// Applies the template and fills its items control with the segments.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.itemsControl = this.GetTemplateChild(ItemsControlPartName) as ItemsControl;
			this.UpdateSegments();
		}

		/// <summary>
		/// Makes one segment per unit of the total, highlighting those within the value.
		/// </summary>
		private void UpdateSegments() {
			if (this.itemsControl == null)
				return;

			int total = Math.Max(0, this.Total);
			int value = CoerceValue(this.Value, total);
			var items = this.itemsControl.Items;
			while (items.Count > total)
				items.RemoveAt(items.Count - 1);
			while (items.Count < total)
				items.Add(new MicroSegmentChartItem());

			for (int index = 0; index < total; index++) {
				var item = (MicroSegmentChartItem)items[index];
				if (this.ItemContainerStyle != null)
					item.Style = this.ItemContainerStyle;
				else
					item.ClearValue(FrameworkElement.StyleProperty);
				item.IsHighlighted = (index < value);
			}
		}

		/// <summary>
		/// Gets the command that lowers <see cref="Value"/> by one, down to 0.
		/// </summary>
		public ICommand DecreaseCommand {
			get { return (ICommand)this.GetValue(MicroSegmentChart.DecreaseCommandProperty); }
		}

		/// <summary>
		/// Gets the command that raises <see cref="Value"/> by one, up to <see cref="Total"/>.
		/// </summary>
		public ICommand IncreaseCommand {
			get { return (ICommand)this.GetValue(MicroSegmentChart.IncreaseCommandProperty); }
		}

		/// <summary>
		/// Gets or sets the style applied to each <see cref="MicroSegmentChartItem"/>.
		/// </summary>
		public Style ItemContainerStyle {
			get { return (Style)this.GetValue(MicroSegmentChart.ItemContainerStyleProperty); }
			set { this.SetValue(MicroSegmentChart.ItemContainerStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template of the panel that lays out the segments.
		/// </summary>
		public ItemsPanelTemplate ItemsPanel {
			get { return (ItemsPanelTemplate)this.GetValue(MicroSegmentChart.ItemsPanelProperty); }
			set { this.SetValue(MicroSegmentChart.ItemsPanelProperty, value); }
		}

		/// <summary>
		/// Gets or sets the number of segments.
		/// </summary>
		/// <value>The number of segments. The default is 5.</value>
		public int Total {
			get { return (int)this.GetValue(MicroSegmentChart.TotalProperty); }
			set { this.SetValue(MicroSegmentChart.TotalProperty, value); }
		}

		/// <summary>
		/// Gets or sets the number of highlighted segments.
		/// </summary>
		/// <value>The number of highlighted segments, shown within 0 and <see cref="Total"/>. The default is 0.</value>
		public int Value {
			get { return (int)this.GetValue(MicroSegmentChart.ValueProperty); }
			set { this.SetValue(MicroSegmentChart.ValueProperty, value); }
		}

	}

}
