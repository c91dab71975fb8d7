using Windows.UI.Core;

namespace QuaneniaSoftware.Products.SyntaxEditor {

	/// <summary>
	/// Provides the cursors of the editor that the platform does not define.
	/// </summary>
	internal static class CustomCursors {

		/// <summary>
		/// The resource identifier of the reverse arrow cursor in the application's cursor resources.
		/// </summary>
		private const uint ReverseArrowResourceId = 101;

		private static CoreCursor reverseArrow;

		/// <summary>
		/// Gets the reverse (right-pointing) arrow cursor shown over the line number and selection margins.
		/// </summary>
		/// <value>A custom <see cref="CoreCursor"/> loaded from the application's cursor resource <c>101</c>.</value>
		public static CoreCursor ReverseArrow {
			get {
				if (reverseArrow == null)
					reverseArrow = new CoreCursor(CoreCursorType.Custom, ReverseArrowResourceId);
				return reverseArrow;
			}
		}

	}

}
