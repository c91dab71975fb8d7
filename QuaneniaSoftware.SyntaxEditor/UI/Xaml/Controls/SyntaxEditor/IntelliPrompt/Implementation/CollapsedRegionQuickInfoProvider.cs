/*
 * Shows a quick info tip with the text inside a collapsed region when the pointer is over that
 * region's intra-text spacer. A hit test over a non-empty spacer whose tag is a collapsed-region
 * tag produces a private context holding that tag range. RequestSession turns the context into a
 * session whose content is the plain text of the range, and opens it over the same range.
 * Offset-based lookups never produce a context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Utility;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class CollapsedRegionQuickInfoProvider : QuickInfoProviderBase
    {
        /// <summary>
        /// Context compared by tag range, so two hit tests over the same spacer give equal contexts
        /// with equal hashes.
        /// </summary>
        private class CollapsedRegionContext
        {
            public override bool Equals(object obj)
            {
                CollapsedRegionQuickInfoProvider.CollapsedRegionContext collapsedRegionContext = obj as CollapsedRegionQuickInfoProvider.CollapsedRegionContext;
                return collapsedRegionContext != null && collapsedRegionContext.TagRange.Equals(this.TagRange);
            }
            public override int GetHashCode()
            {
                return this.TagRange.GetHashCode();
            }

            public TagSnapshotRange<IIntraTextSpacerTag> TagRange;
        }

        /// <summary>
        /// Maximum length handed to PlainTextContentProvider when building the tip content.
        /// </summary>
        private int maxLength = 300;

        /// <summary>
        /// Registers under the key CollapsedRegion and places itself before the entry keyed
        /// SquiggleTag.
        /// </summary>
        public CollapsedRegionQuickInfoProvider()
            : base("CollapsedRegion", new Ordering[]
			{
				new Ordering("SquiggleTag", OrderPlacement.Before)
			})
        {
        }
        /// <summary>
        /// Only the private context type is declared as a context this provider handles.
        /// </summary>
        protected override IEnumerable<Type> ContextTypes
        {
            get
            {
                return new Type[]
				{
					typeof(CollapsedRegionQuickInfoProvider.CollapsedRegionContext)
				};
            }
        }
        /// <summary>
        /// Virtual, so subclasses can supply different content for the same snapshot range.
        /// </summary>
        protected virtual object GetContent(TextSnapshotRange snapshotRange)
        {
            return PlainTextContentProvider.FromSnapshotRange(snapshotRange, this.maxLength).GetContent();
        }
        public override object GetContext(IHitTestResult hitTestResult)
        {
            if (hitTestResult == null)
            {
                throw new ArgumentNullException("hitTestResult");
            }
            // Needs both the spacer result type and a tag; zero-length spacers and tags that are
            // not collapsed-region tags fall through to null.
            if (hitTestResult.Type == HitTestResultType.ViewTextAreaOverIntraTextSpacer && hitTestResult.IntraTextSpacerTag != null)
            {
                if (!hitTestResult.IntraTextSpacerTag.SnapshotRange.IsZeroLength && hitTestResult.IntraTextSpacerTag.Tag is ICollapsedRegionTag)
                {
                    return new CollapsedRegionQuickInfoProvider.CollapsedRegionContext
                    {
                        TagRange = hitTestResult.IntraTextSpacerTag
                    };
                }
            }
            return null;
        }
        public override object GetContext(IEditorView view, int offset)
        {
            return null;
        }
        protected override bool RequestSession(IEditorView view, object context)
        {
            QuickInfoSession quickInfoSession = new QuickInfoSession();
            quickInfoSession.Context = context;
            CollapsedRegionQuickInfoProvider.CollapsedRegionContext collapsedRegionContext = context as CollapsedRegionQuickInfoProvider.CollapsedRegionContext;
            // A session is created for any context but is opened only for a
            // CollapsedRegionContext; any other context returns false and leaves the session
            // unopened.
            if (collapsedRegionContext != null)
            {
                TextSnapshotRange snapshotRange = collapsedRegionContext.TagRange.SnapshotRange;
                quickInfoSession.Content = this.GetContent(snapshotRange);
                quickInfoSession.Open(view, snapshotRange.TextRange);
                return true;
            }
            return false;
        }
    }
}
