/*
 * Matches typed text as an acronym of an item's text, and both matching and highlighting return
 * null unless the session enables UseAcronyms. The pattern built here drives the shared matching
 * and highlighting logic in the base class, including its cache of the last pattern.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using QuaneniaSoftware.Text;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    internal class AcronymCompletionItemMatcher : RegexCompletionItemMatcherBase
    {
        public override IEnumerable<TextRange> GetHighlightedTextRanges(ICompletionSession session, ICompletionItem item, string text)
        {
            if ((session == null) || ((session.MatchOptions & CompletionMatchOptions.UseAcronyms) != CompletionMatchOptions.UseAcronyms))
            {
                return null;
            }
            return base.GetHighlightedTextRanges(session, item, text);
        }

        protected override Regex GetRegex(string text)
        {
            // Empty or null text yields no pattern, which the base class treats as no match.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            // Builds an anchored pattern with one group per typed character. For "sb" the text
            // becomes "SB" and the pattern becomes ^([sS])[^\p{Lu}\p{Pc}]*?(B). The first letter
            // matches in either case, and later characters match only in upper case. The lazy gap
            // may not cross an uppercase letter or connector punctuation, so "StringBuilder"
            // matches with groups at 0 and 6, while "StringFooBuilder" fails at F.
            text = text.ToUpperInvariant();
            StringBuilder pattern = new StringBuilder();
            if (char.IsLetter(text[0]))
            {
                pattern.Append("^([" + Regex.Escape(char.ToLowerInvariant(text[0]).ToString()) + Regex.Escape(char.ToUpperInvariant(text[0]).ToString()) + "])");
            }
            else
            {
                pattern.Append("^(" + Regex.Escape(text[0].ToString()) + ")");
            }
            for (int i = 1; i < text.Length; i++)
            {
                pattern.Append(@"[^\p{Lu}\p{Pc}]*?");
                pattern.Append("(" + Regex.Escape(text[i].ToString()) + ")");
            }
            return new Regex(pattern.ToString(), RegexOptions.Singleline);
        }

        public override string Key
        {
            get
            {
                return "Acronym";
            }
        }
        public override CompletionSelection Match(ICompletionSession session, IEnumerable items, string text, bool uniqueFullMatchOnly)
        {
            if ((session == null) || ((session.MatchOptions & CompletionMatchOptions.UseAcronyms) != CompletionMatchOptions.UseAcronyms))
            {
                return null;
            }
            return base.Match(session, items, text, uniqueFullMatchOnly);
        }
    }
}
