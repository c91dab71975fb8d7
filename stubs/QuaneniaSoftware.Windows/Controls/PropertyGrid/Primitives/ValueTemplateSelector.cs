// Stand-in for the maker's WPF property-grid value template selector (QuaneniaSoftware.Windows.Controls.PropertyGrid.Primitives.ValueTemplateSelector),
// which no registry serves: a text box, check box or list for simple values, a "..." button (the grid's property dialog
// command) for the others.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.PropertyGrid.Primitives {
	/// <summary>
	/// Chooses the editor of a property value in a <see cref="PropertyGrid"/>.
	/// </summary>
	public class ValueTemplateSelector : DataTemplateSelector {

		private static DataTemplate textTemplate;
		private static DataTemplate booleanTemplate;
		private static DataTemplate enumTemplate;
		private static DataTemplate dialogTemplate;

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="propertyGrid">The grid the selector works for.</param>
		public ValueTemplateSelector(PropertyGrid propertyGrid) {
			this.PropertyGrid = propertyGrid;
		}

		/// <summary>Gets the grid the selector works for.</summary>
		public PropertyGrid PropertyGrid { get; private set; }

		/// <summary>
		/// Returns the editor template of a property row.
		/// </summary>
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			var row = item as PropertyDataAccessor;
			if (row == null) return base.SelectTemplate(item, container);

			Type type = Nullable.GetUnderlyingType(row.PropertyType) ?? row.PropertyType;
			if (type == typeof(bool)) return booleanTemplate ?? (booleanTemplate = CreateTemplate(typeof(CheckBox), CheckBox.IsCheckedProperty));
			if (type.IsEnum) {
				if (enumTemplate == null) {
					var comboBox = new FrameworkElementFactory(typeof(ComboBox));
					comboBox.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("StandardValues"));
					comboBox.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
					enumTemplate = new DataTemplate { VisualTree = comboBox };
				}
				return enumTemplate;
			}
			if (row.IsSimple) return textTemplate ?? (textTemplate = CreateTemplate(typeof(TextBox), TextBox.TextProperty));

			if (dialogTemplate == null) {
				var button = new FrameworkElementFactory(typeof(Button));
				button.SetValue(ContentControl.ContentProperty, "...");
				button.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Right);
				button.SetValue(FrameworkElement.MinWidthProperty, 24.0);
				button.SetValue(ButtonBase_Command, PropertyGrid.ShowPropertyDialogCommand);
				button.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandParameterProperty, new Binding());
				dialogTemplate = new DataTemplate { VisualTree = button };
			}
			return dialogTemplate;
		}

		private static readonly DependencyProperty ButtonBase_Command = System.Windows.Controls.Primitives.ButtonBase.CommandProperty;

		private static DataTemplate CreateTemplate(Type editorType, DependencyProperty valueProperty) {
			var editor = new FrameworkElementFactory(editorType);
			editor.SetBinding(valueProperty, new Binding("Value") { Mode = BindingMode.TwoWay, ValidatesOnExceptions = true, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus });
			if (editorType == typeof(TextBox)) editor.SetBinding(TextBox.IsReadOnlyProperty, new Binding("IsReadOnly"));
			else editor.SetBinding(UIElement.IsEnabledProperty, new Binding("IsReadOnly") { Converter = new InverseBooleanConverter() });
			return new DataTemplate { VisualTree = editor };
		}

		private class InverseBooleanConverter : IValueConverter {
			public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { return !(value is bool && (bool)value); }
			public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { return !(value is bool && (bool)value); }
		}

	}
}
