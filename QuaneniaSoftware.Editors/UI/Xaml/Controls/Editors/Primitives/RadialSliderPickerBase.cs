namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using System.Windows.Input;
	using Windows.UI.Xaml;

	/// <summary>
	/// Represents the base class for pickers that edit a value on a dial, whose template binds a radial slider to the degree properties.
	/// </summary>
	public abstract class RadialSliderPickerBase : PickerBase {

		/// <summary>
		/// Identifies the <see cref="DegreeLargeChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DegreeLargeChangeProperty = DependencyProperty.Register(nameof(DegreeLargeChange), typeof(double), typeof(RadialSliderPickerBase), new PropertyMetadata(10.0));

		/// <summary>
		/// Identifies the <see cref="DegreeMaximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DegreeMaximumProperty = DependencyProperty.Register(nameof(DegreeMaximum), typeof(double), typeof(RadialSliderPickerBase), new PropertyMetadata(360.0));

		/// <summary>
		/// Identifies the <see cref="DegreeMinimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DegreeMinimumProperty = DependencyProperty.Register(nameof(DegreeMinimum), typeof(double), typeof(RadialSliderPickerBase), new PropertyMetadata(0.0));

		/// <summary>
		/// Identifies the <see cref="DegreeSmallChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DegreeSmallChangeProperty = DependencyProperty.Register(nameof(DegreeSmallChange), typeof(double), typeof(RadialSliderPickerBase), new PropertyMetadata(1.0));

		/// <summary>
		/// Identifies the <see cref="DegreeValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DegreeValueProperty = DependencyProperty.Register(nameof(DegreeValue), typeof(double), typeof(RadialSliderPickerBase), new PropertyMetadata(0.0));

		/// <summary>
		/// Identifies the <see cref="SetValueAndClosePopupCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SetValueAndClosePopupCommandProperty = DependencyProperty.Register(nameof(SetValueAndClosePopupCommand), typeof(ICommand), typeof(RadialSliderPickerBase), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="SmallDecrementValueCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SmallDecrementValueCommandProperty = DependencyProperty.Register(nameof(SmallDecrementValueCommand), typeof(ICommand), typeof(RadialSliderPickerBase), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="SmallIncrementValueCommand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SmallIncrementValueCommandProperty = DependencyProperty.Register(nameof(SmallIncrementValueCommand), typeof(ICommand), typeof(RadialSliderPickerBase), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the angle, in degrees, of a large change on the dial.
		/// </summary>
		/// <value>
		/// The angle, in degrees, of a large change on the dial.
		/// </value>
		public double DegreeLargeChange { get => (double)this.GetValue(DegreeLargeChangeProperty); set => this.SetValue(DegreeLargeChangeProperty, value); }

		/// <summary>
		/// Gets or sets the angle, in degrees, of the range maximum on the dial.
		/// </summary>
		/// <value>
		/// The angle, in degrees, of the range maximum on the dial.
		/// </value>
		public double DegreeMaximum { get => (double)this.GetValue(DegreeMaximumProperty); set => this.SetValue(DegreeMaximumProperty, value); }

		/// <summary>
		/// Gets or sets the angle, in degrees, of the range minimum on the dial.
		/// </summary>
		/// <value>
		/// The angle, in degrees, of the range minimum on the dial.
		/// </value>
		public double DegreeMinimum { get => (double)this.GetValue(DegreeMinimumProperty); set => this.SetValue(DegreeMinimumProperty, value); }

		/// <summary>
		/// Gets or sets the angle, in degrees, of a small change on the dial.
		/// </summary>
		/// <value>
		/// The angle, in degrees, of a small change on the dial.
		/// </value>
		public double DegreeSmallChange { get => (double)this.GetValue(DegreeSmallChangeProperty); set => this.SetValue(DegreeSmallChangeProperty, value); }

		/// <summary>
		/// Gets or sets the angle, in degrees, of the value on the dial.
		/// </summary>
		/// <value>
		/// The angle, in degrees, of the value on the dial.
		/// </value>
		public double DegreeValue { get => (double)this.GetValue(DegreeValueProperty); set => this.SetValue(DegreeValueProperty, value); }

		/// <summary>
		/// Gets or sets the command that sets the value from its parameter and closes the popup that holds the picker.
		/// </summary>
		/// <value>
		/// The command that sets the value from its parameter and closes the popup that holds the picker.
		/// </value>
		public ICommand SetValueAndClosePopupCommand { get => (ICommand)this.GetValue(SetValueAndClosePopupCommandProperty); set => this.SetValue(SetValueAndClosePopupCommandProperty, value); }

		/// <summary>
		/// Gets or sets the command that decreases the value by a small change.
		/// </summary>
		/// <value>
		/// The command that decreases the value by a small change.
		/// </value>
		public ICommand SmallDecrementValueCommand { get => (ICommand)this.GetValue(SmallDecrementValueCommandProperty); set => this.SetValue(SmallDecrementValueCommandProperty, value); }

		/// <summary>
		/// Gets or sets the command that increases the value by a small change.
		/// </summary>
		/// <value>
		/// The command that increases the value by a small change.
		/// </value>
		public ICommand SmallIncrementValueCommand { get => (ICommand)this.GetValue(SmallIncrementValueCommandProperty); set => this.SetValue(SmallIncrementValueCommandProperty, value); }

	}
}
