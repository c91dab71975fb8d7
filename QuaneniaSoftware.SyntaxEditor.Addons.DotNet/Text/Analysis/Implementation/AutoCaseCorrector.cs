using System;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Lexing;

namespace QuaneniaSoftware.Text.Analysis.Implementation {

	/// <summary>
	/// Provides a base class for correcting the case of tokens, such as the keywords of a case-insensitive language.
	/// </summary>
	public abstract class AutoCaseCorrector {

		/// <summary>
		/// Corrects the case of every token that overlaps the specified text range, in one text change.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> containing the text.</param>
		/// <param name="textRange">The <see cref="TextRange"/> whose tokens are corrected.</param>
		/// <returns><see langword="true"/> if any token was corrected; otherwise, <see langword="false"/>.</returns>
		public bool CaseCorrect(ITextSnapshot snapshot, TextRange textRange) {
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");

			ITextChange change = null;
			ITextSnapshotReader reader = snapshot.GetReader(textRange.StartOffset);
			reader.GoToCurrentTokenStart();
			while (!reader.IsAtSnapshotEnd) {
				IToken token = reader.ReadToken();
				if ((token == null) || (token.StartOffset >= textRange.EndOffset))
					break;

				// Only a text that differs from the token's text by case alone replaces it
				string text = this.GetCaseCorrectText(snapshot, token);
				if (text != null) {
					string tokenText = snapshot.GetSubstring(token.StartOffset, token.Length);
					if ((text != tokenText) && string.Equals(text, tokenText, StringComparison.OrdinalIgnoreCase)) {
						if (change == null)
							change = snapshot.CreateTextChange(TextChangeTypes.ToggleCase, new TextChangeOptions() { RetainSelection = true });
						change.ReplaceText(token.TextRange, text);
					}
				}
			}

			if (change == null)
				return false;
			change.Apply();
			return true;
		}

		/// <summary>
		/// When overridden by a derived class, returns the text that should be used for the
		/// specified token as determined by the case rules.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> containing the text.</param>
		/// <param name="token">An <see cref="IToken"/> for which to return replacement text.</param>
		/// <returns>The case-correct string of text, or <see langword="null"/> to leave the token unchanged.</returns>
		protected abstract string GetCaseCorrectText(ITextSnapshot snapshot, IToken token);

	}

}
