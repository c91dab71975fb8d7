namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	#region Using Directives

	using System;
	using QuaneniaSoftware.UI.Xaml;
	using Windows.UI.Xaml.Data;
	using Windows.UI.Xaml.Media;

	#endregion

	/// <summary>
	/// Converts a zoom level to a <see cref="ScaleTransform"/>.
	/// </summary>
	internal class ZoomLevelToScaleTransformConverter : IValueConverter {

		/// <summary>
		/// Passed to the editor's coercion on every conversion.
		/// </summary>
		private SyntaxEditor syntaxEditor;

		/// <summary>
		/// Initializes a new instance of the <see cref="ZoomLevelToScaleTransformConverter"/> class.
		/// </summary>
		/// <param name="syntaxEditor">The syntax editor.</param>
		internal ZoomLevelToScaleTransformConverter(SyntaxEditor syntaxEditor) {
			// Checked once here because Convert uses the editor unconditionally.
			if (syntaxEditor == null) throw new ArgumentNullException(nameof(syntaxEditor));
			this.syntaxEditor = syntaxEditor;
		}

		/// <summary>
		/// Modifies the source data before passing it to the target for display in the UI.
		/// </summary>
		/// <param name="value">The source data being passed to the target.</param>
		/// <param name="targetType">The type of the target property, as a type reference (<c>System.Type</c> for
		/// Microsoft .NET, a <c>TypeName helper struct</c> for C++ component extensions).</param>
		/// <param name="parameter">An optional parameter to be used in the converter logic.</param>
		/// <param name="language">The language of the conversion.</param>
		/// <returns>
		/// The value to be passed to the target dependency property.
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, string language) {
			// value must be a boxed double or the cast throws. The coerced value, not the raw
			// bound one, drives the scale, applied equally to both axes: a zoom of 1.5 gives
			// ScaleX = ScaleY = 1.5.
			double zoomLevel = (double)SyntaxEditor.CoerceZoomLevelPropertyValue(syntaxEditor, (double)value);
			return new ScaleTransform() { ScaleX = zoomLevel, ScaleY = zoomLevel };
		}

		/// <summary>
		/// Modifies the target data before passing it to the source object.
		/// </summary>
		/// <param name="value">The target data being passed to the source.</param>
		/// <param name="targetType">The type of the target property, as a type reference (<c>System.Type</c> for
		/// Microsoft .NET, a <c>TypeName helper struct</c> for C++ component extensions).</param>
		/// <param name="parameter">An optional parameter to be used in the converter logic.</param>
		/// <param name="language">The language of the conversion.</param>
		/// <returns>
		/// The value to be passed to the source object.
		/// </returns>
		public object ConvertBack(object value, Type targetType, object parameter, string language) {
			// One-way only; a two-way binding through this converter throws when writing back.
			throw new NotSupportedException();
		}

	}

}
