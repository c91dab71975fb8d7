using System;
using System.Globalization;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives
{
  /// <summary>
  /// Represents a part that displays the value of a <see cref="Double"/> value.
  /// </summary>
  internal class DoublePart : FormattedPartBase<double?>, ISpinnablePart<double?>
  {
    #region ISpinnablePart<double?> Members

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
    public bool ApplyIncrementalChange(IncrementalChangeRequest<double?> request)
    {
      if (request == null)
        throw new ArgumentNullException("request");

      double? oldValue = request.Value;
      if (!request.Value.HasValue)
        return false;

      // Without SmallChange a small step is 1; without LargeChange a large step is 5.
      double smallChange = (request.SmallChange.HasValue ? request.SmallChange.GetValueOrDefault() : 1);
      double largeChange = (request.LargeChange.HasValue ? request.LargeChange.GetValueOrDefault() : 5);
      // Kinds not listed here leave the value unchanged and the method returns false; the helper
      // receives the request's minimum and maximum.
      switch (request.Kind)
      {
        case IncrementalChangeRequestKind.Decrease:
          request.Value = DoubleHelper.Increment(request.Value.Value, -smallChange, request.Minimum, request.Maximum);
          break;

        case IncrementalChangeRequestKind.Increase:
          request.Value = DoubleHelper.Increment(request.Value.Value, smallChange, request.Minimum, request.Maximum);
          break;

        case IncrementalChangeRequestKind.MultipleDecrease:
          request.Value = DoubleHelper.Increment(request.Value.Value, -largeChange, request.Minimum, request.Maximum);
          break;

        case IncrementalChangeRequestKind.MultipleIncrease:
          request.Value = DoubleHelper.Increment(request.Value.Value, largeChange, request.Minimum, request.Maximum);
          break;
      }

      // False when the helper returned an equal value, for example when the step could not move
      // it.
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
    protected virtual bool IsComposited
    {
      get { return false; }
    }

    /// <summary>
    /// Gets the offset within the specified text where the part's value begins.
    /// </summary>
    /// <param name="text">The text to parse.  This parameter can be <c>null</c>.</param>
    /// <param name="startOffset">The offset within the specified text where parsing begins.</param>
    /// <param name="culture">The culture info to parse within.  This parameter can be <c>null</c>.</param>
    /// <param name="offset">The offset of the part's value.</param>
    /// <returns>
    /// <c>true</c> if the text can be parsed; otherwise, <c>false</c>.
    /// </returns>
    public override bool TryParseText(string text, int startOffset, CultureInfo culture, out int offset)
    {
      // A plain part takes everything to the end of the text; null text leaves the offset at
      // startOffset, so parsing fails.
      offset = (text != null ? text.Length : startOffset);
      culture = culture ?? CultureInfo.CurrentCulture;
        
      if (this.IsComposited && (text != null))
      {
        string partSep = DoubleHelper.PartSeparator;
        // The separator is trimmed first, so spacing around it in the text does not affect the
        // match.
        int index = text.IndexOf(partSep.Trim(), startOffset, StringComparison.OrdinalIgnoreCase);
        if (index != -1)
          offset = index;
      }

      // An empty span fails: text ending at startOffset, or a separator found right at
      // startOffset, returns false.
      return (offset > startOffset);
    }

    #endregion
  }
}
