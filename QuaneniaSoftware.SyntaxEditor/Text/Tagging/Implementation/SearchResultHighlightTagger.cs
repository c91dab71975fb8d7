using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text.RegularExpressions;
using QuaneniaSoftware.Text.Searching;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using System.Threading.Tasks;

namespace QuaneniaSoftware.Text.Tagging.Implementation {
	/// <summary>s
	/// Represents a tagger that tags the matches of a search operation.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	public class SearchResultHighlightTagger : CollectionTagger<IClassificationTag> {

		// Constants
		private const int MaximumHighlightCount = 3000;

		// Fields
		private ISearchOptions currentSearchOptions;
		/// <summary>
		/// Together with currentSearchOptions this records the last search run, so the same options
		/// on an unchanged version are not searched again. 0 forces the next search to run.
		/// </summary>
		private int currentSnapshotVersion;
		private IEditorView view;

		/// <summary>
		/// Gets the <see cref="TextSnapshotRange"/> associated with the specified <see cref="IEditorSearchOptions"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/>.</param>
		/// <param name="options">The <see cref="IEditorSearchOptions"/>.</param>
		/// <returns>A <see cref="TextSnapshotRange"/>.</returns>
		private static TextSnapshotRange GetSearchScopeTextRange(IEditorView view, ISearchOptions options) {
			// Check for an editor view so we can use editor-search scopes
			EditorView editorView = view as EditorView;
			// Only a concrete EditorView can resolve editor search scopes such as a selection; any
			// other view, or plain ISearchOptions, searches the whole snapshot.
			if (editorView != null) {
				// Check to see if this is editor search options given the type of the options since IEditorSearchOptions only extends ISearchOptions
				IEditorSearchOptions editorSearchOptions = options as IEditorSearchOptions;
				if (editorSearchOptions != null)
					return editorView.GetSearchScopeTextRange(editorSearchOptions.Scope);
			}

			// Fall back to searching the entire document
			return view.CurrentSnapshot.SnapshotRange;
		}

		/// <summary>
		/// Occurs when the document has changed.
		/// </summary>
		/// <param name="sender">The object originator of this event.</param>
		/// <param name="e">An <see cref="EditorDocumentChangedEventArgs"/> that contains event data.</param>
		private void OnSyntaxEditorDocumentChanged(object sender, EditorDocumentChangedEventArgs e) {
			this.ChangeDocument(e.NewValue);
			// Resetting the version means the refresh below re-runs the search against the new
			// document, even with equal options.
			this.currentSnapshotVersion = 0;
			this.RefreshHighlightedResultSearchOptions();
		}

		/// <summary>
		/// Occurs when document has changed.
		/// </summary>
		/// <param name="sender">The object originator of this event.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that contains event data.</param>
		private void OnSyntaxEditorDocumentTextChanged(object sender, EditorSnapshotChangedEventArgs e) {
			// Reassigning the same options raises the options-changed event, and the new snapshot
			// version lets the search pass the duplicate check.
			this.RefreshHighlightedResultSearchOptions();
		}

		/// <summary>
		/// Occurs when the view has changed.
		/// </summary>
		/// <param name="sender">The object originator of this event.</param>
		/// <param name="e">An <see cref="TextViewEventArgs"/> that contains event data.</param>
		private void OnSyntaxEditorViewIsIncrementalSearchActiveChanged(object sender, TextViewEventArgs e) {
			// Highlights are cleared only when incremental search ends for this tagger's own view.
			if ((this.view != null) && (e.View == this.view) && (!this.view.IsIncrementalSearchActive) && 
				(this.view.SyntaxEditor.IsIncrementalSearchResultHighlightingEnabled)) {
				this.ResetHighlights();
			}
		}

