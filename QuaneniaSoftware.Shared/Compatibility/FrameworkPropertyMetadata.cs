using Windows.UI.Xaml;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Provides the desktop XAML forms of property metadata on top of <see cref="PropertyMetadata"/>.
	/// </summary>
	public class FrameworkPropertyMetadata : PropertyMetadata {

		/// <summary>
		/// Initializes a new instance of the <see cref="FrameworkPropertyMetadata"/> class.
		/// </summary>
		/// <param name="defaultValue">The default value of the property.</param>
		public FrameworkPropertyMetadata(object defaultValue) : base(defaultValue) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FrameworkPropertyMetadata"/> class with a <see langword="null"/> default value.
		/// </summary>
		/// <param name="propertyChangedCallback">The callback invoked when the property value changes.</param>
		public FrameworkPropertyMetadata(PropertyChangedCallback propertyChangedCallback) : base(null, propertyChangedCallback) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FrameworkPropertyMetadata"/> class.
		/// </summary>
		/// <param name="defaultValue">The default value of the property.</param>
		/// <param name="propertyChangedCallback">The callback invoked when the property value changes.</param>
		public FrameworkPropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback) : base(defaultValue, propertyChangedCallback) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FrameworkPropertyMetadata"/> class.
		/// </summary>
		/// <param name="defaultValue">The default value of the property.</param>
		/// <param name="options">The layout effects of the property.</param>
		public FrameworkPropertyMetadata(object defaultValue, FrameworkPropertyMetadataOptions options) : base(defaultValue, GetPropertyChangedCallback(options)) {
		}

		/// <summary>
		/// Returns the callback that applies the layout effects of the specified options.
		/// </summary>
		private static PropertyChangedCallback GetPropertyChangedCallback(FrameworkPropertyMetadataOptions options) {
			if ((options & FrameworkPropertyMetadataOptions.AffectsMeasure) == 0)
				return null;

			return (obj, e) => {
				var element = obj as UIElement;
				if (element != null)
					element.InvalidateMeasure();
			};
		}

	}

}
