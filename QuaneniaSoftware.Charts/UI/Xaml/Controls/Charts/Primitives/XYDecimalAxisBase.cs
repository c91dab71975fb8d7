using System;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Serves as the base class for axes whose values are operated upon as <see cref="Decimal"/> types.
	/// </summary>
	/// <typeparam name="T">The type the bound and interval properties are stored as. Windows XAML
	/// has no decimal type, so <see cref="XYDecimalAxis"/> stores them as objects, which hold
	/// decimals or text that converts to a decimal; <c>null</c> means unset.</typeparam>
	public abstract class XYDecimalAxisBase<T> : XYAxisBase {

		/// <summary>
		/// Identifies the <see cref="Baseline"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BaselineProperty = DependencyProperty.Register("Baseline", typeof(T), typeof(XYDecimalAxisBase<T>), new PropertyMetadata(default(T), OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LabelFunc"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelFuncProperty = DependencyProperty.Register("LabelFunc", typeof(Func<decimal, decimal, string>), typeof(XYDecimalAxisBase<T>), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(T), typeof(XYDecimalAxisBase<T>), new PropertyMetadata(default(T), OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(T), typeof(XYDecimalAxisBase<T>), new PropertyMetadata(default(T), OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="SlotInterval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SlotIntervalProperty = DependencyProperty.Register("SlotInterval", typeof(T), typeof(XYDecimalAxisBase<T>), new PropertyMetadata(default(T), OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="TickMajorInterval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMajorIntervalProperty = DependencyProperty.Register("TickMajorInterval", typeof(T), typeof(XYDecimalAxisBase<T>), new PropertyMetadata(default(T), OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="TickMinorInterval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMinorIntervalProperty = DependencyProperty.Register("TickMinorInterval", typeof(T), typeof(XYDecimalAxisBase<T>), new PropertyMetadata(default(T), OnPropertyChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="XYDecimalAxisBase{T}"/> class.
		/// </summary>
		internal XYDecimalAxisBase() : base(typeof(decimal)) {}

		/// <summary>
		/// Gets or sets the baseline value that determines the base level of bars and areas.
		/// </summary>
		public T Baseline {
			get { return (T)this.GetValue(BaselineProperty); }
			set { this.SetValue(BaselineProperty, value); }
		}

		/// <summary>
		/// Gets or sets the function, given a tick value and the major tick interval, that outputs the tick label text.
		/// </summary>
		public Func<decimal, decimal, string> LabelFunc {
			get { return (Func<decimal, decimal, string>)this.GetValue(LabelFuncProperty); }
			set { this.SetValue(LabelFuncProperty, value); }
		}

		/// <summary>
		/// Gets or sets the maximum value that entries along the axis can be plotted.
		/// </summary>
		public T Maximum {
			get { return (T)this.GetValue(MaximumProperty); }
			set { this.SetValue(MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum value that entries along the axis can be plotted.
		/// </summary>
		public T Minimum {
			get { return (T)this.GetValue(MinimumProperty); }
			set { this.SetValue(MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the interval for the slot step increases.
		/// </summary>
		public T SlotInterval {
			get { return (T)this.GetValue(SlotIntervalProperty); }
			set { this.SetValue(SlotIntervalProperty, value); }
		}

		/// <summary>
		/// Gets or sets the interval for the major tick step increases.
		/// </summary>
		public T TickMajorInterval {
			get { return (T)this.GetValue(TickMajorIntervalProperty); }
			set { this.SetValue(TickMajorIntervalProperty, value); }
		}

		/// <summary>
		/// Gets or sets the interval for the minor tick step increases.
		/// </summary>
		public T TickMinorInterval {
			get { return (T)this.GetValue(TickMinorIntervalProperty); }
			set { this.SetValue(TickMinorIntervalProperty, value); }
		}
	}
}
