using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects to a matching bracket.
	/// </summary>
	public class SelectToMatchingBracketAction : EditActionBase {

		/// <summary>
		/// Returns a value indicating if the action can be executed on the specified view.
		/// </summary>
		/// <param name="view">The view to check.</param>
		/// <returns><c>true</c> if the action can be executed; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override bool CanExecute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			// We can execute based on the presence of a structure matcher for the current language
			var document = view.SyntaxEditor.Document;
			// The action is offered only if the document, its language and a structure matcher all
			// exist.
			return ((document != null) && (document.Language != null) && (document.Language.GetStructureMatcher() != null));
		}

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <param name="view">The view to execute the action on.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override void Execute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			var document = view.SyntaxEditor.Document;
			if ((document != null) && (document.Language != null)) {
				var structureMatcher = document.Language.GetStructureMatcher();
				if (structureMatcher != null) {
					// Matching starts from the selection end, the side the caret is on.
					var snapshotOffset = view.Selection.EndSnapshotOffset;

					// Try to find a matching bracket
					var structureMatchResultSet = structureMatcher.Match(snapshotOffset, new Text.Analysis.Implementation.StructureMatchOptions() { IsNavigationRequest = true });
					// At least two results are needed, a source and something to jump to.
					if ((structureMatchResultSet != null) && (structureMatchResultSet.Results != null) && (structureMatchResultSet.Results.Count > 1)) {

						// If no result is marked as source, the index stays -1 and the forward
						// search scans the whole list.
						int sourceIndex = -1;
						Text.Analysis.IStructureMatchResult sourceStructureMatchResult = null;
						for (int index = 0; index < structureMatchResultSet.Results.Count; index++) {
							var item = structureMatchResultSet.Results[index];
							if ((item != null) && (item.IsSource == true)) {
								sourceIndex = index;
								sourceStructureMatchResult = item;
								break;
							}
						}

						Text.Analysis.IStructureMatchResult targetStructureMatchResult = null;
						// The target is the first result after the source that has a navigation
						// offset.
						for (int index = (sourceIndex + 1); index < structureMatchResultSet.Results.Count; index++) {
							var item = structureMatchResultSet.Results[index];
							if ((item != null) && (item.NavigationSnapshotOffset != null)) {
								targetStructureMatchResult = item;
								break;
							}
						}

						if (targetStructureMatchResult == null) {
							// If nothing follows the source, the search wraps to results before
							// it.
							for (int index = 0; index < sourceIndex; index++) {
								var item = structureMatchResultSet.Results[index];
								if ((item != null) && (item.NavigationSnapshotOffset != null)) {
									targetStructureMatchResult = item;
									break;
								}
							}
						}

						if (targetStructureMatchResult != null) {
							// With a source offset the selection spans source to target; without
							// it only the end moves to the target.
							if ((sourceStructureMatchResult != null) && (sourceStructureMatchResult.NavigationSnapshotOffset != null))
								view.Selection.SelectRange(new TextRange(sourceStructureMatchResult.NavigationSnapshotOffset.Value, targetStructureMatchResult.NavigationSnapshotOffset.Value));
							else
								view.Selection.EndOffset = targetStructureMatchResult.NavigationSnapshotOffset.Value;
						}
					}
				}
			}
		}
	}
}