		/// <summary>
		/// Occurs when a search is performed.
		/// </summary>
		/// <param name="sender">The object originator of this event.</param>
		/// <param name="e">An <see cref="EditorViewSearchEventArgs"/> that contains event data.</param>
		private void OnSyntaxEditorViewSearch(object sender, EditorViewSearchEventArgs e) {
			// Only preview results from incremental search on this view drive highlighting; other
			// search operations are ignored here.
			if ((this.view != null) && (e.View == this.view) && (e.ResultSet != null) && 
				(e.ResultSet.OperationType == SearchOperationType.Preview) && (this.view.SyntaxEditor.IsIncrementalSearchResultHighlightingEnabled)) {
				this.UpdateHighlightsForIncrementalSearch(e.ResultSet);
			}
		}

		/// <summary>
		/// Occurs when the result search options have changed for the current <see cref="IEditorView"/> object.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains event data.</param>
		private void OnViewHighlightedResultSearchOptionsChanged(object sender, EventArgs e) {
			IEditorView currentView = this.view;
			if ((currentView != null) && (currentView.HighlightedResultSearchOptions != null)) {
				// A clone is taken because MaximumResultCount is changed on the worker thread,
				// leaving the view's own options untouched.
				ISearchOptions options = currentView.HighlightedResultSearchOptions.Clone() as ISearchOptions;
				if ((options != null) && (!string.IsNullOrEmpty(options.FindText))) {
					// Prevent the same search from being performed multiple times
					if ((this.currentSearchOptions != null) && (options.Equals(this.currentSearchOptions)) && (currentView.CurrentSnapshot.Version.Number == this.currentSnapshotVersion))
						return;

					// Update the most recent search as given by the current search version and options
					this.currentSearchOptions = options;
					this.currentSnapshotVersion = currentView.CurrentSnapshot.Version.Number;

					// Update asynchronous
					Task.Factory.StartNew(() => {
						// Caps results at 3000 so a very common match cannot flood the view with
						// tags.
						options.MaximumResultCount = MaximumHighlightCount;
						ISearchResultSet resultSet = null;
						try {
							TextSnapshotRange searchScopeTextRange = SearchResultHighlightTagger.GetSearchScopeTextRange(currentView, options);
							resultSet = currentView.CurrentSnapshot.FindAll(options, searchScopeTextRange);
						}
						catch (InvalidRegexPatternException) {
						}

						// Tags can only be changed on the UI thread. By the time this runs, newer
						// options may have replaced these, and stale results are then dropped.
						CompatibilityHelper.CheckAccessAndBeginInvoke<Object>(currentView.VisualElement, (o) => {
							// Make sure the options are still the current so that multiple updates are not applied
							if ((this.view != null) && (this.currentSearchOptions != null) && (options.Equals(this.currentSearchOptions))) {
								if ((resultSet != null) && (resultSet.Results != null))
									this.UpdateTags(resultSet.Results.ToArray());
								else
									this.UpdateTags(null);
							}
						}, null);
					});
					return;
				}
			}

			// Null or empty find text clears the stored search and all highlights.
			this.currentSearchOptions = null;
			this.currentSnapshotVersion = 0;
			this.UpdateTags(null);
		}

		/// <summary>
		/// Re-checks the highlighted result search options if they exist.
		/// This occurs on a document change or document text change, where the highlighted options must be recalculated.
		/// </summary>
		private void RefreshHighlightedResultSearchOptions() {
			// Writing the stored options back to the view re-runs the search through the
			// options-changed handler.
			if ((this.view != null) && (this.currentSearchOptions != null) && (!string.IsNullOrEmpty(this.currentSearchOptions.FindText)))
				this.view.HighlightedResultSearchOptions = this.currentSearchOptions;
		}

		/// <summary>
		/// Resets all highlights that have been performed by the <see cref="SearchResultHighlightTagger"/>.
		/// </summary>
		private void ResetHighlights() {
			if (this.view != null)
				this.view.HighlightedResultSearchOptions = null;
		}

