using QuaneniaSoftware.Products.MicroCharts;
using QuaneniaSoftware.UI.Xaml.Extensions;
using System;
using System.Globalization;
using System.Reflection;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Provides methods used for calculations and conversions of data types.
	/// </summary>
	internal static class DataTypeHelper {

		/// <summary>
		/// Returns the absolute value of the specified value..
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The result.</returns>
		/// <exception cref="InvalidOperationException">The specified type is not supported.</exception>
		public static object Abs(object value) {
			if (value == null)
				return null;

			if (value is double)
				return Math.Abs((double)value);
			else if (value is decimal)
				return Math.Abs((decimal)value);
			else if (value is TimeSpan) {
				TimeSpan ts = (TimeSpan)value;
				// Negative spans are rebuilt from their absolute millisecond count.
				if (ts.TotalMilliseconds >= 0)
					return ts;
				else
					return TimeSpan.FromMilliseconds(Math.Abs(ts.TotalMilliseconds));
			}
			else
				throw new InvalidOperationException(SR.GetString(SRName.ExTypeNotSupported, value.GetType()));
		}

		/// <summary>
		/// Calculates an average, using the current average value, the new occurrence count, and a new value.
		/// </summary>
		/// <param name="average">The current average value.</param>
		/// <param name="count">The new occurrence count.</param>
		/// <param name="newValue">The new value.</param>
		/// <returns>The new average value.</returns>
		/// <exception cref="InvalidOperationException">The specified type is not supported.</exception>
		public static object Average(object average, int count, object newValue) {
			// Running mean, where count includes newValue. Example: an average of 4 over two
			// values, then 10 with count 3, gives 4 + 6 / 3 = 6. A newValue of another type leaves
			// the average unchanged.
			if ((average == null) || (count == 0))
				return newValue;
			else if (average is double) {
				if (newValue is double) {
					double doubleAvg = (double)average;
					return (doubleAvg + (((double)newValue - doubleAvg) / count));
				}
				else
					return average;
			}
			else if (average is decimal) {
				if (newValue is decimal) {
					decimal decimalAvg = (decimal)average;
					return (decimalAvg + (((decimal)newValue - decimalAvg) / count));
				}
				else
					return average;
			}
			else if (average is DateTime) {
				if (newValue is DateTime) {
					long longAvg = ((DateTime)average).Ticks;
					// DateTime averages are taken on ticks with integer division.
					return new DateTime(longAvg + (((DateTime)newValue).Ticks - longAvg) / count);
				}
				else
					return average;
			}
			else {
				double doubleAvg;
				double doubleNew;
				// Any other types are averaged as doubles, so the result type can differ from the
				// inputs.
				if (DataTypeHelper.TryConvertTo<double>(average, out doubleAvg) && DataTypeHelper.TryConvertTo<double>(newValue, out doubleNew))
					return (doubleAvg + ((doubleNew - doubleAvg) / count));
				else
					throw new InvalidOperationException(SR.GetString(SRName.ExTypeNotSupported, average.GetType()));
			}
		}

		/// <summary>
		/// Adds two values together.
		/// </summary>
		/// <param name="left">The value to the left.</param>
		/// <param name="right">The value to the right.</param>
		/// <returns>the result.</returns>
		public static object Add(object left, object right) {
			// A null operand acts as zero. Decimal is used when either side is decimal; everything
			// else is added as double.
			if (left == null)
				return right;
			else if (right == null)
				return left;
			else if ((left.GetType() == typeof(decimal)) || (right.GetType() == typeof(decimal)))
				return (Convert.ToDecimal(left, CultureInfo.InvariantCulture) + Convert.ToDecimal(right, CultureInfo.InvariantCulture));
			else
				return (Convert.ToDouble(left, CultureInfo.InvariantCulture) + Convert.ToDouble(right, CultureInfo.InvariantCulture));
		}
		
		/// <summary>
		/// Compares two objects.
		/// </summary>
		/// <param name="x">The first object.</param>
		/// <param name="y">The second object.</param>
		/// <returns>An integer</returns>
		public static int Compare(object x, object y) {
			// This is a reference check: it catches the same boxed instance or two nulls, not
			// equal values in separate boxes. Null sorts first.
			if (x == y)
				return 0;
			else if (x == null)
				return -1;
			else if (y == null)
				return 1;
			else if ((x is double) && (y is double)) {
				// Doubles are complicated in that the actual check for equality needs to take place with a minimum precision since trying to compare the values may state that they are equal
				// from an equality point of view, but the comparison may state that one value is less than another value due to floating point rounding
				double doubleX = (double)x;
				double doubleY = (double)y;
				if (doubleX.IsEffectivelyEqual(doubleY))
					return 0;
				else if (doubleX > doubleY)
					return 1;
				else
					return -1;
			}
			else
				return (Comparer.Default.Compare(x, y));
		}
		
		/// <summary>
		/// Converts baseline value to a specific type.
		/// </summary>
		/// <param name="type">The type to convert to.</param>
		/// <param name="baselineValue">The baseline value to convert.</param>
		/// <returns>The baseline value converted to a specific type.</returns>
		/// <exception cref="InvalidOperationException">The specified type is not supported.</exception>
		public static object ConvertBaselineTo(Type type, object baselineValue) {
			if (type == null)
				return null;
			else if ((baselineValue != null) && DataTypeHelper.TryConvertTo(type, ref baselineValue))
				return baselineValue;
			else {
				// A null or unconvertible baseline falls back to the type's zero: 0.0, 0m or
				// DateTime.MinValue.
				if (type == typeof(double))
					return 0.0;
				else if (type == typeof(decimal))
					return (new decimal(0));
				else if (type == typeof(DateTime))
					return DateTime.MinValue;
				else
					throw new InvalidOperationException(SR.GetString(SRName.ExTypeNotSupported, type));
			}
		}
		
		/// <summary>
		/// Converts a value to a specific type.
		/// </summary>
		/// <param name="type">The type to convert to.</param>
		/// <param name="value">The value to convert.</param>
		/// <returns>The value converted to a specific type.</returns>
		/// <exception cref="InvalidOperationException">The specified type is not supported.</exception>
		public static object ConvertTo(Type type, double value) {
			// For DateTime the number counts days after DateTime.MinValue; 1.5 gives MinValue plus
			// 36 hours.
			if (type == typeof(double))
				return value;
			else if (type == typeof(decimal))
				return (decimal)value;
			else if (type == typeof(DateTime))
				return DateTime.MinValue.AddDays(value);
			else
				throw new InvalidOperationException(SR.GetString(SRName.ExTypeNotSupported, type));
		}
		
		/// <summary>
		/// Converts a value to a specific type.
		/// </summary>
		/// <param name="type">The type to convert to.</param>
		/// <param name="value">The value to convert.</param>
		/// <returns>The value converted to a specific type.</returns>
		/// <exception cref="InvalidOperationException">The specified type is not supported.</exception>
		public static object ConvertTo(Type type, int value) {
			if (type == typeof(double))
				return (double)value;
			else if (type == typeof(decimal))
				return (decimal)value;
			else if (type == typeof(DateTime))
				return DateTime.MinValue.AddDays(value);
			else
				throw new InvalidOperationException(SR.GetString(SRName.ExTypeNotSupported, type));
		}

		/// <summary>
		/// Divides a value by another.
		/// </summary>
		/// <param name="left">The value to the left.</param>
		/// <param name="right">The value to the right.</param>
		/// <returns>The result.</returns>
		public static object Divide(object left, object right) {
			if ((left == null) || (right == null))
				return null;

			if ((left.GetType() == typeof(decimal)) || (right.GetType() == typeof(decimal))) {
				decimal dRight = Convert.ToDecimal(right, CultureInfo.InvariantCulture);
				// Dividing by zero returns zero instead of throwing.
				return (dRight == decimal.Zero ? decimal.Zero : Convert.ToDecimal(left, CultureInfo.InvariantCulture) / dRight);
			}

			double doubleRight = Convert.ToDouble(right, CultureInfo.InvariantCulture);
			// The conditional is typed double, so this branch always returns a boxed double, and a
			// zero divisor gives 0.0 rather than infinity.
			return (doubleRight == 0 ? 0 : Convert.ToDouble(left, CultureInfo.InvariantCulture) / doubleRight);
		}

		/// <summary>
		/// Determines if a type is a number, e.g. byte, int, long, float, double, decimal.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns><c>true</c> if the type is a number; otherwise, <c>false</c>.</returns>
		public static bool IsNumericType(Type type) {
			// decimal is not in the list, so NormalizeType keeps it as decimal and TryConvertTo
			// does not take the numeric path for it.
			return ((type == typeof(double)) ||
				(type == typeof(int)) ||
				(type == typeof(uint)) ||
				(type == typeof(float)) ||
				(type == typeof(short)) ||
				(type == typeof(long)) ||
				(type == typeof(byte)) ||
				(type == typeof(sbyte)) ||
				(type == typeof(ushort)) ||
				(type == typeof(ulong)));
		}
		
		/// <summary>
		/// Returns the maximum of two objects.
		/// </summary>
		/// <param name="obj1">The first object.</param>
		/// <param name="obj2">The second object.</param>
		/// <returns>The object with the greater value.</returns>
		public static object Max(object obj1, object obj2) {
			// Null operands are ignored; on a tie obj1 is returned.
			if (obj1 == null)
				return obj2;
			else if (obj2 == null)
				return obj1;
			else if (DataTypeHelper.Compare(obj1, obj2) < 0)
				return obj2;
			else
				return obj1;
		}

		/// <summary>
		/// Returns the minimum of two objects.
		/// </summary>
		/// <param name="obj1">The first object.</param>
		/// <param name="obj2">The second object.</param>
		/// <returns>The object with the smaller value.</returns>
		public static object Min(object obj1, object obj2) {
			// Null operands are ignored; on a tie obj1 is returned.
			if (obj1 == null)
				return obj2;
			else if (obj2 == null)
				return obj1;
			else if (DataTypeHelper.Compare(obj1, obj2) > 0)
				return obj2;
			else
				return obj1;
		}

		/// <summary>
		/// Normalizes a type to its MCR usage, e.g. double or decimal which can correspond to a particular XML serializable value type.
		/// </summary>
		/// <param name="type">The type to normalize.</param>
		/// <returns>The normalized value type.</returns>
		public static Type NormalizeType(Type type) {
			if (IsNumericType(type))
				return typeof(double);
			else
				return type;
		}
		
		/// <summary>
		/// Normalizes a value to its MCR uasge, e.g. double or decimal which can correspond to a particular XML serializable value.
		/// </summary>
		/// <param name="type">The type of the value.</param>
		/// <param name="value">The value to normalize.</param>
		/// <param name="baselineValue">The baseline value.</param>
		/// <returns>The normalized value.</returns>
		/// <exception cref="InvalidOperationException">The specified type is not supported.</exception>
		public static object NormalizeValue(Type type, object value, object baselineValue) {
			// Returns the sign of value against the baseline (-1, 0 or 1) in the requested type,
			// not the value itself. Example: 7.3 against baseline 0 gives 1.0.
			if (type == typeof(double))
				return (double)DataTypeHelper.Compare(value, baselineValue);
			else if (type == typeof(decimal))
				return (decimal)DataTypeHelper.Compare(value, baselineValue);
			else
				throw new InvalidOperationException(SR.GetString(SRName.ExTypeNotSupported, type));
		}

		/// <summary>
		/// Multiplies a value by another.
		/// </summary>
		/// <param name="left">The value to the left.</param>
		/// <param name="right">The value to the right.</param>
		/// <returns>The result.</returns>
		public static object Multiply(object left, object right) {
			// Null on either side gives null, unlike Add.
			if ((left == null) || (right == null))
				return null;

			if ((left.GetType() == typeof(decimal)) || (right.GetType() == typeof(decimal)))
				return (Convert.ToDecimal(left, CultureInfo.InvariantCulture) * Convert.ToDecimal(right, CultureInfo.InvariantCulture));
			else
				return (Convert.ToDouble(left, CultureInfo.InvariantCulture) * Convert.ToDouble(right, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Subtracts a value from another.
		/// </summary>
		/// <param name="left">The value to the left.</param>
		/// <param name="right">The value to the right.</param>
		/// <returns>The result.</returns>
		public static object Subtract(object left, object right) {
			// A null operand returns the other one as is. Values that are neither decimal nor
			// double are taken as DateTime, and their difference is a TimeSpan.
			if (left == null)
				return right;
			else if (right == null)
				return left;
			else if ((left.GetType() == typeof(decimal)) || (right.GetType() == typeof(decimal)))
				return (Convert.ToDecimal(left, CultureInfo.InvariantCulture) - Convert.ToDecimal(right, CultureInfo.InvariantCulture));
			else if ((left.GetType() == typeof(double)) || (right.GetType() == typeof(double)))
				return (Convert.ToDouble(left, CultureInfo.InvariantCulture) - Convert.ToDouble(right, CultureInfo.InvariantCulture));
			else
				return (Convert.ToDateTime(left, CultureInfo.InvariantCulture) - Convert.ToDateTime(right, CultureInfo.InvariantCulture));
		}
		
		/// <summary>
		/// Tries to convert a value to a specific type.
		/// </summary>
		/// <typeparam name="T">The type to convert to.</typeparam>
		/// <param name="value">The value.</param>
		/// <param name="convertedValue">The resultant value.</param>
		/// <returns><c>true</c> if the conversion was successful; otherwise <c>false</c>.</returns>
		public static bool TryConvertTo<T>(object value, out T convertedValue) {
			object convertedValueObject = value;
			bool result = DataTypeHelper.TryConvertTo(typeof(T), ref convertedValueObject);
			// On failure convertedValue is default(T).
			if (result)
				convertedValue = (T)convertedValueObject;
			else
				convertedValue = default(T);

			return result;
		}

		/// <summary>
		/// Tries to convert a value to a specific type.
		/// </summary>
		/// <param name="type">The type to convert to.</param>
		/// <param name="value">The value.</param>
		/// <returns><c>true</c> if the conversion was successful; otherwise <c>false</c>.</returns>
		public static bool TryConvertTo(Type type, ref object value) {
			// Check to see if the value can already be converted without any work required
			if ((value != null) && type.GetTypeInfo().IsAssignableFrom(value.GetType().GetTypeInfo()))
				return true;

			// Try to special case strings
			string stringValue = value as string;
			if (stringValue != null) {
				if (type == typeof(double)) {
					double doubleValue;
					// Strings are parsed with the current culture.
					if (double.TryParse(stringValue, out doubleValue)) {
						value = doubleValue;
						return true;
					}
				}
				else if (type == typeof(decimal)) {
					decimal decimalValue;
					if (decimal.TryParse(stringValue, out decimalValue)) {
						value = decimalValue;
						return true;
					}
				}
				else if (type == typeof(DateTime)) {
					DateTime dateValue;
					if (DateTime.TryParse(stringValue, out dateValue)) {
						value = dateValue;
						return true;
					}
				}
			}

			// Handle conversions for numeric values
			if ((value != null) && IsNumericType(value.GetType())) {
				// Numeric values convert only to double or decimal; any other target falls through
				// to false.
				if (type == typeof(double)) {
					value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
					return true;
				}
				else if (type == typeof(decimal)) {
					value = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
					return true;
				}
			}

			// Null and unconvertible values end here.
			return false;
		}
	}
}
