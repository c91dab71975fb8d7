using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>
	/// Mirrors a list of items as <see cref="SelectableItemViewModelDecorator{T}"/> instances, so that a view can bind to
	/// their selection, and follows the changes of the list.
	/// </summary>
	/// <typeparam name="T">The type of the wrapped items.</typeparam>
	public class SelectableItemViewModelDecoratorObservableCollection<T> : ObservableCollection<SelectableItemViewModelDecorator<T>> {

		private readonly IList<T> items;
		private bool isMoving;

		/// <summary>
		/// Occurs when the selection changes.
		/// </summary>
		public event EventHandler SelectionChanged;

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="items">The list to mirror; if it raises collection changes, they are followed.</param>
		public SelectableItemViewModelDecoratorObservableCollection(IList<T> items) {
			if (items == null) throw new ArgumentNullException("items");
			this.items = items;
			foreach (T item in items) this.Add(this.CreateDecorator(item));

			var notifyingItems = items as INotifyCollectionChanged;
			if (notifyingItems != null) notifyingItems.CollectionChanged += this.OnItemsCollectionChanged;
		}

		/// <summary>
		/// Gets whether any item is selected.
		/// </summary>
		public bool HasSelection {
			get { return this.Any(d => d.IsSelected); }
		}

		/// <summary>
		/// Gets whether an item can move up one place.
		/// </summary>
		public bool CanMoveUp(SelectableItemViewModelDecorator<T> decorator) {
			return this.IndexOf(decorator) > 0;
		}

		/// <summary>
		/// Gets whether an item can move down one place.
		/// </summary>
		public bool CanMoveDown(SelectableItemViewModelDecorator<T> decorator) {
			int index = this.IndexOf(decorator);
			return (index != -1) && (index < this.Count - 1);
		}

		/// <summary>
		/// Gets whether an item is in the list.
		/// </summary>
		public bool ContainsWrappedItem(T item) {
			return this.FindDecorator(item) != null;
		}

		/// <summary>
		/// Gets the index of the first selected item, or <c>null</c> when none is selected.
		/// </summary>
		public int? GetIndexOfFirstSelectedItem() {
			for (int index = 0; index < this.Count; index++) {
				if (this[index].IsSelected) return index;
			}
			return null;
		}

		/// <summary>
		/// Gets the selected items, in list order.
		/// </summary>
		public IEnumerable<T> GetSelectedItems() {
			return this.Where(d => d.IsSelected).Select(d => d.Item).ToArray();
		}

		/// <summary>
		/// Moves an item up one place, in the list too.
		/// </summary>
		public void MoveUp(SelectableItemViewModelDecorator<T> decorator) {
			if (this.CanMoveUp(decorator)) this.MoveItem(this.IndexOf(decorator), -1);
		}

		/// <summary>
		/// Moves an item down one place, in the list too.
		/// </summary>
		public void MoveDown(SelectableItemViewModelDecorator<T> decorator) {
			if (this.CanMoveDown(decorator)) this.MoveItem(this.IndexOf(decorator), 1);
		}

		/// <summary>
		/// Selects every item.
		/// </summary>
		public void SelectAll() {
			foreach (var decorator in this) decorator.IsSelected = true;
		}

		/// <summary>
		/// Selects an item.
		/// </summary>
		/// <param name="item">The item to select.</param>
		/// <param name="rangeSelect">Whether the item is added to the selection; otherwise it becomes the only selected item.</param>
		public void SelectWrappedItem(T item, bool rangeSelect) {
			var target = this.FindDecorator(item);
			if (!rangeSelect) {
				foreach (var decorator in this) {
					if (decorator != target) decorator.IsSelected = false;
				}
			}
			if (target != null) target.IsSelected = true;
		}

		private SelectableItemViewModelDecorator<T> CreateDecorator(T item) {
			var decorator = new SelectableItemViewModelDecorator<T>(item);
			decorator.PropertyChanged += this.OnDecoratorPropertyChanged;
			return decorator;
		}

		private SelectableItemViewModelDecorator<T> FindDecorator(T item) {
			return this.FirstOrDefault(d => EqualityComparer<T>.Default.Equals(d.Item, item));
		}

		private void MoveItem(int index, int offset) {
			T item = this.items[index];
			this.isMoving = true;
			try {
				this.items.RemoveAt(index);
				this.items.Insert(index + offset, item);
			}
			finally {
				this.isMoving = false;
			}
			this.Move(index, index + offset);
		}

		private void OnDecoratorPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "IsSelected") this.OnSelectionChanged();
		}

		private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if (this.isMoving) return;

			bool hadSelectedItemRemoved = false;
			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:
					for (int index = 0; index < e.NewItems.Count; index++)
						this.Insert(e.NewStartingIndex + index, this.CreateDecorator((T)e.NewItems[index]));
					break;
				case NotifyCollectionChangedAction.Remove:
					for (int index = 0; index < e.OldItems.Count; index++) {
						hadSelectedItemRemoved |= this.RemoveDecoratorAt(e.OldStartingIndex);
					}
					break;
				case NotifyCollectionChangedAction.Replace:
					for (int index = 0; index < e.NewItems.Count; index++) {
						hadSelectedItemRemoved |= this.RemoveDecoratorAt(e.NewStartingIndex + index);
						this.Insert(e.NewStartingIndex + index, this.CreateDecorator((T)e.NewItems[index]));
					}
					break;
				case NotifyCollectionChangedAction.Move:
					this.Move(e.OldStartingIndex, e.NewStartingIndex);
					break;
				default:
					hadSelectedItemRemoved = this.HasSelection;
					foreach (var decorator in this) decorator.PropertyChanged -= this.OnDecoratorPropertyChanged;
					this.Clear();
					foreach (T item in this.items) this.Add(this.CreateDecorator(item));
					break;
			}
			if (hadSelectedItemRemoved) this.OnSelectionChanged();
		}

		private bool RemoveDecoratorAt(int index) {
			var decorator = this[index];
			decorator.PropertyChanged -= this.OnDecoratorPropertyChanged;
			this.RemoveAt(index);
			return decorator.IsSelected;
		}

		private void OnSelectionChanged() {
			var handler = this.SelectionChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

	}
}
