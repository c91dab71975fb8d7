namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.Implementation {

	using QuaneniaSoftware.Text.Utility;
	using System.Collections.Generic;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Represents a collection of <see cref="IPrinterViewMargin"/> instances.
	/// </summary>
	public class PrinterViewMarginCollection : KeyedObservableCollection<IPrinterViewMargin>, IPrinterViewMarginCollection {

		#region Internal Methods

		/// <summary>
		/// Gets an array of all margins with the specified placement.
		/// </summary>
		/// <param name="placement">The margin placement to for which to return margins that match.</param>
		/// <returns>An array of all margins with the specified placement.</returns>
		internal IPrinterViewMargin[] GetMarginsWithPlacement(PrinterViewMarginPlacement placement) {
			// Matches keep enumeration order. If no margin has the placement, the result is an
			// empty array. The returned array is new on every call and is separate from the
			// collection.
			List<IPrinterViewMargin> result = new List<IPrinterViewMargin>();
			foreach (IPrinterViewMargin view in this)
				if (view.Placement == placement)
					result.Add(view);
			return result.ToArray();
		}

		#endregion

	}

}
