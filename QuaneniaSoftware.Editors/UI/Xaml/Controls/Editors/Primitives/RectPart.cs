/*
 * Four composited double parts each spin one field of a nullable Rect: Width, Height, X or Y.
 * Every part follows the same path. It returns early on a null value, takes the step from the
 * matching field of SmallChange or LargeChange (1 when absent), and negates it for decreases. The
 * matching RectHelper method then produces the new Rect from the current one and the Minimum and
 * Maximum rects. The result replaces request.Value, and the return value tells the caller whether
 * the Rect changed.
 */
using System;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
  /// <summary>
  /// Spins Width. The limits are whole Rects, so which of their fields bound the width is left to
  /// RectHelper.IncrementWidth.
  /// </summary>
  internal class RectWidthPart : DoublePart, ISpinnablePart<Rect?> {
    public bool ApplyIncrementalChange(IncrementalChangeRequest<Rect?> request) {
      if (request == null) throw new ArgumentNullException("request");
      if (request.Value == null) return false;
      var originalValue = request.Value;
      // A SmallChange width of 2.5 gives steps of plus or minus 2.5; a null SmallChange gives plus
      // or minus 1 regardless of LargeChange.
      var smallChange = request.SmallChange == null ? 1d : request.SmallChange.Value.Width;
      var largeChange = request.LargeChange == null ? 1d : request.LargeChange.Value.Width;
      // Kinds outside these four leave Value as it was, so the method then returns false.
      switch(request.Kind) {
        case IncrementalChangeRequestKind.Decrease: request.Value = RectHelper.IncrementWidth(request.Value.Value, -smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.Increase: request.Value = RectHelper.IncrementWidth(request.Value.Value, smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleDecrease: request.Value = RectHelper.IncrementWidth(request.Value.Value, -largeChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleIncrease: request.Value = RectHelper.IncrementWidth(request.Value.Value, largeChange, request.Minimum, request.Maximum); break;
      }
      // A Rect is compared on all four fields, so a change the helper makes to any field counts.
      return originalValue.HasValue != request.Value.HasValue ||
        (originalValue.HasValue && (originalValue.GetValueOrDefault() != request.Value.GetValueOrDefault()));
    }    

    protected override bool IsComposited {
      get { return true; }
    }
  }
  
  /// <summary>
  /// Same flow as RectWidthPart for Height, using RectHelper.IncrementHeight.
  /// </summary>
  internal class RectHeightPart : DoublePart, ISpinnablePart<Rect?> {
    public bool ApplyIncrementalChange(IncrementalChangeRequest<Rect?> request) {
      if (request == null) throw new ArgumentNullException("request");
      if (request.Value == null) return false;
      var originalValue = request.Value;
      // A MultipleDecrease with a LargeChange height of 10 passes -10 to IncrementHeight.
      var smallChange = request.SmallChange == null ? 1d : request.SmallChange.Value.Height;
      var largeChange = request.LargeChange == null ? 1d : request.LargeChange.Value.Height;
      switch(request.Kind) {
        case IncrementalChangeRequestKind.Decrease: request.Value = RectHelper.IncrementHeight(request.Value.Value, -smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.Increase: request.Value = RectHelper.IncrementHeight(request.Value.Value, smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleDecrease: request.Value = RectHelper.IncrementHeight(request.Value.Value, -largeChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleIncrease: request.Value = RectHelper.IncrementHeight(request.Value.Value, largeChange, request.Minimum, request.Maximum); break;
      }
      return originalValue.HasValue != request.Value.HasValue ||
        (originalValue.HasValue && (originalValue.GetValueOrDefault() != request.Value.GetValueOrDefault()));
    }    

    protected override bool IsComposited {
      get { return true; }
    }
  }

  /// <summary>
  /// Spins the X position through RectHelper.IncrementX, with steps taken from the X of the change
  /// rects.
  /// </summary>
  internal class RectXPart : DoublePart, ISpinnablePart<Rect?> {
    public bool ApplyIncrementalChange(IncrementalChangeRequest<Rect?> request) {
      if (request == null) throw new ArgumentNullException("request");
      if (request.Value == null) return false;
      var originalValue = request.Value;
      var smallChange = request.SmallChange == null ? 1d : request.SmallChange.Value.X;
      var largeChange = request.LargeChange == null ? 1d : request.LargeChange.Value.X;
      switch(request.Kind) {
        // Decreases negate the step, so a Decrease with a SmallChange X of 4 asks IncrementX for
        // -4.
        case IncrementalChangeRequestKind.Decrease: request.Value = RectHelper.IncrementX(request.Value.Value, -smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.Increase: request.Value = RectHelper.IncrementX(request.Value.Value, smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleDecrease: request.Value = RectHelper.IncrementX(request.Value.Value, -largeChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleIncrease: request.Value = RectHelper.IncrementX(request.Value.Value, largeChange, request.Minimum, request.Maximum); break;
      }
      return originalValue.HasValue != request.Value.HasValue ||
        (originalValue.HasValue && (originalValue.GetValueOrDefault() != request.Value.GetValueOrDefault()));
    }    

    protected override bool IsComposited {
      get { return true; }
    }
  }

  /// <summary>
  /// Spins the Y position through RectHelper.IncrementY.
  /// </summary>
  internal class RectYPart : DoublePart, ISpinnablePart<Rect?> {
    public bool ApplyIncrementalChange(IncrementalChangeRequest<Rect?> request) {
      if (request == null) throw new ArgumentNullException("request");
      if (request.Value == null) return false;
      var originalValue = request.Value;
      // Steps come from the Y of SmallChange and LargeChange, each 1 when absent.
      var smallChange = request.SmallChange == null ? 1d : request.SmallChange.Value.Y;
      var largeChange = request.LargeChange == null ? 1d : request.LargeChange.Value.Y;
      switch(request.Kind) {
        case IncrementalChangeRequestKind.Decrease: request.Value = RectHelper.IncrementY(request.Value.Value, -smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.Increase: request.Value = RectHelper.IncrementY(request.Value.Value, smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleDecrease: request.Value = RectHelper.IncrementY(request.Value.Value, -largeChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleIncrease: request.Value = RectHelper.IncrementY(request.Value.Value, largeChange, request.Minimum, request.Maximum); break;
      }
      // Returns false when the new Rect equals the original field for field.
      return originalValue.HasValue != request.Value.HasValue ||
        (originalValue.HasValue && (originalValue.GetValueOrDefault() != request.Value.GetValueOrDefault()));
    }    

    protected override bool IsComposited {
      get { return true; }
    }
  }
}
