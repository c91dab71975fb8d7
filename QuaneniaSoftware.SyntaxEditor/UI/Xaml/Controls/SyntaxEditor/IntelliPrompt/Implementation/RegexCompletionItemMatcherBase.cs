/*
 * Implements matching and highlighting on top of a regex that each subclass builds from the typed
 * text. Match and GetHighlightedTextRanges share a one-entry cache, so GetRegex runs only when the
 * text differs from the previous call to either method. Match scans items in order and reports the
 * first hit as a full or partial selection. Highlighting turns each capture group of the pattern
 * into a range in the item's Text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using QuaneniaSoftware.Text;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public abstract class RegexCompletionItemMatcherBase : CompletionItemMatcherBase
    {
        /// <summary>
        /// The last pattern and the text it was built from. A null pattern is cached as well, so
        /// GetRegex is not called again until the text changes.
        /// </summary>
        internal Regex lastRegex;
        internal string lastText;

        /// <summary>
        /// Return null when no pattern applies; both callers then return null.
        /// </summary>
        protected abstract Regex GetRegex(string text);
        public override IEnumerable<TextRange> GetHighlightedTextRanges(ICompletionSession session, ICompletionItem item, string text)
        {
            if (session == null)
            {
                throw new ArgumentNullException(nameof(session));
            }
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }
            // Highlighting always runs against Text, even when matching uses AutoCompletePreText;
            // a null Text is treated as empty.
            string itemText = item.Text ?? string.Empty;
            if (text != lastText)
            {
                lastText = text;
                lastRegex = GetRegex(text);
            }
            Regex regex = lastRegex;
            if (regex == null)
            {
                return null;
            }
            Match match = regex.Match(itemText);
            // Group 0 is the whole match and is skipped; each further group becomes one range.
            // With the acronym pattern for "sb" on "StringBuilder", the ranges start at 0 and 6,
            // each one character long.
            if (match.Groups.Count > 1)
            {
                System.Collections.Generic.List<TextRange> results = new System.Collections.Generic.List<TextRange>();
                for (int i = 1; i < match.Groups.Count; i++)
                {
                    results.Add(TextRange.FromSpan(match.Groups[i].Index, match.Groups[i].Length));
                }
                return results;
            }
            return null;
        }
        public override CompletionSelection Match(ICompletionSession session, IEnumerable items, string text, bool uniqueFullMatchOnly)
        {
            if (session == null)
            {
                throw new ArgumentNullException(nameof(session));
            }
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }
            if (text != lastText)
            {
                lastText = text;
                lastRegex = GetRegex(text);
            }
            Regex regex = lastRegex;
            if (regex == null)
            {
                return null;
            }
            // TargetsDisplayText selects Text; otherwise AutoCompletePreText is used with Text as
            // the fallback, and null becomes empty.
            bool matchDisplayText = (session.MatchOptions & CompletionMatchOptions.TargetsDisplayText) == CompletionMatchOptions.TargetsDisplayText;
            bool requiresExact = (session.MatchOptions & CompletionMatchOptions.RequiresExact) == CompletionMatchOptions.RequiresExact;
            ICompletionItem matchedItem = null;
            bool isUniqueFullMatch = false;
            // Without uniqueFullMatchOnly, the first matching item ends the scan. With it,
            // scanning continues, and a second matching item returns the first one as Partial at
            // once, skipping the exact-text check. For example, text "Con" over Console and
            // Convert gives Console as Partial.
            foreach (ICompletionItem item in items)
            {
                string itemText = !matchDisplayText ? (item.AutoCompletePreText ?? item.Text) : item.Text;
                if (itemText == null)
                {
                    itemText = string.Empty;
                }
                if (regex.IsMatch(itemText))
                {
                    if (isUniqueFullMatch)
                    {
                        return new CompletionSelection(matchedItem, CompletionSelectionState.Partial);
                    }
                    if (matchedItem == null)
                    {
                        matchedItem = item;
                        isUniqueFullMatch = uniqueFullMatchOnly;
                        if (!isUniqueFullMatch)
                        {
                            break;
                        }
                    }
                }
            }
            if (matchedItem == null)
            {
                return null;
            }
            CompletionSelectionState state = CompletionSelectionState.Full;
            // RequiresExact downgrades the result to Partial unless the typed text equals the
            // matched text ignoring case: "con" against Console is Partial, while "console" is
            // Full.
            if (requiresExact)
            {
                string matchText = !matchDisplayText ? (matchedItem.AutoCompletePreText ?? matchedItem.Text) : matchedItem.Text;
                if (matchText == null)
                {
                    matchText = string.Empty;
                }
                if (!text.Equals(matchText, StringComparison.OrdinalIgnoreCase))
                {
                    state = CompletionSelectionState.Partial;
                }
            }
            return new CompletionSelection(matchedItem, state);
        }
    }
}
