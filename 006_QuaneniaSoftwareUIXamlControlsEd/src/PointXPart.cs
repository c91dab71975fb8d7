using System;
using Windows.Foundation;
namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Represents a formattable part for a <see cref="Point"/>'s X component.
	/// </summary>
	// A Nullable<Point> is used to model both Point and Nullable<Point> values
	internal class PointXPart : DoublePart, ISpinnablePart<Point?> {

		/// <summary>
		/// Applies an incremental change to the value.
		/// </summary>
		/// <param name="request">The <see cref="IncrementalChangeRequest{T}"/>.</param>
		/// <returns>
		/// <c>true</c> if the value was changed; otherwise, <c>false</c>.
		/// </returns>
		public Boolean ApplyIncrementalChange(IncrementalChangeRequest<Point?> request) {
			// Validate
			if (request == null) throw new ArgumentNullException("request");
			// A null point is not stepped, so a nullable point stays empty.
			if (!request.Value.HasValue) return false;

			// Cache the old value to check whether it changed
			var oldValue = request.Value;

			// Cache the small change and large change values
			var smallChange = (request.SmallChange != null ? request.SmallChange.Value.X : 1);
			// Only the X of the change points is used. When a change is omitted it defaults to 1,
			// and the large change also defaults to 1, unlike the Int32 part's 5.
			var largeChange = (request.LargeChange != null ? request.LargeChange.Value.X : 1);

			// Check the kind of incremental change requested
			switch (request.Kind) {
				case IncrementalChangeRequestKind.Decrease:
					// Only X is stepped. Y is carried through by the helper, and bounds come from
					// the X of Minimum and Maximum as the helper applies them.
					request.Value = PointHelper.IncrementX(request.Value.Value, -1 * smallChange, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = PointHelper.IncrementX(request.Value.Value, smallChange, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = PointHelper.IncrementX(request.Value.Value, -1 * largeChange, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = PointHelper.IncrementX(request.Value.Value, largeChange, request.Minimum, request.Maximum);
					break;
			}

			// Return whether the value changed
			return ((oldValue.HasValue != request.Value.HasValue) || ((oldValue.HasValue) && (oldValue.Value != request.Value.Value)));
		}

		/// <summary>
		/// Gets a value indicating whether this part is a composite or an entire value.
		/// </summary>
		protected override Boolean IsComposited {
			// As a point component, parsing stops at the part separator so the other coordinate
			// can follow.
			get { return true; }
		}
	}
}
