using System;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Represents a part that allows you to edit a bottom thickness.
	/// </summary>
	internal class ThicknessBottomPart : DoublePart, ISpinnablePart<Thickness?> {

		/// <summary>
		/// Applies the specified incremental change.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns><see langword="true" /> if the value of the <see cref="IncrementalChangeRequest&lt;T&gt;.Value" /> property is changed by the request; otherwise, <see langword="false" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="request" /> is <see langword="null" />.</exception>
		public bool ApplyIncrementalChange(IncrementalChangeRequest<Thickness?> request) {
			// The null check must come first, because the next line reads request.Value.
			if (request == null) throw new ArgumentNullException("request");

			// Save the last value
			var lastValue = request.Value;

			// If there is no current value, no change is possible
			if (!request.Value.HasValue) return false;

			// Calculate the proper deltas
			var smallDelta = (request.SmallChange.HasValue ? request.SmallChange.Value.Bottom : 1);
			// Only the Bottom edge of SmallChange and LargeChange is used. A missing change counts
			// as a step of 1, so without LargeChange a large step equals a small one.
			var largeDelta = (request.LargeChange.HasValue ? request.LargeChange.Value.Bottom : 1);

			// Do the right thing in order to create a new value
			switch (request.Kind) {
				// Decreases pass the delta negated. Minimum and Maximum go to IncrementBottom to
				// bound the result. A Kind not listed here leaves Value unchanged, so the method
				// returns false.
				case IncrementalChangeRequestKind.Decrease:
					request.Value = ThicknessHelper.IncrementBottom(request.Value.Value, -smallDelta, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = ThicknessHelper.IncrementBottom(request.Value.Value, smallDelta, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = ThicknessHelper.IncrementBottom(request.Value.Value, -largeDelta, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = ThicknessHelper.IncrementBottom(request.Value.Value, largeDelta, request.Minimum, request.Maximum);
					break;
			}

			// Compare the new current value against the last value to determine if it changed
			return (lastValue != request.Value);
		}

		/// <summary>
		/// Gets a value indicating whether this part is primarily composed of other parts.
		/// </summary>
		/// <value>
		/// Indicates whether this part is primarily composed of other parts. The default value is <see langword="false" />.
		/// </value>
		protected override bool IsComposited {
			get { return true; }
		}
	}
}
