using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Practices.Prism.Commands;
using Unity;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;
using SelectableAstNodeDecoratorObservableCollection = QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels.SelectableItemViewModelDecoratorObservableCollection<QuaneniaSoftware.Text.LanguageSerialization.AstNode>;
using SelectableAstNodePropertyDecoratorObservableCollection = QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels.SelectableItemViewModelDecoratorObservableCollection<QuaneniaSoftware.Text.LanguageSerialization.AstNodeProperty>;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {

	/// <summary>
	/// Provides a view model for the <see cref="AstNodeConfigurationView"/> view.
	/// </summary>
	public class AstNodeConfigurationViewModel : DockingWindowViewModelBase<AstNodeConfigurationView> {

		/// <summary>
		/// Represents the view's context with regards to focus.
		/// </summary>
		public enum AstNodeConfigurationFocusContext {

			/// <summary>
			/// Indicates the AST nodes.
			/// </summary>
			Nodes,

			/// <summary>
			/// Indicates the AST node properties.
			/// </summary>
			Properties,
		}

		/// <summary>
		/// Wraps LanguageProject.AstNodes so the list can track selection; it is rebuilt whenever
		/// the language project changes.
		/// </summary>
		private SelectableAstNodeDecoratorObservableCollection astNodes;
		/// <summary>
		/// Wraps the properties of the selected AST node. It is replaced, never refilled, each time
		/// SelectedAstNode changes, and is null when no node is selected.
		/// </summary>
		private SelectableAstNodePropertyDecoratorObservableCollection properties;

		private SelectableItemViewModelDecorator<AstNode>			selectedAstNode;
		private SelectableItemViewModelDecorator<AstNodeProperty>	selectedProperty;

		/// <summary>
		/// Decides whether the shared commands act on the nodes list or the properties list. It
		/// starts on nodes, so Add works before the view reports focus.
		/// </summary>
		private AstNodeConfigurationFocusContext focusContext = AstNodeConfigurationFocusContext.Nodes;

		private DelegateCommand<object> addCommand;								// Gets the command that adds an AST node or property.
		private DelegateCommand<object> clearCommand;							// Gets the command that clears AST node or properties.
		private DelegateCommand<object> moveDownCommand;						// Gets the command that moves an AST node or property down.
		private DelegateCommand<object> moveUpCommand;							// Gets the command that moves an AST node or property up.
		private DelegateCommand<object> removeCommand;							// Gets the command that removes an AST node or properties.
		private DelegateCommand<object> selectAllCommand;						// Gets the command that selects all of the AST node or properties.

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="container">The IUnityContainer to use.</param>
		/// <param name="dockSiteViewModel">The owning <see cref="DockSiteViewModel"/>.</param>
		public AstNodeConfigurationViewModel(IUnityContainer container, DockSiteViewModel dockSiteViewModel)
			: base(container, new AstNodeConfigurationView(dockSiteViewModel.View)) {

			// Command initialization
			this.AddCommand =		new DelegateCommand<object>(this.OnAddCommandExecute);
			// Add and SelectAll have no can-execute check and always run. The others are
			// re-queried through UpdateContext.
			this.ClearCommand =		new DelegateCommand<object>(this.OnClearCommandExecute, this.OnClearCommandCanExecute);
			this.MoveDownCommand =	new DelegateCommand<object>(this.OnMoveDownCommandExecute, this.OnMoveDownCommandCanExecute);
			this.MoveUpCommand =	new DelegateCommand<object>(this.OnMoveUpCommandExecute, this.OnMoveUpCommandCanExecute);
			this.RemoveCommand =	new DelegateCommand<object>(this.OnRemoveCommandExecute, this.OnRemoveCommandCanExecute);
			this.SelectAllCommand =	new DelegateCommand<object>(this.OnSelectAllCommandExecute);

			// Add commands to global commands registry
			Commands.Add.RegisterCommand(this.AddCommand);
			// These are shared global commands. OnViewIsActiveChanged sets IsActive so only the
			// active pane's handlers take part.
			Commands.Clear.RegisterCommand(this.ClearCommand);
			Commands.MoveDown.RegisterCommand(this.MoveDownCommand);
			Commands.MoveUp.RegisterCommand(this.MoveUpCommand);
			Commands.Remove.RegisterCommand(this.RemoveCommand);
			Commands.SelectAll.RegisterCommand(this.SelectAllCommand);
		}
	
		/// <summary>
		/// Called when the AST nodes list changes selection.
		/// </summary>
		/// <param name="sender">The object sending the event.</param>
		/// <param name="e">Event arguments.</param>
		private void OnAstNodesSelectionChanged(object sender, EventArgs e) {
			// Refreshes command states and republishes SelectedObjects so the property editor
			// follows the node selection.
			this.UpdateContext();
		}

		/// <summary>
		/// Called when the user invokes the "Add" command.
		/// </summary>
		/// <param name="parameter">A subcommand parameter.</param>
		private void OnAddCommandExecute(object parameter) {
			// Collects every rejected key so that one message box reports all of them after the
			// loop, instead of one dialog per key.
			var invalidInputMessage = new StringBuilder();
			var addedItemsCount = 0;

			// A new dialog view model is resolved for each Add. Its title is set per context
			// before it is shown.
			var addNewKeyWindowViewModel = this.Container.Resolve<AddNewKeyWindowViewModel>();

			// Context is nested properties
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) {

				// Only allowed to add if a node is selected
				if (this.SelectedAstNode == null) return;

				// The dialog can return several keys. Each one is validated on its own, and the
				// valid ones are still added when others fail.
				addNewKeyWindowViewModel.Title = "Add AST Node Properties";
				// ShowModal returns a nullable bool. Only an explicit true counts as confirmation;
				// false or null cancels.
				if (true == addNewKeyWindowViewModel.ShowModal()) {
					// New items go right after the first selected item, or at the top when nothing
					// is selected. insertIndex is advanced per insert, so a batch keeps its entry
					// order. With item 2 selected, three keys land at 3, 4 and 5.
					var insertIndex = 0;
					var selectedIndex = this.Properties.GetIndexOfFirstSelectedItem();
					if (selectedIndex != null) insertIndex = selectedIndex.Value + 1;
					foreach (var key in addNewKeyWindowViewModel.GetKeys()) {

						// Create the AST node property
						var astNodeProperty = new AstNodeProperty { Key = key.Trim() };

						// Validate the key
						if (!(char.IsLetter(astNodeProperty.Key[0]) && (char.ToLower(astNodeProperty.Key[0]) != char.ToUpper(astNodeProperty.Key[0])))) {

							// Append to the bad input report
							invalidInputMessage.AppendFormat("The key '{0}' must start with a letter that has a distinct upper and lowercase variation.\r\n", astNodeProperty.Key);

						} else if (this.SelectedAstNode.Item.Properties.ContainsKeyedObject(astNodeProperty.Key)) {

							// Append to the bad input report
							invalidInputMessage.AppendFormat("The key '{0}' is already declared.\r\n", astNodeProperty.Key);

						} else {

							// Define the description
							astNodeProperty.Description = StringHelper.CreateDescription(astNodeProperty.Key);
							// Keeps the first character and lowercases the rest. A description of
							// "Return Type" becomes "Return type". Descriptions that are null,
							// empty or one character long are left as they are.
							if ((!String.IsNullOrEmpty(astNodeProperty.Description)) && (astNodeProperty.Description.Length > 1)) astNodeProperty.Description = (astNodeProperty.Description[0] + astNodeProperty.Description.Substring(1).ToLowerInvariant());

							// Add the string
							this.SelectedAstNode.Item.Properties.Insert(insertIndex++, astNodeProperty);
							// The first added item replaces the current selection, and each later
							// one extends it, so the whole batch ends up selected.
							var rangeSelect = (addedItemsCount > 0);
							this.Properties.SelectWrappedItem(astNodeProperty, rangeSelect);
							addedItemsCount++;

						}
					}
				}

			// Context is nodes
			} else {
				// Node keys are checked against the whole project. Property keys are only checked
				// within the selected node.
				addNewKeyWindowViewModel.Title = "Add AST Nodes";
				if (true == addNewKeyWindowViewModel.ShowModal()) {
					var insertIndex = 0;
					var selectedIndex = this.AstNodes.GetIndexOfFirstSelectedItem();
					if (selectedIndex != null) insertIndex = selectedIndex.Value + 1;
					foreach (var key in addNewKeyWindowViewModel.GetKeys()) {

						// Create the AST node
						var astNode = new AstNode { Key = key.Trim() };

						// Validate the key
						if (!(char.IsLetter(astNode.Key[0]) && (char.ToLower(astNode.Key[0]) != char.ToUpper(astNode.Key[0])))) {

							// Append to the bad input report
							invalidInputMessage.AppendFormat("The key '{0}' must start with a letter that has a distinct upper and lowercase variation.\r\n", astNode.Key);

						} else if (LanguageProject.AstNodes.ContainsKeyedObject(astNode.Key)) {

							// Append to the bad input report
							invalidInputMessage.AppendFormat("The key '{0}' is already declared.\r\n", astNode.Key);

						} else {

							// Define the description
							astNode.Description = StringHelper.CreateDescription(astNode.Key);
							// Same casing rule as for properties: "Return Type" becomes "Return
							// type".
							if ((!String.IsNullOrEmpty(astNode.Description)) && (astNode.Description.Length > 1)) astNode.Description = (astNode.Description[0] + astNode.Description.Substring(1).ToLowerInvariant());

							// Add the string
							this.LanguageProject.AstNodes.Insert(insertIndex++, astNode);
							// The first insert replaces the selection, and later inserts add to
							// it, so the whole batch ends up selected.
							var rangeSelect = (addedItemsCount > 0);
							this.AstNodes.SelectWrappedItem(astNode, rangeSelect);
							addedItemsCount++;

						}
					}
				}
			}

			// Present the invalid input report
			if (invalidInputMessage.Length > 0) {
				// This runs after the insert loop, so the valid keys are already added when the
				// report is shown.
				var dialogManagerService = this.Container.Resolve<IDialogManagerService>();
				dialogManagerService.ShowMessageBox(invalidInputMessage.ToString(), "Invalid Input", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation, System.Windows.MessageBoxResult.None);
			}

			// Activate the panel and element for editing
			if (addedItemsCount > 0) {
				// Only runs when something was added. It asks the presenter to activate without
				// taking focus, so the new selection can be edited.
				this.ActivateCurrentSelectionContextPresenter(false);
			}
		}

		/// <summary>
		/// Called when the user invokes the "Clear" command.
		/// </summary>
		/// <param name="parameter">A subcommand parameter.</param>
		private void OnClearCommandExecute(object parameter) {
			// Clearing always asks for confirmation first. MessageBoxResult.No is the default, so
			// dismissing the prompt keeps the data.
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) {
				if (this.SelectedAstNode != null) {
					var result = this.Container.Resolve<IDialogManagerService>().ShowMessageBox("Would you like to clear the properties for the selected AST node?", "Clear", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
					if (System.Windows.MessageBoxResult.Yes == result) this.SelectedAstNode.Item.Properties.Clear();
				}
			} else {
				var result = this.Container.Resolve<IDialogManagerService>().ShowMessageBox("Would you like to clear the AST nodes list?", "Clear", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
				if (System.Windows.MessageBoxResult.Yes == result) this.LanguageProject.AstNodes.Clear();
			}
		}

		/// <summary>
		/// Called to determine whether the "Clear" command can execute.
		/// </summary>
		/// <param name="parameter">A subcommand parameter.</param>
		/// <returns><b>True</b> if the command can execute; otherwise, <b>false</b>.</returns>
		private bool OnClearCommandCanExecute(object parameter) {
			// Clear is disabled while no node is selected in the properties context, and when the
			// targeted list is empty.
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) return (this.SelectedAstNode != null) && (this.SelectedAstNode.Item.Properties.Count > 0);
			else return this.LanguageProject.AstNodes.Count > 0;
		}

		/// <summary>
		/// Called to determine whether the "MoveDown" command can execute.
		/// </summary>
		/// <param name="parameter">A subcommand parameter.</param>
		/// <returns><b>True</b> if the command can execute; otherwise, <b>false</b>.</returns>
		private bool OnMoveDownCommandCanExecute(object parameter) {
			// Reordering is only offered for properties. In the nodes context, MoveUp and MoveDown
			// are always disabled.
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) {
				if ((this.Properties != null) && (this.SelectedProperty != null)) return this.Properties.CanMoveDown(this.SelectedProperty);
			}
			return false;
		}

		/// <summary>
		/// Called when the user invokes the "MoveDown" command.
		/// </summary>
		/// <param name="parameter">A subcommand parameter.</param>
		private void OnMoveDownCommandExecute(object parameter) {
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) {
				// The move does not raise a selection change, so UpdateContext is called to
				// re-evaluate whether another move is possible.
				if ((this.Properties != null) && (this.SelectedProperty != null)) this.Properties.MoveDown(this.SelectedProperty);
				this.UpdateContext();
			}
		}

		/// <summary>
		/// Called to determine whether the "MoveUp" command can execute.
		/// </summary>
		/// <param name="parameter">A subcommand parameter.</param>
		/// <returns><b>True</b> if the command can execute; otherwise, <b>false</b>.</returns>
		private bool OnMoveUpCommandCanExecute(object parameter) {
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) {
				if ((this.Properties != null) && (this.SelectedProperty != null)) return this.Properties.CanMoveUp(this.SelectedProperty);
			}
			return false;
		}

		/// <summary>
		/// Called when the user invokes the "MoveUp" command.
		/// </summary>
		/// <param name="parameter">A subcommand parameter.</param>
		private void OnMoveUpCommandExecute(object parameter) {
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) {
				if ((this.Properties != null) && (this.SelectedProperty != null)) this.Properties.MoveUp(this.SelectedProperty);
				this.UpdateContext();
			}
		}

		/// <summary>
		/// Called to determine whether the "Remove" command can execute.
		/// </summary>
		/// <param name="parameter">A subcommand parameter.</param>
		/// <returns><b>True</b> if the command can execute; otherwise, <b>false</b>.</returns>
		private bool OnRemoveCommandCanExecute(object parameter) {
			// Remove needs at least one selected item in the list that currently has focus.
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) return (this.Properties != null) ? this.Properties.HasSelection : false;
			else return (this.AstNodes != null) ? this.AstNodes.HasSelection : false;
		}

		/// <summary>
		/// Called when the user invokes the "Remove" command.
		/// </summary>
		/// <param name="parameter">A subcommand parameter.</param>
		private void OnRemoveCommandExecute(object parameter) {
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) {
				if (this.SelectedAstNode != null) {
					// The selection is copied to an array before removing, because removing items
					// changes the live selection.
					var selectedItems = this.Properties.GetSelectedItems().ToArray();
					var message = String.Format("Would you like to remove the {0} selected AST node properties?", selectedItems.Length);
					var result = this.Container.Resolve<IDialogManagerService>().ShowMessageBox(message, "Invalid Input", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
					if (System.Windows.MessageBoxResult.Yes == result) {
						// The first selected index is captured before removal, so a neighbouring
						// item can be reselected afterwards.
						var selectedIndex = this.Properties.GetIndexOfFirstSelectedItem();
						foreach (var item in selectedItems) this.SelectedAstNode.Item.Properties.Remove(item);
						// The index is clamped to the new last item. Five items with 3 and 4
						// removed leave three items, and index min(2, 3) = 2 is selected. An
						// emptied list gives -1, and nothing is selected.
						var selectNewIndex = Math.Min(this.SelectedAstNode.Item.Properties.Count - 1, Math.Max(0, selectedIndex.Value));
						if (selectNewIndex != -1) this.Properties.SelectWrappedItem(this.SelectedAstNode.Item.Properties[selectNewIndex], false);
					}
				}
			} else {
				// The array snapshot keeps the removal loop from iterating the selection while it
				// changes.
				var selectedItems = this.AstNodes.GetSelectedItems().ToArray();
				var message = String.Format("Would you like to remove the {0} selected AST node(s)?", selectedItems.Length);
				var result = this.Container.Resolve<IDialogManagerService>().ShowMessageBox(message, "Invalid Input", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
				if (System.Windows.MessageBoxResult.Yes == result) {
					var selectedIndex = this.AstNodes.GetIndexOfFirstSelectedItem();
					foreach (var item in selectedItems) this.LanguageProject.AstNodes.Remove(item);
					// Same clamp as for properties. After removal it reselects the item now at the
					// old first index, or the last item. An empty list gives -1.
					var selectNewIndex = Math.Min(this.LanguageProject.AstNodes.Count - 1, Math.Max(0, selectedIndex.Value));
					if (selectNewIndex != -1) this.AstNodes.SelectWrappedItem(this.LanguageProject.AstNodes[selectNewIndex], false);
				}
			}
		}

		/// <summary>
		/// Called when the user invokes the "SelectAll" command.
		/// </summary>
		/// <param name="parameter">A subcommand parameter.</param>
		private void OnSelectAllCommandExecute(object parameter) {
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) {
				if (this.Properties != null) this.Properties.SelectAll();
			} else {
				if (this.AstNodes != null) this.AstNodes.SelectAll();
			}
		}

		/// <summary>
		/// Called when the AST node properties list changes selection.
		/// </summary>
		/// <param name="sender">The object sending the event.</param>
		/// <param name="e">Event arguments.</param>
		private void OnPropertiesSelectionChanged(object sender, EventArgs e) {
			this.UpdateContext();
		}

		/// <summary>
		/// Updates any context changes and corresponding command states.
		/// </summary>
		private void UpdateContext() {
			// The null checks cover calls made before the constructor has assigned the commands.
			if (this.ClearCommand != null) this.ClearCommand.RaiseCanExecuteChanged();
			if (this.MoveDownCommand != null) this.MoveDownCommand.RaiseCanExecuteChanged();
			if (this.MoveUpCommand != null) this.MoveUpCommand.RaiseCanExecuteChanged();
			if (this.RemoveCommand != null) this.RemoveCommand.RaiseCanExecuteChanged();

			// SelectedObjects follows the list that has focus, so the property editor shows nodes
			// or properties to match.
			if (this.focusContext == AstNodeConfigurationFocusContext.Properties) this.SelectedObjects = (this.Properties != null) ? this.Properties.GetSelectedItems() : null;
			else this.SelectedObjects = (this.AstNodes != null) ? this.AstNodes.GetSelectedItems() : null;
		}

		/// <summary>
		/// Activates the view given a <see cref="ValidationError"/>.
		/// </summary>
		/// <param name="error">The <see cref="ValidationError"/> to use.</param>
		public void ActivateForError(ValidationError error) {
			// Opens and activates the pane without taking focus. The nodes presenter is focused
			// below only when the error's context is a node in the list.
			this.Activate(false);

			// Only AstNode contexts are handled. Other error contexts just activate the pane.
			var nodeContext = error.Context as AstNode;
			if (nodeContext != null) {
				if (this.AstNodes != null) {
					if (this.AstNodes.ContainsWrappedItem(nodeContext)) {
						this.AstNodes.SelectWrappedItem(nodeContext, false);
						this.View.FocusAstNodesPresenter();
					}
				}
			}
		}

		/// <summary>
		/// Gets the command that adds an AST node or property.
		/// </summary>
		public DelegateCommand<object> AddCommand {
			get { return this.addCommand; }
			private set { this.addCommand = value; }
		}

		/// <summary>
		/// Gets or sets the collection of available AST nodes.
		/// </summary>
		public SelectableAstNodeDecoratorObservableCollection AstNodes {
			get {
				return this.astNodes;
			}
			set {
				// The handler is moved from the old collection to the new one, so a replaced
				// collection no longer drives UpdateContext.
				if (this.astNodes == value) return;
				if (this.astNodes != null) this.astNodes.SelectionChanged -= OnAstNodesSelectionChanged;
				this.astNodes = value;
				if (this.astNodes != null) this.astNodes.SelectionChanged += OnAstNodesSelectionChanged;
				this.OnPropertyChanged("AstNodes");
			}
		}

		/// <summary>
		/// Gets the command that clears AST node or properties.
		/// </summary>
		public DelegateCommand<object> ClearCommand {
			get { return this.clearCommand; }
			private set { this.clearCommand = value; }
		}

		/// <summary>
		/// Gets or sets the control's focus context.
		/// </summary>
		public AstNodeConfigurationFocusContext FocusContext {
			get {
				return this.focusContext;
			}
			set {
				// Each real change refreshes command states and swaps SelectedObjects to the other
				// list.
				if (this.focusContext == value) return;
				this.focusContext = value;
				this.UpdateContext();
			}
		}

		/// <summary>
		/// Gets the command that moves an AST node or property down.
		/// </summary>
		public DelegateCommand<object> MoveDownCommand {
			get { return this.moveDownCommand; }
			private set { this.moveDownCommand = value; }
		}

		/// <summary>
		/// Gets the command that moves an AST node or property up.
		/// </summary>
		public DelegateCommand<object> MoveUpCommand {
			get { return this.moveUpCommand; }
			private set { this.moveUpCommand = value; }
		}

		/// <summary>
		/// Called when the view model's <see cref="LanguageProject"/> changes.
		/// </summary>
		protected override void OnLanguageProjectChanged() {
			if (this.LanguageProject != null) {
				// A new wrapper is built for each project. Its setter detaches the old one's
				// selection handler.
				this.AstNodes = new SelectableAstNodeDecoratorObservableCollection(this.LanguageProject.AstNodes);

				// Set the selected index
				if (this.LanguageProject.AstNodes.Count > 0) this.AstNodes.SelectWrappedItem(this.LanguageProject.AstNodes[0], false);
			} else this.AstNodes = null;
		}

		/// <summary>
		/// Called when the <see cref="IActiveAware.IsActive"/> property changes on the underlying control.
		/// </summary>
		protected override void OnViewIsActiveChanged() {
			base.OnViewIsActiveChanged();
			// Only the active pane's handlers take part in the shared global commands.
			this.AddCommand.IsActive = this.View.IsActive;
			this.ClearCommand.IsActive = this.View.IsActive;
			this.MoveUpCommand.IsActive = this.View.IsActive;
			this.MoveDownCommand.IsActive = this.View.IsActive;
			this.RemoveCommand.IsActive = this.View.IsActive;
			this.SelectAllCommand.IsActive = this.View.IsActive;
		}

		/// <summary>
		/// Gets or sets the collection of <see cref="AstNodeProperty"/> objects for the selected <see cref="AstNode"/>.
		/// </summary>
		public SelectableAstNodePropertyDecoratorObservableCollection Properties {
			get {
				return this.properties;
			}
			set {
				if (this.properties == value) return;
				// The handler is detached from the previous collection, so stale property lists
				// cannot trigger updates.
				if (this.properties != null) this.properties.SelectionChanged -= this.OnPropertiesSelectionChanged;
				this.properties = value;
				if (this.properties != null) this.properties.SelectionChanged += this.OnPropertiesSelectionChanged;
				this.OnPropertyChanged("Properties");
			}
		}

		/// <summary>
		/// Gets the command that removes an AST node or properties.
		/// </summary>
		public DelegateCommand<object> RemoveCommand {
			get { return this.removeCommand; }
			private set { this.removeCommand = value; }
		}

		/// <summary>
		/// Gets the command that selects all of the AST node or properties.
		/// </summary>
		public DelegateCommand<object> SelectAllCommand {
			get { return this.selectAllCommand; }
			private set { this.selectAllCommand = value; }
		}

		/// <summary>
		/// Gets the selected <see cref="AstNode"/>.
		/// </summary>
		public SelectableItemViewModelDecorator<AstNode> SelectedAstNode {
			get {
				return this.selectedAstNode;
			}
			set {
				if (this.selectedAstNode == value) return;
				this.selectedAstNode = value;
				// Each selected node gets a new properties wrapper. SelectedProperty is not reset
				// here.
				if (this.selectedAstNode != null) this.Properties = new SelectableAstNodePropertyDecoratorObservableCollection(this.selectedAstNode.Item.Properties);
				else this.Properties = null;
			}
		}

		/// <summary>
		/// Gets the selected <see cref="AstNodeProperty"/>.
		/// </summary>
		public SelectableItemViewModelDecorator<AstNodeProperty> SelectedProperty {
			get {
				return this.selectedProperty;
			}
			set {
				if (this.selectedProperty == value) return;
				this.selectedProperty = value;
				// UpdateContext re-evaluates MoveUp and MoveDown, which depend on the selected
				// property.
				this.UpdateContext();
			}
		}

		/// <summary>
		/// Gets the view's name.
		/// </summary>
		protected override string ViewName {
			get { return "AstNodeConfiguration"; }
		}

	}
}
