using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Automation.Peers;
using ContentControl = Windows.UI.Xaml.Controls.ContentControl;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	/// <summary>
	/// Represents a control that renders a bar code from the data in its <see cref="P:BarCode.Symbology"/> property.
	/// </summary>
	[TemplateVisualState(Name = StateEmpty, GroupName = GroupCommonStates)]
	[TemplateVisualState(Name = StateNormal, GroupName = GroupCommonStates)]
	[ContentProperty(Name = "Symbology")]
	public class BarCode : Control {

		/// <summary>
		/// Initializes a new instance of the <see cref="T:BarCode"/> class.
		/// </summary>
		public BarCode() {
			// The default template should define the CommonStates group with Empty and Normal
			// states. Without them, GoToState finds no state and the control's look does not
			// change.
			DefaultStyleKey = typeof(BarCode);
		}

		/// <summary>
		/// These names must match the TemplateVisualState attributes on the class and the states
		/// defined in the default template.
		/// </summary>
		private const string GroupCommonStates = "CommonStates";
		private const string StateEmpty = "Empty";
		private const string StateNormal = "Normal";

		/// <summary>
		/// Identifies the <see cref="Caption"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(
			"Caption",
			typeof(string),
			typeof(BarCode),
			new PropertyMetadata(null, OnCaptionPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="CornerRadius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
			"CornerRadius",
			typeof(CornerRadius),
			typeof(BarCode),
			new PropertyMetadata(default(CornerRadius)));

		/// <summary>
		/// Identifies the <see cref="HasCaption"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HasCaptionProperty =
			DependencyProperty.Register("HasCaption", typeof(bool), typeof(BarCode), new PropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="Symbology"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SymbologyProperty = DependencyProperty.Register(
			"Symbology",
			typeof(BarCodeSymbology),
			typeof(BarCode),
			new PropertyMetadata(null, OnSymbologyPropertyValueChanged));


		/// <summary>
		/// Called when the <see cref="CaptionProperty"/> dependency property value changes.
		/// </summary>
		private static void OnCaptionPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var target = (BarCode)obj;
			// HasCaption is set only here, so it always follows Caption. A null caption and an
			// empty caption both count as no caption.
			target.HasCaption = !string.IsNullOrEmpty(target.Caption);
		}

		/// <summary>
		/// Called when the <see cref="P:BarCode.Symbology"/> dependency property value changes.
		/// </summary>
		/// <param name="obj">The element on which the property changed.</param>
		/// <param name="e"><see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnSymbologyPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var target = (BarCode)obj;
			// Runtime changes to Symbology animate between states. The template load path switches
			// states without transitions.
			target.UpdateVisualState(true);
		}

		/// <summary>
		/// Updates the visual state of the control.
		/// </summary>
		/// <param name="useTransitions">A value indicating whether to automatically generate transitions to the new state, or to instantly transition to the new state.</param>
		private void UpdateVisualState(bool useTransitions) {
			// Only a null Symbology selects Empty. A symbology whose Value is null or empty still
			// shows the Normal state.
			VisualStateManager.GoToState(this, (Symbology != null ? StateNormal : StateEmpty), useTransitions);
		}


		/// <summary>
		/// Gets or sets a string that describes the bar code.
		/// This is a dependency property.
		/// </summary>
		public string Caption {
			get { return (string)GetValue(CaptionProperty); }
			set { SetValue(CaptionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the radius of the border's rounded corners.
		/// This is a dependency property.
		/// </summary>
		public CornerRadius CornerRadius {
			get { return (CornerRadius)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty, value); }
		}

		/// <summary>
		/// Gets whether there is a caption.
		/// This is a dependency property.
		/// </summary>
		public bool HasCaption {
			get { return (bool)GetValue(HasCaptionProperty); }
			private set { SetValue(HasCaptionProperty, value); }
		}

		/// <summary>
		/// Called when the template is applied.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			// Visual states cannot be applied before the template exists. The state implied by any
			// earlier Symbology change is therefore applied here, instantly.
			UpdateVisualState(false);
		}

		/// <summary>
		/// Returns class-specific <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/> subclass to call into for automation (UI Automation) support.
		/// </summary>
		/// <returns>
		/// The class-specific subclass that is used for automation.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new BarCodeAutomationPeer(this);
		}


		/// <summary>
		/// Gets or sets the symbology to represent.
		/// This is a dependency property.
		/// </summary>
		public BarCodeSymbology Symbology {
			get { return (BarCodeSymbology)GetValue(SymbologyProperty); }
			set { SetValue(SymbologyProperty, value); }
		}

	}

}
