using System;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Provides the desktop XAML forms of dependency property registration.
	/// </summary>
	public static class DependencyPropertyEx {

		/// <summary>
		/// Registers a dependency property.
		/// </summary>
		/// <param name="name">The name of the property.</param>
		/// <param name="propertyType">The type of the property.</param>
		/// <param name="ownerType">The type that owns the property.</param>
		/// <param name="typeMetadata">The property metadata.</param>
		/// <returns>The <see cref="DependencyProperty"/> identifier.</returns>
		public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata) {
			return DependencyProperty.Register(name, propertyType, ownerType, typeMetadata);
		}

		/// <summary>
		/// Registers an attached dependency property.
		/// </summary>
		/// <param name="name">The name of the property.</param>
		/// <param name="propertyType">The type of the property.</param>
		/// <param name="ownerType">The type that owns the property.</param>
		/// <param name="defaultMetadata">The property metadata.</param>
		/// <returns>The <see cref="DependencyProperty"/> identifier.</returns>
		public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata) {
			return DependencyProperty.RegisterAttached(name, propertyType, ownerType, defaultMetadata);
		}

		/// <summary>
		/// Registers a read-only dependency property, whose value is set through the returned key.
		/// </summary>
		/// <param name="name">The name of the property.</param>
		/// <param name="propertyType">The type of the property.</param>
		/// <param name="ownerType">The type that owns the property.</param>
		/// <param name="typeMetadata">The property metadata.</param>
		/// <returns>The <see cref="DependencyPropertyKey"/>, whose <see cref="DependencyPropertyKey.DependencyProperty"/> is the public identifier.</returns>
		public static DependencyPropertyKey RegisterReadOnly(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata) {
			return new DependencyPropertyKey(DependencyProperty.Register(name, propertyType, ownerType, typeMetadata));
		}

		/// <summary>
		/// Sets the value of a read-only dependency property.
		/// </summary>
		/// <param name="obj">The object whose property is set.</param>
		/// <param name="key">The key of the read-only dependency property.</param>
		/// <param name="value">The new value.</param>
		public static void SetValue(DependencyObject obj, DependencyPropertyKey key, object value) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			if (key == null)
				throw new ArgumentNullException("key");
			obj.SetValue(key.DependencyProperty, value);
		}

	}

}
