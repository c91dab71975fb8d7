namespace QuaneniaSoftware.Text.Implementation {

	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using QuaneniaSoftware.Text.Undo;
	using QuaneniaSoftware.Text.Undo.Implementation;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a text document that has a syntax language, keeps an undo history of its text
	/// changes, and queues a parse request with its language's parser each time its text changes.
	/// </summary>
	public class CodeDocument : ICodeDocument, IParseTarget {

		private bool autoConvertTabsToSpaces;
		private TextSnapshot currentSnapshot;
		private string fileName;
		private bool isReadOnly;
		private ISyntaxLanguage language;
		private IParseData parseData;
		private PropertyDictionary properties = new PropertyDictionary();
		private int tabSize = 4;
		private List<EventHandler<TextSnapshotChangedEventArgs>> textChangedHandlers = new List<EventHandler<TextSnapshotChangedEventArgs>>();
		private List<EventHandler<TextSnapshotChangingEventArgs>> textChangingHandlers = new List<EventHandler<TextSnapshotChangingEventArgs>>();
		private UndoHistory undoHistory;
		private Guid uniqueId = Guid.NewGuid();

		/// <summary>
		/// Occurs after the <see cref="Language"/> property has changed.
		/// </summary>
		public event EventHandler<SyntaxLanguageChangedEventArgs> LanguageChanged;

		/// <summary>
		/// Occurs after the <see cref="ParseData"/> property has changed.
		/// </summary>
		public event EventHandler<ParseDataPropertyChangedEventArgs> ParseDataChanged;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CodeDocument"/> class, with no text and the plain text language.
		/// </summary>
		public CodeDocument() {
			this.currentSnapshot = new TextSnapshot(this, 0, String.Empty);
			this.undoHistory = new UndoHistory(this);
			this.Language = SyntaxLanguage.PlainText;
		}

		#endregion

		#region Text

		/// <summary>
		/// Adds a handler that is called after the text has changed.
		/// </summary>
		public void AddTextChangedEventHandler(EventHandler<TextSnapshotChangedEventArgs> handler) {
			if (handler != null)
				this.textChangedHandlers.Add(handler);
		}

		/// <summary>
		/// Adds a handler that is called before the text changes, and can cancel the change.
		/// </summary>
		public void AddTextChangingEventHandler(EventHandler<TextSnapshotChangingEventArgs> handler) {
			if (handler != null)
				this.textChangingHandlers.Add(handler);
		}

		/// <summary>
		/// Applies a text change made on the current snapshot: raises the changing handlers, which can
		/// cancel it, makes the new snapshot current, records the change in the undo history and raises
		/// the changed handlers.
		/// </summary>
		/// <param name="change">The change.</param>
		/// <returns><c>true</c> if the text changed; otherwise, <c>false</c>.</returns>
		internal bool ApplyTextChange(TextChange change) {
			if (change.IsApplied || (change.Snapshot != this.currentSnapshot) || (change.OperationList.Count == 0))
				return false;
			if ((change.Options != null) && change.Options.CheckReadOnly && this.IsReadOnly)
				return false;

			TextSnapshot oldSnapshot = this.currentSnapshot;
			TextSnapshot newSnapshot = new TextSnapshot(this, oldSnapshot.Version.Number + 1, change.ResultText);

			TextSnapshotChangingEventArgs changingEventArgs = new TextSnapshotChangingEventArgs(oldSnapshot, newSnapshot, change);
			this.OnTextChanging(changingEventArgs);
			if (changingEventArgs.Cancel)
				return false;

			oldSnapshot.SetNext(change, newSnapshot);
			this.currentSnapshot = newSnapshot;
			change.MarkApplied(newSnapshot);
			this.undoHistory.NotifyTextChangeApplied(change);

			this.OnTextChanged(new TextSnapshotChangedEventArgs(oldSnapshot, newSnapshot, change));
			return true;
		}

		/// <summary>
		/// Gets or sets whether tabs typed or inserted as indentation are converted to spaces.
		/// </summary>
		public bool AutoConvertTabsToSpaces {
			get { return this.autoConvertTabsToSpaces; }
			set { this.autoConvertTabsToSpaces = value; }
		}

		/// <summary>
		/// Creates a text change that applies to the current snapshot.
		/// </summary>
		public ITextChange CreateTextChange(ITextChangeType type, ITextChangeOptions options) {
			return this.currentSnapshot.CreateTextChange(type, options);
		}

		/// <summary>
		/// Gets the current snapshot.
		/// </summary>
		public ITextSnapshot CurrentSnapshot {
			get { return this.currentSnapshot; }
		}

		/// <summary>
		/// Deletes text.
		/// </summary>
		public bool DeleteText(ITextChangeType type, int offset, int length, ITextChangeOptions options) {
			ITextChange change = this.CreateTextChange(type, options);
			change.DeleteText(offset, length);
			return change.Apply();
		}

		/// <summary>
		/// Inserts text.
		/// </summary>
		public bool InsertText(ITextChangeType type, int offset, string text, ITextChangeOptions options) {
			ITextChange change = this.CreateTextChange(type, options);
			change.InsertText(offset, text);
			return change.Apply();
		}

		/// <summary>
		/// Called after the text has changed: calls the handlers added with <see cref="AddTextChangedEventHandler"/>,
		/// then queues a parse request.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnTextChanged(TextSnapshotChangedEventArgs e) {
			foreach (EventHandler<TextSnapshotChangedEventArgs> handler in this.textChangedHandlers.ToArray())
				handler(this, e);
			this.QueueParseRequest();
		}

		/// <summary>
		/// Called before the text changes: calls the handlers added with <see cref="AddTextChangingEventHandler"/>.
		/// </summary>
		/// <param name="e">The event data; a handler cancels the change by setting <see cref="TextSnapshotChangingEventArgs.Cancel"/>.</param>
		protected virtual void OnTextChanging(TextSnapshotChangingEventArgs e) {
			foreach (EventHandler<TextSnapshotChangingEventArgs> handler in this.textChangingHandlers.ToArray())
				handler(this, e);
		}

		/// <summary>
		/// Removes a handler added with <see cref="AddTextChangedEventHandler"/>.
		/// </summary>
		public void RemoveTextChangedEventHandler(EventHandler<TextSnapshotChangedEventArgs> handler) {
			this.textChangedHandlers.Remove(handler);
		}

		/// <summary>
		/// Removes a handler added with <see cref="AddTextChangingEventHandler"/>.
		/// </summary>
		public void RemoveTextChangingEventHandler(EventHandler<TextSnapshotChangingEventArgs> handler) {
			this.textChangingHandlers.Remove(handler);
		}

		/// <summary>
		/// Replaces the text in a range.
		/// </summary>
		public bool ReplaceText(ITextChangeType type, TextRange textRange, string text) {
			ITextChange change = this.CreateTextChange(type, null);
			change.ReplaceText(textRange, text);
			return change.Apply();
		}

		/// <summary>
		/// Replaces text.
		/// </summary>
		public bool ReplaceText(ITextChangeType type, int offset, int length, string text, ITextChangeOptions options) {
			ITextChange change = this.CreateTextChange(type, options);
			change.ReplaceText(offset, length, text);
			return change.Apply();
		}

		/// <summary>
		/// Replaces the whole text.
		/// </summary>
		public bool SetText(string text) {
			return this.SetText(TextChangeTypes.TextReplacement, text);
		}

		/// <summary>
		/// Replaces the whole text with a change of the specified type.
		/// </summary>
		public bool SetText(ITextChangeType type, string text) {
			TextChange change = (TextChange)this.CreateTextChange(type, null);
			change.AddOperation(0, this.currentSnapshot.Length, text, true);
			return change.Apply();
		}

		/// <summary>
		/// Gets or sets the number of columns between tab stops.
		/// </summary>
		public virtual int TabSize {
			get { return this.tabSize; }
			set { this.tabSize = value; }
		}

		/// <summary>
		/// Gets the undo history of the document.
		/// </summary>
		public IUndoHistory UndoHistory {
			get { return this.undoHistory; }
		}

		/// <summary>
		/// Gets the undo history as its implementation.
		/// </summary>
		internal UndoHistory UndoHistoryCore {
			get { return this.undoHistory; }
		}

		#endregion

		#region Document properties

		/// <summary>
		/// Gets or sets the name of the file the document was loaded from or saved to; the language
		/// is told when it changes.
		/// </summary>
		public string FileName {
			get { return this.fileName; }
			set {
				if (this.fileName != value) {
					string oldValue = this.fileName;
					this.fileName = value;
					ICodeDocumentPropertyChangeEventSink sink = (this.language != null ? this.language.GetService<ICodeDocumentPropertyChangeEventSink>() : null);
					if (sink != null)
						sink.NotifyFileNameChanged(this, new StringPropertyChangedEventArgs(oldValue, value));
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the document is read-only.
		/// </summary>
		public virtual bool IsReadOnly {
			get { return this.isReadOnly; }
			set { this.isReadOnly = value; }
		}

		/// <summary>
		/// Gets or sets the syntax language of the document. The old language is told that the
		/// document dropped it and the new one that the document took it, and a parse request is queued.
		/// </summary>
		public ISyntaxLanguage Language {
			get { return this.language; }
			set {
				if (this.language == value)
					return;
				ISyntaxLanguage oldLanguage = this.language;
				ICodeDocumentLifecycleEventSink sink = (oldLanguage != null ? oldLanguage.GetService<ICodeDocumentLifecycleEventSink>() : null);
				if (sink != null)
					sink.NotifyDocumentDetached(this);

				this.language = value;
				this.ParseData = null;

				sink = (value != null ? value.GetService<ICodeDocumentLifecycleEventSink>() : null);
				if (sink != null)
					sink.NotifyDocumentAttached(this);

				this.OnLanguageChanged(new SyntaxLanguageChangedEventArgs(oldLanguage, value));
				this.QueueParseRequest();
			}
		}

		/// <summary>
		/// Raises <see cref="LanguageChanged"/>.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnLanguageChanged(SyntaxLanguageChangedEventArgs e) {
			EventHandler<SyntaxLanguageChangedEventArgs> handler = this.LanguageChanged;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Gets the properties attached to the document, such as its taggers.
		/// </summary>
		public PropertyDictionary Properties {
			get { return this.properties; }
		}

		/// <summary>
		/// Gets the identifier that is unique to the document.
		/// </summary>
		public Guid UniqueId {
			get { return this.uniqueId; }
		}

		#endregion

		#region Parsing

		/// <summary>
		/// Returns the request that parses the current snapshot with the language's parser, or
		/// <c>null</c> when the language has no parser.
		/// </summary>
		/// <returns>The parse request, or <c>null</c> to parse nothing.</returns>
		protected virtual IParseRequest CreateParseRequest() {
			IParser parser = (this.language != null ? this.language.GetService<IParser>() : null);
			if (parser == null)
				return null;
			ParseRequest request = new ParseRequest(ParseRequest.GetParseHashKey(this), this.currentSnapshot.GetReader(0).BufferReader, parser, this);
			request.Snapshot = this.currentSnapshot;
			return request;
		}

		/// <summary>
		/// Called when a parse request made by this document has been parsed; the result becomes the
		/// document's <see cref="ParseData"/>.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <param name="result">The parse data.</param>
		void IParseTarget.NotifyParseComplete(IParseRequest request, IParseData result) {
			this.ParseData = result;
		}

		/// <summary>
		/// Raises <see cref="ParseDataChanged"/>, after telling the language.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnParseDataChanged(ParseDataPropertyChangedEventArgs e) {
			ICodeDocumentPropertyChangeEventSink sink = (this.language != null ? this.language.GetService<ICodeDocumentPropertyChangeEventSink>() : null);
			if (sink != null)
				sink.NotifyParseDataChanged(this, e);
			EventHandler<ParseDataPropertyChangedEventArgs> handler = this.ParseDataChanged;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Gets or sets the data that the language's parser last returned for the document.
		/// </summary>
		public IParseData ParseData {
			get { return this.parseData; }
			set {
				if (this.parseData != value) {
					IParseData oldValue = this.parseData;
					this.parseData = value;
					this.OnParseDataChanged(new ParseDataPropertyChangedEventArgs(oldValue, value));
				}
			}
		}

		/// <summary>
		/// Queues the request from <see cref="CreateParseRequest"/> with the ambient parse request
		/// dispatcher, or parses it at once when there is no dispatcher.
		/// </summary>
		protected void QueueParseRequest() {
			IParseRequest request = this.CreateParseRequest();
			if (request == null)
				return;
			IParseRequestDispatcher dispatcher = AmbientParseRequestDispatcherProvider.Dispatcher;
			if (dispatcher != null)
				dispatcher.QueueRequest(request);
			else if (request.Parser != null) {
				IParseData result = request.Parser.Parse(request);
				if (request.Target != null)
					request.Target.NotifyParseComplete(request, result);
			}
		}

		#endregion

		/// <summary>
		/// Returns a string describing the document.
		/// </summary>
		public override string ToString() {
			return "CodeDocument[" + (this.fileName ?? this.uniqueId.ToString()) + "]";
		}
	}
}
