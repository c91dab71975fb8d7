// Stand-in for the maker's WPF property grid (QuaneniaSoftware.Windows.Controls.PropertyGrid.PropertyGrid), which no registry
// serves: one row per browsable property the selected objects share (the properties of an object-valued property follow
// it, indented), each with the editor the value template selector picks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.PropertyGrid.Primitives;

namespace QuaneniaSoftware.Windows.Controls.PropertyGrid {
	/// <summary>
	/// Shows and edits the properties of the selected objects.
	/// </summary>
	public class PropertyGrid : ItemsControl {

		private const int MaxNestingLevel = 4;
		private readonly List<INotifyPropertyChanged> observedObjects = new List<INotifyPropertyChanged>();

		/// <summary>
		/// The command of a property's "..." button; its parameter is the property's <see cref="ITypeDescriptorContext"/>.
		/// </summary>
		public static readonly RoutedUICommand ShowPropertyDialogCommand = new RoutedUICommand("Show Property Dialog", "ShowPropertyDialog", typeof(PropertyGrid));

		/// <summary>Identifies the <see cref="SelectedObjects"/> property.</summary>
		public static readonly DependencyProperty SelectedObjectsProperty = DependencyProperty.Register("SelectedObjects", typeof(object), typeof(PropertyGrid),
			new PropertyMetadata(null, (d, e) => ((PropertyGrid)d).OnSelectedObjectsChanged(e.OldValue as INotifyCollectionChanged, e.NewValue as INotifyCollectionChanged)));

		/// <summary>Identifies the <see cref="ValueTemplateSelector"/> property.</summary>
		public static readonly DependencyProperty ValueTemplateSelectorProperty = DependencyProperty.Register("ValueTemplateSelector", typeof(DataTemplateSelector), typeof(PropertyGrid),
			new PropertyMetadata(null, (d, e) => ((PropertyGrid)d).Refresh()));

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public PropertyGrid() {
			this.ValueTemplateSelector = new ValueTemplateSelector(this);
			Grid.SetIsSharedSizeScope(this, true);
			// A dialog may change values the grid cannot see change; the rows are read again once it is done
			this.AddHandler(CommandManager.PreviewExecutedEvent, new ExecutedRoutedEventHandler((s, e) => {
				if (e.Command == ShowPropertyDialogCommand) this.Dispatcher.BeginInvoke(new Action(this.Refresh));
			}), true);
		}

		/// <summary>
		/// Gets or sets the object, or the enumerable of objects, whose properties are shown.
		/// </summary>
		public object SelectedObjects {
			get { return this.GetValue(SelectedObjectsProperty); }
			set { this.SetValue(SelectedObjectsProperty, value); }
		}

		/// <summary>
		/// Gets or sets the selector of the value editors.
		/// </summary>
		public DataTemplateSelector ValueTemplateSelector {
			get { return (DataTemplateSelector)this.GetValue(ValueTemplateSelectorProperty); }
			set { this.SetValue(ValueTemplateSelectorProperty, value); }
		}

		/// <summary>
		/// Reads the properties of the selected objects again.
		/// </summary>
		public void Refresh() {
			foreach (var observedObject in this.observedObjects) observedObject.PropertyChanged -= this.OnSelectedObjectPropertyChanged;
			this.observedObjects.Clear();
			this.Items.Clear();

			object[] targets = GetTargets(this.SelectedObjects);
			if (targets.Length == 0) return;
			foreach (var observedObject in targets.OfType<INotifyPropertyChanged>()) {
				observedObject.PropertyChanged += this.OnSelectedObjectPropertyChanged;
				this.observedObjects.Add(observedObject);
			}
			this.AddRows(targets, 0);
		}

		private void AddRows(object[] targets, int level) {
			foreach (PropertyDescriptor descriptor in GetCommonProperties(targets)) {
				var accessor = new PropertyDataAccessor(targets, descriptor);
				this.Items.Add(new PropertyGridItem(this, accessor, level));

				// The properties of an object value follow it, so nested settings can be edited too
				object value = accessor.Value;
				if (!accessor.IsSimple && (value != null) && (level < MaxNestingLevel) && !(value is IEnumerable))
					this.AddRows(new[] { value }, level + 1);
			}
		}

		private void OnSelectedObjectsChanged(INotifyCollectionChanged oldCollection, INotifyCollectionChanged newCollection) {
			// A collection that changes in place (a list box's selected items) keeps its identity, so its changes read the rows again
			if (oldCollection != null) oldCollection.CollectionChanged -= this.OnSelectedObjectsCollectionChanged;
			if (newCollection != null) newCollection.CollectionChanged += this.OnSelectedObjectsCollectionChanged;
			this.Refresh();
		}

		private void OnSelectedObjectsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.Refresh();
		}

		private void OnSelectedObjectPropertyChanged(object sender, PropertyChangedEventArgs e) {
			foreach (PropertyGridItem row in this.Items.OfType<PropertyGridItem>()) row.Accessor.NotifyValueChanged();
		}

		private static object[] GetTargets(object selectedObjects) {
			if (selectedObjects == null) return new object[0];
			if ((selectedObjects is IEnumerable) && !(selectedObjects is string)) return ((IEnumerable)selectedObjects).Cast<object>().Where(o => o != null).ToArray();
			return new[] { selectedObjects };
		}

		private static IEnumerable<PropertyDescriptor> GetCommonProperties(object[] targets) {
			IEnumerable<PropertyDescriptor> properties = TypeDescriptor.GetProperties(targets[0], new Attribute[] { BrowsableAttribute.Yes }).Cast<PropertyDescriptor>();
			foreach (object target in targets.Skip(1)) {
				var targetProperties = TypeDescriptor.GetProperties(target, new Attribute[] { BrowsableAttribute.Yes }).Cast<PropertyDescriptor>().ToArray();
				properties = properties.Where(p => targetProperties.Any(t => (t.Name == p.Name) && (t.PropertyType == p.PropertyType))).ToArray();
			}
			return properties.OrderBy(p => p.Category).ThenBy(p => p.DisplayName).ToArray();
		}

	}
}
