using System;
using System.Linq;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
  /// <summary>
  /// Provides helper methods for <see cref="Thickness"/> structures.
  /// </summary>
  internal static class ThicknessHelper
  {
    private static readonly Thickness ZeroThickness = new Thickness(0);

    #region Public Methods
    /// <summary>
    /// Returns the maximum of the argument values.
    /// </summary>
    /// <param name="left">The first thickness.</param>
    /// <param name="right">The second thickness.</param>
    /// <returns>The maximum of the argument values.</returns>
    public static Thickness Max(Thickness? left, Thickness? right)
    {
      // Two null values give a zero thickness. A single null value returns the other value
      // unchanged.
      if ((left == null) && (right == null))
        return ThicknessHelper.ZeroThickness;
      if (left == null)
        return (Thickness)right;
      if (right == null)
        return (Thickness)left;
      Thickness leftValue = (Thickness)left;
      Thickness rightValue = (Thickness)right;
      // Each side is maximised on its own. For example, (1,2,3,4) and (4,3,2,1) give (4,3,3,4).
      return new Thickness(
        Math.Max(leftValue.Left, rightValue.Left),
        Math.Max(leftValue.Top, rightValue.Top),
        Math.Max(leftValue.Right, rightValue.Right),
        Math.Max(leftValue.Bottom, rightValue.Bottom)
      );
    }
    #endregion
  }
}
