using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Analysis;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {
	/// <summary>
	/// Moves to the matching bracket.
	/// </summary>
	public class MoveToMatchingBracketAction : Implementation.EditActionBase {
		
		//* PUBLIC PROPERTIES *********************************************
		
		//************************************************************** CanExecute
		/// <summary>
		/// Returns whether the action can be executed.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		/// <returns>true if the edit action can be executed; otherwise, false.</returns>
		/// <seealso cref="IEditorViewEditActions.CanExecuteAction" />
		public override bool CanExecute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			IEditorDocument document = view.SyntaxEditor.Document;
			return ((document != null) && (document.Language != null) && (document.Language.GetStructureMatcher() != null));
		}
		
		//* PUBLIC METHODS ************************************************
		
		//********************************************************** Execute
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			IEditorDocument document = view.SyntaxEditor.Document;
			if ((document != null) && (document.Language != null)) {
				IStructureMatcher structureMatcher = document.Language.GetStructureMatcher();
				if (structureMatcher != null) {
					TextSnapshotOffset offset = view.Selection.EndSnapshotOffset;
					IStructureMatchResultSet resultSet = structureMatcher.Match(offset, new QuaneniaSoftware.Text.Analysis.Implementation.StructureMatchOptions() { IsNavigationRequest = true });
					if ((resultSet != null) && (resultSet.Results != null) && (resultSet.Results.Count > 1)) {
						// Find the source
						int sourceResultIndex = -1;
						for (int i = 0; i < resultSet.Results.Count; i++) {
							IStructureMatchResult current = resultSet.Results[i];
							if ((current != null) && (current.IsSource)) {
								sourceResultIndex = i;
								break;
							}
						}
						
						// Find the first result after the source
						for (int k = sourceResultIndex + 1; k < resultSet.Results.Count; k++) {
							IStructureMatchResult current = resultSet.Results[k];
							if ((current != null) && (current.NavigationSnapshotOffset != null)) {
								view.Selection.StartOffset = (int)current.NavigationSnapshotOffset.Value;
								return;
							}
						}
						
						// Find the first result before the source
						for (int m = 0; m < sourceResultIndex; m++) {
							IStructureMatchResult current = resultSet.Results[m];
							if ((current != null) && (current.NavigationSnapshotOffset != null)) {
								view.Selection.StartOffset = (int)current.NavigationSnapshotOffset.Value;
								return;
							}
						}
					}
				}
			}
		}
	}
}
