/*
 * Collection of sequenced runs that TextLineFormattingSource reads in index order to build a
 * line's text run spans.
 */
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {
	internal class SequencedRunCollection : SearchableTextRangeProviderCollection<ISequencedRun> {}
}
