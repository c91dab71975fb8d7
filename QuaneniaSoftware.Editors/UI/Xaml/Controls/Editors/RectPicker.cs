using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {
	using RectHelper = QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.RectHelper;

	/// <summary>
	/// Represents a picker that edits a <see cref="Rect"/> value one component (X, Y, Width, Height) at a time, each in a <see cref="DoubleEditBox"/> of the template.
	/// </summary>
	[TemplatePart(Name = "PART_XEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_YEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_WidthEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_HeightEditBox", Type = typeof(DoubleEditBox))]
	public class RectPicker : PickerBase {

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
			"Maximum",
			typeof(Rect),
			typeof(RectPicker),
			new PropertyMetadata(RectHelper.DefaultMaxRect, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
			"Minimum",
			typeof(Rect),
			typeof(RectPicker),
			new PropertyMetadata(RectHelper.DefaultMinRect, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SmallChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(
			"SmallChange",
			typeof(Rect),
			typeof(RectPicker),
			new PropertyMetadata(RectHelper.DefaultSmallChangeRect, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
			"Value",
			typeof(Rect),
			typeof(RectPicker),
			new PropertyMetadata(RectHelper.DefaultRect, OnValuePropertyValueChanged));

		private readonly PickerComponentParts<Rect> componentParts;

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>RectPicker</c> class.
		/// </summary>
		public RectPicker() {
			this.DefaultStyleKey = typeof(RectPicker);
			this.componentParts = new PickerComponentParts<Rect>(() => this.Value, v => this.Value = RectHelper.Range(v, this.Minimum, this.Maximum),
				() => this.Minimum, () => this.Maximum, () => this.SmallChange)
				.Add("PART_XEditBox", v => v.X, (v, c) => new Rect(c, v.Y, v.Width, v.Height))
				.Add("PART_YEditBox", v => v.Y, (v, c) => new Rect(v.X, c, v.Width, v.Height))
				.Add("PART_WidthEditBox", v => v.Width, (v, c) => new Rect(v.X, v.Y, c, v.Height))
				.Add("PART_HeightEditBox", v => v.Height, (v, c) => new Rect(v.X, v.Y, v.Width, c));
		}

		private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (RectPicker)sender;
			// The value is pulled back inside the new range; the edit boxes take the new limits.
			var valueRange = RectHelper.Range(picker.Value, picker.Minimum, picker.Maximum);
			if (valueRange != picker.Value)
				picker.Value = valueRange;
			picker.componentParts.Update();
		}

		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (RectPicker)sender;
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
		public Rect Maximum {
			get { return (Rect)this.GetValue(RectPicker.MaximumProperty); }
			set { this.SetValue(RectPicker.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum value, per component.
		/// </summary>
		public Rect Minimum {
			get { return (Rect)this.GetValue(RectPicker.MinimumProperty); }
			set { this.SetValue(RectPicker.MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the step of each component, such as for the Up Arrow key.
		/// </summary>
		public Rect SmallChange {
			get { return (Rect)this.GetValue(RectPicker.SmallChangeProperty); }
			set { this.SetValue(RectPicker.SmallChangeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public Rect Value {
			get { return (Rect)this.GetValue(RectPicker.ValueProperty); }
			set { this.SetValue(RectPicker.ValueProperty, value); }
		}
	}
}
