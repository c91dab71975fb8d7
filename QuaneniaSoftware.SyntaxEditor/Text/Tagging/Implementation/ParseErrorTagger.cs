using System;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Tagging.Implementation {
	/// <summary>
	/// Represents a tagger that calculates parse errors.s
	/// </summary> 
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Tagger")]
	public class ParseErrorTagger : CollectionTagger<ISquiggleTag> {
		/// <summary>
		/// The weak listener lets the document's event hold this tagger without keeping it alive;
		/// the detach action removes the subscription again.
		/// </summary>
		private WeakEventListener<ParseErrorTagger, EventArgs> documentParseDataChangedWeakEventListener = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="ParseErrorTagger"/> class.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> to watch.</param>
		public ParseErrorTagger(ICodeDocument document) : base("ParseError", null, document) {
			if (document == null) throw new ArgumentNullException("document");

			// Listen for document parse changes
			this.documentParseDataChangedWeakEventListener = new WeakEventListener<ParseErrorTagger, EventArgs>(
				this,
				(instance, source, eventArgs) => instance.OnDocumentParseDataChanged(source, eventArgs),
				(weakEventListener) => {
					// This runs on Detach, removing the same listener's OnEvent that the
					// constructor subscribed.
					document.ParseDataChanged -= new EventHandler<ParseDataPropertyChangedEventArgs>(weakEventListener.OnEvent);
				}
			);
			document.ParseDataChanged += new EventHandler<ParseDataPropertyChangedEventArgs>(this.documentParseDataChangedWeakEventListener.OnEvent);

			// Tag initially
			this.UpdateTaggedRanges();
		}

		/// <summary>
		/// Occurs when the document parse data has changed.
		/// </summary>
		/// <param name="sender">The object originator of this event.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains event data.</param>
		private void OnDocumentParseDataChanged(object sender, EventArgs e) {
			this.UpdateTaggedRanges();
		}

		/// <summary>
		/// Updates both the contents and positions of all tags.
		/// </summary>
		private void UpdateTaggedRanges() {
			using (this.CreateBatch()) {
				// Clear out existing tags
				this.Clear();

				// The document's parse data supplies errors only if it implements
				// IParseErrorProvider; otherwise all squiggles are cleared.
				IParseErrorProvider provider = this.Document.ParseData as IParseErrorProvider;
				if (provider != null) {
					// Error positions belong to the snapshot that was parsed; the current snapshot
					// is used only when the provider names none.
					ITextSnapshot snapshot = provider.Snapshot ?? this.Document.CurrentSnapshot;
					if (provider.Errors != null) {
						int textStart, textEnd;
						TextSnapshotRange tagRange;

						foreach (IParseError error in provider.Errors) {
							// Check if location falls outside the snapshot range
							if ((error.PositionRange.StartPosition.Line < 0) || 
								(error.PositionRange.EndPosition.Line >= snapshot.Lines.Count))
								continue;

							// Convert the parse failure's position range into a document range error on its entirety
							textStart = snapshot.PositionToOffset(error.PositionRange.StartPosition);
							textEnd = snapshot.PositionToOffset(error.PositionRange.EndPosition);
							// A column past the line's length on any line but the last extends the
							// range by one so the line break itself is underlined. For example,
							// column 11 on a 10-character line adds one offset.
							if (error.PositionRange.EndPosition.Line < snapshot.Lines.Count - 1) {
								if (error.PositionRange.EndPosition.Character > snapshot.Lines[error.PositionRange.EndPosition.Line].Length)
									textEnd++;
							}
							// Zero-length ranges are dropped, except at the very end of the text,
							// where an error such as an unexpected end of file still needs a
							// visible place.
							tagRange = new TextSnapshotRange(snapshot, textStart, textEnd);

							// Check whether or not the tag range is valid
							if ((tagRange.IsZeroLength) && (textStart != snapshot.Length)) continue;

							// Create a new squiggle tag for the tag range
							this.Add(tagRange.ToVersionRange(), new SquiggleTag(error.ClassificationType, new PlainTextContentProvider(error.Description)));
						}
					}
				}

			}
		}

		/// <summary>
		/// Called when the tag aggregator is closed.
		/// </summary>
		protected override void OnClosed() {
			// Detaching removes the document subscription; the field is nulled so a second close
			// does nothing.
			if (this.documentParseDataChangedWeakEventListener != null) {
				this.documentParseDataChangedWeakEventListener.Detach();
				this.documentParseDataChangedWeakEventListener = null;
			}

			base.OnClosed();
		}

	}

}
