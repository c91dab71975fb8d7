/*
 * Two composited double parts spin the X or Y coordinate of a nullable Point. Each reads its step
 * from the same coordinate of SmallChange or LargeChange, negates it for decreases, and passes it
 * with the request's Minimum and Maximum points to PointHelper. The new point is written back into
 * request.Value. Both report a change when nullness differs or the points are unequal.
 */
using System;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
  internal class PointXPart : DoublePart, ISpinnablePart<Point?> {
    public bool ApplyIncrementalChange(IncrementalChangeRequest<Point?> request) {
      if (request == null) throw new ArgumentNullException("request");
      if (request.Value == null) return false;
      var originalValue = request.Value;
      // Both steps fall back to 1 when missing, so a MultipleIncrease without LargeChange moves X
      // by the same amount as Increase.
      var smallChange = request.SmallChange == null ? 1d : request.SmallChange.Value.X;
      var largeChange = request.LargeChange == null ? 1d : request.LargeChange.Value.X;
      switch(request.Kind) {
        case IncrementalChangeRequestKind.Decrease: request.Value = PointHelper.IncrementX(request.Value.Value, -smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.Increase: request.Value = PointHelper.IncrementX(request.Value.Value, smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleDecrease: request.Value = PointHelper.IncrementX(request.Value.Value, -largeChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleIncrease: request.Value = PointHelper.IncrementX(request.Value.Value, largeChange, request.Minimum, request.Maximum); break;
      }
      // Point equality compares both coordinates, so the result reflects any coordinate
      // PointHelper altered, not only X.
      return originalValue.HasValue != request.Value.HasValue ||
        (originalValue.HasValue && (originalValue.GetValueOrDefault() != request.Value.GetValueOrDefault()));
    }

    protected override bool IsComposited {
      get { return true; }
    }
  }

  /// <summary>
  /// Mirrors PointXPart for the Y coordinate, using PointHelper.IncrementY.
  /// </summary>
  internal class PointYPart : DoublePart, ISpinnablePart<Point?> {
    public bool ApplyIncrementalChange(IncrementalChangeRequest<Point?> request) {
      if (request == null) throw new ArgumentNullException("request");
      if (request.Value == null) return false;
      var originalValue = request.Value;
      // Steps come from the Y coordinate of the change points, again defaulting to 1.
      var smallChange = request.SmallChange == null ? 1d : request.SmallChange.Value.Y;
      var largeChange = request.LargeChange == null ? 1d : request.LargeChange.Value.Y;
      switch(request.Kind) {
        case IncrementalChangeRequestKind.Decrease: request.Value = PointHelper.IncrementY(request.Value.Value, -smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.Increase: request.Value = PointHelper.IncrementY(request.Value.Value, smallChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleDecrease: request.Value = PointHelper.IncrementY(request.Value.Value, -largeChange, request.Minimum, request.Maximum); break;
        case IncrementalChangeRequestKind.MultipleIncrease: request.Value = PointHelper.IncrementY(request.Value.Value, largeChange, request.Minimum, request.Maximum); break;
      }
      return originalValue.HasValue != request.Value.HasValue ||
        (originalValue.HasValue && (originalValue.GetValueOrDefault() != request.Value.GetValueOrDefault()));
    }    

    protected override bool IsComposited {
      get { return true; }
    }
  }
}
