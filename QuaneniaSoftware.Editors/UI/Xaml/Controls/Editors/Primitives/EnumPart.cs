/*
 * Spins an object-typed value by jumping straight to the request's Minimum on any decrease and to
 * its Maximum on any increase. Parsing accepts all remaining text.
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
  internal class EnumPart : PartBase<object>, ISpinnablePart<object> {
    public bool ApplyIncrementalChange(IncrementalChangeRequest<object> request) {
      if (request == null) throw new ArgumentNullException("request");
      if (request.Value == null) return false;
      object originalValue = request.Value;
      switch (request.Kind) {
        case IncrementalChangeRequestKind.Decrease:
        case IncrementalChangeRequestKind.MultipleDecrease:
          // No step size is used. A null Minimum leaves Value untouched, which then reports no
          // change.
          if (request.Minimum != null) request.Value = request.Minimum;
          break;
        case IncrementalChangeRequestKind.Increase:
        case IncrementalChangeRequestKind.MultipleIncrease:
          if (request.Maximum != null) request.Value = request.Maximum;
          break;
      }
      // Both values are boxed, so they are compared by value: a limit equal to the original
      // reports no change.
      return !object.Equals(originalValue, request.Value);
    }

    public override bool TryParseText(string text, int startOffset, System.Globalization.CultureInfo culture, out int offset) {
      // Consumes the rest of the text; returns true only when at least one character lies past
      // startOffset.
      offset = text.Length;
      return offset > startOffset;
    }
  }
}
