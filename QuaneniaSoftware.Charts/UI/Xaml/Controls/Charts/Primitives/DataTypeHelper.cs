using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using QuaneniaSoftware.Products.Charts;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
  /// <summary>
  /// Provides helper methods to work with common data types.
  /// </summary>
  internal static partial class DataTypeHelper
  {
    #region Private Methods

    /// <summary>
    /// Attempts to ensure that both objects are of exactly the same type, converting the argument data types
    /// as necessary to maintain precision.
    /// </summary>
    /// <param name="x">The first value.</param>
    /// <param name="y">The second value.</param>
    /// <returns>
    /// A value indicating if the argument values are of the same type (could be made the same type).
    /// </returns>
    private static Boolean TryToMakeTypesMatch(ref Object x, ref Object y)
    {
      // Both arguments must be non-null, since GetType is called on each. Returns true without
      // converting when the runtime types are already identical.
      Type xType = x.GetType();
      Type yType = y.GetType();

      if (xType != yType)
      {
        // Decimal takes precedence over Double so that no Decimal digits are lost. Otherwise both
        // values are converted to Double, or to the type of x if neither side is Double. For
        // example, Int32 and Single are matched against Int32, and TryConvertTo then fails because
        // it converts numbers only to Double or Decimal.
        Type type = xType;
        if (xType == typeof(decimal) || yType == typeof(decimal))
          type = typeof(decimal);
        else if (xType == typeof(double) || yType == typeof(double))
          type = typeof(double);

        return (TryConvertTo(type, ref x) && TryConvertTo(type, ref y));
      }

      return true;
    }

    #endregion

    #region Public Methods
    /// <summary>
    /// Returns the new average of the argument values as the new value is added to the count of previously averaged values.
    /// </summary>
    /// <param name="average">The average value to adjust.</param>
    /// <param name="count">The item count that brought about the <paramref name="average "/>value.</param>
    /// <param name="newValue">The new value to add to the average.</param>
    /// <returns>The new average of the argument values as the new value is added to the count of previously averaged values.</returns>
    public static Object Average(Object average, Int32 count, Object newValue)
    {
      // A null average or a zero count returns newValue as is, which also avoids dividing by zero
      // below.
      if ((average == null) || (count == 0))
        return newValue;

      if (average is Double)
      {
        if (newValue is Double)
        {
          Double doubleAverage = (Double)average;
          // Incremental mean: average 10, count 2, newValue 14 gives 10 + (14 - 10) / 2 = 12, the
          // mean of 10 and 14. So count has to include newValue for the result to be the running
          // mean.
          return doubleAverage + (((Double)newValue - doubleAverage) / count);
        }
        // When newValue is not the same type as the average, it is ignored and the average is
        // returned unchanged. The same rule applies to the Decimal and DateTime branches.
        return average;
      }

      if (average is Decimal)
      {
        if (newValue is Decimal)
        {
          Decimal decimalAverage = (Decimal)average;
          return decimalAverage + (((Decimal)newValue - decimalAverage) / count);
        }
        return average;
      }

      if (average is DateTime)
      {
        if (newValue is DateTime)
        {
          Int64 i = ((DateTime)average).Ticks;
          // Averages in ticks. Integer division truncates toward zero, so the result can be up to
          // one tick short of the exact mean.
          return new DateTime(i + (((DateTime)newValue).Ticks - i) / count);
        }
        return average;
      }

      // Any other type is averaged as Double and returned as a boxed Double. A null newValue or an
      // unconvertible value on either side falls through to the exception.
      Double averageAsDouble, newValueAsDouble;
      if (DataTypeHelper.TryConvertTo(average, out averageAsDouble) && DataTypeHelper.TryConvertTo(newValue, out newValueAsDouble))
        return averageAsDouble + (newValueAsDouble - averageAsDouble) / count;

      throw new InvalidOperationException((SR.GetString(SRName.ExTypeNotSupported, average.GetType())));
    }

    /// <summary>
    /// Returns the sum of the argument values.
    /// </summary>
    /// <param name="left">The first value.</param>
    /// <param name="right">The second value.</param>
    /// <returns>The sum of the argument values.</returns>
    [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
    public static Object Add(Object left, Object right)
    {
      // A null operand acts as zero: the other operand is returned unchanged, and two nulls give
      // null.
      if (left == null)
        return right;
      if (right == null)
        return left;

      // Decimal is checked before the DateTime cases, so a Decimal paired with a DateTime reaches
      // Convert.ToDecimal and throws InvalidCastException.
      if ((left is Decimal) || (right is Decimal))
      {
        return Convert.ToDecimal(left, System.Globalization.CultureInfo.InvariantCulture)
          + Convert.ToDecimal(right, System.Globalization.CultureInfo.InvariantCulture);
      }
      if ((left is DateTime) && (right is DateTimeInterval))
      {
        DateTimeInterval interval = (DateTimeInterval)right;
        DateTime date = Convert.ToDateTime(left, System.Globalization.CultureInfo.InvariantCulture);
        return date.AddTimeInterval(interval);
      }
      if ((left is DateTimeInterval) && (right is DateTime))
      {
        DateTimeInterval interval = (DateTimeInterval)left;
        DateTime date = Convert.ToDateTime(right, System.Globalization.CultureInfo.InvariantCulture);
        return date.AddTimeInterval(interval);
      }
      // Adding two dates does not sum them. It returns the later of the two.
      if ((left is DateTime) && (right is DateTime))
      {
        DateTime leftDate = Convert.ToDateTime(left, System.Globalization.CultureInfo.InvariantCulture);
        DateTime rightDate = Convert.ToDateTime(right, System.Globalization.CultureInfo.InvariantCulture);
        return ((leftDate > rightDate) ? leftDate : rightDate);
      }

      return Convert.ToDouble(left, System.Globalization.CultureInfo.InvariantCulture)
          + Convert.ToDouble(right, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Returns the specified baseline value, converted to be the argument type.
    /// </summary>
    /// <param name="type">The type to convert to.</param>
    /// <param name="baselineValue">The baseline value to convert.</param>
    /// <returns>
    /// The specified baseline value, converted to be the argument type.
    /// </returns>
    public static Object ConvertBaselineTo(Type type, Object baselineValue)
    {
      // A null type yields null rather than a default value.
      if (type == null)
        return null;

      if ((baselineValue != null) && TryConvertTo(type, ref baselineValue))
        return baselineValue;

      // When the baseline is null or cannot be converted, the zero value of the target type is
      // used: 0, 0m or DateTime.MinValue. Any other type yields null.
      if (type == typeof(Double))
        return (Double)0;
      if (type == typeof(Decimal))
        return new Decimal(0);
      if (type == typeof(DateTime))
        return DateTime.MinValue;
      return null;
    }

    /// <summary>
    /// Returns the result of the specified left value divided by the specified right value.
    /// </summary>
    /// <param name="left">The first value.</param>
    /// <param name="right">The second value.</param>
    /// <returns>The result left value divided by the specified right value.</returns>
    public static Object Divide(Object left, Object right)
    {
      if ((left == null) || (right == null))
        return null;

      // Exact type checks are used here, so Decimal arithmetic is chosen only when one operand is
      // boxed Decimal.
      if ((left.GetType() == typeof(Decimal)) || (right.GetType() == typeof(Decimal)))
      {
        Decimal divisor = Convert.ToDecimal(right, System.Globalization.CultureInfo.InvariantCulture);
        // A zero divisor yields zero instead of throwing DivideByZeroException. The Double branch
        // below does the same instead of producing infinity or NaN.
        return (divisor == new Decimal(0)) ? new Decimal(0) : (Convert.ToDecimal(left, System.Globalization.CultureInfo.InvariantCulture) / divisor);
      }

      Double divisorAsDouble = Convert.ToDouble(right, System.Globalization.CultureInfo.InvariantCulture);
      return (divisorAsDouble == 0d) ? 0d : (Convert.ToDouble(left, System.Globalization.CultureInfo.InvariantCulture) / divisorAsDouble);
    }

    /// <summary>
    /// Determines if the specified type is a non-decimal numeric type.
    /// </summary>
    /// <param name="type">The type to check.</param>
    /// <returns>
    /// 	<c>true</c> if the type is a non-decimal numeric type; otherwise, <c>false</c>.
    /// </returns>
    public static Boolean IsNonDecimalNumericType(Type type)
    {
      return ((type == typeof(Double)) ||
              (type == typeof(Int32)) ||
              (type == typeof(UInt32)) ||
              (type == typeof(Single)) ||
              (type == typeof(Int16)) ||
              (type == typeof(Int64)) ||
              (type == typeof(Byte)) ||
              (type == typeof(SByte)) ||
              (type == typeof(UInt16)) ||
              (type == typeof(UInt64)));
    }

    /// <summary>
    /// Determines if the specified type is a numeric type.
    /// </summary>
    /// <param name="type">The type to check.</param>
    /// <returns>
    /// 	<c>true</c> if the type is a numeric type; otherwise, <c>false</c>.
    /// </returns>
    public static Boolean IsNumericType(Type type)
    {
      return ((type == typeof(Decimal)) || DataTypeHelper.IsNonDecimalNumericType(type));
    }

    /// <summary>
    /// Determines if the specified type can be mapped to a value axis.
    /// </summary>
    /// <param name="type">The type to check.</param>
    /// <returns>
    /// 	<c>true</c> if the type is a value axis type; otherwise, <c>false</c>.
    /// </returns>
    public static Boolean IsValueAxisType(Type type)
    {
      return ((type == typeof(DateTime)) || (type == typeof(Decimal)) || DataTypeHelper.IsNumericType(type));
    }

    /// <summary>
    /// Returns the maximum of the two argument objects.
    /// </summary>
    /// <param name="obj1">The first object.</param>
    /// <param name="obj2">The second object.</param>
    /// <returns>The maximum of the two argument objects.</returns>
    public static Object Max(Object obj1, Object obj2)
    {
      if (obj1 == null)
        return obj2;
      if (obj2 == null)
        return obj1;

      // On a tie, obj1 is returned. Min below follows the same rule.
      if (DataTypeHelper.Compare(obj1, obj2) < 0)
        return obj2;
      return obj1;
    }

    /// <summary>
    /// Returns the minimum of the two argument objects.
    /// </summary>
    /// <param name="obj1">The first object.</param>
    /// <param name="obj2">The second object.</param>
    /// <returns>The minimum of the two argument objects.</returns>
    public static Object Min(Object obj1, Object obj2)
    {
      if (obj1 == null)
        return obj2;
      if (obj2 == null)
        return obj1;

      if (DataTypeHelper.Compare(obj1, obj2) > 0)
        return obj2;
      return obj1;
    }

    /// <summary>
    /// Normalizes the type value to a value that is safe to work with, converting all non-decimal numeric values
    /// to double.
    /// </summary>
    /// <param name="type">The type to normalize.</param>
    /// <returns>The normalized type value.</returns>
    public static Type NormalizeType(Type type)
    {
      // For example, Int32 and Single become Double, while Decimal, DateTime and other types are
      // returned unchanged.
      if (DataTypeHelper.IsNonDecimalNumericType(type))
        return typeof(Double);
      return type;
    }

    /// <summary>
    /// Returns the result of the product of the specified left value and right value.
    /// </summary>
    /// <param name="left">The first value.</param>
    /// <param name="right">The second value.</param>
    /// <returns>The result of the product of the left value and right value.</returns>
    public static Object Multiply(Object left, Object right)
    {
      if ((left == null) || (right == null))
        return null;

      if ((left.GetType() == typeof(Decimal)) || (right.GetType() == typeof(Decimal)))
        return Convert.ToDecimal(left, System.Globalization.CultureInfo.InvariantCulture) * Convert.ToDecimal(right, System.Globalization.CultureInfo.InvariantCulture);
      return Convert.ToDouble(left, System.Globalization.CultureInfo.InvariantCulture) * Convert.ToDouble(right, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Attempts to convert the specified object to a desired type.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <param name="convertedValue">The converted value; or the default value if the conversion failed.</param>
    /// <typeparam name="T">The type of the value to convert.</typeparam>
    /// <returns>
    /// 	<c>true</c> if the argument value was successfully converted to the argument type; otherwise, <c>false</c>.
    /// </returns>
    public static Boolean TryConvertTo<T>(Object value, out T convertedValue)
    {
      // Converts a copy, so the caller's value is never replaced. On failure, convertedValue is
      // default(T).
      Object tempValue = value;

      Boolean result = DataTypeHelper.TryConvertTo(typeof(T), ref tempValue);
      if (result)
        convertedValue = (T)tempValue;
      else
        convertedValue = default(T);

      return result;
    }

    /// <summary>
    /// Attempts to convert the specified object to a desired type.
    /// </summary>
    /// <param name="type">The type to try converting the value to.</param>
    /// <param name="value">The value to convert.</param>
    /// <returns>
    /// 	<c>true</c> if the argument value was successfully converted to the argument type; otherwise, <c>false</c>.
    /// </returns>
    public static Boolean TryConvertTo(Type type, ref Object value)
    {
      // Covers exact matches, base types and interfaces; a target of Object accepts any non-null
      // value. Null values are never converted, so they reach the final false.
      if ((value != null) && type.GetTypeInfo().IsAssignableFrom(value.GetType().GetTypeInfo()))
        return true;

      string valueAsString = value as string;
      if (valueAsString != null)
      {
        if (type == typeof(Double))
        {
          double doubleValue;
          // Parses with the current culture, while the numeric conversions below use the invariant
          // culture. A string that fails to parse falls through and ends with false.
          if (Double.TryParse(valueAsString, out doubleValue))
          {
            value = doubleValue;
            return true;
          }
        }
        else if (type == typeof(Decimal))
        {
          decimal decimalValue;
          if (Decimal.TryParse(valueAsString, out decimalValue))
          {
            value = decimalValue;
            return true;
          }
        }
        else if (type == typeof(DateTime))
        {
          DateTime dateValue;
          if (DateTime.TryParse(valueAsString, out dateValue))
          {
            value = dateValue;
            return true;
          }
        }
      }

      // Numbers are converted only to Double or Decimal. Any other target type returns false.
      if ((value != null) && DataTypeHelper.IsNumericType(value.GetType()))
      {
        if (type == typeof(Double))
        {
          value = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
          return true;
        }
        else if (type == typeof(Decimal))
        {
          // A Double or Single that is NaN, infinite or beyond the Decimal range makes
          // Convert.ToDecimal throw OverflowException.
          value = Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
          return true;
        }
      }

      return false;
    }
    #endregion
  }
}
