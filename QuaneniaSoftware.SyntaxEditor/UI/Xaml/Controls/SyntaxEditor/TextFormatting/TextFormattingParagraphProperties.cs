using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.TextFormatting;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {

	/// <summary>
	/// The paragraph properties a view line is formatted with: the editor's default run properties and its tab width.
	/// </summary>
	internal class TextFormattingParagraphProperties : TextParagraphProperties {

		private double defaultIncrementalTab;
		private TextRunProperties defaultTextRunProperties;

		/// <summary>
		/// Initializes a new instance of the <c>TextFormattingParagraphProperties</c> class.
		/// </summary>
		/// <param name="defaultTextRunProperties">The default run properties.</param>
		/// <param name="defaultIncrementalTab">The distance between tab stops, in pixels.</param>
		public TextFormattingParagraphProperties(TextRunProperties defaultTextRunProperties, double defaultIncrementalTab) {
			this.defaultTextRunProperties = defaultTextRunProperties;
			this.defaultIncrementalTab = defaultIncrementalTab;
		}

		/// <summary>
		/// Gets the distance between tab stops, in pixels.
		/// </summary>
		public override double DefaultIncrementalTab {
			get { return this.defaultIncrementalTab; }
		}

		/// <summary>
		/// Gets the default run properties.
		/// </summary>
		public override TextRunProperties DefaultTextRunProperties {
			get { return this.defaultTextRunProperties; }
		}

		/// <summary>
		/// Gets whether the line is the first of its paragraph; each view line source is its own paragraph.
		/// </summary>
		public override bool FirstLineInParagraph {
			get { return true; }
		}

		/// <summary>
		/// Gets the indent of the first line; view lines have none.
		/// </summary>
		public override double Indent {
			get { return 0; }
		}

		/// <summary>
		/// Gets the line height; <c>NaN</c> lets the text decide.
		/// </summary>
		public override double LineHeight {
			get { return Double.NaN; }
		}

		/// <summary>
		/// Gets the alignment of the text.
		/// </summary>
		public override TextAlignment TextAlignment {
			get { return TextAlignment.Left; }
		}

		/// <summary>
		/// Gets how the text wraps.
		/// </summary>
		public override TextWrapping TextWrapping {
			get { return TextWrapping.Wrap; }
		}

	}

}
