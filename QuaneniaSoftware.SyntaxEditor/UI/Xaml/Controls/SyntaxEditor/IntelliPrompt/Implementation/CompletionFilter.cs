/*
 * General-purpose completion filter whose decision comes from a caller-supplied delegate, with its
 * display settings stored as plain properties.
 */
using System;
using QuaneniaSoftware.Text.Utility;
using Windows.UI.Xaml.Controls;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class CompletionFilter : ICompletionFilter, IKeyedObject
    {
        private CompletionFilterPredicate predicate;

        /// <summary>
        /// The key must be non-null, though an empty string is accepted; the predicate may be null.
        /// </summary>
        public CompletionFilter(string key, CompletionFilterPredicate predicate)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            this.Key = key;
            this.predicate = predicate;
        }
        public object Content
        {
            get;
            set;
        }
        public CompletionFilterDisplayMode DisplayMode
        {
            get;
            set;
        }
        /// <summary>
        /// With no predicate every item yields false; otherwise the delegate's answer is returned
        /// unchanged.
        /// </summary>
        public virtual bool Filter(ICompletionSession session, ICompletionItem item)
        {
            return this.predicate != null && this.predicate(session, item);
        }
        public string GroupName
        {
            get;
            set;
        }
        public bool IsActive
        {
            get;
            set;
        }
        public string Key
        {
            get;
            private set;
        }
        public object ToolTip
        {
            get;
            set;
        }
    }
}
