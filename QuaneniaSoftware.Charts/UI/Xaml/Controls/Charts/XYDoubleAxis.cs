using System;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Implements an <strong>X</strong> or <strong>Y</strong> axis for use in a <see cref="XYChart"/> with values operated upon as <see cref="System.Double"/> types.
	/// </summary>
	public class XYDoubleAxis : XYAxisBase {

		/// <summary>
		/// Identifies the <see cref="Baseline"/> dependency property. 
		/// </summary>
		public static readonly DependencyProperty BaselineProperty = DependencyProperty.Register("Baseline", typeof(double), typeof(XYDoubleAxis), new PropertyMetadata(0.0, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LabelFunc"/> dependency property. 
		/// </summary>
		public static readonly DependencyProperty LabelFuncProperty = DependencyProperty.Register("LabelFunc", typeof(Func<double, double, string>), typeof(XYDoubleAxis), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property. 
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(XYDoubleAxis), new PropertyMetadata(Double.MinValue, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property. 
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(XYDoubleAxis), new PropertyMetadata(Double.MinValue, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="SlotInterval"/> dependency property. 
		/// </summary>
		public static readonly DependencyProperty SlotIntervalProperty = DependencyProperty.Register("SlotInterval", typeof(double), typeof(XYDoubleAxis), new PropertyMetadata(0.0, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="TickMajorInterval"/> dependency property. 
		/// </summary>
		public static readonly DependencyProperty TickMajorIntervalProperty = DependencyProperty.Register("TickMajorInterval", typeof(double), typeof(XYDoubleAxis), new PropertyMetadata(0.0, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="TickMinorInterval"/> dependency property. 
		/// </summary>
		public static readonly DependencyProperty TickMinorIntervalProperty = DependencyProperty.Register("TickMinorInterval", typeof(double), typeof(XYDoubleAxis), new PropertyMetadata(0.0, OnPropertyChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="XYDoubleAxis"/> class. 
		/// </summary>
		public XYDoubleAxis() : base(typeof(double)) {}

		/// <summary>
		/// Gets or sets the baseline value that determines the top or base level of <see cref="XYBarSeriesBase"/> elements.
		/// </summary>
		public double Baseline {
			// Defaults to 0.0. The stored value is read back as a double, which matches the type
			// the property was registered with.
			get { return (double)base.GetValue(BaselineProperty); }
			set { base.SetValue(BaselineProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Func<double, double, string>"/> used to output axis tick label text.
		/// </summary>
		public Func<double, double, string> LabelFunc {
			// Reads null until a function is assigned, because the property is registered with a
			// null default. Casting null to the delegate type does not throw.
			get { return (Func<double, double, string>)base.GetValue(LabelFuncProperty); }
			set { base.SetValue(LabelFuncProperty, value); }
		}

		/// <summary>
		/// Gets or sets the maximum value that entries along the axis can be plotted.
		/// </summary>
		public double Maximum {
			// Until set, Maximum reads Double.MinValue, the same default as Minimum, so a fresh
			// axis starts with equal bounds. Code that reads these bounds has to handle that
			// state.
			get { return (double)base.GetValue(MaximumProperty); }
			set { base.SetValue(MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum value that entries along the axis can be plotted.
		/// </summary>
		public double Minimum {
			// Defaults to Double.MinValue like Maximum. Every property of this class is registered
			// with OnPropertyChanged, so setting either bound runs that callback.
			get { return (double)base.GetValue(MinimumProperty); }
			set { base.SetValue(MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the interval for the slot step increases.
		/// </summary>
		public double SlotInterval {
			// SlotInterval, TickMajorInterval and TickMinorInterval all default to 0.0, so zero is
			// what an interval reads as when it has never been set.
			get { return (double)base.GetValue(SlotIntervalProperty); }
			set { base.SetValue(SlotIntervalProperty, value); }
		}

		/// <summary>
		/// Gets or sets the interval for the major tick step increases.
		/// </summary>
		public double TickMajorInterval {
			get { return (double)base.GetValue(TickMajorIntervalProperty); }
			set { base.SetValue(TickMajorIntervalProperty, value); }
		}

		/// <summary>
		/// Gets or sets the interval for the minor tick step increases.
		/// </summary>
		public double TickMinorInterval {
			get { return (double)base.GetValue(TickMinorIntervalProperty); }
			set { base.SetValue(TickMinorIntervalProperty, value); }
		}

	}

}
