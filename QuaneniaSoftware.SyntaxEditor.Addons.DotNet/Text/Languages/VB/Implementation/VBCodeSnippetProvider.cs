using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	
	/// <summary>
	/// Represents a code snippet provider for VB. 
	/// </summary>
	public class VBCodeSnippetProvider : CodeSnippetProvider {
		
		/// <summary>
		/// Returns the possible shortcut text snapshot range for the current caret location.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> to evaluate.</param>
		/// <returns>A <see cref="TextSnapshotRange"/> containing the possible shortcut.</returns>
		protected override TextSnapshotRange GetPossibleShortcutSnapshotRange(TextSnapshotOffset snapshotOffset) {
			// A zero-length or blank range is returned unchanged.
			TextSnapshotRange result = base.GetPossibleShortcutSnapshotRange(snapshotOffset);
			if (!result.IsZeroLength) {
				string word = result.Text.Trim();
				if (!String.IsNullOrEmpty(word)) {
					// Weed-out words that end with certain tokens
					ITextSnapshotReader reader = result.Snapshot.GetReader(result.EndOffset - 1);
					if (reader != null) {
						IToken token = reader.Token;
						if (token != null) 
							switch (token.Id) {
								case VBTokenId.SingleLineComment:
								case VBTokenId.RemComment:
								case VBTokenId.DocumentationCommentDelimiter:
								case VBTokenId.DocumentationCommentTag:
								case VBTokenId.DocumentationCommentText:
								case VBTokenId.StringLiteral:
								case VBTokenId.CharacterLiteral:
								case VBTokenId.DateLiteral:
								case VBTokenId.IntegerLiteral:
								case VBTokenId.LongLiteral:
								case VBTokenId.SingleLiteral:
								case VBTokenId.DoubleLiteral:
									// Ranges that end in one of these token ids are rejected by
									// returning Deleted instead of a shortcut.
									return TextSnapshotRange.Deleted;
							}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Initializes the <see cref="VBCodeSnippetProvider"/> class.
		/// </summary>
		public VBCodeSnippetProvider() : base("Visual Basic") {}
	}
}
