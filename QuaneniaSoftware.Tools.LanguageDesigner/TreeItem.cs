using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Utility;
using System.Collections.ObjectModel;
using System.Collections;

namespace QuaneniaSoftware.Tools.LanguageDesigner {

	/// <summary>
	/// A tree item used for the dock site explorer.
	/// </summary>
	public class TreeItem : DisposableObject {

		/// <summary>
		/// ContextId tells the kind of node: 0 lexer root, 1 macros, 2 dynamic states, 3 one state,
		/// 4 to 6 state children, 7 and 8 programmatic collections, 9 image file.
		/// </summary>
		private int contextId;
		private object dataContext;
		private object headerContext;
		private IEnumerable items;

		/// <summary>
		/// Gets or sets the context id.
		/// </summary>
		/// <value>An <see cref="int" /> value.</value>
		public int ContextId {
			get { return this.contextId; }
			set {
				this.contextId = value;
			}
		}

		/// <summary>
		/// Gets or sets the data context.
		/// </summary>
		/// <value>An <see cref="object" /> value.</value>
		public object DataContext {
			get { return this.dataContext; }
			set { this.dataContext = value; }
		}

		/// <summary>
		/// Disposes the object.
		/// </summary>
		/// <param name="disposing">Indicates whether disposing is occuring.</param>
		protected override void Dispose(bool disposing) {
			// Child disposal runs after the base dispose.
			base.Dispose(disposing);

			if (disposing) {
				// The wrapper is detached from its source collection first, then its child items
				// are disposed.
				var observableTreeItemCollection = this.Items as ObservableTreeItemCollection;
				if (observableTreeItemCollection != null) {
					observableTreeItemCollection.Dispose();
				}
				if (this.Items != null) {
					// Any TreeItem children are disposed, even when Items is a plain collection
					// that this item does not own.
					foreach (var item in this.Items) {
						var treeItem = item as TreeItem;
						if (treeItem != null) {
							treeItem.Dispose();
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the header context.
		/// </summary>
		/// <value>An <see cref="object" /> value.</value>
		public object Header {
			get { return this.headerContext; }
			set { this.headerContext = value; }
		}

		/// <summary>
		/// Gets or sets the collection of the tree item's items.
		/// </summary>
		/// <value>An <see cref="IEnumerable" /> value.</value>
		public IEnumerable Items {
			get { return this.items; }
			set { this.items = value; }
		}
	}

	public class DynamicLexerViewModel : TreeItem {
		public DynamicLexerViewModel(DynamicLexer lexer)
			: base() {
			this.ContextId = TreeItemContextId.DynamicLexer;
			this.DataContext = lexer;
			this.Header = "Dynamic Lexer";
			// A fixed set of children: macros first, then states.
			this.Items = new ObservableCollection<TreeItem>(new TreeItem[] { new DynamicLexicalMacroCollectionViewModel(lexer), new DynamicLexicalStateCollectionViewModel(lexer) });
		}
	}

	public class GenericCollectionLeafViewModel : TreeItem {
		public GenericCollectionLeafViewModel()
			: base() {
		}
	}

	public class DynamicLexicalMacroCollectionViewModel : GenericCollectionLeafViewModel {
		public DynamicLexicalMacroCollectionViewModel(DynamicLexer lexer)
			: base() {
			this.ContextId = TreeItemContextId.DynamicLexicalMacroCollection;
			this.DataContext = lexer;
			this.Header = "Lexical Macros";
			// The lexer's macro collection is used directly, so its elements are not TreeItems and
			// the dispose loop skips them.
			this.Items = lexer.LexicalMacros;
		}
	}

	public class GenericCollectionBranchViewModel : TreeItem {
		public GenericCollectionBranchViewModel()
			: base() {
		}
	}

	public class DynamicLexicalStateCollectionViewModel : GenericCollectionBranchViewModel {
		public DynamicLexicalStateCollectionViewModel(DynamicLexer lexer)
			: base() {
			this.ContextId = TreeItemContextId.DynamicLexicalStateCollection;
			this.DataContext = lexer;
			this.Header = "Lexical States";
			// Wrapped so the tree follows states added to or removed from the lexer.
			this.Items = new ObservableDynamicLexicalStateTreeItemCollection(lexer.LexicalStates);
		}
	}

	/// <summary>
	/// A tree item used for the dock site explorer.
	/// </summary>
	public class DynamicLexicalStateViewModel : GenericCollectionLeafViewModel {
		public DynamicLexicalStateViewModel(DynamicLexicalState lexicalState)
			: base() {
			this.ContextId = TreeItemContextId.DynamicLexicalState;
			this.DataContext = lexicalState;
			this.Header = lexicalState.Key;
			this.Items = new ObservableCollection<TreeItem>(new TreeItem[] { 
				new DynamicLexicalStateChildCollectionViewModel(lexicalState, TreeItemContextId.DynamicLexicalScopeCollection, lexicalState.LexicalScopes),
				new DynamicLexicalStateChildCollectionViewModel(lexicalState, TreeItemContextId.DynamicChildLexicalStateCollection, lexicalState.ChildLexicalStates),
				new DynamicLexicalStateChildCollectionViewModel(lexicalState, TreeItemContextId.DynamicLexicalPatternGroupCollection, lexicalState.LexicalPatternGroups)
			});
		}
	}

	/// <summary>
	/// A tree item used for the dock site explorer.
	/// </summary>
	public class DynamicLexicalStateChildCollectionViewModel : GenericCollectionLeafViewModel {
		public DynamicLexicalStateChildCollectionViewModel(DynamicLexicalState lexicalState, int contextId, IEnumerable collection)
			: base() {
			this.ContextId = contextId;
			this.DataContext = lexicalState;
			// A contextId other than the scope, child state or pattern group collection ids leaves Header null.
			switch (contextId) {
				case TreeItemContextId.DynamicLexicalScopeCollection:
					this.Header = "Scopes";
					break;
				case TreeItemContextId.DynamicChildLexicalStateCollection:
					this.Header = "Child States";
					break;
				case TreeItemContextId.DynamicLexicalPatternGroupCollection:
					this.Header = "Pattern Groups";
					break;
			}
			this.Items = collection;
		}
	}

	public class DataflowLexerViewModel : TreeItem {
		public DataflowLexerViewModel(DataflowLexer lexer)
			: base() {
			this.ContextId = TreeItemContextId.DataflowLexer;
			this.DataContext = lexer;
			this.Header = "Oslo Dataflow ('M' Lang Defs) Lexer";
			// The description says this child has no Items.
			this.Items = new ObservableCollection<TreeItem>(new TreeItem[] { new DataflowLexerImageFileViewModel(lexer) });
		}
	}

	public class DataflowLexerImageFileViewModel : TreeItem {
		public DataflowLexerImageFileViewModel(DataflowLexer lexer)
			: base() {
			this.ContextId = TreeItemContextId.DataflowLexerImageFile;
			this.DataContext = lexer;
			this.Header = "Image File";
		}
	}

	#region ObservableTreeItemCollection

	/// <summary>
	/// Defines an <see cref="ObservableCollection{T}" /> for <see cref="TreeItem" /> objects.
	/// </summary>
	public abstract class ObservableTreeItemCollection : ObservableCollection<TreeItem>, IDisposable {

		/// <summary>
		/// Kept so Dispose can unsubscribe; the source collection's event holds this wrapper alive
		/// until then.
		/// </summary>
		private System.Collections.Specialized.INotifyCollectionChanged baseCollection;

		/// <summary>
		/// Creates a tree item for a collection item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns>A <see cref="TreeItem" /> instance or <c>null</c> if no tree item is necessary.</returns>
		protected abstract TreeItem CreateTreeItem(object item);


		/// <summary>
		/// Initializes a new instance of the <see cref="ObservableTreeItemCollection" /> class.
		/// </summary>
		/// <param name="baseCollection">A base <see cref="INotifyCollectionChanged" />.</param>
		public ObservableTreeItemCollection(System.Collections.Specialized.INotifyCollectionChanged baseCollection)
			: base() {
			// Subscribes before copying the current items, so a change made during construction
			// still triggers the handler.
			if (baseCollection == null) throw new ArgumentNullException("baseCollection");

			this.baseCollection = baseCollection;

			baseCollection.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(baseCollection_CollectionChanged);

			// A source that cannot be enumerated starts empty and fills only through Add
			// notifications.
			var enumerableCollection = baseCollection as IEnumerable;
			if (enumerableCollection != null) {
				foreach (var item in enumerableCollection) {
					// A null from CreateTreeItem means the item gets no node. Because skipped
					// items leave no node, indexes no longer line up with the source collection.
					var treeItem = this.CreateTreeItem(item);
					if (treeItem != null) this.Add(treeItem);
				}
			}
		}

		/// <summary>
		/// Called when the collection has changed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void baseCollection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			switch (e.Action) {
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					// Source indexes are used as wrapper indexes; an Add with no index (-1) is
					// ignored.
					if ((e.NewItems != null) && (e.NewStartingIndex >= 0)) {
						int newIndex = e.NewStartingIndex;
						for (int i = 0; i < e.NewItems.Count; i++) {
							var treeItem = this.CreateTreeItem(e.NewItems[i]);
							// newIndex moves forward only on inserts, so the items in a batch stay
							// in order.
							if (treeItem != null) this.Insert(newIndex++, treeItem);
						}
					}
					break;

				// Move and Replace are ignored, so after these the wrapper can be out of step with
				// its source.
				case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
					break;

				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
					if ((e.OldItems != null) && (e.OldStartingIndex >= 0)) {
						// Removing at the same index repeatedly removes a contiguous block,
						// because each removal shifts the next item down.
						for (int i = 0; i < e.OldItems.Count; i++) this.RemoveAt(e.OldStartingIndex);
					}
					break;

				case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
					break;

				default:
					// Reset clears the wrapper without rebuilding it, so it stays empty until
					// later Adds arrive.
					this.Clear();
					break;
			}
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose() {
			// Removing a newly created delegate works because delegates with the same target and
			// method compare equal.
			this.baseCollection.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(baseCollection_CollectionChanged);
		}

	}

	/// <summary>
	/// Defines an <see cref="ObservableCollection{T}" /> for <see cref="TreeItem" /> objects
	/// wrapping <see cref="DynamicLexicalState" /> objects.
	/// </summary>
	public class ObservableDynamicLexicalStateTreeItemCollection : ObservableTreeItemCollection {

		/// <summary>
		/// Initializes a new instance of the <see cref="ObservableDynamicLexicalStateTreeItemCollection" /> class.
		/// </summary>
		/// <param name="baseCollection">A base <see cref="INotifyCollectionChanged" />.</param>
		public ObservableDynamicLexicalStateTreeItemCollection(System.Collections.Specialized.INotifyCollectionChanged baseCollection)
			: base(baseCollection) {
		}

		/// <summary>
		/// Creates a tree item for a collection item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns>A <see cref="TreeItem" /> instance or <c>null</c> if no tree item is necessary.</returns>
		protected override TreeItem CreateTreeItem(object item) {
			// Throws InvalidCastException for any item that is not a DynamicLexicalState.
			return new DynamicLexicalStateViewModel((DynamicLexicalState)item);
		}

	}

	#endregion  

	public class ProgrammaticLexerViewModel : TreeItem {
		public ProgrammaticLexerViewModel(ProgrammaticLexer lexer) {
			this.ContextId = TreeItemContextId.ProgrammaticLexer;
			this.DataContext = lexer;
			// Only the header text depends on IsMergable; the children are the same either way.
			this.Header = (lexer.IsMergable) ?
				"Programmatic Mergable Lexer" :
				"Programmatic Non-Mergable Lexer";
			this.Items = new ObservableCollection<TreeItem>(new TreeItem[] { new ProgrammaticLexicalStateCollectionViewModel(lexer), new ProgrammaticTokenCollectionViewModel(lexer) });
		}
	}

	public class ProgrammaticLexicalStateCollectionViewModel : TreeItem {
		public ProgrammaticLexicalStateCollectionViewModel(ProgrammaticLexer lexer) {
			this.ContextId = TreeItemContextId.ProgrammaticLexicalStateCollection;
			this.DataContext = lexer;
			this.Header = "Lexical States";
		}
	}

	public class ProgrammaticTokenCollectionViewModel : TreeItem {
		public ProgrammaticTokenCollectionViewModel(ProgrammaticLexer lexer) {
			this.ContextId = TreeItemContextId.ProgrammaticTokenCollection;
			this.DataContext = lexer;
			this.Header = "Token Declarations";
		}
	}

}
