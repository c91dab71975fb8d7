using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using QuaneniaSoftware.UI.Xaml.Controls.Primitives;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents a hue picker: a thumb that travels around a <see cref="HueRing"/>, with content (such as a saturation and brightness square) inside the ring.
	/// </summary>
	/// <remarks>
	/// <see cref="Hue"/> is the angle of the thumb, in degrees clockwise from the right; the thumb travels at <see cref="SliderRadius"/>
	/// from the center of a ring of outer radius <see cref="Radius"/>. Dragging the thumb, or the arrow keys on it, change the hue.
	/// </remarks>
	[TemplatePart(Name = RadialHuePicker.ThumbPartName, Type = typeof(CircularThumb))]
	public class RadialHuePicker : ContentControl {

		/// <summary>
		/// Identifies the <see cref="Hue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HueProperty = DependencyProperty.Register("Hue", typeof(double), typeof(RadialHuePicker), new PropertyMetadata(0.0, OnLayoutPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Radius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RadiusProperty = DependencyProperty.Register("Radius", typeof(double), typeof(RadialHuePicker), new PropertyMetadata(100.0, OnLayoutPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SliderRadius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SliderRadiusProperty = DependencyProperty.Register("SliderRadius", typeof(double), typeof(RadialHuePicker), new PropertyMetadata(90.0, OnLayoutPropertyValueChanged));

		private const double LargeChange = 15;
		private const double SmallChange = 1;
		private const string ThumbPartName = "PART_Thumb";

		private CircularThumb thumb;

		/// <summary>
		/// Occurs when the hue has changed.
		/// </summary>
		public event EventHandler HueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>RadialHuePicker</c> class.
		/// </summary>
		public RadialHuePicker() {
			this.DefaultStyleKey = typeof(RadialHuePicker);
			this.SizeChanged += (sender, e) => this.UpdateThumbPosition();
		}

		private static void OnLayoutPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (RadialHuePicker)sender;
			picker.UpdateThumbPosition();
			if (e.Property == HueProperty) {
				EventHandler handler = picker.HueChanged;
				if (handler != null)
					handler(picker, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Returns the angle of a point around a center, in degrees clockwise from the right, from 0 to 360.
		/// </summary>
		internal static double GetAngle(Point center, Point point) {
			return (Math.Atan2(point.Y - center.Y, point.X - center.X) * 180 / Math.PI).GetNormalizedDegreeAngle();
		}

		/// <summary>
		/// Applies the template and joins its thumb.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			if (this.thumb != null) {
				this.thumb.KeyDown -= this.OnThumbKeyDown;
				this.thumb.PointerMoved -= this.OnThumbPointerMoved;
			}
			this.thumb = this.GetTemplateChild(ThumbPartName) as CircularThumb;
			if (this.thumb != null) {
				this.thumb.KeyDown += this.OnThumbKeyDown;
				this.thumb.PointerMoved += this.OnThumbPointerMoved;
			}
			this.UpdateThumbPosition();
		}

		private void OnThumbKeyDown(object sender, KeyRoutedEventArgs e) {
			if ((e == null) || (e.Handled))
				return;
			switch (e.Key) {
				case Windows.System.VirtualKey.Right:
				case Windows.System.VirtualKey.Down:
					this.Hue = (this.Hue + SmallChange).GetNormalizedDegreeAngle();
					e.Handled = true;
					break;
				case Windows.System.VirtualKey.Left:
				case Windows.System.VirtualKey.Up:
					this.Hue = (this.Hue - SmallChange).GetNormalizedDegreeAngle();
					e.Handled = true;
					break;
				case Windows.System.VirtualKey.PageDown:
					this.Hue = (this.Hue + LargeChange).GetNormalizedDegreeAngle();
					e.Handled = true;
					break;
				case Windows.System.VirtualKey.PageUp:
					this.Hue = (this.Hue - LargeChange).GetNormalizedDegreeAngle();
					e.Handled = true;
					break;
			}
		}

		private void OnThumbPointerMoved(object sender, PointerRoutedEventArgs e) {
			if (e == null)
				return;
			var pointerPoint = e.GetCurrentPoint(this);
			if (!pointerPoint.IsInContact)
				return;
			var size = this.GetCurrentSize();
			this.Hue = GetAngle(new Point(size.Width / 2, size.Height / 2), pointerPoint.Position);
		}

		/// <summary>
		/// Moves the thumb to the hue's place on the ring and points its arrow outward.
		/// </summary>
		private void UpdateThumbPosition() {
			if (this.thumb == null)
				return;
			var translateTransform = this.thumb.RenderTransform as TranslateTransform;
			if (translateTransform == null) {
				translateTransform = new TranslateTransform();
				this.thumb.RenderTransform = translateTransform;
			}
			// The thumb is centered in the picker by the template, so it is moved from the center.
			var position = HueRing.GetPointOnCircle(new Point(0, 0), this.SliderRadius, this.Hue);
			translateTransform.X = position.X;
			translateTransform.Y = position.Y;
			this.thumb.ArrowAngle = this.Hue;
		}

		/// <summary>
		/// Gets or sets the hue, in degrees clockwise from the right (red).
		/// </summary>
		public double Hue {
			get { return (double)this.GetValue(RadialHuePicker.HueProperty); }
			set { this.SetValue(RadialHuePicker.HueProperty, value); }
		}

		/// <summary>
		/// Gets or sets the outer radius of the ring.
		/// </summary>
		/// <value>The outer radius. The default is 100.</value>
		public double Radius {
			get { return (double)this.GetValue(RadialHuePicker.RadiusProperty); }
			set { this.SetValue(RadialHuePicker.RadiusProperty, value); }
		}

		/// <summary>
		/// Gets or sets the radius at which the thumb travels.
		/// </summary>
		/// <value>The thumb's radius. The default is 90.</value>
		public double SliderRadius {
			get { return (double)this.GetValue(RadialHuePicker.SliderRadiusProperty); }
			set { this.SetValue(RadialHuePicker.SliderRadiusProperty, value); }
		}
	}
}
