/*
 * Matches fixed, non-editable text that sits between editable parts.
 */
using System;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
  internal class LiteralPart : PartBase<string> {
    public override bool IsEditable {
        get { return false; }
    }

    public override bool IsLiteral {
        get { return true; }
    }

    public string Text { get; set; }

    public override bool TryParseText(string text, int startOffset, System.Globalization.CultureInfo culture, out int offset) {
      offset = startOffset;
      // Compared case-insensitively at startOffset. On a match offset moves past the literal;
      // otherwise it stays at startOffset and parsing fails.
      if (text.IsSubstringAt(this.Text, startOffset, StringComparison.OrdinalIgnoreCase)) {
        offset = startOffset + this.Text.Length;
        return true;
      }
      else {
        return false;
      }
    }
  }
}
