using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to incrementally search backwards to a given string or pattern.
	/// </summary>
	public class ReverseIncrementalSearchAction : EditActionBase
	{
		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			// The true argument runs the incremental search backwards. All other search behaviour
			// comes from the view's searcher.
			view.Searcher.FindNextIncremental(true);
		}
	}
}
