using QuaneniaSoftware.Compatibility;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Represents an indicator that shows whether a value lies above, below or at an origin value.
	/// </summary>
	/// <remarks>
	/// The template's content presenter shows <see cref="HigherTemplate"/> when <see cref="Value"/> is greater than <see cref="OriginValue"/>,
	/// <see cref="LowerTemplate"/> when it is less, and <see cref="NeutralTemplate"/> otherwise; its content is the value.
	/// </remarks>
	[TemplatePart(Name = ContentPresenterPartName, Type = typeof(ContentPresenter))]
	public class MicroTrendIndicator : Control {

		/// <summary>
		/// Identifies the <see cref="HigherTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HigherTemplateProperty = DependencyPropertyEx.Register("HigherTemplate", typeof(DataTemplate), typeof(MicroTrendIndicator), new FrameworkPropertyMetadata(null, OnIndicatorPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="LowerTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LowerTemplateProperty = DependencyPropertyEx.Register("LowerTemplate", typeof(DataTemplate), typeof(MicroTrendIndicator), new FrameworkPropertyMetadata(null, OnIndicatorPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="NeutralTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NeutralTemplateProperty = DependencyPropertyEx.Register("NeutralTemplate", typeof(DataTemplate), typeof(MicroTrendIndicator), new FrameworkPropertyMetadata(null, OnIndicatorPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="OriginValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OriginValueProperty = DependencyPropertyEx.Register("OriginValue", typeof(double), typeof(MicroTrendIndicator), new FrameworkPropertyMetadata(0.0, OnIndicatorPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyPropertyEx.Register("Value", typeof(double), typeof(MicroTrendIndicator), new FrameworkPropertyMetadata(0.0, OnIndicatorPropertyValueChanged));

		private const string ContentPresenterPartName = "PART_ContentPresenter";

		private ContentPresenter contentPresenter;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroTrendIndicator"/> class.
		/// </summary>
		public MicroTrendIndicator() {
			this.DefaultStyleKey = typeof(MicroTrendIndicator);
		}

		/// <summary>
		/// Called when an indicator dependency property value has changed.
		/// </summary>
		/// <param name="d">The indicator.</param>
		/// <param name="e">The event data.</param>
		private static void OnIndicatorPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var indicator = d as MicroTrendIndicator;
			if (indicator != null)
				indicator.UpdateContent();
		}

		/// <summary>
		/// Returns the sign of the trend of a value against an origin value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="originValue">The origin value.</param>
		/// <returns>1 when <paramref name="value"/> is greater, -1 when it is less, 0 when equal or when either is not a number.</returns>
		internal static int GetTrend(double value, double originValue) {
			if (Double.IsNaN(value) || Double.IsNaN(originValue))
				return 0;
			return Math.Sign(value - originValue);
		}

		/// <summary>
		/// Applies the template and shows the template of the current trend.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.contentPresenter = this.GetTemplateChild(ContentPresenterPartName) as ContentPresenter;
			this.UpdateContent();
		}

		/// <summary>
		/// Shows the value with the template of its trend.
		/// </summary>
		private void UpdateContent() {
			if (this.contentPresenter == null)
				return;

			switch (GetTrend(this.Value, this.OriginValue)) {
				case 1:
					this.contentPresenter.ContentTemplate = this.HigherTemplate;
					break;
				case -1:
					this.contentPresenter.ContentTemplate = this.LowerTemplate;
					break;
				default:
					this.contentPresenter.ContentTemplate = this.NeutralTemplate;
					break;
			}
			this.contentPresenter.Content = this.Value;
		}

		/// <summary>
		/// Gets or sets the template shown when <see cref="Value"/> is greater than <see cref="OriginValue"/>.
		/// </summary>
		public DataTemplate HigherTemplate {
			get { return (DataTemplate)this.GetValue(MicroTrendIndicator.HigherTemplateProperty); }
			set { this.SetValue(MicroTrendIndicator.HigherTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template shown when <see cref="Value"/> is less than <see cref="OriginValue"/>.
		/// </summary>
		public DataTemplate LowerTemplate {
			get { return (DataTemplate)this.GetValue(MicroTrendIndicator.LowerTemplateProperty); }
			set { this.SetValue(MicroTrendIndicator.LowerTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template shown when <see cref="Value"/> equals <see cref="OriginValue"/>.
		/// </summary>
		public DataTemplate NeutralTemplate {
			get { return (DataTemplate)this.GetValue(MicroTrendIndicator.NeutralTemplateProperty); }
			set { this.SetValue(MicroTrendIndicator.NeutralTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value that <see cref="Value"/> is compared with.
		/// </summary>
		/// <value>The origin value. The default is 0.</value>
		public double OriginValue {
			get { return (double)this.GetValue(MicroTrendIndicator.OriginValueProperty); }
			set { this.SetValue(MicroTrendIndicator.OriginValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value whose trend is shown.
		/// </summary>
		/// <value>The value. The default is 0.</value>
		public double Value {
			get { return (double)this.GetValue(MicroTrendIndicator.ValueProperty); }
			set { this.SetValue(MicroTrendIndicator.ValueProperty, value); }
		}

	}

}
