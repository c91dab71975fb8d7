namespace QuaneniaSoftware.Text.Tagging {

	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Provides the base class of a tagger that tags the text of a code document.
	/// </summary>
	/// <typeparam name="T">The type of the tags.</typeparam>
	public abstract class TaggerBase<T> : ITagger<T>, IKeyedObject, IOrderable where T : ITag {

		private ICodeDocument document;
		private bool isClosed;
		private bool isForLanguage;
		private string key;
		private IEnumerable<Ordering> orderings;

		/// <summary>
		/// Initializes a new instance of the <see cref="TaggerBase{T}"/> class.
		/// </summary>
		/// <param name="key">The key that identifies the tagger.</param>
		/// <param name="orderings">Where the tagger's tags go relative to those of other taggers, or <c>null</c>.</param>
		/// <param name="document">The document whose text is tagged.</param>
		protected TaggerBase(string key, IEnumerable<Ordering> orderings, ICodeDocument document) : this(key, orderings, document, false) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="TaggerBase{T}"/> class.
		/// </summary>
		/// <param name="key">The key that identifies the tagger.</param>
		/// <param name="orderings">Where the tagger's tags go relative to those of other taggers, or <c>null</c>.</param>
		/// <param name="document">The document whose text is tagged.</param>
		/// <param name="isForLanguage">Whether the tagger belongs to the document's language, so that it closes when
		/// the document's language changes.</param>
		protected TaggerBase(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage) {
			this.key = key;
			this.orderings = orderings;
			this.isForLanguage = isForLanguage;
			this.AttachDocument(document);
		}

		/// <summary>
		/// Starts following a document.
		/// </summary>
		private void AttachDocument(ICodeDocument newDocument) {
			this.document = newDocument;
			if ((this.isForLanguage) && (this.document != null))
				this.document.LanguageChanged += this.OnDocumentLanguageChanged;
		}

		/// <summary>
		/// Makes the tagger tag another document.
		/// </summary>
		/// <param name="newDocument">The new document.</param>
		protected virtual void ChangeDocument(ICodeDocument newDocument) {
			this.DetachDocument();
			this.AttachDocument(newDocument);
		}

		/// <summary>
		/// Closes the tagger: it stops following its document and is removed from the document's properties.
		/// </summary>
		public void Close() {
			if (this.isClosed)
				return;
			this.isClosed = true;

			if (this.document != null) {
				PropertyDictionary properties = this.document.Properties;
				if (properties != null) {
					lock (properties) {
						List<object> keys = new List<object>();
						foreach (KeyValuePair<object, object> pair in properties) {
							if (pair.Value == this)
								keys.Add(pair.Key);
						}
						foreach (object propertyKey in keys)
							properties.Remove(propertyKey);
					}
				}
			}
			this.DetachDocument();

			this.OnClosed();
		}

		/// <summary>
		/// Stops following the document.
		/// </summary>
		private void DetachDocument() {
			if ((this.isForLanguage) && (this.document != null))
				this.document.LanguageChanged -= this.OnDocumentLanguageChanged;
		}

		/// <summary>
		/// Gets the document whose text is tagged.
		/// </summary>
		/// <value>The <see cref="ICodeDocument"/> whose text is tagged.</value>
		public ICodeDocument Document {
			get { return this.document; }
		}

		/// <summary>
		/// Returns the tags that intersect the specified ranges.
		/// </summary>
		/// <param name="snapshotRanges">The ranges.</param>
		/// <param name="parameter">An optional parameter.</param>
		/// <returns>The tags with their ranges in the snapshot of <paramref name="snapshotRanges"/>.</returns>
		public abstract IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter);

		/// <summary>
		/// Gets the key that identifies the tagger.
		/// </summary>
		/// <value>The key.</value>
		public string Key {
			get { return this.key; }
		}

		/// <summary>
		/// Called when the tagger is closed.
		/// </summary>
		protected virtual void OnClosed() {}

		/// <summary>
		/// Closes a language's tagger when the document's language changes.
		/// </summary>
		private void OnDocumentLanguageChanged(object sender, SyntaxLanguageChangedEventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Raises the <see cref="TagsChanged"/> event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnTagsChanged(TagsChangedEventArgs e) {
			EventHandler<TagsChangedEventArgs> handler = this.TagsChanged;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Gets where the tagger's tags go relative to those of other taggers.
		/// </summary>
		/// <value>The orderings, or <c>null</c>.</value>
		public IEnumerable<Ordering> Orderings {
			get { return this.orderings; }
		}

		/// <summary>
		/// Occurs when tags have changed in a range of the text.
		/// </summary>
		public event EventHandler<TagsChangedEventArgs> TagsChanged;
	}
}
