using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Primitives {

	/// <summary>
	/// Represents a control that has a <see cref="Value"/> within a range from <see cref="Minimum"/> to <see cref="Maximum"/>.
	/// </summary>
	/// <remarks>
	/// The value is kept within the range: a <see cref="Maximum"/> below <see cref="Minimum"/> is raised to it, and a <see cref="Value"/>
	/// outside the range is brought to its nearer end whenever the value or a bound changes.
	/// </remarks>
	public abstract class RangeBase : Control {

		#region Dependency Property Definitions

		/// <summary>
		/// Identifies the <see cref="LargeChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LargeChangeProperty = DependencyProperty.Register(nameof(LargeChange), typeof(double), typeof(RangeBase), new PropertyMetadata(10.0));

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(nameof(Maximum), typeof(double), typeof(RangeBase), new PropertyMetadata(100.0, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(nameof(Minimum), typeof(double), typeof(RangeBase), new PropertyMetadata(0.0, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SmallChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(nameof(SmallChange), typeof(double), typeof(RangeBase), new PropertyMetadata(1.0));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(double), typeof(RangeBase), new PropertyMetadata(0.0, OnValuePropertyValueChanged));

		#endregion

		/// <summary>
		/// Returns a value brought within a range.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="minimum">The lower end of the range.</param>
		/// <param name="maximum">The upper end of the range; a value below <paramref name="minimum"/> counts as <paramref name="minimum"/>.</param>
		/// <returns>The value, or the nearer end of the range when the value lies outside it.</returns>
		internal static double CoerceValue(double value, double minimum, double maximum) {
			if (maximum < minimum)
				maximum = minimum;
			if (value < minimum)
				return minimum;
			if (value > maximum)
				return maximum;
			return value;
		}

		/// <summary>
		/// Gets or sets the amount added to or taken from <see cref="Value"/> for a large step.
		/// </summary>
		public double LargeChange {
			get { return (double)this.GetValue(LargeChangeProperty); }
			set { this.SetValue(LargeChangeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the upper end of the range.
		/// </summary>
		public double Maximum {
			get { return (double)this.GetValue(MaximumProperty); }
			set { this.SetValue(MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the lower end of the range.
		/// </summary>
		public double Minimum {
			get { return (double)this.GetValue(MinimumProperty); }
			set { this.SetValue(MinimumProperty, value); }
		}

		/// <summary>
		/// Occurs when <see cref="Minimum"/> or <see cref="Maximum"/> changes.
		/// </summary>
		private static void OnRangePropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var control = (RangeBase)obj;
			if (control.Maximum < control.Minimum)
				control.Maximum = control.Minimum;
			control.Value = CoerceValue(control.Value, control.Minimum, control.Maximum);
			control.OnRangeChanged();
		}

		/// <summary>
		/// Occurs after <see cref="Minimum"/> or <see cref="Maximum"/> changes.
		/// </summary>
		protected virtual void OnRangeChanged() {}

		/// <summary>
		/// Occurs after <see cref="Value"/> changes.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected virtual void OnValueChanged(double oldValue, double newValue) {}

		/// <summary>
		/// Occurs when the <see cref="ValueProperty"/> value is changed.
		/// </summary>
		private static void OnValuePropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var control = (RangeBase)obj;
			double newValue = (double)e.NewValue;
			double coercedValue = CoerceValue(newValue, control.Minimum, control.Maximum);
			if (coercedValue != newValue) {
				// Setting the coerced value raises this callback again with the value in range.
				control.Value = coercedValue;
				return;
			}
			control.OnValueChanged((double)e.OldValue, newValue);
		}

		/// <summary>
		/// Gets or sets the amount added to or taken from <see cref="Value"/> for a small step.
		/// </summary>
		public double SmallChange {
			get { return (double)this.GetValue(SmallChangeProperty); }
			set { this.SetValue(SmallChangeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value, within the range from <see cref="Minimum"/> to <see cref="Maximum"/>.
		/// </summary>
		public double Value {
			get { return (double)this.GetValue(ValueProperty); }
			set { this.SetValue(ValueProperty, value); }
		}

	}

}
