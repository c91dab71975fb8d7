using System;
using System.Globalization;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives
{
  /// <summary>
  /// Represents a part that displays the AM/PM designator of a <see cref="DateTime"/> value.
  /// </summary>
  internal class DateTimeAMPMDesignatorPart : FormattedPartBase<string>, ISpinnablePart<DateTime?>
  {
    #region ISpinnablePart<DateTime?> Members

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
    public bool ApplyIncrementalChange(IncrementalChangeRequest<DateTime?> request)
    {
      if (request == null)
        throw new ArgumentNullException("request");

      // The starting value is captured so the result can be false when the helper leaves the time
      // where it was, for example at the minimum or maximum.
      DateTime? oldValue = request.Value;
      // Request.Kind is not read: every kind toggles, so up and down presses give the same result.
      // For example, 09:30 becomes 21:30 and 21:30 becomes 09:30.
      if (!request.Value.HasValue)
        return false;

      // Toggle AM/PM by moving 12 hours forward or back
      if (request.Value.Value.Hour < 12)
        request.Value = DateTimeHelper.IncrementHours(request.Value.Value, 12, request.Minimum, request.Maximum);
      else
        request.Value = DateTimeHelper.IncrementHours(request.Value.Value, -12, request.Minimum, request.Maximum);

      return (oldValue != request.Value);
    }

    #endregion

    #region Overridden Methods

    /// <summary>
    /// Coerces the specified format to be one of the supported formats.
    /// </summary>
    /// <param name="value">The format to coerce.  This parameter can be <c>null</c>.</param>
    /// <returns>
    /// A supported format for the part type.
    /// </returns>
    protected override string CoerceFormat(string value)
    {
      if (value != null)
      {
        // Only the one-character forms "t" and "%t" are kept, both normalized to "%t"; any other
        // format, including null, becomes the full designator "tt".
        if ((value == "t") || (value == "%t"))
          return "%t";
      }

      return "tt";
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
      offset = startOffset;
      
      // With no designators in the culture there is nothing to match, so parsing succeeds and
      // consumes no characters.
      culture = culture ?? CultureInfo.CurrentCulture;
      string amDesignator = culture.DateTimeFormat.AMDesignator;
      string pmDesignator = culture.DateTimeFormat.PMDesignator;
      if (String.IsNullOrEmpty(amDesignator) || String.IsNullOrEmpty(pmDesignator))
        return true;

      // The one-character format matches only the first letter of each designator; the check above
      // ensures both have at least one character.
      if (this.Format == "%t")
      {
        amDesignator = amDesignator.Substring(0, 1);
        pmDesignator = pmDesignator.Substring(0, 1);
      }

      // AM is tried first and matching ignores case, so with "%t" and designators sharing a first
      // letter, the AM match always wins.
      if (text.IsSubstringAt(amDesignator, startOffset, StringComparison.OrdinalIgnoreCase))
      {
        offset = startOffset + amDesignator.Length;
        return true;
      }
      if (text.IsSubstringAt(pmDesignator, startOffset, StringComparison.OrdinalIgnoreCase))
      {
        offset = startOffset + pmDesignator.Length;
        return true;
      }

      // Neither designator occurs at startOffset, so the text cannot be parsed and the offset
      // stays at startOffset.
      return false;
    }

    #endregion
  }
}
