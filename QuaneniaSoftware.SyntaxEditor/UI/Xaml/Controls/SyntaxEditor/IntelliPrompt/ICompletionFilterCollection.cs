using System.Collections.Generic;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for a keyed observable collection of <see cref="ICompletionFilter"/> objects.
	/// </summary>
	public interface ICompletionFilterCollection : IKeyedObservableCollection<ICompletionFilter>, IList<ICompletionFilter> {
	}

}
