using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using QuaneniaSoftware.UI.Xaml.Input;
using QuaneniaSoftware.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors
{
    /// <summary>
    /// Represents an int32 picker control.
    /// </summary>
    public class Int32Picker : RadialSliderPickerBase
    {
        /// <summary>
        /// Identifies the <see cref="Maximum"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            "Maximum",
            typeof(int),
            typeof(Int32Picker),
            new PropertyMetadata(1000000, OnRangePropertyValueChanged));

        /// <summary>
        /// Identifies the <see cref="Minimum"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            "Minimum",
            typeof(int),
            typeof(Int32Picker),
            new PropertyMetadata(-1000000, OnRangePropertyValueChanged));

        /// <summary>
        /// Identifies the <see cref="SmallChange"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(
            "SmallChange",
            typeof(int),
            typeof(Int32Picker),
            new PropertyMetadata(1, OnRangePropertyValueChanged));

        /// <summary>
        /// Identifies the <see cref="Value"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value",
            typeof(int),
            typeof(Int32Picker),
            new PropertyMetadata(0, OnValuePropertyValueChanged));

        private bool isTemplateApplied;
        /// <summary>
        /// The handler is stored in an explicit backing field, which RaiseValueChangedEvent invokes
        /// directly.
        /// </summary>
        private EventHandler valueChanged;

        /// <summary>
        /// Occurs when the <see cref="Value"/> value changes.
        /// </summary>
        public event EventHandler ValueChanged {
            add { this.valueChanged += value; }
            remove { this.valueChanged -= value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Int32Picker"/> class.
        /// </summary>
        public Int32Picker() {
            this.DefaultStyleKey = typeof(Int32Picker);

            // The commands are created in the constructor, so they exist before the template binds
            // to them.
            this.CreateCommands();
        }

        /// <summary>
        /// Creates the internal use commands.
        /// </summary>
        private void CreateCommands() {
            // Create the command functionality
            this.SetValueAndClosePopupCommand = new DelegateCommand<object>((param) => {
                // A null value, or text that int.TryParse cannot read, yields 0. That 0 is then
                // clamped into the range.
                var newValue = 0;
                if (param is int) newValue = (int)param;
                else if (param != null) int.TryParse(param.ToString(), out newValue);

                // The value is clamped before the popup closes, so the stored value is never
                // outside Minimum to Maximum.
                this.Value = Int32Helper.Range(newValue, this.Minimum, this.Maximum);

                // The popup is closed only when the picker sits inside one. Otherwise only the
                // value is set.
                var popup = VisualTreeHelperExtended.GetAncestorPopup(this);
                if (popup != null) popup.IsOpen = false;
            });

            this.SmallDecrementValueCommand = new DelegateCommand<object>((param) => {
                // This clamps at Minimum. The subtraction happens first in int arithmetic.
                this.Value = Math.Max(this.Minimum, this.Value - this.SmallChange);
            });

            this.SmallIncrementValueCommand = new DelegateCommand<object>((param) => {
                // This clamps at Maximum. The addition happens first in int arithmetic.
                this.Value = Math.Min(this.Maximum, this.Value + this.SmallChange);
            });
        }

        /// <summary>
        /// Occurs when a range property value changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            var control = (Int32Picker)sender;
            // Before the template is applied the bindings are not built yet. OnApplyTemplate
            // builds them once, using whatever range is set by then.
            if (control.isTemplateApplied) control.UpdateDegreeBindings();
        }

        /// <summary>
        /// Occurs when the Value property value changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            var control = (Int32Picker)sender;

            // A dependency property raises its change callback only when the new value differs, so
            // setting the same value raises no event.
            control.RaiseValueChangedEvent();
        }

        /// <summary>
        /// Raises the <see cref="ValueChanged"/> event.
        /// </summary>
        private void RaiseValueChangedEvent() {
            if (this.valueChanged != null)
                this.valueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Updates the degree binding values that drive the visual angle of the picker.
        /// </summary>
        private void UpdateDegreeBindings() {
            // The dial maps the range onto 360 degrees. When the range spans zero, the scale is
            // set by the larger magnitude so that zero stays at 0 degrees. Otherwise the range is
            // shifted to start at zero. Ranges that fit neither branch keep a factor of 1 and no
            // shift, one degree per unit.
            var includesZero = (Minimum <= 0.0d) && (Maximum >= 0.0d);
            var bigValue = Math.Max(Math.Abs(Minimum), Math.Abs(Maximum));
            var fullDegrees = 360.0d;

            var translate = 0.0d;
            var doPeriodicDegreeMaximum = false;
            var angleOffset = 5.0d;

            double factor = 1.0d;
            // For example, Minimum -10 and Maximum 100 give bigValue 100 and factor 3.6, so 100
            // maps to 360 degrees and -10 maps to -36 degrees.
            if (includesZero && (Math.Abs(bigValue) >= 1.0d) && (bigValue <= fullDegrees)) {
                // Configure for small negative to big positive
                factor = fullDegrees / bigValue;
                // With Minimum 0 the maximum lands on a full turn, so it is flagged periodic. This
                // is passed to the converter for DegreeMaximum only.
                doPeriodicDegreeMaximum = this.Minimum == 0;
            } else {
                var diffValue = Math.Abs(Maximum - Minimum);

                // We cannot handle when the difference is greater than 360 or less than 1.0
                if ((diffValue >= 1.0d) && (diffValue <= fullDegrees)) {
                    // For example, Minimum 5 and Maximum 15 give translate -5, diffValue 10 and
                    // factor 36, so 5 maps to 0 degrees and 15 maps to 360 degrees.
                    translate = -Minimum;
                    factor = fullDegrees / diffValue; // 360 divided by number of numbers
                    doPeriodicDegreeMaximum = true;

                    // Narrow ranges already have large degree steps, so the large change
                    // multiplier shrinks. A range of 8 uses 2 steps, a range of 10 to 14 uses 3,
                    // and wider ranges use 5.
                    if (diffValue < 10.0d) {
                        angleOffset = 2.0d;
                    } else if (diffValue < 15.0d) {
                        angleOffset = 3.0d;
                    }
                }
            }

            // Each call replaces the earlier bindings, so a changed range takes effect without
            // stacking converters.
            this.SetBinding(
                RadialSliderPickerBase.DegreeMinimumProperty,
                BindingHelper.CreateBinding(this, "Minimum", BindingMode.OneWay, new ScalarDoubleToDegreeConverter(factor, translate, false))
            );

            this.SetBinding(
                RadialSliderPickerBase.DegreeMaximumProperty,
                BindingHelper.CreateBinding(this, "Maximum", BindingMode.OneWay, new ScalarDoubleToDegreeConverter(factor, translate, doPeriodicDegreeMaximum))
            );

            // This binding is two-way, so turning the dial writes back to Value through the same
            // factor and shift.
            this.SetBinding(
                RadialSliderPickerBase.DegreeValueProperty,
                BindingHelper.CreateBinding(this, "Value", BindingMode.TwoWay, new ScalarDoubleToDegreeConverter(factor, translate, false))
            );

            // Adjust the small and large change values
            this.DegreeSmallChange = this.SmallChange * factor;
            // The large change on the dial is angleOffset small changes, for example 36 × 3 = 108
            // degrees when the range is 5 to 15.
            this.DegreeLargeChange = this.SmallChange * factor * angleOffset;
        }

        /// <summary>
        /// Gets or sets the range maximum value.
        /// This is a dependency property.
        /// </summary>
        public int Maximum {
            get { return (int)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>
        /// Gets or sets the range minimum value.
        /// This is a dependency property.
        /// </summary>
        public int Minimum {
            get { return (int)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        /// <summary>
        /// Called when template parts should be connected to this instance of the <see cref="T:Windows.UI.Xaml.Controls.Control" /> type.
        /// </summary>
        protected override void OnApplyTemplate() {
            base.OnApplyTemplate();

            // The guard keeps a template reapplied later from rebuilding the bindings a second
            // time. Range changes after that are handled by OnRangePropertyValueChanged.
            if (!this.isTemplateApplied) {
                this.isTemplateApplied = true;
                this.UpdateDegreeBindings();
            }
        }

        
        /// <summary>
        /// Gets or sets the small change.
        /// This is a dependency property.
        /// </summary>
        public int SmallChange {
            get { return (int)GetValue(SmallChangeProperty); }
            set { SetValue(SmallChangeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the current value.
        /// This is a dependency property.
        /// </summary>
        public int Value {
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

    }
}
