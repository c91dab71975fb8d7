/*
 * Orders completion items by text, ordinally and ignoring case, and picks which text to compare
 * from the session's match options.
 */
using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class CompletionItemSortComparer : IComparer<ICompletionItem>
    {
        public CompletionItemSortComparer(ICompletionSession session)
        {
            if (session == null)
            {
                throw new ArgumentNullException("session");
            }
            this.Session = session;
        }
        public virtual int Compare(ICompletionItem x, ICompletionItem y)
        {
            // With TargetsDisplayText, Text is compared with AutoCompletePreText as the fallback;
            // otherwise the order is reversed. A null item compares as null text, which
            // string.Compare places before any string. For example, "abc" against "ABD" gives a
            // negative result.
            bool targetsDisplayText = (this.Session.MatchOptions & CompletionMatchOptions.TargetsDisplayText) == CompletionMatchOptions.TargetsDisplayText;
            string xText = (x == null) ? null : ((!targetsDisplayText) ? (x.AutoCompletePreText ?? x.Text) : (x.Text ?? x.AutoCompletePreText));
            string yText = (y == null) ? null : ((!targetsDisplayText) ? (y.AutoCompletePreText ?? y.Text) : (y.Text ?? y.AutoCompletePreText));
            return string.Compare(xText, yText, StringComparison.OrdinalIgnoreCase);
        }
        public ICompletionSession Session
        {
            get;
            private set;
        }
    }
}
