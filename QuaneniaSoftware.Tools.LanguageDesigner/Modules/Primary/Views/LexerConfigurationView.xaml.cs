#region Using Directives

using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Dialogs;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Wizard;
using Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

#endregion

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views
{
	/// <summary>
	/// Interaction logic for LexerConfigurationView.xaml
	/// </summary>
	public partial class LexerConfigurationView : ActiveAwareDocumentWindowBase
	{
		/// <summary>
		/// Key under which list items are stored on the in-process clipboard below. It is not the
		/// system clipboard, so data copied here is not seen by other applications.
		/// </summary>
		private const string ClipboardType = "LanguageDesigner";
		/// <summary>
		/// Gets the view model.
		/// </summary>
		/// <value>The view model.</value>
		public LexerConfigurationViewModel ViewModel { get { return DataContext as LexerConfigurationViewModel; } }

		/// <summary>
		/// Provides an in-process clipboard for list items.
		/// </summary>
		private static class Clipboard
		{
			private static object dataObject;

			public static bool ContainsData(string name)
			{
				return (dataObject != null);
			}

			public static object GetData(string name)
			{
				return dataObject;
			}

			public static void SetData(string name, object data)
			{
				dataObject = data;
			}
		}

		/// <summary>
		/// A class which represents a context within the tree.
		/// </summary>
		private class TreeItemContext
		{
			private object data;
			private int id;

			/// <summary>
			/// Gets or sets the data.
			/// </summary>
			/// <value>The data.</value>
			public object Data { get => data; set => data = value; }
			/// <summary>
			/// Gets or sets the id.
			/// </summary>
			/// <value>The id.</value>
			public int Id { get => id; set => id = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LexerConfigurationView"/> class.
		/// </summary>
		/// <param name="dockSite">The owning <see cref="DockSite"/>.</param>
		public LexerConfigurationView(DockSite dockSite) : base(dockSite)
		{
			// Initialize the component
			InitializeComponent();
		}

		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnIsKeyboardFocusWithinChanged(e);

			if (IsKeyboardFocusWithin)
			{
				// The shared properties window follows this view when it gets keyboard focus.
				UpdatePropertyGrid();
			}
		}

		/// <summary>
		/// Generic adds object to given collection.
		/// </summary>
		/// <typeparam name="ItemType">The <see cref="Type"/> of item.</typeparam>
		/// <param name="collection">The collection to modify.</param>
		/// <param name="description">The collection item description.</param>
		/// <param name="createItem">An implementation of a function whose single argument specifies the item key.  The return value is the newly instantiated object.</param>
		private void OnGenericCollectionAdd<ItemType>(IList<ItemType> collection, string description, Func<string, ItemType> createItem) where ItemType : IKeyedObject
		{
			var lb = ItemListBox;
			if (lb == null) return;

			StringBuilder sb = new StringBuilder();
			int count = 0;
			// The title pluralises the description by appending "s".
			AddNewWindow window = new AddNewWindow() { Title = string.Format("Add {0}s", description) };
			window.Owner = ((ViewModel.Container).Resolve<Shell>());
			// If the dialog is cancelled, nothing is added and no message is shown.
			if (window.ShowDialog() == true)
			{
				string[] names = window.Results;
				foreach (string item in names)
				{
					if (!string.IsNullOrEmpty(item) && (item.Trim().Length > 0))
					{
						// Create the new item
						ItemType newItem = createItem(item.Trim());

						// Check if we have a new unique key
						if (!char.IsLetter(newItem.Key[0]) || (char.ToLower(newItem.Key[0]) == char.ToUpper(newItem.Key[0])))
						{
							sb.AppendFormat("The key '{0}' must start with a letter that has a distinct upper and lowercase variation.\r\n", newItem.Key);
							continue;
						}
						else if (collection.ContainsKeyedObject(newItem.Key))
						{
							sb.AppendFormat("The key '{0}' is already declared.\r\n", newItem.Key);
							continue;
						}

						// Add the new item
						collection.Insert(lb.SelectedIndex + 1, newItem);
						lb.SelectedIndex += 1;
						count++;
					}
				}
			}
			if (sb.Length > 0)
			{
				// Rejected names are reported together in one message after the loop, so valid
				// names in the same batch are still added.
				MessageBox.Show(sb.ToString(), "Invalid Input", MessageBoxButton.OK, MessageBoxImage.Warning);
			}
			if (count > 0)
			{
				PropertiesViewModel pvm = this.ViewModel.Container.Resolve<PropertiesViewModel>();
				// Passing false here, unlike ActivatePropertiesToolWindow, which passes true. The
				// properties view model is only touched when at least one item was added.
				if (pvm != null) pvm.Activate(false);
			}
		}

		/// <summary>
		/// Generic clear of collection.
		/// </summary>
		/// <param name="collection">The collection to modify.</param>
		/// <param name="description">The collection item description.</param>
		private void OnGenericCollectionClear(IList collection, string description)
		{
			if ((MessageBox.Show(string.Format("Would you like to clear the {0}s list?", description), "Clear", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes))
			{
				collection.Clear();
			}
		}

		/// <summary>
		/// Generic move of collection item.
		/// </summary>
		/// <param name="collection">The collection to modify.</param>
		/// <param name="moveDown">
		/// 	<b>true</b> to move down; otherwise <b>false</b>.
		/// </param>
		private void OnGenericCollectionMove(IList collection, bool moveDown)
		{
			var lb = ItemListBox;
			if ((lb == null) || (lb.SelectedItems.Count == 0)) return;

			object[] items = new object[lb.SelectedItems.Count];
			lb.SelectedItems.CopyTo(items, 0);
			// When moving down, the items are processed bottom first so that a selected item never
			// swaps with another selected item that has not moved yet. For example, with items at
			// 2 and 3 selected, 3 moves to 4 and then 2 moves to 3.
			if (moveDown) Array.Reverse(items);

			foreach (var item in items)
			{
				// The index is looked up again on every pass because earlier moves shift the
				// positions. This relies on the list box showing the collection in the same order,
				// so list index equals collection index.
				int currentIndex = lb.Items.IndexOf(item);
				if (moveDown)
				{
					// Move it down
					if (currentIndex < collection.Count - 1)
					{
						var dtList = collection[currentIndex];
						collection.RemoveAt(currentIndex);
						collection.Insert(currentIndex + 1, dtList);
					}
				}
				else if (!moveDown)
				{
					// Move it up
					if (currentIndex > 0)
					{
						var dtList = collection[currentIndex];
						collection.RemoveAt(currentIndex);
						collection.Insert(currentIndex - 1, dtList);
					}
				}
			}
			// The order is restored so that items[0] is again the first item of the original
			// selection before it is reselected.
			if (moveDown) Array.Reverse(items);
			// Setting SelectedItem replaces the multi-selection with this single item.
			lb.SelectedItem = items[0];
		}

		/// <summary>
		/// Generic remove of collection item.
		/// </summary>
		/// <param name="collection">The collection to modify.</param>
		/// <param name="description">The collection item description.</param>
		private void OnGenericCollectionRemove(IList collection, string description)
		{
			var lb = ItemListBox;
			if (lb == null) return;

			object[] items = new object[lb.SelectedItems.Count];
			lb.SelectedItems.CopyTo(items, 0);

			if ((MessageBox.Show(string.Format("Would you like to remove the {0} selected {1}(s)?", items.Length, description), "Remove", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes))
			{
				foreach (var item in items)
				{
					// The index is resolved per item, after earlier removals, because removing an
					// item shifts every later index down by one.
					int index = lb.Items.IndexOf(item);
					collection.RemoveAt(index);
					// Select a new index
					lb.SelectedIndex = Math.Min(collection.Count - 1, Math.Max(0, (index - 1)));
				}
			}
		}

		/// <summary>
		/// Called when the dynamic lexical pattern has been added.
		/// </summary>
		/// <param name="collection">The collection.</param>
		private void OnDynamicLexicalPatternGroupAdd(IList<DynamicLexicalPatternGroup> collection)
		{
			var lb = ItemListBox;
			if (lb == null) return;

			// Add a pattern
			DynamicLexicalPatternGroup item = new DynamicLexicalPatternGroup();
			// Insert after the current selection. With none selected, the item goes at index 0.
			int index = (ItemListBox.SelectedIndex + 1);
			collection.Insert(index, item);
			ItemListBox.SelectedIndex = index;
			ActivatePropertiesToolWindow();
		}

		/// <summary>
		/// Called when the dynamic match state has been added.
		/// </summary>
		/// <param name="collection">The collection.</param>
		private void OnDynamicLexicalScopeAdd(IList<DynamicLexicalScope> collection)
		{
			var lb = ItemListBox;
			if (lb == null) return;

			DynamicLexicalScope item = new DynamicLexicalScope()
			{
				StartLexicalPatternGroup = new DynamicLexicalPatternGroup(),
				EndLexicalPatternGroup = new DynamicLexicalPatternGroup(),
			};
			// A new scope gets placeholder start and end patterns so that each group is not empty.
			item.StartLexicalPatternGroup.Patterns.Add("(Enter start pattern)");
			item.EndLexicalPatternGroup.Patterns.Add("(Enter end pattern)");
			int index = (ItemListBox.SelectedIndex + 1);
			collection.Insert(index, item);
			ItemListBox.SelectedIndex = index;
			ActivatePropertiesToolWindow();
		}

		/// <summary>
		/// Makes sure the properties tool window is active.
		/// </summary>
		private void ActivatePropertiesToolWindow()
		{
			PropertiesViewModel pvm = this.ViewModel.Container.Resolve<PropertiesViewModel>();
			if (pvm != null) pvm.Activate(true);
		}

		/// <summary>
		/// Changes the context.
		/// </summary>
		/// <param name="contextId">The new context id.</param>
		/// <param name="dataContext">The new data context.</param>
		private void ChangeContext(int contextId, object dataContext)
		{
			// Context ids match the order of the wizard pages in the XAML: 0 Lexer, 1 Macros, 2
			// States, 3 State, 4 Scopes, 5 Child States, 6 Pattern Groups, 7 Programmatic States,
			// 8 Token Declarations, 9 Dataflow. Reordering the pages breaks this mapping.
			wizard.SelectedIndex = contextId;

			// The lists are rebound for each context, so a list never keeps showing another state's
			// or another lexer's collection.
			dynamicLexicalMacroListBox.ItemsSource = null;
			dynamicLexicalStateListBox.ItemsSource = null;
			dynamicLexicalScopeListBox.ItemsSource = null;
			dynamicChildLexicalStateListBox.ItemsSource = null;
			dynamicLexicalPatternGroupListBox.ItemsSource = null;
			programmaticLexicalStateListBox.ItemsSource = null;
			programmaticTokenDeclarationListBox.ItemsSource = null;
			dataflowParserNameTextBox.DataContext = null;

			switch (contextId)
			{
				case TreeItemContextId.DynamicLexicalMacroCollection: // Dynamic Lexical Macros
					dynamicLexicalMacroListBox.ItemsSource = ((DynamicLexer)dataContext).LexicalMacros;
					if (dynamicLexicalMacroListBox.Items.Count > 0) dynamicLexicalMacroListBox.SelectedIndex = 0;
					break;
				case TreeItemContextId.DynamicLexicalStateCollection: // Dynamic Lexical States
					dynamicLexicalStateListBox.ItemsSource = ((DynamicLexer)dataContext).LexicalStates;
					if (dynamicLexicalStateListBox.Items.Count > 0) dynamicLexicalStateListBox.SelectedIndex = 0;
					break;
				case TreeItemContextId.DynamicLexicalScopeCollection: // Dynamic Lexical Scopes
					dynamicLexicalScopeListBox.ItemsSource = ((DynamicLexicalState)dataContext).LexicalScopes;
					if (dynamicLexicalScopeListBox.Items.Count > 0) dynamicLexicalScopeListBox.SelectedIndex = 0;
					break;
				case TreeItemContextId.DynamicChildLexicalStateCollection: // Dynamic Child Lexical States
					dynamicChildLexicalStateListBox.ItemsSource = ((DynamicLexicalState)dataContext).ChildLexicalStates;
					if (dynamicChildLexicalStateListBox.Items.Count > 0) dynamicChildLexicalStateListBox.SelectedIndex = 0;
					break;
				case TreeItemContextId.DynamicLexicalPatternGroupCollection: // Dynamic Lexical Pattern Groups
					dynamicLexicalPatternGroupListBox.ItemsSource = ((DynamicLexicalState)dataContext).LexicalPatternGroups;
					if (dynamicLexicalPatternGroupListBox.Items.Count > 0) dynamicLexicalPatternGroupListBox.SelectedIndex = 0;
					break;
				case TreeItemContextId.ProgrammaticLexicalStateCollection: // Programmatic Lexical States
					programmaticLexicalStateListBox.ItemsSource = ((ProgrammaticLexer)dataContext).LexicalStates;
					if (programmaticLexicalStateListBox.Items.Count > 0) programmaticLexicalStateListBox.SelectedIndex = 0;
					break;
				case TreeItemContextId.ProgrammaticTokenCollection: // Programmatic Token Declarations
					programmaticTokenDeclarationListBox.ItemsSource = ((ProgrammaticLexer)dataContext).TokenDeclarations;
					if (programmaticTokenDeclarationListBox.Items.Count > 0) programmaticTokenDeclarationListBox.SelectedIndex = 0;
					break;
				case TreeItemContextId.DataflowLexerImageFile: // Dataflow Lexer
					// The text box binds its text to the lexer's parser name
					dataflowParserNameTextBox.DataContext = dataContext;
					break;
			}

			// The property grid binds to ItemListBox's selection, so it is refreshed only after
			// the new ItemsSource and the first-item selection are in place.
			UpdatePropertyGrid();

			// Command availability depends on which list is current, and that changes with the
			// context.
			ViewModel.AddCommand.RaiseCanExecuteChanged();
			ViewModel.ClearCommand.RaiseCanExecuteChanged();
			ViewModel.RemoveCommand.RaiseCanExecuteChanged();
			ViewModel.SelectAllCommand.RaiseCanExecuteChanged();
			ViewModel.MoveUpCommand.RaiseCanExecuteChanged();
			ViewModel.MoveDownCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Gets the item control currently responsible for editing collection
		/// items depending upon the currently-selected tree item.
		/// </summary>
		private ListBox ItemListBox
		{
			get
			{
				var selTreeItem = treeView.SelectedItem as TreeItem;
				if (selTreeItem != null)
				{
					switch (selTreeItem.ContextId)
					{
						case TreeItemContextId.DynamicChildLexicalStateCollection: // Dynamic Child Lexical States
							return dynamicChildLexicalStateListBox;
						case TreeItemContextId.DynamicLexicalMacroCollection: // Dynamic Lexical Macros
							return dynamicLexicalMacroListBox;
						case TreeItemContextId.DynamicLexicalPatternGroupCollection: // Dynamic Lexical Pattern Groups
							return dynamicLexicalPatternGroupListBox;
						case TreeItemContextId.DynamicLexicalScopeCollection: // Dynamic Lexical Scopes
							return dynamicLexicalScopeListBox;
						case TreeItemContextId.DynamicLexicalStateCollection: // Dynamic Lexical States
							return dynamicLexicalStateListBox;
						case TreeItemContextId.ProgrammaticLexicalStateCollection: // Programmatic Lexical States
							return programmaticLexicalStateListBox;
						case TreeItemContextId.ProgrammaticTokenCollection: // Programmatic Token Declarations
							return programmaticTokenDeclarationListBox;
					}
				}
				return null;
			}
		}

		internal bool OnAddCanExecute()
		{
			var lb = ItemListBox;
			return (lb != null);
		}
		internal void OnAddExecute()
		{
			var selTreeItem = treeView.SelectedItem as TreeItem;
			if (selTreeItem != null)
			{
				switch (selTreeItem.ContextId)
				{
					case TreeItemContextId.DynamicChildLexicalStateCollection: // Dynamic Child Lexical States
						{
							var dls = (DynamicLexicalState)selTreeItem.DataContext;
							OnGenericCollectionAdd(dls.ChildLexicalStates, "Dynamic Child Lexical State", (string key) => new DynamicLexicalStateRef() { Key = key });
							break;
						}
					case TreeItemContextId.DynamicLexicalMacroCollection: // Dynamic Lexical Macros
						{
							var dl = (DynamicLexer)selTreeItem.DataContext;
							OnGenericCollectionAdd(dl.LexicalMacros, "Dynamic Lexical Macro", (string key) => new DynamicLexicalMacro() { Key = key });
							break;
						}
					case TreeItemContextId.DynamicLexicalPatternGroupCollection: // Dynamic Lexical Pattern Groups
						{
							var dls = (DynamicLexicalState)selTreeItem.DataContext;
							OnDynamicLexicalPatternGroupAdd(dls.LexicalPatternGroups);
							break;
						}
					case TreeItemContextId.DynamicLexicalScopeCollection: // Dynamic Lexical Scopes
						{
							var dls = (DynamicLexicalState)selTreeItem.DataContext;
							OnDynamicLexicalScopeAdd(dls.LexicalScopes);
							break;
						}
					case TreeItemContextId.DynamicLexicalStateCollection: // Dynamic Lexical States
						{
							var dl = (DynamicLexer)selTreeItem.DataContext;
							OnGenericCollectionAdd(dl.LexicalStates, "Dynamic Lexical State", (string key) => new DynamicLexicalState() { Key = key });
							break;
						}
					case TreeItemContextId.ProgrammaticLexicalStateCollection: // Programmatic Lexical States
						{
							var pl = (ProgrammaticLexer)selTreeItem.DataContext;
							OnGenericCollectionAdd(pl.LexicalStates, "Programmatic Lexical State", (string key) => new ProgrammaticLexicalState() { Key = key });
							break;
						}
					case TreeItemContextId.ProgrammaticTokenCollection: // Programmatic Token Declarations
						{
							var pl = (ProgrammaticLexer)selTreeItem.DataContext;
							OnGenericCollectionAdd(pl.TokenDeclarations, "Programmatic Token Declaration", (string key) => new ProgrammaticTokenDeclaration() { Key = key });
							break;
						}
				}
			}
		}

		private void OnChangeDataflowImageFileRefButtonClick(object sender, RoutedEventArgs e)
		{
			var p = ViewModel.LanguageProject;
			var lexer = p.Lexer as DataflowLexer;
			if (lexer == null) return;
			var window = new FileRefWindow(lexer.ImageFile);
			window.Owner = ((ViewModel.Container).Resolve<Shell>());
			if (window.ShowDialog() != true) return;
			lexer.ImageFile = window.FileRef;
		}

		private void OnChangeLexerButtonClick(object sender, RoutedEventArgs e)
		{
			var p = ViewModel.LanguageProject;
			if (p.Lexer != null)
			{
				// Cancelling before any lexer exists is not possible. Existing data is lost as
				// soon as a new lexer is assigned.
				var result = MessageBox.Show("There already is a lexer defined in this language project.  Changing lexer type will remove all data related to the existing lexer.  Are you sure you wish to continue?", "Change Lexer Type", MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No);
				if (result == MessageBoxResult.No) return;
			}

			switch (lexerTypeRadioButtonList.SelectedIndex)
			{
				case 1: // Dynamic
					var dw = new NewDynamicLexerWindow();
					dw.Owner = ((ViewModel.Container).Resolve<Shell>());
					// Cancelling the dynamic lexer dialog returns before UpdateUI and before the
					// change event, so the existing lexer is kept.
					if (dw.ShowDialog() != true) return;
					dw.CreateLexer(ViewModel.LanguageProject);
					break;
				case 2: // Programmatic Mergable
				case 3: // Programmatic
					ProgrammaticLexer plNew = new ProgrammaticLexer() { IsMergable = (lexerTypeRadioButtonList.SelectedIndex == 2) };
					// A new programmatic lexer starts with a Default state.
					plNew.LexicalStates.Add(new ProgrammaticLexicalState() { Key = "Default", Description = "Default" });
					p.Lexer = plNew;
					break;
				case 4: // Dataflow
					p.Lexer = new DataflowLexer();
					break;
				default:
					p.Lexer = null;
					break;
			}
			// UpdateUI rebuilds the tree and selects the root. The selection below may then be
			// deferred until the containers exist.
			UpdateUI();
			switch (lexerTypeRadioButtonList.SelectedIndex)
			{
				case 1: // Dynamic
					LinkedList<TreeItemContext> tlDynamicLexer = new LinkedList<TreeItemContext>();
					tlDynamicLexer.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });				// Lexer
					tlDynamicLexer.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalStateCollection });				// Dynamic Lexical States
					SelectTreeViewItem(treeView, tlDynamicLexer.First);
					break;
				case 2: // Programmatic Mergable
				case 3: // Programmatic
					LinkedList<TreeItemContext> tlProgrammaticLexer = new LinkedList<TreeItemContext>();
					tlProgrammaticLexer.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });			// Lexer
					tlProgrammaticLexer.AddLast(new TreeItemContext() { Id = TreeItemContextId.ProgrammaticTokenCollection });			// Programmatic Token Declarations
					SelectTreeViewItem(treeView, tlProgrammaticLexer.First);
					break;
			}
			ViewModel.RaiseLexerChangedEvent();
		}

		internal bool OnClearCanExecute()
		{
			var lb = ItemListBox;
			return ((lb != null) && (lb.SelectedIndex != -1));
		}
		internal void OnClearExecute()
		{
			var selTreeItem = treeView.SelectedItem as TreeItem;
			if (selTreeItem != null)
			{
				switch (selTreeItem.ContextId)
				{
					case TreeItemContextId.DynamicChildLexicalStateCollection: // Dynamic Child Lexical States
						{
							var dls = (DynamicLexicalState)selTreeItem.DataContext;
							OnGenericCollectionClear(dls.ChildLexicalStates, "dynamic child lexical state");
							break;
						}
					case TreeItemContextId.DynamicLexicalMacroCollection: // Dynamic Lexical Macros
						{
							var dl = (DynamicLexer)selTreeItem.DataContext;
							OnGenericCollectionClear(dl.LexicalMacros, "dynamic lexical macro");
							break;
						}
					case TreeItemContextId.DynamicLexicalScopeCollection: // Dynamic Lexical Scopes
						{
							var dls = (DynamicLexicalState)selTreeItem.DataContext;
							OnGenericCollectionClear(dls.LexicalScopes, "dynamic lexical scope");
							break;
						}
					case TreeItemContextId.DynamicLexicalPatternGroupCollection: // Dynamic Lexical Pattern Groups
						{
							var dls = (DynamicLexicalState)selTreeItem.DataContext;
							OnGenericCollectionClear(dls.LexicalPatternGroups, "dynamic lexical pattern group");
							break;
						}
					case TreeItemContextId.DynamicLexicalStateCollection: // Dynamic Lexical States
						{
							var dl = (DynamicLexer)selTreeItem.DataContext;
							OnGenericCollectionClear(dl.LexicalStates, "dynamic lexical state");
							break;
						}
					case TreeItemContextId.ProgrammaticLexicalStateCollection: // Programmatic Lexical States
						{
							var pl = (ProgrammaticLexer)selTreeItem.DataContext;
							OnGenericCollectionClear(pl.LexicalStates, "programmatic lexical state");
							break;
						}
					case TreeItemContextId.ProgrammaticTokenCollection: // Programmatic Token Declarations
						{
							var pl = (ProgrammaticLexer)selTreeItem.DataContext;
							OnGenericCollectionClear(pl.TokenDeclarations, "programmatic token declaration");
							break;
						}
				}
			}
		}

		private void OnItemListBoxCopyCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			var lb = ItemListBox;
			// Copy needs more than one item in the list, so it is disabled when the list holds a
			// single item even if that item is selected.
			e.CanExecute = ((lb != null) && (lb.SelectedIndex != -1) && (lb.Items.Count > 1));
			e.Handled = true;
		}

		private void OnItemListBoxCopyCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			var lb = ItemListBox;
			if ((lb != null) && (lb.SelectedIndex != -1) && (lb.Items.Count > 1))
			{
				object[] items = new object[lb.SelectedItems.Count];
				lb.SelectedItems.CopyTo(items, 0);
				// Items are stored by reference. Paste clones them, so a single copy can be pasted
				// more than once.
				try { Clipboard.SetData(ClipboardType, items); }
				catch { }
			}
		}

		private void OnItemListBoxCutCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			var lb = ItemListBox;
			e.CanExecute = ((lb != null) && (lb.SelectedIndex != -1) && (lb.Items.Count > 1));
			e.Handled = true;
		}

		private void OnItemListBoxCutCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			var lb = ItemListBox;
			var selTreeItem = treeView.SelectedItem as TreeItem;
			if ((selTreeItem != null) && (lb != null) && (lb.SelectedIndex != -1) && (lb.Items.Count > 1))
			{
				object[] items = new object[lb.SelectedItems.Count];
				lb.SelectedItems.CopyTo(items, 0);
				try { Clipboard.SetData(ClipboardType, items); }
				catch { }

				// Cut only removes items for pattern groups and dynamic states. In other
				// contexts it leaves a copy on the clipboard and the list unchanged.
				switch (selTreeItem.ContextId)
				{
					case TreeItemContextId.DynamicLexicalPatternGroupCollection: // Dynamic Lexical Pattern Groups
						{
							var dls = (DynamicLexicalState)selTreeItem.DataContext;
							foreach (var itemObj in items)
							{
								var item = (DynamicLexicalPatternGroup)itemObj;
								// Removal matches by reference, using ==, rather than by index, so
								// it is not affected by the shifts caused by earlier removals.
								for (int i = dls.LexicalPatternGroups.Count - 1; i >= 0; i--)
								{
									if (dls.LexicalPatternGroups[i] == item)
									{
										dls.LexicalPatternGroups.RemoveAt(i);
										break;
									}
								}
							}
							break;
						}
					case TreeItemContextId.DynamicLexicalStateCollection: // Dynamic Lexical States
						{
							var dl = (DynamicLexer)selTreeItem.DataContext;
							foreach (var itemObj in items)
							{
								var item = (DynamicLexicalState)itemObj;
								for (int i = dl.LexicalStates.Count - 1; i >= 0; i--)
								{
									if (dl.LexicalStates[i] == item)
									{
										dl.LexicalStates.RemoveAt(i);
										break;
									}
								}
							}
							break;
						}
				}
			}
		}

		private void OnItemListBoxPasteCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			Type expectedType = null;
			var selTreeItem = treeView.SelectedItem as TreeItem;
			if (selTreeItem != null)
			{
				switch (selTreeItem.ContextId)
				{
					case TreeItemContextId.DynamicLexicalPatternGroupCollection: // Dynamic Lexical Pattern Groups
						expectedType = typeof(DynamicLexicalPatternGroup);
						break;
					case TreeItemContextId.DynamicLexicalStateCollection: // Dynamic Lexical States
						expectedType = typeof(DynamicLexicalState);
						break;
				}
			}

			e.CanExecute = false;
			try
			{
				if (expectedType != null)
					if (Clipboard.ContainsData(ClipboardType))
					{
						var list = Clipboard.GetData(ClipboardType) as IList;
						if (list != null)
							foreach (object item in list)
								if (expectedType.IsAssignableFrom(item.GetType()))
								{
									e.CanExecute = true;
									break;
								}
					}
			}
			catch { }
			e.Handled = true;
		}

		private void OnItemListBoxPasteCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			IList data = null;
			try { if (Clipboard.ContainsData(ClipboardType)) data = Clipboard.GetData(ClipboardType) as IList; }
			catch { }
			var lb = ItemListBox;
			if ((data != null) && (lb != null))
			{
				var selTreeItem = treeView.SelectedItem as TreeItem;
				if (selTreeItem != null)
				{
					switch (selTreeItem.ContextId)
					{
						case TreeItemContextId.DynamicLexicalPatternGroupCollection: // Dynamic Lexical Pattern Groups
							{
								var dls = (DynamicLexicalState)selTreeItem.DataContext;
								foreach (object item in data)
								{
									var lpg = item as DynamicLexicalPatternGroup;
									if (lpg != null)
									{
										// Each pasted item is a clone inserted after the
										// selection, and the selection then moves onto it, so the
										// pasted items keep their clipboard order.
										dls.LexicalPatternGroups.Insert(lb.SelectedIndex + 1, (DynamicLexicalPatternGroup)lpg.Clone());
										lb.SelectedIndex += 1;
									}
								}
								break;
							}
						case TreeItemContextId.DynamicLexicalStateCollection: // Dynamic Lexical States
							{
								var dl = (DynamicLexer)selTreeItem.DataContext;
								foreach (object item in data)
								{
									var ls = item as DynamicLexicalState;
									if (ls != null)
									{
										dl.LexicalStates.Insert(lb.SelectedIndex + 1, (DynamicLexicalState)ls.Clone());
										lb.SelectedIndex += 1;
									}
								}
								break;
							}
					}
				}
			}
		}

		private void OnItemListBoxMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			ActivatePropertiesToolWindow();
		}

		private void OnItemListBoxMouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			var lb = ItemListBox;
			if (lb == null) return;

			var tvTreeView = treeView.SelectedItem as TreeItem;
			if (tvTreeView == null) return;

			// The pattern window needs both the owning state and the selected group.
			var dls = tvTreeView.DataContext as DynamicLexicalState;
			if (dls == null) return;

			var dlpg = lb.SelectedItem as DynamicLexicalPatternGroup;
			if (dlpg == null) return;

			var window = new DynamicLexicalPatternWindow(dls, dlpg);
			window.Owner = ((ViewModel.Container).Resolve<Shell>());
			window.ShowDialog();
		}

		private void OnItemListBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ViewModel.ClearCommand.RaiseCanExecuteChanged();
			ViewModel.RemoveCommand.RaiseCanExecuteChanged();
			ViewModel.MoveUpCommand.RaiseCanExecuteChanged();
			ViewModel.MoveDownCommand.RaiseCanExecuteChanged();
		}

		internal bool OnMoveDownCanExecute()
		{
			var lb = ItemListBox;
			return ((lb != null) && (lb.SelectedIndex != -1) && (lb.Items.Count > 1));
		}
		internal void OnMoveDownExecute()
		{
			var selTreeItem = treeView.SelectedItem as TreeItem;
			if (selTreeItem != null)
			{
				switch (selTreeItem.ContextId)
				{
					case TreeItemContextId.DynamicChildLexicalStateCollection: // Dynamic Child Lexical States
						var dls = (DynamicLexicalState)selTreeItem.DataContext;
						OnGenericCollectionMove(dls.ChildLexicalStates, true);
						break;
					case TreeItemContextId.DynamicLexicalMacroCollection: // Dynamic Lexical Macros
						var dlMacros = (DynamicLexer)selTreeItem.DataContext;
						OnGenericCollectionMove(dlMacros.LexicalMacros, true);
						break;
					case TreeItemContextId.DynamicLexicalScopeCollection: // Dynamic Lexical Scopes
						var dlScopes = (DynamicLexicalState)selTreeItem.DataContext;
						OnGenericCollectionMove(dlScopes.LexicalScopes, true);
						break;
					case TreeItemContextId.DynamicLexicalPatternGroupCollection: // Dynamic Lexical Pattern Groups
						var lexicalState = (DynamicLexicalState)selTreeItem.DataContext;
						OnGenericCollectionMove(lexicalState.LexicalPatternGroups, true);
						break;
					case TreeItemContextId.DynamicLexicalStateCollection: // Dynamic Lexical States
						var dlStates = (DynamicLexer)selTreeItem.DataContext;
						OnGenericCollectionMove(dlStates.LexicalStates, true);
						break;
					case TreeItemContextId.ProgrammaticLexicalStateCollection: // Programmatic Lexical States
						var plStates = (ProgrammaticLexer)selTreeItem.DataContext;
						OnGenericCollectionMove(plStates.LexicalStates, true);
						break;
					case TreeItemContextId.ProgrammaticTokenCollection: // Programmatic Token Declarations
						var plTokenDecls = (ProgrammaticLexer)selTreeItem.DataContext;
						OnGenericCollectionMove(plTokenDecls.TokenDeclarations, true);
						break;
				}
			}
		}

		internal bool OnMoveUpCanExecute()
		{
			var lb = ItemListBox;
			return ((lb != null) && (lb.SelectedIndex != -1) && (lb.Items.Count > 1));
		}
		internal void OnMoveUpExecute()
		{
			var selTreeItem = treeView.SelectedItem as TreeItem;
			if (selTreeItem != null)
			{
				switch (selTreeItem.ContextId)
				{
					case TreeItemContextId.DynamicChildLexicalStateCollection: // Dynamic Child Lexical States
						var dls = (DynamicLexicalState)selTreeItem.DataContext;
						OnGenericCollectionMove(dls.ChildLexicalStates, false);
						break;
					case TreeItemContextId.DynamicLexicalMacroCollection: // Dynamic Lexical Macros
						var dlMacros = (DynamicLexer)selTreeItem.DataContext;
						OnGenericCollectionMove(dlMacros.LexicalMacros, false);
						break;
					case TreeItemContextId.DynamicLexicalScopeCollection: // Dynamic Lexical Scopes
						var dlScopes = (DynamicLexicalState)selTreeItem.DataContext;
						OnGenericCollectionMove(dlScopes.LexicalScopes, false);
						break;
					case TreeItemContextId.DynamicLexicalPatternGroupCollection: // Dynamic Lexical Pattern Groups
						var lexicalState = (DynamicLexicalState)selTreeItem.DataContext;
						OnGenericCollectionMove(lexicalState.LexicalPatternGroups, false);
						break;
					case TreeItemContextId.DynamicLexicalStateCollection: // Dynamic Lexical States
						var dlStates = (DynamicLexer)selTreeItem.DataContext;
						OnGenericCollectionMove(dlStates.LexicalStates, false);
						break;
					case TreeItemContextId.ProgrammaticLexicalStateCollection: // Programmatic Lexical States
						var plStates = (ProgrammaticLexer)selTreeItem.DataContext;
						OnGenericCollectionMove(plStates.LexicalStates, false);
						break;
					case TreeItemContextId.ProgrammaticTokenCollection: // Programmatic Token Declarations
						var plTokenDecls = (ProgrammaticLexer)selTreeItem.DataContext;
						OnGenericCollectionMove(plTokenDecls.TokenDeclarations, false);
						break;
				}
			}
		}

		internal bool OnRemoveCanExecute()
		{
			var lb = ItemListBox;
			return ((lb != null) && (lb.SelectedIndex != -1));
		}
		internal void OnRemoveExecute()
		{
			var selTreeItem = treeView.SelectedItem as TreeItem;
			if (selTreeItem != null)
			{
				switch (selTreeItem.ContextId)
				{
					case TreeItemContextId.DynamicChildLexicalStateCollection: // Dynamic Child Lexical States
						var dls = (DynamicLexicalState)selTreeItem.DataContext;
						OnGenericCollectionRemove(dls.ChildLexicalStates, "dynamic child lexical state");
						break;
					case TreeItemContextId.DynamicLexicalMacroCollection: // Dynamic Lexical Macros
						var dlMacros = (DynamicLexer)selTreeItem.DataContext;
						OnGenericCollectionRemove(dlMacros.LexicalMacros, "dynamic lexical macro");
						break;
					case TreeItemContextId.DynamicLexicalScopeCollection: // Dynamic Lexical Scopes
						var dlScopes = (DynamicLexicalState)selTreeItem.DataContext;
						OnGenericCollectionRemove(dlScopes.LexicalScopes, "dynamic lexical scope");
						break;
					case TreeItemContextId.DynamicLexicalPatternGroupCollection: // Dynamic Lexical Pattern Groups
						var lexicalState = (DynamicLexicalState)selTreeItem.DataContext;
						OnGenericCollectionRemove(lexicalState.LexicalPatternGroups, "dynamic lexical pattern group");
						break;
					case TreeItemContextId.DynamicLexicalStateCollection: // Dynamic Lexical States
						var dlStates = (DynamicLexer)selTreeItem.DataContext;
						OnGenericCollectionRemove(dlStates.LexicalStates, "dynamic lexical state");
						break;
					case TreeItemContextId.ProgrammaticLexicalStateCollection: // Programmatic Lexical States
						var plStates = (ProgrammaticLexer)selTreeItem.DataContext;
						OnGenericCollectionRemove(plStates.LexicalStates, "programmatic lexical state");
						break;
					case TreeItemContextId.ProgrammaticTokenCollection: // Programmatic Token Declarations
						var plTokenDecls = (ProgrammaticLexer)selTreeItem.DataContext;
						OnGenericCollectionRemove(plTokenDecls.TokenDeclarations, "programmatic token declaration");
						break;
				}
			}
		}

		internal bool OnSelectAllCanExecute()
		{
			var lb = ItemListBox;
			return ((lb != null) && (lb.Items.Count > 0));
		}
		internal void OnSelectAllExecute()
		{
			var lb = ItemListBox;
			if (lb == null) return;
			lb.SelectAll();
		}

		private void OnTreeViewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// Get the context
			var item = e.NewValue as TreeItem;
			// A null new value, such as when the tree is cleared, leaves the current context
			// unchanged.
			if (item != null) ChangeContext(item.ContextId, item.DataContext);
		}

		/// <summary>
		/// Selects a TreeView item matching the ContextId stored in the given LinkedListNode.
		/// </summary>
		/// <param name="control">The items control to select items for.</param>
		/// <param name="contextNode">The LinkedListNode pointing to the ContextId to locate.</param>
		/// <remarks>If parts of the TreeView are not yet populated, it will recursively run in a Loaded dispatched operation.</remarks>
		private void SelectTreeViewItem(ItemsControl control, LinkedListNode<TreeItemContext> contextNode)
		{
			// Each node of the list names one tree level. The first level is matched here and the
			// method recurses into the matching child, so a path of Lexer then States expands the
			// lexer node and selects the States node.
			if (control.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
			{
				foreach (var item in control.Items)
				{
					// Make sure it's a TreeItem
					var treeItem = item as TreeItem;
					// A null Data matches any tree item with the right context id. A non-null Data
					// must be the same instance as the item's DataContext, which picks one state
					// among several sibling nodes that share the DynamicLexicalState id.
					if ((treeItem != null) && (treeItem.ContextId == contextNode.Value.Id) && ((contextNode.Value.Data == null) || (treeItem.DataContext == contextNode.Value.Data)))
					{
						var treeViewItem = (TreeViewItem)control.ItemContainerGenerator.ContainerFromItem(item);
						if (contextNode.Next != null)
						{
							// This isn't the last item in the tree so recurse
							treeViewItem.IsExpanded = true;
							this.SelectTreeViewItem(treeViewItem, contextNode.Next);
						}
						else
						{
							// Select the item
							treeViewItem.IsSelected = true;
							treeViewItem.BringIntoView();
						}
						// Only the first matching item is followed. If no item matches, nothing is
						// selected and no error is raised.
						break;
					}
				}
			}
			else
			// The ItemContainerGenerator for the control has not been fully generated so wait until it's done.
			{
				// The item containers are not generated yet, so the same step is retried at Loaded
				// priority, after layout has produced them; calling ContainerFromItem now would
				// return null.
				control.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new DispatcherOperationCallback(arg => { SelectTreeViewItem(control, contextNode); return null; }), null);
			}
		}

		/// <summary>
		/// Updates the data context for the property grid.
		/// </summary>
		private void UpdatePropertyGrid()
		{
			PropertiesViewModel pvm = this.ViewModel.Container.Resolve<PropertiesViewModel>();
			if (pvm != null)
			{
				object data = null;
				Binding binding = null;

				TreeItem tvTreeItem = (treeView.SelectedItem as TreeItem);
				if (tvTreeItem != null)
				{
					data = tvTreeItem.DataContext;
				}

				switch (wizard.SelectedIndex)
				{
					case 3: // Dynamic Lexical State
						// On the single-state page there is no list box, so the grid is given the
						// state itself, wrapped in an array to match the selected-items shape.
						if (tvTreeItem != null) binding = new Binding() { Source = new object[] { tvTreeItem.DataContext } };
						break;
				}

				// If ItemListBox is null, the binding has a null source.
				if (binding == null) binding = new Binding() { Source = ItemListBox, Path = new PropertyPath(ListBox.SelectedItemsProperty) };
				pvm.Bind(data, binding);
			}
		}

		/// <summary>
		/// Updates the UI state.
		/// </summary>
		internal void UpdateUI()
		{
			ILexer lexer = null;

			var p = ViewModel.LanguageProject;
			if (p != null) lexer = p.Lexer;

			int index = 0;

			var dl = (lexer as DynamicLexer);
			if (dl != null)
			{
				treeView.ItemsSource = new[] { new DynamicLexerViewModel(dl) };
				index = 1;
			}
			else
			{
				var pl = (lexer as ProgrammaticLexer);
				if (pl != null)
				{
					treeView.ItemsSource = new[] { new ProgrammaticLexerViewModel(pl) };
					// These indices match the entries of the lexer type radio list: 0 none, 1
					// dynamic, 2 mergable, 3 programmatic, 4 dataflow.
					index = (pl.IsMergable ? 2 : 3);
				}
				else
				{
					var dfl = (lexer as DataflowLexer);
					if (dfl != null)
					{
						treeView.ItemsSource = new[] { new DataflowLexerViewModel(dfl) };
						index = 4;
					}
					else
					{
						// With no lexer, a placeholder node with the Lexer context id keeps the Lexer page
						// reachable.
						treeView.ItemsSource = new[] { new TreeItem() { Header = "(no lexer)", ContextId = TreeItemContextId.Lexer } };
					}
				}

			}

			// Select the tree item
			LinkedList<TreeItemContext> contextPath = new LinkedList<TreeItemContext>();
			contextPath.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });
			// The lexer root is selected, possibly deferred, so that the tree and the wizard page
			// match the new lexer.
			this.SelectTreeViewItem(treeView, contextPath.First);

			// Select a lexer type
			lexerTypeRadioButtonList.SelectedIndex = index;
		}

		public void ActivateForError(QuaneniaSoftware.Text.LanguageSerialization.ValidationError error)
		{
			LanguageProject p = ViewModel.LanguageProject;

			switch (error.Code)
			{
				case "LEX001": // No declared lexer states
					LinkedList<TreeItemContext> contextPath = new LinkedList<TreeItemContext>();
					contextPath.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });	// Lexer
					SelectTreeViewItem(treeView, contextPath.First);
					// Focus is only given to visible controls, because Focus fails on hidden ones.
					if (lexerTypeRadioButtonList.IsVisible) lexerTypeRadioButtonList.Focus();
					break;

				// Dynamic

				case "LEX010": // No default dynamic lexical state
				case "LEX011": // Default dynamic lexical state has already been declared
					LinkedList<TreeItemContext> dynamicLexicalStateInList = new LinkedList<TreeItemContext>();
					dynamicLexicalStateInList.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });	// Lexer
					dynamicLexicalStateInList.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalStateCollection });	// Dynamic Lexical States
					SelectTreeViewItem(treeView, dynamicLexicalStateInList.First);
					if (dynamicLexicalStateListBox.IsVisible) dynamicLexicalStateListBox.Focus();
					break;
				case "LEX020": // Missing macro key on macro definition
				case "LEX021": // Duplicate macro key
				case "LEX022": // Cycle in macro dependency graph
					LinkedList<TreeItemContext> dlMacros = new LinkedList<TreeItemContext>();
					dlMacros.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });		// Lexer
					dlMacros.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalMacroCollection });		// Dynamic Lexical Macros
					SelectTreeViewItem(treeView, dlMacros.First);
					// The error's item is selected only if it is in the list. This runs right
					// after SelectTreeViewItem, so if that step was deferred, the list may still
					// hold the previous context.
					if ((error.Context != null) && (dynamicLexicalMacroListBox.Items.Contains(error.Context))) dynamicLexicalMacroListBox.SelectedItem = error.Context;
					if (dynamicLexicalMacroListBox.IsVisible) dynamicLexicalMacroListBox.Focus();
					break;
				case "LEX030": // Missing state key on state definition
				case "LEX031": // Dynamic lexical state not in resulting state set of any entry
				case "LEX032": // Duplicate key
				case "LEX033": // Missing parent date key on dynamic lexical state
				case "LEX034": // Dynamic lexical state ident group inheritance contains a cycle
				case "LEX035": // Child lexical state not in resulting state set of any entry
				case "LEX036": // The default dynamic lexical state must not have a parent
					LinkedList<TreeItemContext> dlStates = new LinkedList<TreeItemContext>();
					dlStates.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });		// Lexer
					dlStates.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalStateCollection });		// Dynamic Lexical States
					SelectTreeViewItem(treeView, dlStates.First);
					if ((error.Context != null) && (dynamicLexicalStateListBox.Items.Contains(error.Context))) dynamicLexicalStateListBox.SelectedItem = error.Context;
					if (dynamicLexicalStateListBox.IsVisible) dynamicLexicalStateListBox.Focus();
					break;
				case "LEX046": // Terminating while in dynamic lexical scope
					// For these codes, Context is expected to be [state, item]. Element 0 chooses
					// the state node, and element 1 is the entry to select.
					if ((error.Context is object[]) && (((object[])error.Context).Length >= 2))
					{
						LinkedList<TreeItemContext> dlStateTerm = new LinkedList<TreeItemContext>();
						dlStateTerm.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });		// Lexer
						dlStateTerm.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalStateCollection });		// Dynamic Lexical States
						dlStateTerm.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalState, Data = ((object[])error.Context)[0] });		// Dynamic Lexical State
						dlStateTerm.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalScopeCollection });		// Dynamic Lexical Scopes
						SelectTreeViewItem(treeView, dlStateTerm.First);
						if ((error.Context != null) && (dynamicLexicalScopeListBox.Items.Contains(((object[])error.Context)[1]))) dynamicLexicalScopeListBox.SelectedItem = ((object[])error.Context)[1];
						if (dynamicLexicalScopeListBox.IsVisible) dynamicLexicalScopeListBox.Focus();
					}
					break;
				case "LEX040": // Missing scope key on dynamic scope definition
				case "LEX041": // Duplicate key
				case "LEX042": // Scope key can not be empty string
					if ((error.Context is object[]) && (((object[])error.Context).Length >= 2))
					{
						LinkedList<TreeItemContext> dlScopes = new LinkedList<TreeItemContext>();
						dlScopes.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });		// Lexer
						dlScopes.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalStateCollection });		// Dynamic Lexical States
						dlScopes.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalState, Data = ((object[])error.Context)[0] });		// Dynamic Lexical State
						dlScopes.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalScopeCollection });		// Dynamic Lexical Scopes
						SelectTreeViewItem(treeView, dlScopes.First);
						if ((error.Context != null) && (dynamicLexicalScopeListBox.Items.Contains(((object[])error.Context)[1]))) dynamicLexicalScopeListBox.SelectedItem = ((object[])error.Context)[1];
						if (dynamicLexicalScopeListBox.IsVisible) dynamicLexicalScopeListBox.Focus();
					}
					break;
				case "LEX050": // End pattern group needed at end of text input
				case "LEX051": // Dynamic lexical scope not in range at end of scanned text
				case "LEX052": // Dynamic scope must have start or end pattern group
				case "LEX053": // No pattern group index specified on scope declaration
				case "LEX054": // Unknown pattern group index specified on dynamic scope declaration
				case "LEX055": // The start and end of a dynamic lexical scope can not be the same 
				case "LEX056": // Entering dynamic lexical scope while already in dynamic scope 
				case "LEX057": // Duplicate scope definition for same pattern group index
					if ((error.Context is object[]) && (((object[])error.Context).Length >= 2))
					{
						// The second element decides the target page: a scope goes to the Scopes
						// list, and anything else goes to the Pattern Groups list.
						bool isScope = ((object[])error.Context)[1] is DynamicLexicalScope;
						ListBox lb = (isScope ? dynamicLexicalScopeListBox : dynamicLexicalPatternGroupListBox);
						LinkedList<TreeItemContext> dlScopes = new LinkedList<TreeItemContext>();
						dlScopes.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });		// Lexer
						dlScopes.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalStateCollection });		// Dynamic Lexical States
						dlScopes.AddLast(new TreeItemContext() { Id = TreeItemContextId.DynamicLexicalState, Data = ((object[])error.Context)[0] });		// Dynamic Lexical State
						dlScopes.AddLast(new TreeItemContext() { Id = (isScope ? TreeItemContextId.DynamicLexicalScopeCollection : TreeItemContextId.DynamicLexicalPatternGroupCollection) });		// Dynamic Lexical Scopes / Pattern Groups
						SelectTreeViewItem(treeView, dlScopes.First);
						if ((error.Context is object[]) && (lb.Items.Contains(((object[])error.Context)[1]))) lb.SelectedItem = ((object[])error.Context)[1];
						if (lb.IsVisible) lb.Focus();
					}
					break;

				// Dataflow

				case "LEX060":
				case "LEX061":
					LinkedList<TreeItemContext> dataflowLexer = new LinkedList<TreeItemContext>();
					dataflowLexer.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });			// Lexer
					dataflowLexer.AddLast(new TreeItemContext() { Id = TreeItemContextId.DataflowLexerImageFile });			// Dataflow Lexer
					SelectTreeViewItem(treeView, dataflowLexer.First);
					// Both dataflow codes open the same page. Only the control that gets focus
					// differs.
					switch (error.Code)
					{
						case "LEX060": // No image file defined on dataflow lexer
							if (dataflowImageFileButton.IsVisible) dataflowImageFileButton.Focus();
							break;
						case "LEX061": // No parser name defined on dataflow lexer
							if (dataflowParserNameTextBox.IsVisible) dataflowParserNameTextBox.Focus();
							break;
					}
					break;

				// Programmatic

				case "LEX070": // No default programmatic lexical state
				case "LEX071": // Default programmatic lexical state has already been declared
				case "LEX072": // Duplicate key
					LinkedList<TreeItemContext> programmaticLexicalState = new LinkedList<TreeItemContext>();
					programmaticLexicalState.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });	// Lexer
					programmaticLexicalState.AddLast(new TreeItemContext() { Id = TreeItemContextId.ProgrammaticLexicalStateCollection });	// Programmatic Lexical States
					SelectTreeViewItem(treeView, programmaticLexicalState.First);
					if ((error.Context != null) && (programmaticLexicalStateListBox.Items.Contains(error.Context))) programmaticLexicalStateListBox.SelectedItem = error.Context;
					if (programmaticLexicalStateListBox.IsVisible) programmaticLexicalStateListBox.Focus();
					break;
				case "LEX073": // No action method defined on programmatic token declaration
				case "LEX074": // Specified programmatic token action method doesn't exist on containing class
				case "LEX075": // Specified programmatic token action method doesn't take single Scanner parameter
				case "LEX076": // Duplicate key
					LinkedList<TreeItemContext> programmaticTokenDecl = new LinkedList<TreeItemContext>();
					programmaticTokenDecl.AddLast(new TreeItemContext() { Id = TreeItemContextId.Lexer });	// Lexer
					programmaticTokenDecl.AddLast(new TreeItemContext() { Id = TreeItemContextId.ProgrammaticTokenCollection });	// Programmatic Lexical Token Declarations
					SelectTreeViewItem(treeView, programmaticTokenDecl.First);
					if ((error.Context != null) && (programmaticTokenDeclarationListBox.Items.Contains(error.Context))) programmaticTokenDeclarationListBox.SelectedItem = error.Context;
					if (programmaticTokenDeclarationListBox.IsVisible) programmaticTokenDeclarationListBox.Focus();
					break;
			}
		}
	}
}