		/// <summary>
		/// Updates the search highlights based on the results of an incremental search.
		/// </summary>
		/// <param name="resultSet">An <see cref="ISearchResultSet"/>.</param>
		private void UpdateHighlightsForIncrementalSearch(ISearchResultSet resultSet) {
			if (this.view != null) {
				if ((resultSet != null) && (resultSet.Options != null) && (this.view.IsIncrementalSearchActive))
					this.view.HighlightedResultSearchOptions = resultSet.Options;
				else
					this.view.HighlightedResultSearchOptions = null;
			}
		}

		/// <summary>
		/// Updates the tagging information.
		/// </summary>
		/// <param name="results">The results.</param>
		private void UpdateTags(IEnumerable<ISearchResult> results) {
			// Clear out all existing tags
			using (this.CreateBatch()) {
				this.Clear();

				if (results != null) {

					foreach (ISearchResult result in results) {
						// Only results from the exact current snapshot are tagged; results from a
						// search that ran on an older snapshot are skipped and the newer search
						// supplies them.
						if ((result == null) || (result.FindSnapshotRange.IsDeleted) || (result.FindSnapshotRange.Snapshot != this.view.CurrentSnapshot)) continue;

						// Get up-to-date tag range
						TextSnapshotRange tagRange = result.FindSnapshotRange.TranslateTo(this.view.CurrentSnapshot, TextRangeTrackingModes.ConsumeWhitespaceBeforeAndAfter);
						if (tagRange.IsZeroLength) continue;

						// Create tag
						this.Add(tagRange, new ClassificationTag(DisplayItemClassificationTypes.FindMatchHighlight));
					}

				}

			}
		}


		/// <summary>
		/// Creates a new instance of the <see cref="SearchResultHighlightTagger"/> class.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> containing this <see cref="SearchResultHighlightTagger"/>.</param>
		public SearchResultHighlightTagger(IEditorView view) : base("SearchResultHighlight", null, view != null ? view.SyntaxEditor.Document : null) {
			// The base constructor runs first and uses a null-checked view, so this throw is what
			// actually rejects a null view.
			if (view == null) throw new ArgumentNullException("view");
			this.view = view;

			// Hook events
			this.view.HighlightedResultSearchOptionsChanged += new EventHandler(this.OnViewHighlightedResultSearchOptionsChanged);
			this.view.SyntaxEditor.DocumentChanged += new EventHandler<EditorDocumentChangedEventArgs>(this.OnSyntaxEditorDocumentChanged);
			this.view.SyntaxEditor.DocumentTextChanged += new EventHandler<EditorSnapshotChangedEventArgs>(this.OnSyntaxEditorDocumentTextChanged);
			this.view.SyntaxEditor.ViewIsIncrementalSearchActiveChanged += new EventHandler<TextViewEventArgs>(this.OnSyntaxEditorViewIsIncrementalSearchActiveChanged);
			this.view.SyntaxEditor.ViewSearch += new EventHandler<EditorViewSearchEventArgs>(this.OnSyntaxEditorViewSearch);
		}

		/// <summary>
		/// Called when the tag aggregator is closed.
		/// </summary>
		protected override void OnClosed() {
			if (this.view != null) {
				this.view.HighlightedResultSearchOptionsChanged -= new EventHandler(this.OnViewHighlightedResultSearchOptionsChanged);
				if (this.view.SyntaxEditor != null) {
					this.view.SyntaxEditor.DocumentChanged -= new EventHandler<EditorDocumentChangedEventArgs>(this.OnSyntaxEditorDocumentChanged);
					this.view.SyntaxEditor.DocumentTextChanged -= new EventHandler<EditorSnapshotChangedEventArgs>(this.OnSyntaxEditorDocumentTextChanged);
					this.view.SyntaxEditor.ViewIsIncrementalSearchActiveChanged -= new EventHandler<TextViewEventArgs>(this.OnSyntaxEditorViewIsIncrementalSearchActiveChanged);
					this.view.SyntaxEditor.ViewSearch -= new EventHandler<EditorViewSearchEventArgs>(this.OnSyntaxEditorViewSearch);
				}

				this.view = null;
			}

			base.OnClosed();
		}

	}

}
