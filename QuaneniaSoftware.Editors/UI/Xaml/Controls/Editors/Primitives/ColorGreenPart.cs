using System;
using System.Globalization;
using Windows.UI;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives
{
  /// <summary>
  /// Represents a part that displays the green component of a color.
  /// </summary>
  internal class ColorGreenPart : FormattedPartBase<int?>, ISpinnablePart<Color?>
  {
    #region ISpinnablePart<Color?> Members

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
    public bool ApplyIncrementalChange(IncrementalChangeRequest<Color?> request)
    {
      // A null request is an argument error, while a request holding a null color is not; that
      // case returns false below.
      if (request == null)
        throw new ArgumentNullException("request");

      // The starting value is captured before any branch so the final comparison can report
      // whether the step had any effect.
      Color? oldValue = request.Value;
      if (!request.Value.HasValue)
        return false;

      // Kinds not listed here leave the color unchanged, so the method then returns false.
      switch (request.Kind)
      {
        case IncrementalChangeRequestKind.Decrease:
          request.Value = ColorHelper.IncrementGreen(request.Value.Value, -1);
          break;

        case IncrementalChangeRequestKind.Increase:
          request.Value = ColorHelper.IncrementGreen(request.Value.Value, 1);
          break;

        // A large step is a fixed 16 per press; request.SmallChange and request.LargeChange are
        // never read by this part.
        case IncrementalChangeRequestKind.MultipleDecrease:
          request.Value = ColorHelper.IncrementGreen(request.Value.Value, -16);
          break;

        case IncrementalChangeRequestKind.MultipleIncrease:
          request.Value = ColorHelper.IncrementGreen(request.Value.Value, 16);
          break;
      }

      // Lifted nullable equality: false when the helper returned the same color, for example when
      // the channel could not move further.
      return (oldValue != request.Value);
    }

    #endregion

    #region Overridden Methods

    /// <summary>
    /// Gets the offset within the specified text where the part's value begins.
    /// </summary>
    /// <param name="text">The text to parse.</param>
    /// <param name="startOffset">The offset within the specified text where parsing begins.</param>
    /// <param name="culture">The culture info to parse within.  This parameter can be <c>null</c>.</param>
    /// <param name="offset">The offset of the part's value.</param>
    /// <returns>
    /// <c>true</c> if the text can be parsed; otherwise, <c>false</c>.
    /// </returns>
    public override bool TryParseText(string text, int startOffset, CultureInfo culture, out int offset)
    {
      // The part's span is taken as at most two characters from startOffset, clamped to the text
      // length; no characters are checked, so this always succeeds.
      offset = Math.Min(text.Length, startOffset + 2);
      return true;
    }

    #endregion
  }
}
