namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	using System;
	using Windows.UI.Xaml.Data;
	using QuaneniaSoftware.Text.Searching;

	/// <summary>
	/// Converts from an <see cref="ISearchPatternProvider"/> to its description.
	/// </summary>
	public class SearchPatternProviderDescriptionConverter : IValueConverter
	{
		/// <summary>
		/// Modifies the source data before passing it to the target for display in the UI.
		/// </summary>
		/// <param name="value">The source data being passed to the target.</param>
		/// <param name="targetType">The <see cref="Type"/> of data expected by the target dependency property.</param>
		/// <param name="parameter">An optional parameter to be used in the converter logic.</param>
		/// <param name="language">The culture of the conversion.</param>
		/// <returns>The value to be passed to the target dependency property.</returns>
		public object Convert(object value, Type targetType, object parameter, string language)
		{
			// Values that are null or of any other type produce null rather than an exception.
			ISearchPatternProvider provider = value as ISearchPatternProvider;
			if (provider != null)
				return provider.Description;

			return null;
		}
		
		/// <summary>
		/// Modifies the target data before passing it to the source object.  This method is called only in <see cref="BindingMode.TwoWay"/> bindings.
		/// </summary>
		/// <param name="value">The target data being passed to the source.</param>
		/// <param name="targetType">The <see cref="Type"/> of data expected by the source object.</param>
		/// <param name="parameter">An optional parameter to be used in the converter logic.</param>
		/// <param name="language">The culture of the conversion.</param>
		/// <returns>The value to be passed to the source object.</returns>
		/// <exception cref="NotSupportedException">Always thrown, since converting back is not supported.</exception>
		public object ConvertBack(object value, Type targetType, object parameter, string language)
		{
			// The conversion is one-way only, so two-way bindings with this converter fail
			// whenever the target pushes a value back.
			throw new NotSupportedException();
		}
	}
}
