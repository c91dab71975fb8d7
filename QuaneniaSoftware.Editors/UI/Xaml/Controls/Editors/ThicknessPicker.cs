using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {
	using ThicknessHelper = QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.ThicknessHelper;

	/// <summary>
	/// Represents a picker that edits a <see cref="Thickness"/> value one component (Left, Top, Right, Bottom) at a time, each in a <see cref="DoubleEditBox"/> of the template.
	/// </summary>
	[TemplatePart(Name = "PART_LeftEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_TopEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_RightEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_BottomEditBox", Type = typeof(DoubleEditBox))]
	public class ThicknessPicker : PickerBase {

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
			"Maximum",
			typeof(Thickness),
			typeof(ThicknessPicker),
			new PropertyMetadata(ThicknessHelper.DefaultMaxThickness, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
			"Minimum",
			typeof(Thickness),
			typeof(ThicknessPicker),
			new PropertyMetadata(ThicknessHelper.DefaultMinThickness, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SmallChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(
			"SmallChange",
			typeof(Thickness),
			typeof(ThicknessPicker),
			new PropertyMetadata(ThicknessHelper.DefaultSmallChangeThickness, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
			"Value",
			typeof(Thickness),
			typeof(ThicknessPicker),
			new PropertyMetadata(ThicknessHelper.DefaultThickness, OnValuePropertyValueChanged));

		private readonly PickerComponentParts<Thickness> componentParts;

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>ThicknessPicker</c> class.
		/// </summary>
		public ThicknessPicker() {
			this.DefaultStyleKey = typeof(ThicknessPicker);
			this.componentParts = new PickerComponentParts<Thickness>(() => this.Value, v => this.Value = ThicknessHelper.Range(v, this.Minimum, this.Maximum),
				() => this.Minimum, () => this.Maximum, () => this.SmallChange)
				.Add("PART_LeftEditBox", v => v.Left, (v, c) => new Thickness(c, v.Top, v.Right, v.Bottom))
				.Add("PART_TopEditBox", v => v.Top, (v, c) => new Thickness(v.Left, c, v.Right, v.Bottom))
				.Add("PART_RightEditBox", v => v.Right, (v, c) => new Thickness(v.Left, v.Top, c, v.Bottom))
				.Add("PART_BottomEditBox", v => v.Bottom, (v, c) => new Thickness(v.Left, v.Top, v.Right, c));
		}

		private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (ThicknessPicker)sender;
			// The value is pulled back inside the new range; the edit boxes take the new limits.
			var valueRange = ThicknessHelper.Range(picker.Value, picker.Minimum, picker.Maximum);
			if (valueRange != picker.Value)
				picker.Value = valueRange;
			picker.componentParts.Update();
		}

		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (ThicknessPicker)sender;
			picker.componentParts.Update();
			EventHandler handler = picker.ValueChanged;
			if (handler != null)
				handler(picker, EventArgs.Empty);
		}

		/// <summary>
		/// Applies the template and joins its edit boxes to the value's components.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.componentParts.Attach(this.GetTemplateChild);
		}

		/// <summary>
		/// Gets or sets the maximum value, per component.
		/// </summary>
		public Thickness Maximum {
			get { return (Thickness)this.GetValue(ThicknessPicker.MaximumProperty); }
			set { this.SetValue(ThicknessPicker.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum value, per component.
		/// </summary>
		public Thickness Minimum {
			get { return (Thickness)this.GetValue(ThicknessPicker.MinimumProperty); }
			set { this.SetValue(ThicknessPicker.MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the step of each component, such as for the Up Arrow key.
		/// </summary>
		public Thickness SmallChange {
			get { return (Thickness)this.GetValue(ThicknessPicker.SmallChangeProperty); }
			set { this.SetValue(ThicknessPicker.SmallChangeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public Thickness Value {
			get { return (Thickness)this.GetValue(ThicknessPicker.ValueProperty); }
			set { this.SetValue(ThicknessPicker.ValueProperty, value); }
		}
	}
}
