using System.Collections.Generic;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for an observable collection of <see cref="ISignatureItem"/> objects.
	/// </summary>
	public interface ISignatureItemCollection : IObservableCollection<ISignatureItem>, IList<ISignatureItem> {
	}

}
