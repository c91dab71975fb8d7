namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Tagging;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
	using System;
	using System.Collections.Generic;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Provides quick info for items with an <see cref="ISquiggleTag"/> tag.
	/// </summary>
	public class SquiggleTagQuickInfoProvider : QuickInfoProviderBase {

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SquiggleTagQuickInfoProvider"/> class.
		/// </summary>
		public SquiggleTagQuickInfoProvider() : base("SquiggleTag") { 
		}

		#endregion

		#region QuickInfoProviderBase Members

		/// <summary>
		/// Gets an enumeration of types representing the quick info session contexts that can be handled by the provider.
		/// </summary>
		/// <value>An enumeration of types representing the quick info session contexts that can be handled by the provider.</value>
		protected override IEnumerable<Type> ContextTypes {
			get {
				// SquiggleTagContext is the only context type this provider declares, matching the
				// only context GetContext ever returns.
				return new[] { typeof(SquiggleTagContext) };
			}
		}

		/// <summary>
		/// Gets a context object for the specified view at the specified offset.
		/// </summary>
		/// <param name="view">The view for which to get the context.</param>
		/// <param name="offset">The offset at which to get the context.</param>
		/// <returns>An context object for the specified view at the specified offset, or null if the provider can't communicate with the view.</returns>
		public override object GetContext(IEditorView view, Int32 offset) {
			if (view != null) {
				// The aggregator is disposed when the using block ends, including on the early
				// return from inside the loop.
				using (ITagAggregator<ISquiggleTag> squiggleTagAggregator = view.CreateTagAggregator<ISquiggleTag>()) { 
					foreach (TagSnapshotRange<ISquiggleTag> squiggleTagRange in squiggleTagAggregator.GetTags(new TextSnapshotRange(view.CurrentSnapshot, offset))) {
						ISquiggleTag squiggleTag = ((squiggleTagRange != null) ? squiggleTagRange.Tag : null);
						// Tags without a content provider are skipped because RequestSession needs
						// content to open a session.
						if ((squiggleTag != null) && (squiggleTag.ContentProvider != null)) {
							// Ignore the tag if the caret is at its end offset because the tag will have matched due to inclusive end tracking
							if ((!squiggleTagRange.SnapshotRange.Contains(offset)) && ((!squiggleTagRange.SnapshotRange.IsZeroLength) || (squiggleTagRange.SnapshotRange.StartOffset != squiggleTagRange.SnapshotRange.Snapshot.Length)))
								continue;
							// The first qualifying tag in aggregator order wins, and any later
							// tags at the same offset are not considered. A zero-length tag
							// starting at the end of a 100-character snapshot still qualifies at
							// offset 100.
							return new SquiggleTagContext() { TagRange = squiggleTagRange };
						}
					}
				}
			}
			// Null is returned when the view is null or no squiggle tag with content covers the
			// offset.
			return null;
		}

		/// <summary>
		/// Attempts to open a session with the specified context.
		/// </summary>
		/// <param name="view">The view in which to request the session.</param>
		/// <param name="context">The context for the session.</param>
		/// <returns><c>true</c> if a session is requested; otherwise <c>false</c>.</returns>
		protected override bool RequestSession(IEditorView view, object context) {
			if (view != null) {
				QuickInfoSession session = new QuickInfoSession();
				session.Context = context;

				// A context of any other type leaves the session unopened, and the method returns
				// false.
				SquiggleTagContext squiggleTagContext = (context as SquiggleTagContext);
				if (squiggleTagContext != null) {
					// Content is fetched on every request. Null content opens no session.
					session.Content = squiggleTagContext.TagRange.Tag.ContentProvider.GetContent();
					if (session.Content != null) {
						// The tag range belongs to the snapshot seen when the context was made.
						// Translating it keeps the session range in step with any edits made since
						// then.
						session.Open(view, squiggleTagContext.TagRange.SnapshotRange.TranslateTo(view.CurrentSnapshot));
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region SquiggleTagContext Class

		///////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Represents the context for a squiggle tag.
		/// </summary>
		private class SquiggleTagContext {

			/// <summary>
			/// Determines whether the specified <see cref="Object"/> is equal to the <see cref="SquiggleTagContext"/>.
			/// </summary>
			/// <param name="obj">The <see cref="Object"/> to compare with the <see cref="SquiggleTagContext"/>.</param>
			/// <returns>
			///   <see langword="true"/> if the specified object is equal to the current object from the <see cref="SquiggleTagContext"/>; otherwise, <see langword="false"/>.</returns>
			public override Boolean Equals(Object obj) {
				SquiggleTagContext squiggleTagContext = obj as SquiggleTagContext;
				if (squiggleTagContext == null)
					return false;
				// Two contexts are equal when their tag ranges are equal. GetHashCode uses the
				// same range, so the two stay consistent.
				return squiggleTagContext.TagRange.Equals(this.TagRange);
			}

			/// <summary>
			/// Returns a hash code for the current <see cref="SquiggleTagContext"/>.
			/// </summary>
			/// <returns>
			/// A hash code for the current <see cref="SquiggleTagContext"/>.
			/// </returns>
			public override Int32 GetHashCode() {
				return this.TagRange.GetHashCode();
			}

			#region Public Properties

			/// <summary>
			/// Gets or sets the <see cref="TagSnapshotRange{TTag}"/> containing an <see cref="ISquiggleTag"/> tag.
			/// </summary>
			/// <value>The <see cref="TagSnapshotRange{TTag}"/> containing an <see cref="ISquiggleTag"/> tag.</value>
			public TagSnapshotRange<ISquiggleTag> TagRange { get; set; }

			#endregion

		}

		#endregion

	}

}
