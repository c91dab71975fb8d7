/*
 * Exposes a current selection as an untyped sequence, with an event for when that selection
 * changes.
 */
using System;
using Unity;
using QuaneniaSoftware.Windows.Controls.Ribbon;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	public interface ISelectionContextProvider {
		System.Collections.IEnumerable SelectedObjects { get; }

		event System.EventHandler<System.EventArgs> SelectedObjectsChanged;
	}
}
