using System;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to start an incremental search, or find the next match of the one in progress.
	/// </summary>
	public class IncrementalSearchAction : EditActionBase
	{
		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to search in.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			// The false argument searches forward; ReverseIncrementalSearchAction passes true.
			view.Searcher.FindNextIncremental(false);
		}
	}
}
