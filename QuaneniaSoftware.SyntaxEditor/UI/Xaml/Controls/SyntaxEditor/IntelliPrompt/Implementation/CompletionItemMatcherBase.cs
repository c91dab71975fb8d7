/*
 * Base for completion item matchers: subclasses must supply a key and a Match method, while
 * GetHighlightedTextRanges returns null unless overridden.
 */
using System.Collections;
using System.Collections.Generic;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public abstract class CompletionItemMatcherBase : ICompletionItemMatcher, QuaneniaSoftware.Text.Utility.IKeyedObject
    {
        public abstract string Key { get; }
        public abstract CompletionSelection Match(ICompletionSession session, IEnumerable items, string text, bool uniqueFullMatchOnly);
        public virtual IEnumerable<QuaneniaSoftware.Text.TextRange> GetHighlightedTextRanges(ICompletionSession session, ICompletionItem item, string text)
        {
            return null;
        }
    }
}
