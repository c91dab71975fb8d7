using System;
using System.Collections;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
  internal static partial class DataTypeHelper
  {
    /// <summary>
    /// Compares two values, first converting them to a common type where they differ.
    /// </summary>
    /// <param name="x">The first value.</param>
    /// <param name="y">The second value.</param>
    /// <returns>A negative number if <paramref name="x"/> is less than <paramref name="y"/>, 0 if they are equal, or a positive number if it is greater.</returns>
    public static Int32 Compare(Object x, Object y)
    {
      // Null sorts first.
      if (x == y)
        return 0;
      if (x == null)
        return -1;
      if (y == null)
        return 1;

      // Mixed types, such as Int32 and Double, are compared in the wider type.
      DataTypeHelper.TryToMakeTypesMatch(ref x, ref y);

      if ((x is Double) && (y is Double))
      {
        // Doubles that differ only by rounding compare as equal.
        Double doubleX = (Double)x;
        Double doubleY = (Double)y;
        if (doubleX.IsEffectivelyEqual(doubleY))
          return 0;
        return (doubleX > doubleY) ? 1 : -1;
      }

      return Comparer.Default.Compare(x, y);
    }
  }
}
