using System;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Implements an <strong>X</strong> or <strong>Y</strong> axis for use in a <see cref="XYChart"/> that outputs results to a <see cref="XYPercentageView"/>.
	/// </summary>
	public class XYPercentageAxis : XYAxisBase {

		/// <summary>
		/// Identifies the <see cref="LabelFunc"/> dependency property. 
		/// </summary>
		public static readonly DependencyProperty LabelFuncProperty = DependencyProperty.Register("LabelFunc", typeof(Func<double, string>), typeof(XYPercentageAxis), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="TickMajorInterval"/> dependency property. 
		/// </summary>
		public static readonly DependencyProperty TickMajorIntervalProperty = DependencyProperty.Register("TickMajorInterval", typeof(double), typeof(XYPercentageAxis), new PropertyMetadata(0.2));

		/// <summary>
		/// Identifies the <see cref="TickMinorInterval"/> dependency property. 
		/// </summary>
		public static readonly DependencyProperty TickMinorIntervalProperty = DependencyProperty.Register("TickMinorInterval", typeof(double), typeof(XYPercentageAxis), new PropertyMetadata(0.1));

		/// <summary>
		/// Initializes a new instance of the <see cref="XYPercentageAxis"/> class. 
		/// </summary>
		public XYPercentageAxis() : base(null) {}

		/// <summary>
		/// Gets or sets the <see cref="Func<double, string>"/> used to output axis tick label text.
		/// </summary>
		public Func<double, string> LabelFunc {
			// Reads null until a function is assigned. It takes one double, unlike the
			// two-argument LabelFunc on XYDoubleAxis.
			get { return (Func<double, string>)base.GetValue(LabelFuncProperty); }
			set { base.SetValue(LabelFuncProperty, value); }
		}

		/// <summary>
		/// Gets or sets the interval for the major tick step increases.
		/// </summary>
		public double TickMajorInterval {
			// Defaults to 0.2, twice the minor default of 0.1. With both defaults, each major step
			// spans two minor steps (0.2 / 0.1 = 2).
			get { return (double)base.GetValue(TickMajorIntervalProperty); }
			set { base.SetValue(TickMajorIntervalProperty, value); }
		}

		/// <summary>
		/// Gets or sets the interval for the minor tick step increases.
		/// </summary>
		public double TickMinorInterval {
			// Defaults to 0.1. Changing only one of the two intervals changes the two-to-one ratio
			// of the defaults.
			get { return (double)base.GetValue(TickMinorIntervalProperty); }
			set { base.SetValue(TickMinorIntervalProperty, value); }
		}

	}

}
