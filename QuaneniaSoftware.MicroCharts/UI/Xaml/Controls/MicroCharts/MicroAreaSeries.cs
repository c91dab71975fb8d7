using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Represents a series drawn as a filled area between its line and the baseline.
	/// </summary>
	public class MicroAreaSeries : MicroLineSeriesBase {

		/// <summary>
		/// Identifies the <see cref="AreaNegativeStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreaNegativeStyleProperty = DependencyPropertyEx.Register("AreaNegativeStyle", typeof(Style), typeof(MicroAreaSeries), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="AreaStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreaStyleProperty = DependencyPropertyEx.Register("AreaStyle", typeof(Style), typeof(MicroAreaSeries), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="AreaStyleKinds"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreaStyleKindsProperty = DependencyPropertyEx.Register("AreaStyleKinds", typeof(MicroAreaSeriesStyleKinds), typeof(MicroAreaSeries), new FrameworkPropertyMetadata(MicroAreaSeriesStyleKinds.All, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="LineVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LineVisibilityProperty = DependencyPropertyEx.Register("LineVisibility", typeof(MicroLineSeriesVisibility), typeof(MicroAreaSeries), new FrameworkPropertyMetadata(MicroLineSeriesVisibility.All, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroAreaSeries"/> class.
		/// </summary>
		public MicroAreaSeries() {
			this.DefaultStyleKey = typeof(MicroAreaSeries);
		}

		/// <summary>
		/// Gets or sets the style of the area below the baseline.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="Windows.UI.Xaml.Shapes.Shape"/>.</value>
		public Style AreaNegativeStyle {
			get { return (Style)this.GetValue(MicroAreaSeries.AreaNegativeStyleProperty); }
			set { this.SetValue(MicroAreaSeries.AreaNegativeStyleProperty, value); }
		}

		/// <summary>
		/// Gets the style of the area below the baseline.
		/// </summary>
		internal override Style AreaNegativeStyleCore {
			get { return this.AreaNegativeStyle; }
		}

		/// <summary>
		/// Gets or sets the style of the area.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="Windows.UI.Xaml.Shapes.Shape"/>.</value>
		public Style AreaStyle {
			get { return (Style)this.GetValue(MicroAreaSeries.AreaStyleProperty); }
			set { this.SetValue(MicroAreaSeries.AreaStyleProperty, value); }
		}

		/// <summary>
		/// Gets the style of the area.
		/// </summary>
		internal override Style AreaStyleCore {
			get { return this.AreaStyle; }
		}

		/// <summary>
		/// Gets or sets which parts of the area take their own style.
		/// </summary>
		/// <value>A <see cref="MicroAreaSeriesStyleKinds"/> value. The default is <see cref="MicroAreaSeriesStyleKinds.All"/>.</value>
		public MicroAreaSeriesStyleKinds AreaStyleKinds {
			get { return (MicroAreaSeriesStyleKinds)this.GetValue(MicroAreaSeries.AreaStyleKindsProperty); }
			set { this.SetValue(MicroAreaSeries.AreaStyleKindsProperty, value); }
		}

		/// <summary>
		/// Gets which parts of the area take their own style.
		/// </summary>
		internal override MicroAreaSeriesStyleKinds AreaStyleKindsCore {
			get { return this.AreaStyleKinds; }
		}

		/// <summary>
		/// Gets whether the series fills the area between its line and the baseline.
		/// </summary>
		internal override bool HasArea {
			get { return true; }
		}

		/// <summary>
		/// Gets or sets which parts of the line along the top of the area are drawn.
		/// </summary>
		/// <value>A <see cref="MicroLineSeriesVisibility"/> value. The default is <see cref="MicroLineSeriesVisibility.All"/>.</value>
		public MicroLineSeriesVisibility LineVisibility {
			get { return (MicroLineSeriesVisibility)this.GetValue(MicroAreaSeries.LineVisibilityProperty); }
			set { this.SetValue(MicroAreaSeries.LineVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets which parts of the line are drawn.
		/// </summary>
		internal override MicroLineSeriesVisibility LineVisibilityCore {
			get { return this.LineVisibility; }
		}

	}

}
