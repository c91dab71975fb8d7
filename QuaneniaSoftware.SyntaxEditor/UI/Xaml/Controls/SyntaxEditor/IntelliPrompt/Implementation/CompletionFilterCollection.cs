/*
 * Keyed observable collection of completion filters that adds no members of its own to
 * KeyedObservableCollection and exposes it through the filter collection interface.
 */
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Utility;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    internal class CompletionFilterCollection : KeyedObservableCollection<ICompletionFilter>, ICompletionFilterCollection, IKeyedObservableCollection<ICompletionFilter>, IObservableCollection<ICompletionFilter>, IList<ICompletionFilter>, ICollection<ICompletionFilter>, IEnumerable<ICompletionFilter>, IEnumerable
    {
    }
}
