using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {
	using SizeHelper = QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SizeHelper;

	/// <summary>
	/// Represents a picker that edits a <see cref="Size"/> value one component (Width, Height) at a time, each in a <see cref="DoubleEditBox"/> of the template.
	/// </summary>
	[TemplatePart(Name = "PART_WidthEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_HeightEditBox", Type = typeof(DoubleEditBox))]
	public class SizePicker : PickerBase {

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
			"Maximum",
			typeof(Size),
			typeof(SizePicker),
			new PropertyMetadata(SizeHelper.DefaultMaxSize, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
			"Minimum",
			typeof(Size),
			typeof(SizePicker),
			new PropertyMetadata(SizeHelper.DefaultMinSize, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SmallChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(
			"SmallChange",
			typeof(Size),
			typeof(SizePicker),
			new PropertyMetadata(SizeHelper.DefaultSmallChangeSize, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
			"Value",
			typeof(Size),
			typeof(SizePicker),
			new PropertyMetadata(SizeHelper.DefaultSize, OnValuePropertyValueChanged));

		private readonly PickerComponentParts<Size> componentParts;

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>SizePicker</c> class.
		/// </summary>
		public SizePicker() {
			this.DefaultStyleKey = typeof(SizePicker);
			this.componentParts = new PickerComponentParts<Size>(() => this.Value, v => this.Value = SizeHelper.Range(v, this.Minimum, this.Maximum),
				() => this.Minimum, () => this.Maximum, () => this.SmallChange)
				.Add("PART_WidthEditBox", v => v.Width, (v, c) => new Size(c, v.Height))
				.Add("PART_HeightEditBox", v => v.Height, (v, c) => new Size(v.Width, c));
		}

		private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (SizePicker)sender;
			// The value is pulled back inside the new range; the edit boxes take the new limits.
			var valueRange = SizeHelper.Range(picker.Value, picker.Minimum, picker.Maximum);
			if (valueRange != picker.Value)
				picker.Value = valueRange;
			picker.componentParts.Update();
		}

		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (SizePicker)sender;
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
		public Size Maximum {
			get { return (Size)this.GetValue(SizePicker.MaximumProperty); }
			set { this.SetValue(SizePicker.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum value, per component.
		/// </summary>
		public Size Minimum {
			get { return (Size)this.GetValue(SizePicker.MinimumProperty); }
			set { this.SetValue(SizePicker.MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the step of each component, such as for the Up Arrow key.
		/// </summary>
		public Size SmallChange {
			get { return (Size)this.GetValue(SizePicker.SmallChangeProperty); }
			set { this.SetValue(SizePicker.SmallChangeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public Size Value {
			get { return (Size)this.GetValue(SizePicker.ValueProperty); }
			set { this.SetValue(SizePicker.ValueProperty, value); }
		}
	}
}
