using System;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Represents a formattable part for a <see cref="Size"/>'s Width component.
	/// </summary>
	// A Nullable<Size> is used to model both Size and Nullable<Size> values
	internal class SizeWidthPart : DoublePart, ISpinnablePart<Size?> {

		/// <summary>
		/// Applies an incremental change to the value.
		/// </summary>
		/// <param name="request">The <see cref="IncrementalChangeRequest{T}"/>.</param>
		/// <returns>
		/// <c>true</c> if the value was changed; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="request"/> is <c>null</c>.</exception>
		public Boolean ApplyIncrementalChange(IncrementalChangeRequest<Size?> request) {
			// Validate
			if (request == null) throw new ArgumentNullException("request");
			// A null size is not stepped, so a nullable size stays empty.
			if (!request.Value.HasValue) return false;

			// Cache the old value to check whether it changed
			var oldValue = request.Value;

			// Cache the small change and large change values
			var smallChange = (request.SmallChange != null ? request.SmallChange.Value.Width : 1);
			// Only the Width of the change sizes is read. An omitted change defaults to 1 for both
			// the small and the large step.
			var largeChange = (request.LargeChange != null ? request.LargeChange.Value.Width : 1);

			// Check the kind of incremental change requested
			switch (request.Kind) {
				case IncrementalChangeRequestKind.Decrease:
					// Only Width is stepped through SizeHelper, with the negated change for
					// decreases. Any clamping against Minimum and Maximum happens in the helper.
					request.Value = SizeHelper.IncrementWidth(request.Value.Value, -1 * smallChange, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = SizeHelper.IncrementWidth(request.Value.Value, smallChange, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = SizeHelper.IncrementWidth(request.Value.Value, -1 * largeChange, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = SizeHelper.IncrementWidth(request.Value.Value, largeChange, request.Minimum, request.Maximum);
					break;
			}

			// Return whether the value changed
			return ((oldValue.HasValue != request.Value.HasValue) || ((oldValue.HasValue) && (oldValue.Value != request.Value.Value)));
		}

		/// <summary>
		/// Gets a value indicating whether this part is a composite or an entire value.
		/// </summary>
		protected override Boolean IsComposited {
			// As a size component, parsing stops at the part separator so the other dimension can
			// follow.
			get { return true; }
		}
	}
}
