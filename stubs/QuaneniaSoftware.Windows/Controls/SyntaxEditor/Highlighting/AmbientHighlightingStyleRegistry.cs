// Stand-in for the maker's WPF syntax-editor style registry (QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting.AmbientHighlightingStyleRegistry),
// which no registry serves: it records the style of each classification type (the stand-in editor draws plain text).
using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting {
	/// <summary>
	/// The application-wide styles of the classification types.
	/// </summary>
	public class AmbientHighlightingStyleRegistry {

		private static readonly AmbientHighlightingStyleRegistry instance = new AmbientHighlightingStyleRegistry();
		private readonly Dictionary<string, KeyValuePair<IClassificationType, IHighlightingStyle>> styles = new Dictionary<string, KeyValuePair<IClassificationType, IHighlightingStyle>>();

		/// <summary>Gets the registry.</summary>
		public static AmbientHighlightingStyleRegistry Instance {
			get { return instance; }
		}

		/// <summary>
		/// Sets the style of a classification type.
		/// </summary>
		public void Register(IClassificationType classificationType, IHighlightingStyle style) {
			if (classificationType == null) throw new ArgumentNullException("classificationType");
			lock (this.styles) this.styles[classificationType.Key] = new KeyValuePair<IClassificationType, IHighlightingStyle>(classificationType, style);
		}

		/// <summary>
		/// Gets the classification type registered with a key, or <c>null</c>.
		/// </summary>
		public IClassificationType GetClassificationType(string key) {
			KeyValuePair<IClassificationType, IHighlightingStyle> entry;
			lock (this.styles) return this.styles.TryGetValue(key, out entry) ? entry.Key : null;
		}

	}
}
