using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining {

	/// <summary>
	/// Represents a service that provides <see cref="IOutliningNode"/> instances for a document.
	/// </summary>
	public interface IOutliner {

		/// <summary>
		/// Returns an <see cref="IOutliningSource"/> for the specified <see cref="ITextSnapshot"/>.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to get an <see cref="IOutliningSource"/> for.</param>
		/// <returns>The <see cref="IOutliningSource"/> for the <see cref="ITextSnapshot"/>.</returns>
		IOutliningSource GetOutliningSource(ITextSnapshot snapshot);

		/// <summary>
		/// Gets when to update the outlining.
		/// </summary>
		/// <value>One of the <see cref="AutomaticOutliningUpdateTrigger"/> enumeration values.</value>
		AutomaticOutliningUpdateTrigger UpdateTrigger { get; }

	}

}
