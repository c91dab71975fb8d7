/*
 * Cursor lookups that each return null, which CompatibilityHelper.SetCursor treats as clearing the
 * cursor.
 */
using Windows.UI.Core;

namespace QuaneniaSoftware.Compatibility {
	internal static class Cursors {
		public static CoreCursor Arrow {
			get { return null; }
		}

		public static CoreCursor Hand {
			get { return null; }
		}

		public static CoreCursor IBeam {
			get { return null; }
		}
	}
}
