using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using System;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation
{
	/// <summary>
	/// Represents a provider of IntelliPrompt code snippets as defined by other code snippet addons.
	/// </summary>
	public class CSharpCodeSnippetProvider : QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.CodeSnippetProvider
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpCodeSnippetProvider"/> class.
		/// </summary>
		public CSharpCodeSnippetProvider() : base("C#") { }

		/// <summary>
		/// Returns the <see cref="TextSnapshotRange"/> that may be targetted for a potential shortcut based on the <see cref="CodeSnippetProvider.AllowedShortcutBoundary"/>.
		/// </summary>
		/// <param name="snapshotOffset">The snapshot offset at which the potential shortcut range should be determined.</param>
		/// <returns>
		/// A <see cref="TextSnapshotRange"/> that may be targetted for a potential shortcut.
		/// </returns>
		protected override TextSnapshotRange GetPossibleShortcutSnapshotRange(QuaneniaSoftware.Text.TextSnapshotOffset snapshotOffset) {
			// The base range is taken as the starting point and only replaced when its last token
			// is one of the keywords listed below.
			TextSnapshotRange result = base.GetPossibleShortcutSnapshotRange(snapshotOffset);

			if (!result.IsZeroLength) {
				string resultText = result.Text.Trim();
				if (!String.IsNullOrEmpty(resultText)) {
					// The reader is placed on the last character of the range, so the token
					// examined is the one ending the candidate shortcut text, not the one after
					// it.
					var reader = result.Snapshot.GetReader(result.EndOffset - 1);
					if (reader != null) {
						var token = reader.Token;
						if (token != null) {
							// Don't show for keyword tokens
							switch (token.Id) {
								case CSharpTokenId.Abstract:
								case CSharpTokenId.As:
								case CSharpTokenId.Base:
								case CSharpTokenId.Bool:
								case CSharpTokenId.Break:
								case CSharpTokenId.Byte:
								case CSharpTokenId.Case:
								case CSharpTokenId.Catch:
								case CSharpTokenId.Char:
								case CSharpTokenId.Checked:
								case CSharpTokenId.Class:
									// Returning the deleted range instead of the base result means
									// no shortcut is offered right after these keywords.
									return TextSnapshotRange.Deleted;
							}
						}
					}
				}
			}

			// Empty or whitespace-only ranges and non-keyword tokens fall through here unchanged.
			return result;
		}
	}
}
