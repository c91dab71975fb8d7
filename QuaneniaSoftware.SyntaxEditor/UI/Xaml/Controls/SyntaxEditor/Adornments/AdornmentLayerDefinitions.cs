using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments {

	/// <summary>
	/// Provides the definitions of the editor's own adornment layers. Each is ordered before the layer below it, and the
	/// first in order draws on top: caret, collapsed regions, squiggles, text, guides, highlights, text backgrounds.
	/// </summary>
	public static class AdornmentLayerDefinitions {

		private static AdornmentLayerDefinition caret = new AdornmentLayerDefinition("Caret", new Ordering("CollapsedRegion", OrderPlacement.Before));
		private static AdornmentLayerDefinition collapsedRegion = new AdornmentLayerDefinition("CollapsedRegion", new Ordering("Squiggle", OrderPlacement.Before));
		private static AdornmentLayerDefinition guides = new AdornmentLayerDefinition("Guides", new Ordering("Highlight", OrderPlacement.Before));
		private static AdornmentLayerDefinition highlight = new AdornmentLayerDefinition("Highlight", new Ordering("TextBackground", OrderPlacement.Before));
		private static AdornmentLayerDefinition squiggle = new AdornmentLayerDefinition("Squiggle", new Ordering("TextForeground", OrderPlacement.Before));
		private static AdornmentLayerDefinition textBackground = new AdornmentLayerDefinition("TextBackground");
		private static AdornmentLayerDefinition textForeground = new AdornmentLayerDefinition("TextForeground", new Ordering("Guides", OrderPlacement.Before));

		/// <summary>
		/// Gets the definition of the layer of the caret.
		/// </summary>
		/// <value>The <see cref="AdornmentLayerDefinition"/>.</value>
		public static AdornmentLayerDefinition Caret {
			get { return caret; }
		}

		/// <summary>
		/// Gets the definition of the layer of the collapsed region adornments.
		/// </summary>
		/// <value>The <see cref="AdornmentLayerDefinition"/>.</value>
		public static AdornmentLayerDefinition CollapsedRegion {
			get { return collapsedRegion; }
		}

		/// <summary>
		/// Gets the definition of the layer of the indentation guides.
		/// </summary>
		/// <value>The <see cref="AdornmentLayerDefinition"/>.</value>
		public static AdornmentLayerDefinition Guides {
			get { return guides; }
		}

		/// <summary>
		/// Gets the definition of the layer of highlights (current line, matching delimiters), behind the text.
		/// </summary>
		/// <value>The <see cref="AdornmentLayerDefinition"/>.</value>
		public static AdornmentLayerDefinition Highlight {
			get { return highlight; }
		}

		/// <summary>
		/// Gets the definition of the layer of squiggle lines.
		/// </summary>
		/// <value>The <see cref="AdornmentLayerDefinition"/>.</value>
		public static AdornmentLayerDefinition Squiggle {
			get { return squiggle; }
		}

		/// <summary>
		/// Gets the definition of the layer of text backgrounds, at the bottom.
		/// </summary>
		/// <value>The <see cref="AdornmentLayerDefinition"/>.</value>
		public static AdornmentLayerDefinition TextBackground {
			get { return textBackground; }
		}

		/// <summary>
		/// Gets the definition of the layer of the text itself.
		/// </summary>
		/// <value>The <see cref="AdornmentLayerDefinition"/>.</value>
		public static AdornmentLayerDefinition TextForeground {
			get { return textForeground; }
		}

	}

}
