/*
 * Observable list of completion items built on SimpleObservableCollection and exposed through the
 * item collection interface.
 */
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Utility;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    internal class CompletionItemCollection : SimpleObservableCollection<ICompletionItem>, ICompletionItemCollection, IObservableCollection<ICompletionItem>, IList<ICompletionItem>, ICollection<ICompletionItem>, IEnumerable<ICompletionItem>, IEnumerable
    {
        #region ICollection<ICompletionItem> Members 
        /// <summary>
        /// The explicit ICollection&lt;ICompletionItem&gt;.IsReadOnly simply forwards to the base
        /// class's IsReadOnly value.
        /// </summary>
        bool System.Collections.Generic.ICollection<ICompletionItem>.IsReadOnly
        {
            get
            {
                return base.IsReadOnly;
            }
        }
        #endregion 
    }
}
