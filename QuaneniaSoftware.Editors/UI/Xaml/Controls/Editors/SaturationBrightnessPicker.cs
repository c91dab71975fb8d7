using QuaneniaSoftware.UI.Xaml.Controls.Primitives;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using System;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {
	/// <summary>
	/// Represents a control that allows the user to choose a saturation and brightness value.
	/// </summary>
	[TemplatePart(Name = SaturationBrightnessPicker.ThumbPartName, Type = typeof(CircularThumb))]
	public class SaturationBrightnessPicker : Control {
		
		/// <summary>
		/// Steps are fractions of the 0..1 range. It takes 20 LargeChange steps or 100 SmallChange
		/// steps to cross it.
		/// </summary>
		private const double LargeChange = 0.05;
		private const double SmallChange = 0.01;
		private const string ThumbPartName = "PART_Thumb";

		/// <summary>
		/// Identifies the Brightness dependency property.
		/// </summary>
		public static readonly DependencyProperty BrightnessProperty = DependencyProperty.Register("Brightness", typeof(double), typeof(SaturationBrightnessPicker), new PropertyMetadata(1.0, new PropertyChangedCallback(OnBrightnessPropertyChanged)));

		/// <summary>
		/// Identifies the Hue dependency property.
		/// </summary>
		public static readonly DependencyProperty HueProperty = DependencyProperty.Register("Hue", typeof(double), typeof(SaturationBrightnessPicker), new PropertyMetadata(0.0));

		/// <summary>
		/// Identifies the Saturation dependency property.
		/// </summary>
		public static readonly DependencyProperty SaturationProperty = DependencyProperty.Register("Saturation", typeof(double), typeof(SaturationBrightnessPicker), new PropertyMetadata(1.0, new PropertyChangedCallback(OnSaturationPropertyChanged)));

		private CircularThumb thumb;

		/// <summary>
		/// Occurs when the <see cref="Brightness"/> property value changes.
		/// </summary>
		public event EventHandler BrightnessChanged;
		
		/// <summary>
		/// Occurs when the <see cref="Saturation"/> property value changes.
		/// </summary>
		public event EventHandler SaturationChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="SaturationBrightnessPicker"/> class.
		/// </summary>
		public SaturationBrightnessPicker() {
			this.DefaultStyleKey = typeof(SaturationBrightnessPicker);
			this.SizeChanged += this.OnSizeChanged;
		}

		/// <summary>
		/// Called when a brightness value is changed.
		/// </summary>
		private static void OnBrightnessPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			SaturationBrightnessPicker control = (SaturationBrightnessPicker)sender;
			// The thumb is moved before the event is raised, so handlers see it already in place.
			control.UpdateThumbPosition();
			control.RaiseBrightnessChangedEvent();
		}
		
		/// <summary>
		/// Called when a saturation value is changed.
		/// </summary>
		private static void OnSaturationPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			SaturationBrightnessPicker control = (SaturationBrightnessPicker)sender;
			control.UpdateThumbPosition();
			control.RaiseSaturationChangedEvent();
		}

		/// <summary>
		/// Called when the size of the control changes.
		/// </summary>
		private void OnSizeChanged(object sender, SizeChangedEventArgs e) {
			this.UpdateThumbPosition();
		}

		/// <summary>Called when a thumb key is depressed.</summary>
		private void OnThumbKeyDown(object sender, KeyRoutedEventArgs e) {
			// Keys already handled elsewhere are left alone, and only the listed keys are marked
			// handled so that others keep routing.
			if ((e != null) && (!e.Handled)) {
				switch (e.Key) {
					case Windows.System.VirtualKey.Down:
						this.SetBrightness(this.Brightness - SaturationBrightnessPicker.SmallChange);
						e.Handled = true;
						break;
					case Windows.System.VirtualKey.End:
						// End moves to the bottom-right corner, which is full saturation and zero
						// brightness.
						this.SetSaturation(1);
						this.SetBrightness(0);
						e.Handled = true;
						break;
					case Windows.System.VirtualKey.Home:
						// Home moves to the top-left corner, which is no saturation and full
						// brightness.
						this.SetSaturation(0);
						this.SetBrightness(1);
						e.Handled = true;
						break;
					case Windows.System.VirtualKey.Left:
						this.SetSaturation(this.Saturation - SaturationBrightnessPicker.SmallChange);
						e.Handled = true;
						break;
					case Windows.System.VirtualKey.PageDown:
						this.SetBrightness(this.Brightness - SaturationBrightnessPicker.LargeChange);
						e.Handled = true;
						break;
					case Windows.System.VirtualKey.PageUp:
						this.SetBrightness(this.Brightness + SaturationBrightnessPicker.LargeChange);
						e.Handled = true;
						break;
					case Windows.System.VirtualKey.Right:
						this.SetSaturation(this.Saturation + SaturationBrightnessPicker.SmallChange);
						e.Handled = true;
						break;
					case Windows.System.VirtualKey.Up:
						this.SetBrightness(this.Brightness + SaturationBrightnessPicker.SmallChange);
						e.Handled = true;
						break;
				}
			}
		}

		/// <summary>
		/// Called when the pointer is moved.
		/// </summary>
		private void OnThumbPointerMoved(object sender, PointerRoutedEventArgs e) {
			if (e == null)
				return;

			var pointerPoint = e.GetCurrentPoint(this);
			// Hover movement without contact is ignored; only a press-and-drag changes the values.
			if (!pointerPoint.IsInContact)
				return;
			var size = this.GetCurrentSize();

			// The pointer is clamped to the control's bounds, so dragging past an edge pins the
			// value at 0 or 1 instead of stopping at the last position inside.
			var position = new Windows.Foundation.Point(
				Math.Max(0, Math.Min(size.Width, pointerPoint.Position.X)),
				Math.Max(0, Math.Min(size.Height, pointerPoint.Position.Y))
			);

			this.SetSaturation(position.X / size.Width);
			// Y grows downward, so it is subtracted from 1 to put full brightness at the top.
			this.SetBrightness(1 - position.Y / size.Height);
		}

		/// <summary>Raises the BrightnessChanged event.</summary>
		private void RaiseBrightnessChangedEvent() {
			// The delegate is copied to a local so that an unsubscribe between the null check and
			// the call cannot leave a null invocation.
			var eh = this.BrightnessChanged;
			if (eh != null)
				eh(this, EventArgs.Empty);
		}
		
		/// <summary>Raises the SaturationChanged event.</summary>
		private void RaiseSaturationChangedEvent() {
			var eh = this.SaturationChanged;
			if (eh != null)
				eh(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gets the resolved brightness.
		/// </summary>
		private double ResolvedBrightness { 
			// Brightness can be set directly to any double, so positioning clamps it to 0..1
			// without changing the stored value.
			get { return Math.Max(0, Math.Min(1, this.Brightness)); }
		}
		
		/// <summary>
		/// Gets the resolved hue.
		/// </summary>
		private double ResolvedHue { 
			get { return this.Hue.GetNormalizedDegreeAngle(); }
		}
		
		/// <summary>
		/// Gets the resolved saturation.
		/// </summary>
		private double ResolvedSaturation { 
			// Saturation set from outside is not clamped, so it is clamped here for positioning
			// only.
			get { return Math.Max(0, Math.Min(1, this.Saturation)); }
		}

		/// <summary>
		/// Sets the brightness.
		/// </summary>
		/// <param name="value">
		/// A <see cref="double"/> representing the brightness.
		/// </param>
		private void SetBrightness(double value) {
			// Keyboard, wheel and pointer input all pass through here, so those paths always store
			// a value within 0..1.
			this.Brightness = Math.Max(0, Math.Min(1, value));
		}
		
		/// <summary>
		/// Sets the saturation.
		/// </summary>
		/// <param name="value">
		/// A <see cref="double"/> representing the saturation.
		/// </param>
		private void SetSaturation(double value) {
			this.Saturation = Math.Max(0, Math.Min(1, value));
		}

		/// <summary>
		/// Updates the <see cref="CircularThumb"/> control's position.
		/// </summary>
		private void UpdateThumbPosition() {
			if (this.thumb == null)
				return;

			// Find/create translate transform
			var translateTransform = this.thumb.RenderTransform as TranslateTransform;
			
			// Any other kind of RenderTransform on the thumb is replaced by a TranslateTransform.
			if (translateTransform == null) {
				translateTransform = new TranslateTransform();
				this.thumb.RenderTransform = translateTransform;
			}

			// Update
			var currentSize = this.GetCurrentSize();
			// Offsets are measured from the control's centre, and the usable span is one pixel
			// short of the size. For example, a width of 200 gives an X of -100 at saturation 0,
			// -0.5 at 0.5 and 99 at 1.
			translateTransform.X = ((currentSize.Width - 1) * this.ResolvedSaturation) - (currentSize.Width / 2);
			// Brightness is inverted so that 1 sits at the top. A height of 100 gives a Y of -50
			// at brightness 1 and 49 at brightness 0.
			translateTransform.Y = ((currentSize.Height - 1) * (1 - this.ResolvedBrightness)) - (currentSize.Height / 2);
		}
		
		/// <summary>Gets or sets the brightness.</summary>
		/// <value>The brightness.</value>
		public double Brightness {
			get { return (double)this.GetValue(SaturationBrightnessPicker.BrightnessProperty); }
			set { this.SetValue(SaturationBrightnessPicker.BrightnessProperty, value); }
		}

		/// <summary>Gets or sets the hue.</summary>
		/// <value>The hue.</value>
		public double Hue {
			get { return (double)this.GetValue(SaturationBrightnessPicker.HueProperty); }
			set { this.SetValue(SaturationBrightnessPicker.HueProperty, value); }
		}
		
		/// <summary>Invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:Windows.UI.Xaml.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application.</summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			// Handlers are detached from the previous thumb first, so applying the template again
			// does not leave the old part wired or double-subscribe the same one.
			if (this.thumb != null) {
				this.thumb.KeyDown -= OnThumbKeyDown;
				this.thumb.PointerMoved -= OnThumbPointerMoved;
			}
			
			// Get template parts
			this.thumb = GetTemplateChild(ThumbPartName) as CircularThumb;

			if (this.thumb != null) {
				this.thumb.KeyDown += OnThumbKeyDown;
				this.thumb.PointerMoved += OnThumbPointerMoved;
			}

			// The property callbacks do nothing while no thumb exists, so the position is applied
			// once the part is found.
			this.UpdateThumbPosition();
		}

		/// <summary>Raises the PointerWheelChanged event.</summary>
		protected override void OnPointerWheelChanged(PointerRoutedEventArgs e) {
			base.OnPointerWheelChanged(e);
			
			if (!e.Handled) {
				var currentDelta = e.GetCurrentPoint(this).Properties.MouseWheelDelta;
				// Each 120-unit wheel notch is one LargeChange step, with smaller deltas rounded
				// up to a full step. A delta of 60 gives 1 step and 240 gives 2. A delta of 0
				// takes the negative branch and gives -1.
				var amount = (int)(((currentDelta > 0) ? Math.Max(120, currentDelta) : Math.Min(-120, currentDelta)) / 120d);
				this.SetBrightness(this.Brightness + (amount * SaturationBrightnessPicker.LargeChange));
				e.Handled = true;
			}
		}
		
		/// <summary>Gets or sets the saturation.</summary>
		/// <value>The saturation.</value>
		public double Saturation {
			get { return (double)this.GetValue(SaturationBrightnessPicker.SaturationProperty); }
			set { this.SetValue(SaturationBrightnessPicker.SaturationProperty, value); }
	 	}
	}
}
