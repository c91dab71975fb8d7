using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	/// <summary>
	/// Represents the base class for a view of the current snapshot of a <see cref="SyntaxEditor"/>'s document.
	/// </summary>
	public abstract class TextView : ContentControl {

		private TextViewLineLayoutManager layoutManager;
		private PropertyDictionary properties = new PropertyDictionary();
		private SyntaxEditor syntaxEditor;

		#region Types

		#region TextView.TagAggregator Class

		/// <summary>
		/// Aggregates the tags of type <typeparamref name="T"/> from the document's taggers and the view's taggers, and
		/// collects them again when the editor takes another document or the document's language changes.
		/// </summary>
		/// <typeparam name="T">The type of tag.</typeparam>
		private class TagAggregator<T> : ITagAggregator<T> where T : ITag {

			private bool isDisposed;
			private List<ITagger<T>> taggers = new List<ITagger<T>>();
			private TextView view;

			/// <summary>
			/// Occurs when the tags of one of the aggregated taggers changed.
			/// </summary>
			public event EventHandler<TagsChangedEventArgs> TagsChanged;

			/// <summary>
			/// Initializes a new instance of the <c>TagAggregator</c> class.
			/// </summary>
			/// <param name="view">The <see cref="TextView"/> whose taggers are aggregated.</param>
			public TagAggregator(TextView view) {
				this.view = view;
				SyntaxEditor syntaxEditor = view.SyntaxEditor;
				if (syntaxEditor == null)
					return;

				this.CollectTaggers();
				syntaxEditor.DocumentChanged += this.OnSyntaxEditorDocumentChanged;
				syntaxEditor.DocumentLanguageChanged += this.OnSyntaxEditorDocumentLanguageChanged;
			}

			/// <summary>
			/// Collects the taggers of the editor's current document and language, and of the view.
			/// </summary>
			private void CollectTaggers() {
				SyntaxEditor syntaxEditor = this.view.SyntaxEditor;

				// Document taggers come from the language (and the other editor services), view taggers from the view providers
				ICodeDocument document = syntaxEditor.Document;
				if (document != null) {
					foreach (ICodeDocumentTaggerProvider provider in syntaxEditor.GetServices<ICodeDocumentTaggerProvider>(false)) {
						ITagger<T> tagger = provider.GetTagger<T>(document);
						if ((tagger != null) && (!this.taggers.Contains(tagger)))
							this.taggers.Add(tagger);
					}
				}
				foreach (ITextViewTaggerProvider provider in syntaxEditor.GetServices<ITextViewTaggerProvider>((ITextView)this.view)) {
					ITagger<T> tagger = provider.GetTagger<T>((ITextView)this.view);
					if ((tagger != null) && (!this.taggers.Contains(tagger)))
						this.taggers.Add(tagger);
				}

				foreach (ITagger<T> tagger in this.taggers)
					tagger.TagsChanged += this.OnTaggerTagsChanged;
			}

			/// <summary>
			/// Detaches from the aggregated taggers and the editor.
			/// </summary>
			public void Dispose() {
				this.isDisposed = true;
				this.DetachTaggers();
				SyntaxEditor syntaxEditor = this.view.SyntaxEditor;
				if (syntaxEditor != null) {
					syntaxEditor.DocumentChanged -= this.OnSyntaxEditorDocumentChanged;
					syntaxEditor.DocumentLanguageChanged -= this.OnSyntaxEditorDocumentLanguageChanged;
				}
			}

			/// <summary>
			/// Detaches from the aggregated taggers.
			/// </summary>
			private void DetachTaggers() {
				foreach (ITagger<T> tagger in this.taggers)
					tagger.TagsChanged -= this.OnTaggerTagsChanged;
				this.taggers.Clear();
			}

			/// <summary>
			/// Replaces the taggers with those of the editor's current document and language, and tells that the tags of
			/// the whole document changed.
			/// </summary>
			private void RefreshTaggers() {
				// An aggregator disposed while the editor raises the event stays detached
				if (this.isDisposed)
					return;
				this.DetachTaggers();
				this.CollectTaggers();
				ICodeDocument document = this.view.SyntaxEditor.Document;
				if (document != null)
					this.OnTaggerTagsChanged(this, new TagsChangedEventArgs(document.CurrentSnapshot.SnapshotRange));
			}

			/// <summary>
			/// Follows the editor to its new document.
			/// </summary>
			private void OnSyntaxEditorDocumentChanged(object sender, EditorDocumentChangedEventArgs e) {
				this.RefreshTaggers();
			}

			/// <summary>
			/// Follows the document to its new language.
			/// </summary>
			private void OnSyntaxEditorDocumentLanguageChanged(object sender, EditorDocumentLanguageChangedEventArgs e) {
				this.RefreshTaggers();
			}

			/// <summary>
			/// Returns the tags that overlap the snapshot range.
			/// </summary>
			public IEnumerable<TagSnapshotRange<T>> GetTags(TextSnapshotRange snapshotRange) {
				return this.GetTags(new NormalizedTextSnapshotRangeCollection(snapshotRange), null);
			}

			/// <summary>
			/// Returns the tags that overlap the snapshot ranges.
			/// </summary>
			public IEnumerable<TagSnapshotRange<T>> GetTags(IEnumerable<TextSnapshotRange> snapshotRanges) {
				return this.GetTags(new NormalizedTextSnapshotRangeCollection(snapshotRanges), null);
			}

			/// <summary>
			/// Returns the tags of every aggregated tagger that overlap the normalized snapshot ranges, tagger by tagger.
			/// </summary>
			public IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
				if ((snapshotRanges == null) || (snapshotRanges.Count == 0))
					yield break;

				ITextSnapshot snapshot = snapshotRanges[0].Snapshot;
				foreach (ITagger<T> tagger in this.taggers.ToArray()) {
					IEnumerable<TagSnapshotRange<T>> tagRanges = tagger.GetTags(snapshotRanges, parameter);
					if (tagRanges == null)
						continue;
					foreach (TagSnapshotRange<T> tagRange in tagRanges) {
						// Tags of an older snapshot are moved to the snapshot asked for
						if ((tagRange.SnapshotRange.Snapshot != snapshot) && (!tagRange.SnapshotRange.IsDeleted))
							yield return new TagSnapshotRange<T>(tagRange.SnapshotRange.TranslateTo(snapshot, TextRangeTrackingModes.Default), tagRange.Tag);
						else
							yield return tagRange;
					}
				}
			}

			/// <summary>
			/// Passes the tags-changed notification of an aggregated tagger on.
			/// </summary>
			private void OnTaggerTagsChanged(object sender, TagsChangedEventArgs e) {
				EventHandler<TagsChangedEventArgs> handler = this.TagsChanged;
				if (handler != null)
					handler(this, e);
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// Occurs after the margins of the view were destroyed.
		/// </summary>
		public event EventHandler MarginsDestroyed;

		/// <summary>
		/// Occurs after the text area laid out its view lines.
		/// </summary>
		public event EventHandler<TextViewTextAreaLayoutEventArgs> TextAreaLayout;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextView"/> class.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/> that owns the view.</param>
		protected TextView(SyntaxEditor syntaxEditor) {
			if (syntaxEditor == null)
				throw new ArgumentNullException("syntaxEditor");
			this.syntaxEditor = syntaxEditor;
			this.layoutManager = new TextViewLineLayoutManager(syntaxEditor.Document != null ? syntaxEditor.Document.CurrentSnapshot : null);
		}

		/// <summary>
		/// Gets the <see cref="ICollapsedRegionManager"/> that knows which ranges of the document are collapsed.
		/// </summary>
		public ICollapsedRegionManager CollapsedRegionManager {
			get { return this.syntaxEditor.GetServices<ICollapsedRegionManager>(false).FirstOrDefault(); }
		}

		/// <summary>
		/// Creates an <see cref="ITagAggregator{T}"/> over the document's and the view's taggers of type <typeparamref name="T"/>.
		/// </summary>
		/// <typeparam name="T">The type of tag.</typeparam>
		/// <returns>The <see cref="ITagAggregator{T}"/>; dispose it when it is no longer needed.</returns>
		public ITagAggregator<T> CreateTagAggregator<T>() where T : ITag {
			return new TagAggregator<T>(this);
		}

		/// <summary>
		/// Gets the snapshot that the view shows.
		/// </summary>
		public ITextSnapshot CurrentSnapshot {
			get { return this.layoutManager.CurrentSnapshot; }
		}

		/// <summary>
		/// Gets the highlighting style registry the view uses.
		/// </summary>
		public IHighlightingStyleRegistry HighlightingStyleRegistry {
			get { return this.syntaxEditor.HighlightingStyleRegistryResolved; }
		}

		/// <summary>
		/// Gets or sets whether the view holds the pointer capture.
		/// </summary>
		public bool IsMouseCaptured { get; internal set; }

		/// <summary>
		/// Gets the manager of the view's line layouts.
		/// </summary>
		internal TextViewLineLayoutManager LayoutManager {
			get { return this.layoutManager; }
		}

		/// <summary>
		/// Raises the <see cref="MarginsDestroyed"/> event.
		/// </summary>
		protected void OnMarginsDestroyed() {
			EventHandler handler = this.MarginsDestroyed;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raises the <see cref="TextAreaLayout"/> event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected void OnTextAreaLayout(TextViewTextAreaLayoutEventArgs e) {
			EventHandler<TextViewTextAreaLayoutEventArgs> handler = this.TextAreaLayout;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Returns the position of an offset in the current snapshot.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The <see cref="TextPosition"/>.</returns>
		public TextPosition OffsetToPosition(int offset) {
			return this.CurrentSnapshot.OffsetToPosition(offset);
		}

		/// <summary>
		/// Returns the offset of a position in the current snapshot.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The offset.</returns>
		public int PositionToOffset(TextPosition position) {
			return this.CurrentSnapshot.PositionToOffset(position);
		}

		/// <summary>
		/// Gets the property dictionary in which others keep data about the view.
		/// </summary>
		public PropertyDictionary Properties {
			get { return this.properties; }
		}

		/// <summary>
		/// Gets the <see cref="SyntaxEditor"/> that owns the view.
		/// </summary>
		public SyntaxEditor SyntaxEditor {
			get { return this.syntaxEditor; }
		}

		/// <summary>
		/// Gets the element that displays the view.
		/// </summary>
		public FrameworkElement VisualElement {
			get { return this; }
		}

	}
}
