using QuaneniaSoftware.Compatibility;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Represents one segment of a <see cref="MicroSegmentChart"/>.
	/// </summary>
	/// <remarks>
	/// A highlighted segment (one that counts toward the chart's value) goes to the <c>Highlighted</c> visual state,
	/// where the template shows <see cref="HighlightedBackground"/>; other segments go to <c>Normal</c> and show <see cref="Control.Background"/>.
	/// </remarks>
	[TemplateVisualState(GroupName = HighlightStatesGroupName, Name = NormalStateName)]
	[TemplateVisualState(GroupName = HighlightStatesGroupName, Name = HighlightedStateName)]
	public class MicroSegmentChartItem : Control {

		/// <summary>
		/// Identifies the <see cref="HighlightedBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HighlightedBackgroundProperty = DependencyPropertyEx.Register("HighlightedBackground", typeof(Brush), typeof(MicroSegmentChartItem), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="IsHighlighted"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsHighlightedProperty = DependencyPropertyEx.Register("IsHighlighted", typeof(bool), typeof(MicroSegmentChartItem), new FrameworkPropertyMetadata(false, OnIsHighlightedPropertyValueChanged));

		private const string HighlightStatesGroupName = "HighlightStates";
		private const string HighlightedStateName = "Highlighted";
		private const string NormalStateName = "Normal";

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroSegmentChartItem"/> class.
		/// </summary>
		public MicroSegmentChartItem() {
			this.DefaultStyleKey = typeof(MicroSegmentChartItem);
		}

		/// <summary>
		/// Called when the <see cref="IsHighlighted"/> property value has changed.
		/// </summary>
		/// <param name="d">The item.</param>
		/// <param name="e">The event data.</param>
		private static void OnIsHighlightedPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var item = d as MicroSegmentChartItem;
			if (item != null)
				item.UpdateVisualState(true);
		}

		/// <summary>
		/// Applies the template and goes to the current visual state.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.UpdateVisualState(false);
		}

		/// <summary>
		/// Goes to the visual state of the highlight.
		/// </summary>
		/// <param name="useTransitions">Whether to use transitions.</param>
		private void UpdateVisualState(bool useTransitions) {
			VisualStateManager.GoToState(this, this.IsHighlighted ? HighlightedStateName : NormalStateName, useTransitions);
		}

		/// <summary>
		/// Gets or sets the brush that fills the segment when it is highlighted.
		/// </summary>
		public Brush HighlightedBackground {
			get { return (Brush)this.GetValue(MicroSegmentChartItem.HighlightedBackgroundProperty); }
			set { this.SetValue(MicroSegmentChartItem.HighlightedBackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the segment is highlighted, that is, counts toward the chart's value.
		/// </summary>
		public bool IsHighlighted {
			get { return (bool)this.GetValue(MicroSegmentChartItem.IsHighlightedProperty); }
			set { this.SetValue(MicroSegmentChartItem.IsHighlightedProperty, value); }
		}

	}

}
