using Windows.UI.Xaml;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Represents the key of a read-only dependency property, which the owner type keeps to itself and
	/// through which it sets the property's value.
	/// </summary>
	public sealed class DependencyPropertyKey {

		/// <summary>
		/// Initializes a new instance of the <see cref="DependencyPropertyKey"/> class.
		/// </summary>
		/// <param name="dependencyProperty">The dependency property.</param>
		internal DependencyPropertyKey(DependencyProperty dependencyProperty) {
			this.DependencyProperty = dependencyProperty;
		}

		/// <summary>
		/// Gets the dependency property that the key identifies.
		/// </summary>
		public DependencyProperty DependencyProperty { get; private set; }

	}

}
