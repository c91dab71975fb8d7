using System;
using QuaneniaSoftware.UI.Xaml.Editors.MaskedEdit;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	/// <summary>
	/// Spins only the bottom-left corner of a CornerRadius. Parsing stops at the part separator.
	/// </summary>
	internal class CornerRadiusBottomLeftPart : DoublePart, ISpinnablePart<CornerRadius?> {

		/// <summary>
		/// Applies the incremental change indicated by the <see cref="IncrementalChangeRequest{T}" />.
		/// </summary>
		/// <param name="request">An incremental change request.</param>
		/// <returns>
		/// <c>true</c> if the changed was applied; otherwise, *false*.
		/// </returns>
		public bool ApplyIncrementalChange(IncrementalChangeRequest<CornerRadius?> request) {
			// Validate
			if (request == null) throw new ArgumentNullException("request");

			// Don't change unassigned values
			if (!request.Value.HasValue) return false;
			var originalValue = request.Value;

			// The step size comes from the matching corner of SmallChange and LargeChange. Both
			// default to 1, so large steps equal small ones when unset.
			double changeValue = request.SmallChange.HasValue ? request.SmallChange.Value.BottomLeft : 1;
			double multiChangeValue = request.LargeChange.HasValue ? request.LargeChange.Value.BottomLeft : 1;

			switch (request.Kind) {
				case IncrementalChangeRequestKind.Decrease:
					request.Value = CornerRadiusHelper.IncrementBottomLeft(request.Value.Value, -changeValue, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = CornerRadiusHelper.IncrementBottomLeft(request.Value.Value, changeValue, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = CornerRadiusHelper.IncrementBottomLeft(request.Value.Value, -multiChangeValue, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = CornerRadiusHelper.IncrementBottomLeft(request.Value.Value, multiChangeValue, request.Minimum, request.Maximum);
					break;
			}

			// Compares whole CornerRadius values, so only a change to this corner can make it
			// true.
			return originalValue != request.Value;
		}

		/// <summary>
		/// Gets whether the part is composited and contains a part separator.
		/// </summary>
		/// <value>
		/// <c>true</c> if the part is composited; otherwise, <c>false</c>.
		/// </value>
		protected override bool IsComposited {
			// Makes DoublePart.TryParseText end this part at the next separator.
			get { return true; }
		}

	}
}
