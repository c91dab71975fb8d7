/*
 * Turns a boolean binding value into a double opacity and supports only the forward direction.
 */
using System;
using Windows.UI.Xaml.Data;
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
    internal class BooleanToOpacityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string culture)
        {
            // The unboxing cast throws if the value is null or not a bool.
            bool boolValue = (bool)value;
            if (boolValue)
            {
                // True gives 100 and false gives 0, both boxed as double.
                return (double)100;
            }
            else
            {
                return (double)0;
            }
        }


        public object ConvertBack(object value, Type targetType, object parameter, string culture)
        {
            // Converting an opacity back to a boolean always throws, so bindings must be one-way.
            throw new NotSupportedException();
        }
    }
}
