using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {
	using PointHelper = QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PointHelper;

	/// <summary>
	/// Represents a picker that edits a <see cref="Point"/> value one component (X, Y) at a time, each in a <see cref="DoubleEditBox"/> of the template.
	/// </summary>
	[TemplatePart(Name = "PART_XEditBox", Type = typeof(DoubleEditBox))]
	[TemplatePart(Name = "PART_YEditBox", Type = typeof(DoubleEditBox))]
	public class PointPicker : PickerBase {

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
			"Maximum",
			typeof(Point),
			typeof(PointPicker),
			new PropertyMetadata(PointHelper.DefaultMaxPoint, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
			"Minimum",
			typeof(Point),
			typeof(PointPicker),
			new PropertyMetadata(PointHelper.DefaultMinPoint, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SmallChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(
			"SmallChange",
			typeof(Point),
			typeof(PointPicker),
			new PropertyMetadata(PointHelper.DefaultSmallChangePoint, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
			"Value",
			typeof(Point),
			typeof(PointPicker),
			new PropertyMetadata(PointHelper.DefaultPoint, OnValuePropertyValueChanged));

		private readonly PickerComponentParts<Point> componentParts;

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>PointPicker</c> class.
		/// </summary>
		public PointPicker() {
			this.DefaultStyleKey = typeof(PointPicker);
			this.componentParts = new PickerComponentParts<Point>(() => this.Value, v => this.Value = PointHelper.Range(v, this.Minimum, this.Maximum),
				() => this.Minimum, () => this.Maximum, () => this.SmallChange)
				.Add("PART_XEditBox", v => v.X, (v, c) => new Point(c, v.Y))
				.Add("PART_YEditBox", v => v.Y, (v, c) => new Point(v.X, c));
		}

		private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (PointPicker)sender;
			// The value is pulled back inside the new range; the edit boxes take the new limits.
			var valueRange = PointHelper.Range(picker.Value, picker.Minimum, picker.Maximum);
			if (valueRange != picker.Value)
				picker.Value = valueRange;
			picker.componentParts.Update();
		}

		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (PointPicker)sender;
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
		public Point Maximum {
			get { return (Point)this.GetValue(PointPicker.MaximumProperty); }
			set { this.SetValue(PointPicker.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum value, per component.
		/// </summary>
		public Point Minimum {
			get { return (Point)this.GetValue(PointPicker.MinimumProperty); }
			set { this.SetValue(PointPicker.MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the step of each component, such as for the Up Arrow key.
		/// </summary>
		public Point SmallChange {
			get { return (Point)this.GetValue(PointPicker.SmallChangeProperty); }
			set { this.SetValue(PointPicker.SmallChangeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public Point Value {
			get { return (Point)this.GetValue(PointPicker.ValueProperty); }
			set { this.SetValue(PointPicker.ValueProperty, value); }
		}
	}
}
