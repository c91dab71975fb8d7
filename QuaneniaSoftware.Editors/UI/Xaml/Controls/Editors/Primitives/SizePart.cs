/*
 * Two composited double parts spin the Width or Height of a nullable Size. Each takes its step
 * from the same dimension of SmallChange or LargeChange, defaulting to 1, and negates it for
 * decreases. SizeHelper then builds the new Size from the current one and the Minimum and Maximum
 * sizes, and the result is written back into request.Value.
 */
using System;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
  internal class SizeWidthPart : DoublePart, ISpinnablePart<Size?> {
    public bool ApplyIncrementalChange(IncrementalChangeRequest<Size?> request) {
      if (request == null) throw new ArgumentNullException("request");
      // A null Size is never spun and yields false before any step is read.
      if (request.Value == null) return false;
      var originalValue = request.Value;
      // With a SmallChange width of 0.5, Increase asks IncrementWidth for +0.5 and Decrease asks
      // for -0.5.
      var smallChange = request.SmallChange == null ? 1d : request.SmallChange.Value.Width;
      var largeChange = request.LargeChange == null ? 1d : request.LargeChange.Value.Width;
      switch(request.Kind) {
        case IncrementalChangeRequestKind.Decrease: request.Value = SizeHelper.IncrementWidth(request.Value.Value, -smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.Increase: request.Value = SizeHelper.IncrementWidth(request.Value.Value, smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleDecrease: request.Value = SizeHelper.IncrementWidth(request.Value.Value, -largeChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleIncrease: request.Value = SizeHelper.IncrementWidth(request.Value.Value, largeChange, request.Minimum, request.Maximum); break;
      }
      // Size equality compares both dimensions, so the result is true whenever the helper changed
      // either one.
      return originalValue.HasValue != request.Value.HasValue ||
        (originalValue.HasValue && (originalValue.GetValueOrDefault() != request.Value.GetValueOrDefault()));
    }    

    protected override bool IsComposited {
      get { return true; }
    }
  }
  
  /// <summary>
  /// Mirrors SizeWidthPart for Height, using SizeHelper.IncrementHeight.
  /// </summary>
  internal class SizeHeightPart : DoublePart, ISpinnablePart<Size?> {
    public bool ApplyIncrementalChange(IncrementalChangeRequest<Size?> request) {
      if (request == null) throw new ArgumentNullException("request");
      if (request.Value == null) return false;
      var originalValue = request.Value;
      // Steps come from the Height of the change sizes, each 1 when absent, so a MultipleIncrease
      // with a LargeChange height of 20 passes +20.
      var smallChange = request.SmallChange == null ? 1d : request.SmallChange.Value.Height;
      var largeChange = request.LargeChange == null ? 1d : request.LargeChange.Value.Height;
      switch(request.Kind) {
        case IncrementalChangeRequestKind.Decrease: request.Value = SizeHelper.IncrementHeight(request.Value.Value, -smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.Increase: request.Value = SizeHelper.IncrementHeight(request.Value.Value, smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleDecrease: request.Value = SizeHelper.IncrementHeight(request.Value.Value, -largeChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleIncrease: request.Value = SizeHelper.IncrementHeight(request.Value.Value, largeChange, request.Minimum, request.Maximum); break;
      }    
      return originalValue.HasValue != request.Value.HasValue ||
        (originalValue.HasValue && (originalValue.GetValueOrDefault() != request.Value.GetValueOrDefault()));
    }    

    protected override bool IsComposited {
      get { return true; }
    }
  }
}
