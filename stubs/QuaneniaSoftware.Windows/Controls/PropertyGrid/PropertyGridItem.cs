// Stand-in for the maker's WPF property-grid row (part of QuaneniaSoftware.Windows.Controls.PropertyGrid), which no
// registry serves: a property's name and its value editor.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.PropertyGrid.Primitives;

namespace QuaneniaSoftware.Windows.Controls.PropertyGrid {
	/// <summary>
	/// A row of a <see cref="PropertyGrid"/>: the property's name and the editor of its <see cref="PropertyDataAccessor"/>.
	/// </summary>
	public class PropertyGridItem : ContentControl, IPropertyDataAccessor {

		internal PropertyGridItem(PropertyGrid propertyGrid, PropertyDataAccessor accessor, int level) {
			this.Accessor = accessor;
			this.ToolTip = string.IsNullOrEmpty(accessor.Descriptor.Description) ? null : accessor.Descriptor.Description;

			var layout = new Grid();
			layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, SharedSizeGroup = "PropertyName" });
			layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			layout.Children.Add(new TextBlock { Text = accessor.Descriptor.DisplayName, Margin = new Thickness(4 + 12 * level, 2, 8, 2), VerticalAlignment = VerticalAlignment.Center });
			var editor = new ContentPresenter { Content = accessor, ContentTemplateSelector = propertyGrid.ValueTemplateSelector, Margin = new Thickness(0, 1, 2, 1) };
			Grid.SetColumn(editor, 1);
			layout.Children.Add(editor);
			this.Content = layout;
		}

		/// <summary>Gets the accessor of the row's property.</summary>
		public PropertyDataAccessor Accessor { get; private set; }

		/// <summary>Gets the object (or the array of objects) that owns the property.</summary>
		public object Target {
			get { return this.Accessor.Target; }
		}

		/// <summary>Gets the property's name.</summary>
		public string ValueName {
			get { return this.Accessor.ValueName; }
		}

		/// <summary>Gets or sets the property's value.</summary>
		public object Value {
			get { return this.Accessor.Value; }
			set { this.Accessor.Value = value; }
		}

	}
}
