using System;
using QuaneniaSoftware.UI.Xaml.Controls.Primitives;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls {

	/// <summary>
	/// Represents a slider whose thumb moves along a circle: the angle of the pointer around the centre picks a value between
	/// <see cref="RangeBase.Minimum"/> and <see cref="RangeBase.Maximum"/>.
	/// </summary>
	/// <remarks>
	/// Angles are in degrees, 0 at the top and growing clockwise. The range maps onto the arc from <see cref="StartAngle"/> to
	/// <see cref="EndAngle"/> (the full circle here). While the thumb is dragged, <see cref="IntermediateValue"/> follows the pointer
	/// and <see cref="RangeBase.Value"/> takes it when the pointer is released.
	/// </remarks>
	[TemplatePart(Name = RadialSlider.ThumbPartName, Type = typeof(CircularThumb))]
	[TemplatePart(Name = RadialSlider.ValueSlicePartName, Type = typeof(RingSlice))]
	public class RadialSlider : RangeBase {

		private bool isDragging;
		private CircularThumb thumb;
		private RingSlice valueSlice;

		private const string ThumbPartName = "PART_Thumb";
		private const string ValueSlicePartName = "PART_ValueSlice";

		#region Dependency Property Definitions

		/// <summary>
		/// Identifies the <see cref="IntermediateValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IntermediateValueProperty = DependencyProperty.Register(nameof(IntermediateValue), typeof(double), typeof(RadialSlider), new PropertyMetadata(0.0, OnVisualPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Radius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RadiusProperty = DependencyProperty.Register(nameof(Radius), typeof(double), typeof(RadialSlider), new PropertyMetadata(50.0, OnVisualPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="ThumbArrowAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ThumbArrowAngleProperty = DependencyProperty.Register(nameof(ThumbArrowAngle), typeof(double), typeof(RadialSlider), new PropertyMetadata(0.0));

		/// <summary>
		/// Identifies the <see cref="ThumbBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ThumbBackgroundProperty = DependencyProperty.Register(nameof(ThumbBackground), typeof(Brush), typeof(RadialSlider), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="ThumbPressedBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ThumbPressedBackgroundProperty = DependencyProperty.Register(nameof(ThumbPressedBackground), typeof(Brush), typeof(RadialSlider), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="ThumbStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ThumbStyleProperty = DependencyProperty.Register(nameof(ThumbStyle), typeof(Style), typeof(RadialSlider), new PropertyMetadata(null));

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="RadialSlider"/> class.
		/// </summary>
		public RadialSlider() {
			this.DefaultStyleKey = typeof(RadialSlider);
		}

		/// <summary>
		/// Gets the angle, in degrees, of the arc's end, where <see cref="RangeBase.Maximum"/> lies.
		/// </summary>
		protected virtual double EndAngle {
			get { return 360; }
		}

		/// <summary>
		/// Returns the angle of a point around a centre.
		/// </summary>
		/// <param name="point">The point.</param>
		/// <param name="center">The centre.</param>
		/// <returns>The angle in degrees, from 0 (straight up) clockwise, below 360.</returns>
		internal static double GetAngleFromPoint(Point point, Point center) {
			double radians = Math.Atan2(point.X - center.X, center.Y - point.Y);
			return (radians * 180 / Math.PI).GetNormalizedDegreeAngle();
		}

		/// <summary>
		/// Returns the angle at which a value lies on the arc.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="minimum">The value at <paramref name="startAngle"/>.</param>
		/// <param name="maximum">The value at <paramref name="endAngle"/>.</param>
		/// <param name="startAngle">The angle of the arc's start.</param>
		/// <param name="endAngle">The angle of the arc's end.</param>
		/// <returns>The angle in degrees; <paramref name="startAngle"/> for an empty range.</returns>
		internal static double GetAngleFromValue(double value, double minimum, double maximum, double startAngle, double endAngle) {
			if (maximum <= minimum)
				return startAngle;
			return startAngle + (endAngle - startAngle) * (RangeBase.CoerceValue(value, minimum, maximum) - minimum) / (maximum - minimum);
		}

		/// <summary>
		/// Returns the value that a pointer angle picks on the arc.
		/// </summary>
		/// <param name="angle">The pointer's angle in degrees, from 0 (straight up) clockwise.</param>
		/// <param name="minimum">The value at <paramref name="startAngle"/>.</param>
		/// <param name="maximum">The value at <paramref name="endAngle"/>.</param>
		/// <param name="startAngle">The angle of the arc's start.</param>
		/// <param name="endAngle">The angle of the arc's end, clockwise from <paramref name="startAngle"/>.</param>
		/// <returns>The value, proportional to the angle's place on the arc; an angle in the gap outside the arc picks the end it is nearer to.</returns>
		internal static double GetValueFromAngle(double angle, double minimum, double maximum, double startAngle, double endAngle) {
			double sweep = Math.Min(endAngle - startAngle, 360);
			if (sweep <= 0)
				return minimum;

			double offset = (angle - startAngle).GetNormalizedDegreeAngle();
			if (offset > sweep) {
				// In the gap: past the end going clockwise, or before the start going back
				offset = ((offset - sweep) < (360 - offset) ? sweep : 0);
			}
			return minimum + (maximum - minimum) * offset / sweep;
		}

		/// <summary>
		/// Gets or sets the value that the thumb shows; it follows the pointer while the thumb is dragged and equals <see cref="RangeBase.Value"/> otherwise.
		/// </summary>
		public double IntermediateValue {
			get { return (double)this.GetValue(IntermediateValueProperty); }
			set { this.SetValue(IntermediateValueProperty, value); }
		}

		/// <summary>
		/// Invoked when the template is applied.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.thumb = this.GetTemplateChild(ThumbPartName) as CircularThumb;
			this.valueSlice = this.GetTemplateChild(ValueSlicePartName) as RingSlice;
			this.IntermediateValue = this.Value;
			this.UpdateVisuals();
		}

		/// <summary>
		/// Moves the value by a small or large step, or to an end, for the arrow, page and Home/End keys.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnKeyDown(KeyRoutedEventArgs e) {
			base.OnKeyDown(e);
			if (e.Handled)
				return;

			switch (e.Key) {
				case VirtualKey.Left:
				case VirtualKey.Down:
					this.Value -= this.SmallChange;
					break;
				case VirtualKey.Right:
				case VirtualKey.Up:
					this.Value += this.SmallChange;
					break;
				case VirtualKey.PageDown:
					this.Value -= this.LargeChange;
					break;
				case VirtualKey.PageUp:
					this.Value += this.LargeChange;
					break;
				case VirtualKey.Home:
					this.Value = this.Minimum;
					break;
				case VirtualKey.End:
					this.Value = this.Maximum;
					break;
				default:
					return;
			}
			e.Handled = true;
		}

		/// <summary>
		/// Ends a drag when the pointer capture is lost, keeping the value reached.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerCaptureLost(PointerRoutedEventArgs e) {
			base.OnPointerCaptureLost(e);
			this.EndDrag();
		}

		/// <summary>
		/// Moves the thumb with the pointer during a drag.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerMoved(PointerRoutedEventArgs e) {
			base.OnPointerMoved(e);
			if (this.isDragging) {
				this.IntermediateValue = this.GetValueFromPosition(e.GetCurrentPoint(this).Position);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Starts a drag at the pressed point, capturing the pointer.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerPressed(PointerRoutedEventArgs e) {
			base.OnPointerPressed(e);
			if ((this.IsEnabled) && (this.CapturePointer(e.Pointer))) {
				this.isDragging = true;
				this.Focus(FocusState.Pointer);
				this.IntermediateValue = this.GetValueFromPosition(e.GetCurrentPoint(this).Position);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Ends a drag, releasing the pointer and taking the value reached.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerReleased(PointerRoutedEventArgs e) {
			base.OnPointerReleased(e);
			if (this.isDragging) {
				this.EndDrag();
				this.ReleasePointerCapture(e.Pointer);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Keeps the thumb on the value when the range changes.
		/// </summary>
		protected override void OnRangeChanged() {
			base.OnRangeChanged();
			this.UpdateVisuals();
		}

		/// <summary>
		/// Keeps <see cref="IntermediateValue"/> on the value outside a drag.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected override void OnValueChanged(double oldValue, double newValue) {
			base.OnValueChanged(oldValue, newValue);
			if (!this.isDragging)
				this.IntermediateValue = newValue;
		}

		/// <summary>
		/// Occurs when a property that places the thumb changes.
		/// </summary>
		private static void OnVisualPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((RadialSlider)obj).UpdateVisuals();
		}

		/// <summary>
		/// Gets or sets the radius of the circle along which the thumb moves.
		/// </summary>
		public double Radius {
			get { return (double)this.GetValue(RadiusProperty); }
			set { this.SetValue(RadiusProperty, value); }
		}

		/// <summary>
		/// Gets the angle, in degrees, of the arc's start, where <see cref="RangeBase.Minimum"/> lies.
		/// </summary>
		protected virtual double StartAngle {
			get { return 0; }
		}

		/// <summary>
		/// Gets or sets the angle, in degrees, of the thumb's arrow, which points along the circle in the direction of growing values.
		/// </summary>
		public double ThumbArrowAngle {
			get { return (double)this.GetValue(ThumbArrowAngleProperty); }
			set { this.SetValue(ThumbArrowAngleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> of the thumb's background.
		/// </summary>
		public Brush ThumbBackground {
			get { return (Brush)this.GetValue(ThumbBackgroundProperty); }
			set { this.SetValue(ThumbBackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> of the thumb's background while it is dragged.
		/// </summary>
		public Brush ThumbPressedBackground {
			get { return (Brush)this.GetValue(ThumbPressedBackgroundProperty); }
			set { this.SetValue(ThumbPressedBackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Style"/> of the thumb.
		/// </summary>
		public Style ThumbStyle {
			get { return (Style)this.GetValue(ThumbStyleProperty); }
			set { this.SetValue(ThumbStyleProperty, value); }
		}

		/// <summary>
		/// Places the thumb and the value slice at the angle of <see cref="IntermediateValue"/>.
		/// </summary>
		protected void UpdateVisuals() {
			double angle = GetAngleFromValue(this.IntermediateValue, this.Minimum, this.Maximum, this.StartAngle, this.EndAngle);
			this.ThumbArrowAngle = angle;

			if (this.valueSlice != null) {
				this.valueSlice.StartAngle = this.StartAngle;
				this.valueSlice.EndAngle = angle;
			}

			if (this.thumb != null) {
				// The thumb sits in a canvas centred on the circle
				double radians = angle * Math.PI / 180;
				Canvas.SetLeft(this.thumb, this.Radius * Math.Sin(radians) - this.thumb.Width / 2);
				Canvas.SetTop(this.thumb, -this.Radius * Math.Cos(radians) - this.thumb.Height / 2);
			}
		}

		/// <summary>
		/// Ends a drag, giving the value reached to <see cref="RangeBase.Value"/>.
		/// </summary>
		private void EndDrag() {
			if (this.isDragging) {
				this.isDragging = false;
				this.Value = this.IntermediateValue;
			}
		}

		/// <summary>
		/// Returns the value picked by a point of the control.
		/// </summary>
		private double GetValueFromPosition(Point position) {
			var center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			return GetValueFromAngle(GetAngleFromPoint(position, center), this.Minimum, this.Maximum, this.StartAngle, this.EndAngle);
		}

	}

}
