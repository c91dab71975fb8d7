/*
 * Keyed observable collection of completion item matchers that inherits all its behaviour from
 * KeyedObservableCollection and only adds the matcher collection interface.
 */
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Utility;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    internal class CompletionItemMatcherCollection : KeyedObservableCollection<ICompletionItemMatcher>, ICompletionItemMatcherCollection, IKeyedObservableCollection<ICompletionItemMatcher>, IObservableCollection<ICompletionItemMatcher>, IList<ICompletionItemMatcher>, ICollection<ICompletionItemMatcher>, IEnumerable<ICompletionItemMatcher>, IEnumerable
    {
    }
}
