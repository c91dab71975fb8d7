using System.Collections.Generic;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for a keyed observable collection of <see cref="ICompletionItemMatcher"/> objects, tried in order.
	/// </summary>
	public interface ICompletionItemMatcherCollection : IKeyedObservableCollection<ICompletionItemMatcher>, IList<ICompletionItemMatcher> {
	}

}
