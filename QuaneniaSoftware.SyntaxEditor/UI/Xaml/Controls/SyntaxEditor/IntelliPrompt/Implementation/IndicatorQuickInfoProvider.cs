using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {
	
	/// <summary>
	/// Provides quick info for indicators.
	/// </summary>
	public class IndicatorQuickInfoProvider : QuickInfoProviderBase {
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="IndicatorQuickInfoProvider"/> class.
		/// </summary>
		public IndicatorQuickInfoProvider()
			: base("Indicator") {
		}

		#endregion
		
		#region Overridden Methods

		#region ContextTypes

		/// <summary>
		/// Gets the collection of possible context types.
		/// </summary>
		/// <value>A collection of possible context types.</value>
		protected override IEnumerable<Type> ContextTypes {
			get {
				return new Type[] { typeof(IndicatorTagContext) };
			}
		}

		#endregion
		
		#region GetContext
		
		/// <summary>
		/// Returns a context instance used to determine if a session should be invoked.
		/// </summary>
		/// <param name="hitTestResult">The hit test result.</param>
		/// <returns>A context instance or <see langword="null"/> if cannot be done for the specified input.</returns>
		public override object GetContext(IHitTestResult hitTestResult) {
			if (hitTestResult == null)
				throw new ArgumentNullException(nameof(hitTestResult));
			
			// A context is possible only for a hit on the margin keyed "Indicator" over a view
			// line. Every other hit gives null.
			if (hitTestResult.Type == HitTestResultType.ViewMargin) {
				if (hitTestResult.ViewMargin.Key == "Indicator")
					if ((hitTestResult.View != null) && (hitTestResult.ViewLine != null)) {
						// Check mouse location for indicator
						ITagAggregator<IIndicatorTag> tagAggregator = hitTestResult.View.CreateTagAggregator<IIndicatorTag>();
						if (tagAggregator != null) {
							// Tags are collected only for the hit line's snapshot range.
							IEnumerable<TagSnapshotRange<IIndicatorTag>> tagRanges = tagAggregator.GetTags(new NormalizedTextSnapshotRangeCollection(new TextSnapshotRange[] { hitTestResult.ViewLine.SnapshotRange }), null);
							if (tagRanges != null) {
								foreach (TagSnapshotRange<IIndicatorTag> tagRange in tagRanges) {
									if ((tagRange != null) && (tagRange.Tag != null) && (tagRange.Tag.ContentProvider != null)) {
										// Check mouse character position is within the char range
										TextRange characterBounds = hitTestResult.ViewLine.TextRange;
										// A tag is matched by its start offset against the hit
										// line's range, so a tag that starts on an earlier line is
										// not found here. The first match in tag order wins.
										if (characterBounds.IntersectsWith(tagRange.SnapshotRange.StartOffset))
											return new IndicatorTagContext() { TagRange = tagRange };
									}
								}
							}
						}
					}
			}
			
			return null;
		}

		/// <summary>
		/// Returns a context instance used to determine if a session should be invoked.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="offset">The character offset.</param>
		/// <returns>A context instance or <see langword="null"/> if cannot be done for the specified input.</returns>
		public override object GetContext(IEditorView view, int offset) {
			// Requests by offset never produce an indicator context. Only margin hit tests do.
			return null;
		}
		
		#endregion
		
		#region RequestSession

		/// <summary>
		/// Requests an <see cref="IQuickInfoSession"/>.
		/// </summary>
		/// <param name="view">The view to request the session for.</param>
		/// <param name="context">The context information.</param>
		/// <returns>
		/// 	<see langword="true"/> if the session was created; otherwise, <see langword="false"/>.
		/// </returns>
		protected override bool RequestSession(IEditorView view, object context) {
			if (view != null) {
				QuickInfoSession session = new QuickInfoSession();
				session.Context = context;

				IndicatorTagContext indicatorTagContext = context as IndicatorTagContext;
				if (indicatorTagContext != null) {
					session.Content = indicatorTagContext.TagRange.Tag.ContentProvider.GetContent();
					// If the provider gives no content, or the margin or line is missing, no
					// session opens and false is returned.
					if (session.Content != null) {
						IEditorViewMargin indicatorMargin = view.Margins["Indicator"];
						IEditorViewLine viewLine = view.GetViewLine(indicatorTagContext.TagRange.SnapshotRange.StartOffset);
						if (indicatorMargin != null && viewLine != null) {
							// Line bounds are View Committed Coordinates (the scroll position included in coordinates)
							Rect rect = view.TransformFromTextArea(viewLine.Bounds);
							rect.X = 0;
							rect.Y -= 2;
							rect.Width = indicatorMargin.VisualElement.RenderSize.Width;
							rect.Height += 4;
							session.Open(view, PlacementMode.Bottom, view.VisualElement, rect);
							return true;
						}
					}
				}
			}
			return false;
		}
		
		#endregion
		
		#endregion
		
		#region IndicatorTagContext Class

		/// <summary>
		/// Provides a context object for indicators.
		/// </summary>
		private class IndicatorTagContext {
			
			/// <summary>
			/// Gets or sets the tag range.
			/// </summary>
			public TagSnapshotRange<IIndicatorTag> TagRange { get; set; }

			/// <summary>
			/// Returns a value indicating if two objects are equal.
			/// </summary>
			/// <param name="obj">The object to test.</param>
			/// <returns>
			/// 	<c>true</c> if two objects are equal; otherwise, <c>false</c>.
			/// </returns>
			public override bool Equals(object obj) {
				IndicatorTagContext other = obj as IndicatorTagContext;
				if (other == null)
					return false;

				// Equality follows the tag range's own Equals, and GetHashCode must stay
				// consistent with it.
				return ((object)other.TagRange).Equals(this.TagRange);
			}

			/// <summary>
			/// Serves as a hash function for a particular type.
			/// </summary>
			/// <returns>
			/// A hash code for the current <see cref="T:System.Object"/>.
			/// </returns>
			public override int GetHashCode() {
				return this.TagRange.GetHashCode();
			}
		}

		#endregion
	}
}
