using System;
using System.ComponentModel.DataAnnotations;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using QuaneniaSoftware.Products;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {

	/// <summary>
	/// Represents the base class for a bar code symbology.
	/// </summary>
	[TemplatePart(Name = CanvasPartName, Type = typeof(Canvas))]
	public abstract class BarCodeSymbology : Control {

		/// <summary>
		/// Shared by every symbology type. It is filled by the first constructor that finds it
		/// unset, using that instance's runtime type.
		/// </summary>
		internal static AssemblyLicenseType? licenseType = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="BarCodeSymbology"/> class.
		/// </summary>
		public BarCodeSymbology() {
			DefaultStyleKey = typeof(BarCodeSymbology);

			if (licenseType == null) {
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.BarCodes.AssemblyInfo.Instance, this.GetType());
			}
		}

		/// <summary>
		/// The template must supply a Canvas with this name. Without it, MeasureOverride returns a
		/// zero size and nothing is drawn.
		/// </summary>
		private const string CanvasPartName = "PART_Canvas";

		private Canvas canvas;
		/// <summary>
		/// Refresh clears this flag and MeasureOverride sets it after drawing. While it is true,
		/// layout passes reuse the existing drawing.
		/// </summary>
		private bool isRenderValid;

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
			"Value",
			typeof(string),
			typeof(BarCodeSymbology),
			new PropertyMetadata(null, OnValuePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="ZoomLevel"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ZoomLevelProperty = DependencyProperty.Register(
			"ZoomLevel",
			typeof(double),
			typeof(BarCodeSymbology),
			new PropertyMetadata(1.0, OnZoomLevelPropertyValueChanged));

		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <value>The display name.</value>
		public abstract string DisplayName { get; }

		/// <summary>
		/// Gets or sets the <see cref="Canvas"/> that renders the symbol.
		/// </summary>
		private Canvas Canvas {
			get { return this.canvas; }
			set { this.canvas = value; }
		}

		/// <summary>
		/// Creates a <see cref="TextBlock"/> configured with the control's font settings.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="sizeAdjust">The amount to adjust the size by.</param>
		/// <returns>The <see cref="TextBlock"/>.</returns>
		internal TextBlock CreateTextBlock(string text, double sizeAdjust = 0.0) {
			var textBlock = new TextBlock();
			textBlock.FontFamily = this.FontFamily;
			// sizeAdjust is added before zoom is applied. For example, FontSize 12, sizeAdjust -2
			// and ZoomLevel 1.5 give 15.
			textBlock.FontSize = (this.FontSize + sizeAdjust) * this.ZoomLevel;
			textBlock.FontStretch = this.FontStretch;
			textBlock.FontStyle = this.FontStyle;
			textBlock.FontWeight = this.FontWeight;
			textBlock.Text = text;
			return textBlock;
		}

		/// <summary>
		/// Measures the text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="sizeAdjust">The amount to adjust the size by.</param>
		/// <returns>The desired size.</returns>
		internal Size MeasureText(string text, double sizeAdjust = 0.0) {
			var textBlock = this.CreateTextBlock(text, sizeAdjust);
			return this.MeasureText(textBlock);
		}

		/// <summary>
		/// Measures the text.
		/// </summary>
		/// <param name="textBlock">The text block.</param>
		/// <returns>The desired size.</returns>
		internal Size MeasureText(TextBlock textBlock) {
			if (textBlock == null)
				throw new ArgumentNullException("textBlock");

			// The infinite constraint lets the block report its natural size, unlimited by the
			// space the control has.
			textBlock.Measure(new Size(Double.MaxValue, Double.MaxValue));
			return textBlock.DesiredSize;
		}

		/// <summary>
		/// Measures the desired size.
		/// </summary>
		/// <param name="availableSize">The available size.</param>
		/// <returns>The desired size.</returns>
		protected abstract Size MeasureDesiredSize(Size availableSize);

		/// <summary>
		/// Handles changes to the <see cref="ValueProperty"/> dependency property value.
		/// </summary>
		/// <param name="obj">The object on which the property changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnValuePropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var target = (BarCodeSymbology)obj;
			// The subclass hook runs before Refresh. Any state it derives from the new value is
			// ready when the next measure pass draws.
			target.OnValueChanged((string)e.OldValue, (string)e.NewValue);
			target.Refresh();
		}

		/// <summary>
		/// Handles changes to the <see cref="ZoomLevelProperty"/> dependency property value.
		/// </summary>
		/// <param name="obj">The object on which the property changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnZoomLevelPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var target = (BarCodeSymbology)obj;
			target.Refresh();
		}

		/// <summary>
		/// Measures the symbol and renders it to the canvas when the rendering is out of date.
		/// </summary>
		/// <returns>
		/// The desired size.
		/// </returns>
		protected sealed override Size MeasureOverride(Size availableSize) {
			var canvas = this.canvas;
			if (canvas != null) {
				var desiredSize = this.MeasureDesiredSize(availableSize);
				// Drawing happens inside measure, and only after an invalidation. Repeated layout
				// passes with an unchanged value and zoom do not redraw.
				if (!isRenderValid) {
					// Bounds come from the desired size, not from availableSize, so the drawing
					// always fills the size this control reports.
					this.Render(canvas, new Rect(0, 0, desiredSize.Width, desiredSize.Height));
					isRenderValid = true;
				}
				return desiredSize;
			}
			// Before the template is applied there is no canvas, so the control takes no space.
			return default(Size);
		}

		/// <summary>
		/// Renders the visual representation of the symbol.
		/// </summary>
		/// <param name="canvas">The <see cref="Canvas"/> to render to.</param>
		/// <param name="bounds">The rectangle representing the available area to render in.</param>
		protected abstract void Render(Canvas canvas, Rect bounds);

		/// <summary>
		/// Called when the template is applied.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			// A missing part yields null instead of throwing. Value or ZoomLevel may have changed
			// before the template arrived, so a redraw is forced.
			this.Canvas = this.GetTemplateChild(CanvasPartName) as Canvas;
			this.Refresh();
		}

		/// <summary>
		/// Called when the <see cref="Value"/> dependency property value has changed.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected virtual void OnValueChanged(string oldValue, string newValue) {
		}

		/// <summary>
		/// Forces the measurement and rendering to update.
		/// </summary>
		public void Refresh() {
			isRenderValid = false;
			// Only measure is invalidated, and drawing waits for the next layout pass. Several
			// changes in a row therefore draw once.
			InvalidateMeasure();
		}

		/// <summary>
		/// Validates the value.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>
		/// A <see cref="ValidationResult"/> instance that contains a validation status (success or failure), and an error message when validation fails.
		/// </returns>
		public abstract ValidationResult ValidateValue(string value);

		/// <summary>
		/// Gets or sets the value.
		/// This is a dependency property.
		/// </summary>
		public string Value {
			get { return (string)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets the zoom level the be applied by font size and line width adjustments.
		/// This is a dependency property.
		/// </summary>
		public double ZoomLevel {
			get { return (double)GetValue(ZoomLevelProperty); }
			set { SetValue(ZoomLevelProperty, value); }
		}

	}

}
