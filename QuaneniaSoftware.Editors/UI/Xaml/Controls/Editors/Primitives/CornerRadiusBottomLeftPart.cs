using System;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives
{
  /// <summary>
  /// Represents a part that displays the BottomLeft of a corner radius.
  /// </summary>
  internal class CornerRadiusBottomLeftPart : DoublePart, ISpinnablePart<CornerRadius?>
  {
    #region ISpinnablePart<TValue> Members

    /// <summary>
    /// Applies an increment to the value.
    /// </summary>
    /// <param name="request">An <see cref="IncrementalChangeRequest{TValue}"/>.</param>
    /// <returns>
    /// <c>true</c> if the value was changed; otherwise, <c>false</c>
    /// </returns>
    /// <exception cref="ArgumentNullException">
    ///   <para>The <i>request</i> parameter is a <c>null</c> reference.</para>
    /// </exception>
    public bool ApplyIncrementalChange(IncrementalChangeRequest<CornerRadius?> request)
    {
      if (request == null)
        throw new ArgumentNullException("request");

      CornerRadius? oldValue = request.Value;
      if (!request.Value.HasValue)
        return false;

      // Only the BottomLeft member of the change settings is used; a missing setting falls back to
      // a step of 1.
      double smallChange = (request.SmallChange.HasValue ? request.SmallChange.Value.BottomLeft : 1);
      // Without a LargeChange the large step is also 1, so both kinds move by the same amount.
      double largeChange = (request.LargeChange.HasValue ? request.LargeChange.Value.BottomLeft : 1);
      // Kinds not listed here leave the value unchanged and the method returns false; the helper
      // receives the request's minimum and maximum.
      switch (request.Kind)
      {
        case IncrementalChangeRequestKind.Decrease:
          request.Value = CornerRadiusHelper.IncrementBottomLeft(request.Value.Value, -smallChange, request.Minimum, request.Maximum);
          break;

        case IncrementalChangeRequestKind.Increase:
          request.Value = CornerRadiusHelper.IncrementBottomLeft(request.Value.Value, smallChange, request.Minimum, request.Maximum);
          break;

        case IncrementalChangeRequestKind.MultipleDecrease:
          request.Value = CornerRadiusHelper.IncrementBottomLeft(request.Value.Value, -largeChange, request.Minimum, request.Maximum);
          break;

        case IncrementalChangeRequestKind.MultipleIncrease:
          request.Value = CornerRadiusHelper.IncrementBottomLeft(request.Value.Value, largeChange, request.Minimum, request.Maximum);
          break;
      }

      // False when the helper returned an equal corner radius, for example when the step could not
      // move the value.
      return (oldValue != request.Value);
    }

    #endregion

    #region Overridden Methods

    /// <summary>
    /// Gets a value indicating whether the part is composited within another.
    /// </summary>
    /// <value>
    /// <c>true</c> if the part is composited; otherwise, <c>false</c>.  The default is <c>false</c>.
    /// </value>
    protected override bool IsComposited
    {
      // Returning true makes the inherited parser stop at the next part separator instead of
      // consuming the rest of the text.
      get { return true; }
    }

    #endregion
  }
}
