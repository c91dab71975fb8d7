using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {
	using CornerRadiusHelper = QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.CornerRadiusHelper;

	/// <summary>
	/// Represents a picker that edits a <see cref="CornerRadius"/> value one component (TopLeft, TopRight, BottomRight, BottomLeft) at a time, each in a <see cref="DoubleEditBox"/> of the template.
	/// </summary>
	[TemplatePart(Name = "PART_TopLeftEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_TopRightEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_BottomRightEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_BottomLeftEditBox", Type = typeof(DoubleEditBox))]
	public class CornerRadiusPicker : PickerBase {

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
			"Maximum",
			typeof(CornerRadius),
			typeof(CornerRadiusPicker),
			new PropertyMetadata(CornerRadiusHelper.DefaultMaxCornerRadius, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
			"Minimum",
			typeof(CornerRadius),
			typeof(CornerRadiusPicker),
			new PropertyMetadata(CornerRadiusHelper.DefaultMinCornerRadius, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SmallChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(
			"SmallChange",
			typeof(CornerRadius),
			typeof(CornerRadiusPicker),
			new PropertyMetadata(CornerRadiusHelper.DefaultSmallChangeCornerRadius, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
			"Value",
			typeof(CornerRadius),
			typeof(CornerRadiusPicker),
			new PropertyMetadata(CornerRadiusHelper.DefaultCornerRadius, OnValuePropertyValueChanged));

		private readonly PickerComponentParts<CornerRadius> componentParts;

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>CornerRadiusPicker</c> class.
		/// </summary>
		public CornerRadiusPicker() {
			this.DefaultStyleKey = typeof(CornerRadiusPicker);
			this.componentParts = new PickerComponentParts<CornerRadius>(() => this.Value, v => this.Value = CornerRadiusHelper.Range(v, this.Minimum, this.Maximum),
				() => this.Minimum, () => this.Maximum, () => this.SmallChange)
				.Add("PART_TopLeftEditBox", v => v.TopLeft, (v, c) => new CornerRadius(c, v.TopRight, v.BottomRight, v.BottomLeft))
				.Add("PART_TopRightEditBox", v => v.TopRight, (v, c) => new CornerRadius(v.TopLeft, c, v.BottomRight, v.BottomLeft))
				.Add("PART_BottomRightEditBox", v => v.BottomRight, (v, c) => new CornerRadius(v.TopLeft, v.TopRight, c, v.BottomLeft))
				.Add("PART_BottomLeftEditBox", v => v.BottomLeft, (v, c) => new CornerRadius(v.TopLeft, v.TopRight, v.BottomRight, c));
		}

		private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (CornerRadiusPicker)sender;
			// The value is pulled back inside the new range; the edit boxes take the new limits.
			var valueRange = CornerRadiusHelper.Range(picker.Value, picker.Minimum, picker.Maximum);
			if (valueRange != picker.Value)
				picker.Value = valueRange;
			picker.componentParts.Update();
		}

		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (CornerRadiusPicker)sender;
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
		public CornerRadius Maximum {
			get { return (CornerRadius)this.GetValue(CornerRadiusPicker.MaximumProperty); }
			set { this.SetValue(CornerRadiusPicker.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum value, per component.
		/// </summary>
		public CornerRadius Minimum {
			get { return (CornerRadius)this.GetValue(CornerRadiusPicker.MinimumProperty); }
			set { this.SetValue(CornerRadiusPicker.MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the step of each component, such as for the Up Arrow key.
		/// </summary>
		public CornerRadius SmallChange {
			get { return (CornerRadius)this.GetValue(CornerRadiusPicker.SmallChangeProperty); }
			set { this.SetValue(CornerRadiusPicker.SmallChangeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public CornerRadius Value {
			get { return (CornerRadius)this.GetValue(CornerRadiusPicker.ValueProperty); }
			set { this.SetValue(CornerRadiusPicker.ValueProperty, value); }
		}
	}
}
