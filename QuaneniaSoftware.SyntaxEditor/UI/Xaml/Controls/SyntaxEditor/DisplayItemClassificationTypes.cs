using QuaneniaSoftware.Products.SyntaxEditor;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the classification types of the editor's own display items (plain text, line numbers, current line,
	/// ...), whose highlighting styles are looked up in a registry like those of the language's types.
	/// </summary>
	public static class DisplayItemClassificationTypes {

		private static IClassificationType collapsedText;
		private static IClassificationType collapsibleRegion;
		private static IClassificationType currentLine;
		private static IClassificationType delimiterMatching;
		private static IClassificationType findMatchHighlight;
		private static IClassificationType indentationGuides;
		private static IClassificationType indicatorMargin;
		private static IClassificationType lineNumbers;
		private static IClassificationType outliningMarginSquare;
		private static IClassificationType outliningMarginVerticalRule;
		private static IClassificationType plainText;
		private static IClassificationType savedChangesMark;
		private static IClassificationType unsavedChangesMark;
		private static IClassificationType visibleWhitespace;

		/// <summary>
		/// Creates a type on first use, with its localized description.
		/// </summary>
		private static IClassificationType Get(ref IClassificationType field, string key, SRName descriptionName) {
			if (field == null)
				field = new ClassificationType(key, SR.GetString(descriptionName));
			return field;
		}

		/// <summary>Gets the classification type of the text shown for a collapsed region.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType CollapsedText {
			get { return Get(ref collapsedText, "CollapsedText", SRName.UIClassificationTypeCollapsedText); }
		}

		/// <summary>Gets the classification type of a collapsible region the pointer is over.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType CollapsibleRegion {
			get { return Get(ref collapsibleRegion, "CollapsibleRegion", SRName.UIClassificationTypeCollapsibleRegion); }
		}

		/// <summary>Gets the classification type of the current line highlight.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType CurrentLine {
			get { return Get(ref currentLine, "CurrentLine", SRName.UIClassificationTypeCurrentLine); }
		}

		/// <summary>Gets the classification type of matching delimiters.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType DelimiterMatching {
			get { return Get(ref delimiterMatching, "DelimiterMatching", SRName.UIClassificationTypeDelimiterMatching); }
		}

		/// <summary>Gets the classification type of highlighted find matches.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType FindMatchHighlight {
			get { return Get(ref findMatchHighlight, "FindMatchHighlight", SRName.UIClassificationTypeFindMatchHighlight); }
		}

		/// <summary>Gets the classification type of indentation guides.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType IndentationGuides {
			get { return Get(ref indentationGuides, "IndentationGuides", SRName.UIClassificationTypeIndentationGuides); }
		}

		/// <summary>Gets the classification type of the indicator margin.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType IndicatorMargin {
			get { return Get(ref indicatorMargin, "IndicatorMargin", SRName.UIClassificationTypeIndicatorMargin); }
		}

		/// <summary>Gets the classification type of line numbers.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType LineNumbers {
			get { return Get(ref lineNumbers, "LineNumbers", SRName.UIClassificationTypeLineNumbers); }
		}

		/// <summary>Gets the classification type of the squares of the outlining margin.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType OutliningMarginSquare {
			get { return Get(ref outliningMarginSquare, "OutliningMarginSquare", SRName.UIClassificationTypeOutliningMarginSquare); }
		}

		/// <summary>Gets the classification type of the vertical rule of the outlining margin.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType OutliningMarginVerticalRule {
			get { return Get(ref outliningMarginVerticalRule, "OutliningMarginVerticalRule", SRName.UIClassificationTypeOutliningMarginVerticalRule); }
		}

		/// <summary>Gets the classification type of plain text.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType PlainText {
			get { return Get(ref plainText, "PlainText", SRName.UIClassificationTypePlainText); }
		}

		/// <summary>Gets the classification type of the marks of saved changes.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType SavedChangesMark {
			get { return Get(ref savedChangesMark, "SavedChangesMark", SRName.UIClassificationTypeSavedChangesMark); }
		}

		/// <summary>Gets the classification type of the marks of unsaved changes.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType UnsavedChangesMark {
			get { return Get(ref unsavedChangesMark, "UnsavedChangesMark", SRName.UIClassificationTypeUnsavedChangesMark); }
		}

		/// <summary>Gets the classification type of visible whitespace.</summary>
		/// <value>The <see cref="IClassificationType"/>.</value>
		public static IClassificationType VisibleWhitespace {
			get { return Get(ref visibleWhitespace, "VisibleWhitespace", SRName.UIClassificationTypeVisibleWhitespace); }
		}

	}

}
