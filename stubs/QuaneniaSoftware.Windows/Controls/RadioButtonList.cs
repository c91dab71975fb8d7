// Stand-in for the maker's WPF RadioButtonList (QuaneniaSoftware.Windows.Controls.RadioButtonList), which no registry serves:
// a list whose items show as radio buttons, the checked one being the selected item.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls {
	/// <summary>
	/// A list shown as radio buttons.
	/// </summary>
	public class RadioButtonList : ListBox {

		private static ControlTemplate radioButtonItemTemplate;

		/// <summary>Initializes a new instance.</summary>
		public RadioButtonList() {
			this.SelectionMode = SelectionMode.Single;
			this.BorderThickness = new Thickness(0);
		}

		/// <inheritdoc/>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			base.PrepareContainerForItemOverride(element, item);
			// Every item, given or generated, shows as a radio button checked while it is selected
			var listBoxItem = element as ListBoxItem;
			if (listBoxItem != null) listBoxItem.Template = RadioButtonItemTemplate;
		}

		private static ControlTemplate RadioButtonItemTemplate {
			get {
				if (radioButtonItemTemplate == null) {
					var radioButton = new FrameworkElementFactory(typeof(RadioButton));
					radioButton.SetValue(ContentControl.ContentProperty, new TemplateBindingExtension(ContentControl.ContentProperty));
					radioButton.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsSelected") { RelativeSource = RelativeSource.TemplatedParent, Mode = BindingMode.TwoWay });
					radioButton.SetValue(FrameworkElement.MarginProperty, new Thickness(2));
					radioButtonItemTemplate = new ControlTemplate(typeof(ListBoxItem)) { VisualTree = radioButton };
				}
				return radioButtonItemTemplate;
			}
		}

	}
}
