namespace QuaneniaSoftware.Text.Tagging.Implementation {

	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Lexing;

	/// <summary>
	/// Provides the base class of a tagger that tags every token of a document, with the classification type that
	/// the derived class gives it.
	/// </summary>
	public abstract class TokenTagger : TaggerBase<ITokenTag>, ITagger<IClassificationTag> {

		private EventHandler<TagsChangedEventArgs> classificationTagsChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="TokenTagger"/> class.
		/// </summary>
		/// <param name="document">The document whose tokens are tagged.</param>
		/// <exception cref="ArgumentNullException"><paramref name="document"/> is <c>null</c>.</exception>
		protected TokenTagger(ICodeDocument document) : base("Token", null, document, true) {
			if (document == null)
				throw new ArgumentNullException("document");
			document.AddTextChangedEventHandler(this.OnDocumentTextChanged);
		}

		/// <summary>
		/// Returns the classification type of a token.
		/// </summary>
		/// <param name="token">The token.</param>
		/// <returns>The classification type, or <c>null</c> if the token has none.</returns>
		public abstract IClassificationType ClassifyToken(IToken token);

		/// <summary>
		/// Returns the tags of the tokens that intersect the specified ranges.
		/// </summary>
		/// <param name="snapshotRanges">The ranges.</param>
		/// <param name="parameter">Not used.</param>
		/// <returns>The tags of the tokens, in order.</returns>
		public override IEnumerable<TagSnapshotRange<ITokenTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
			if (snapshotRanges == null)
				yield break;

			foreach (TextSnapshotRange snapshotRange in snapshotRanges) {
				ITextSnapshot snapshot = snapshotRange.Snapshot;
				ITextSnapshotReader reader = snapshot.GetReader(snapshotRange.StartOffset);
				reader.GoToCurrentTokenStart();
				while (true) {
					IToken token = reader.ReadToken();
					if (token == null)
						break;
					if ((token.StartOffset >= snapshotRange.EndOffset) && (!((snapshotRange.IsZeroLength) && (token.StartOffset == snapshotRange.StartOffset))))
						break;
					yield return new TagSnapshotRange<ITokenTag>(new TextSnapshotRange(snapshot, token.TextRange), new TokenClassificationTag(token, this.ClassifyToken(token)));
					if (token.Length == 0)
						break;
				}
			}
		}

		/// <summary>
		/// Returns the classification tags of the tokens that intersect the specified ranges and have a classification type.
		/// </summary>
		/// <param name="snapshotRanges">The ranges.</param>
		/// <param name="parameter">Not used.</param>
		/// <returns>The classification tags of the tokens, in order.</returns>
		IEnumerable<TagSnapshotRange<IClassificationTag>> ITagger<IClassificationTag>.GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
			foreach (TagSnapshotRange<ITokenTag> tagRange in this.GetTags(snapshotRanges, parameter)) {
				IClassificationTag tag = tagRange.Tag as IClassificationTag;
				if ((tag != null) && (tag.ClassificationType != null))
					yield return new TagSnapshotRange<IClassificationTag>(tagRange.SnapshotRange, tag);
			}
		}

		/// <summary>
		/// Stops following the document's text when the tagger is closed.
		/// </summary>
		protected override void OnClosed() {
			if (this.Document != null)
				this.Document.RemoveTextChangedEventHandler(this.OnDocumentTextChanged);
			base.OnClosed();
		}

		/// <summary>
		/// Reports that the tags changed from the start of a text change to the end of the text, since a change can
		/// alter how all later text lexes.
		/// </summary>
		private void OnDocumentTextChanged(object sender, TextSnapshotChangedEventArgs e) {
			ITextSnapshot snapshot = e.NewSnapshot;
			if ((snapshot == null) || (e.TextChange == null))
				return;

			int start = snapshot.Length;
			foreach (ITextChangeOperation operation in e.TextChange.Operations)
				start = Math.Min(start, operation.StartOffset);
			this.OnTagsChanged(new TagsChangedEventArgs(new TextSnapshotRange(snapshot, start, snapshot.Length)));
		}

		/// <summary>
		/// Raises the tags-changed events of the token tags and of the classification tags.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnTagsChanged(TagsChangedEventArgs e) {
			base.OnTagsChanged(e);
			EventHandler<TagsChangedEventArgs> handler = this.classificationTagsChanged;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Occurs when the classification tags have changed in a range of the text.
		/// </summary>
		event EventHandler<TagsChangedEventArgs> ITagger<IClassificationTag>.TagsChanged {
			add { this.classificationTagsChanged += value; }
			remove { this.classificationTagsChanged -= value; }
		}
	}
}
