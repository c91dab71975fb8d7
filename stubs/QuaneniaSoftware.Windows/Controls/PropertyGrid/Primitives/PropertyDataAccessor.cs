// Stand-in for the maker's WPF property-grid data accessor (part of QuaneniaSoftware.Windows.Controls.PropertyGrid.Primitives),
// which no registry serves: reads and writes one property of the objects a property grid shows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;

namespace QuaneniaSoftware.Windows.Controls.PropertyGrid.Primitives {
	/// <summary>
	/// Reads and writes one property of the objects a property grid shows; the data of a row's editor.
	/// </summary>
	public class PropertyDataAccessor : IPropertyDataAccessor, ITypeDescriptorContext, INotifyPropertyChanged {

		private readonly object[] targets;
		private readonly PropertyDescriptor descriptor;

		/// <summary>
		/// Occurs when <see cref="Value"/> changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		internal PropertyDataAccessor(object[] targets, PropertyDescriptor descriptor) {
			this.targets = targets;
			this.descriptor = descriptor;
		}

		internal PropertyDescriptor Descriptor {
			get { return this.descriptor; }
		}

		/// <summary>Gets the object that owns the property, or the array of objects when several are selected.</summary>
		public object Target {
			get { return (this.targets.Length == 1) ? this.targets[0] : this.targets; }
		}

		/// <summary>Gets the property's name.</summary>
		public string ValueName {
			get { return this.descriptor.Name; }
		}

		/// <summary>Gets the property's type.</summary>
		public Type PropertyType {
			get { return this.descriptor.PropertyType; }
		}

		/// <summary>Gets whether the value cannot be changed.</summary>
		public bool IsReadOnly {
			get { return this.descriptor.IsReadOnly; }
		}

		/// <summary>Gets whether the value is edited as text (it converts from a string).</summary>
		public bool IsSimple {
			get {
				Type type = Nullable.GetUnderlyingType(this.PropertyType) ?? this.PropertyType;
				return type.IsPrimitive || (type == typeof(string)) || type.IsEnum || (type == typeof(decimal)) ||
					(!typeof(IEnumerable).IsAssignableFrom(type) && !(this.descriptor.Converter is ExpandableObjectConverter) && (this.descriptor.Converter != null) && this.descriptor.Converter.CanConvertFrom(typeof(string)) && type.IsValueType);
			}
		}

		/// <summary>Gets the values offered for an enumeration.</summary>
		public IEnumerable StandardValues {
			get {
				Type type = Nullable.GetUnderlyingType(this.PropertyType) ?? this.PropertyType;
				return type.IsEnum ? Enum.GetValues(type) : null;
			}
		}

		/// <summary>
		/// Gets or sets the value; with several objects the value is shown only when they all have it, and set on all of them.
		/// </summary>
		public object Value {
			get {
				object first = this.descriptor.GetValue(this.targets[0]);
				return this.targets.Skip(1).All(t => object.Equals(this.descriptor.GetValue(t), first)) ? first : null;
			}
			set {
				object converted = value;
				Type type = Nullable.GetUnderlyingType(this.PropertyType) ?? this.PropertyType;
				if ((value is string) && (type != typeof(string))) {
					converted = (((string)value).Length == 0) && (Nullable.GetUnderlyingType(this.PropertyType) != null) ? null : this.descriptor.Converter.ConvertFromString(this, System.Globalization.CultureInfo.CurrentCulture, (string)value);
				}
				foreach (object target in this.targets) this.descriptor.SetValue(target, converted);
				this.NotifyValueChanged();
			}
		}

		internal void NotifyValueChanged() {
			var handler = this.PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs("Value"));
		}

		#region ITypeDescriptorContext

		IContainer ITypeDescriptorContext.Container {
			get { return null; }
		}

		object ITypeDescriptorContext.Instance {
			get { return this.targets[0]; }
		}

		PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor {
			get { return this.descriptor; }
		}

		void ITypeDescriptorContext.OnComponentChanged() {
			this.NotifyValueChanged();
		}

		bool ITypeDescriptorContext.OnComponentChanging() {
			return !this.IsReadOnly;
		}

		object IServiceProvider.GetService(Type serviceType) {
			return null;
		}

		#endregion

	}
}
