namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.Implementation {

	using QuaneniaSoftware.Text.Utility;
	using System.Collections.Generic;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Represents a collection of <see cref="IEditorViewMargin"/> instances.
	/// </summary>
	public class EditorViewMarginCollection : KeyedObservableCollection<IEditorViewMargin>, IEditorViewMarginCollection {

		#region Internal Methods

		/// <summary>
		/// Gets an array of all margins with the specified placement.
		/// </summary>
		/// <param name="placement">The margin placement to for which to return margins that match.</param>
		/// <returns>An array of all margins with the specified placement.</returns>
		internal IEditorViewMargin[] GetMarginsWithPlacement(EditorViewMarginPlacement placement) {
			// Matches are collected in enumeration order. An empty array is returned when no
			// margin has the placement. Each call returns a new array, so changing it leaves the
			// collection untouched.
			List<IEditorViewMargin> result = new List<IEditorViewMargin>();
			foreach (IEditorViewMargin view in this)
				if (view.Placement == placement)
					result.Add(view);
			return result.ToArray();
		}

		#endregion		

	}

}
