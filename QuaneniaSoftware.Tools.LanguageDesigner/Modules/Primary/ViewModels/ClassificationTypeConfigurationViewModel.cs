namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {

	using QuaneniaSoftware.Text.LanguageSerialization;
	using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services;
	using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;
	using Microsoft.Practices.Prism.Commands;
	using Unity;
	using System;
	using System.Linq;
	using System.Text;
	using System.Windows;

	/// <summary>
	/// Represents a view model used to support the classification type configuration view.
	/// </summary>
	public class ClassificationTypeConfigurationViewModel : DockingWindowViewModelBase<ClassificationTypeConfigurationView> {

		private SelectableItemViewModelDecoratorObservableCollection<ClassificationType>	classificationTypes;

		/// <summary>
		/// Initializes a new instance of the <see cref="ClassificationTypeConfigurationViewModel"/> class.
		/// </summary>
		/// <param name="container">An <see cref="IUnityContainer"/> instance.</param>
		/// <param name="dockSiteViewModel">A <see cref="DockSiteViewModel"/> that contains the view model.</param>
		public ClassificationTypeConfigurationViewModel(IUnityContainer container, DockSiteViewModel dockSiteViewModel) : base(container, new ClassificationTypeConfigurationView(dockSiteViewModel.View)) {

			// Initialize commands
			this.AddCommand	 = new DelegateCommand<object>(this.OnAddCommandExecute);
			this.ClearCommand  = new DelegateCommand<object>(this.OnClearCommandExecute, this.OnClearCommandCanExecute);
			this.RemoveCommand = new DelegateCommand<object>(this.OnRemoveCommandExecute, this.OnRemoveCommandCanExecute);
			this.SelectAllCommand  = new DelegateCommand<object>(this.OnSelectAllCommandExecute);
			Commands.Add.RegisterCommand(this.AddCommand);
			Commands.Clear.RegisterCommand(this.ClearCommand);
			Commands.Remove.RegisterCommand(this.RemoveCommand);
			Commands.SelectAll.RegisterCommand(this.SelectAllCommand);

		}

		/// <summary>
		/// Called when the AddCommand is executed.
		/// </summary>
		/// <param name="parameter">An <see cref="Object"/> containing the optional parameter for the command.</param>
		private void OnAddCommandExecute(object parameter) {
			StringBuilder	message = new StringBuilder();
			int	count = 0;

			// Create a window to add the classification types
			AddNewKeyWindowViewModel	addNewKeyWindowViewModel = Container.Resolve<AddNewKeyWindowViewModel>();
			addNewKeyWindowViewModel.Title = "Add Classification Types";
			// Only a confirmed dialog adds anything; a cancelled one adds nothing and shows no
			// message.
			if (addNewKeyWindowViewModel.ShowModal() == true) {

				int	currentIndex = 0;
				// New types go just after the first selected item, or at the top when nothing is
				// selected.
				int? selectedIndex = this.ClassificationTypes.GetIndexOfFirstSelectedItem();
				if (selectedIndex != null)
					currentIndex = selectedIndex.Value + 1;

				// Keys are checked one by one; invalid keys are reported but do not stop the valid
				// ones from being added.
				foreach (string key in addNewKeyWindowViewModel.GetKeys()) {
					
					ClassificationType	type = new ClassificationType {
						Key = key.Trim(),
						DefaultStyle = new HighlightingStyle(),
					};
					
					// Validate the key
					if (!Char.IsLetter(type.Key[0]) || (Char.ToLower(type.Key[0]) == Char.ToUpper(type.Key[0])))
						message.AppendFormat("The key '{0}' must start with a letter that has a distinct upper and lowercase variation.\r\n", type.Key);
					else if (this.LanguageProject.ClassificationTypes.ContainsKeyedObject(type.Key))
						message.AppendFormat("The key '{0}' is already declared.\r\n", type.Key);

					// Valid - Add the item to the classification types list
					else {
						// The index increments so a batch keeps the dialog's key order as one
						// contiguous run.
						this.LanguageProject.ClassificationTypes.Insert(currentIndex++, type);
						// Only the first added type passes false; later ones pass true.
						bool	selectForEditing = (count > 0);
						this.ClassificationTypes.SelectWrappedItem(type, selectForEditing);
						count++;
					}

				}

			}
			
			// All problems from one batch are collected and reported together in a single message
			// box.
			if (message.Length > 0) {
				IDialogManagerService	dialogManager = Container.Resolve<IDialogManagerService>();
				dialogManager.ShowMessageBox(message.ToString(), "Invalid Input", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning, MessageBoxResult.None);
			}

			if (count > 0) {
				// Runs only when at least one type was added.
				this.ActivateCurrentSelectionContextPresenter(false);
			}

		}

		/// <summary>
		/// Called when the ClearCommand can be executed.
		/// </summary>
		/// <param name="parameter">An <see cref="Object"/> containing the optional parameter for the command.</param>
		/// <returns><b>true</b> if the command can be executed; otherwise <b>false</b>.</returns>
		private bool OnClearCommandCanExecute(object parameter) {
			// Empty list disables Clear.
			return this.LanguageProject.ClassificationTypes.Count > 0;
		}

		/// <summary>
		/// Called when the ClearCommand is executed.
		/// </summary>
		/// <param name="parameter">An <see cref="Object"/> containing the optional parameter for the command.</param>
		private void OnClearCommandExecute(object parameter) {
			
			// Prompt for removal
			MessageBoxResult	result = Container.Resolve<IDialogManagerService>().ShowMessageBox("Would you like to clear the classification types list?", "Clear", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
			// Default answer is No, so dismissing the prompt keeps the list.
			if (MessageBoxResult.Yes == result)
				this.LanguageProject.ClassificationTypes.Clear();

		}

		/// <summary>
		/// Called when the RemoveCommand can be executed.
		/// </summary>
		/// <param name="parameter">An <see cref="Object"/> containing the optional parameter for the command.</param>
		/// <returns><b>true</b> if the command can be executed; otherwise <b>false</b>.</returns>
		private bool OnRemoveCommandCanExecute(object parameter) {
			if (null == this.ClassificationTypes)
				return false;
			return this.ClassificationTypes.HasSelection;
		}

		/// <summary>
		/// Called when the RemoveCommand is executed.
		/// </summary>
		/// <param name="parameter">An <see cref="Object"/> containing the optional parameter for the command.</param>
		private void OnRemoveCommandExecute(object parameter) {

			// Get a snapshot of the selected items
			ClassificationType[]	selectedClassificationTypes = this.ClassificationTypes.GetSelectedItems().ToArray();

			// Prompt for removal
			string			message = string.Format("Would you like to remove the {0} selected classification type(s)?", selectedClassificationTypes.Length);
			MessageBoxResult	result = Container.Resolve<IDialogManagerService>().ShowMessageBox(message, "Invalid Input", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
			if (MessageBoxResult.Yes == result) {
				
				// Get the current item's index before removing items
				int? selectedIndex = this.ClassificationTypes.GetIndexOfFirstSelectedItem();
				
				// Remove each item
				foreach (ClassificationType changeTimeline in selectedClassificationTypes)
					this.LanguageProject.ClassificationTypes.Remove(changeTimeline);
				
				// Leave the selection at about the same place as before the removal
				int	newIndex = Math.Min(this.LanguageProject.ClassificationTypes.Count - 1, Math.Max(0, selectedIndex.Value));
				if (newIndex != -1)
					this.ClassificationTypes.SelectWrappedItem(this.LanguageProject.ClassificationTypes[newIndex], false);
			
			}

		}

		/// <summary>
		/// Called when the SelectAllCommand is executed.
		/// </summary>
		/// <param name="parameter">An <see cref="object"/> containing the optional parameter for the command.</param>
		private void OnSelectAllCommandExecute(object parameter) {
			if (this.ClassificationTypes != null)
				this.ClassificationTypes.SelectAll();
		}

		/// <summary>
		/// Called when the value of the SelectionChanged property has changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The arguments.</param>
		private void OnClassificationTypesSelectionChanged(object sender, EventArgs e) {
			// Null checks cover selection events that arrive before the commands are created.
			if (this.ClearCommand != null)
				this.ClearCommand.RaiseCanExecuteChanged();
			if (this.RemoveCommand != null)
				this.RemoveCommand.RaiseCanExecuteChanged();
			// Passes the selection on to the shared selected-objects state for use outside this
			// panel.
			this.SelectedObjects = this.ClassificationTypes.GetSelectedItems();
		}

		/// <summary>
		/// Activates the view and sets it to display the passed <see cref="ValidationError"/>.
		/// </summary>
		/// <param name="error">A <see cref="ValidationError"/>.</param>
		public void ActivateForError(ValidationError error) {

			// Activate the view
			this.Activate(false);

			// If there is a matching item, select it
			ClassificationType	type = (error.Context as ClassificationType);
			if (type != null) {
				if (this.ClassificationTypes != null) {
					// The error context may belong to another project; only items in the current
					// list are selected.
					if (this.ClassificationTypes.ContainsWrappedItem(type)) {
						this.ClassificationTypes.SelectWrappedItem(type, false);
						this.View.FocusClassificationTypesPresenter();
					}
				}
			}

		}

		/// <summary>
		/// Gets the delegate command used to add items.
		/// </summary>
		/// <value>A <see cref="DelegateCommand{T}"/>.</value>
		public DelegateCommand<object> AddCommand { get; private set; }

		/// <summary>
		/// Gets the view's classification types to display.
		/// </summary>
		/// <value>An <b>IEnumerable&lt;ClassificationType&gt;</b> value.</value>
		public SelectableItemViewModelDecoratorObservableCollection<ClassificationType> ClassificationTypes {
			get {
				return this.classificationTypes;
			}
			set {
				if (value != this.classificationTypes) {

					// The handler moves from the old collection to the new one, so a discarded
					// collection no longer drives command state.
					if (this.classificationTypes != null)
						this.classificationTypes.SelectionChanged -= this.OnClassificationTypesSelectionChanged;
					this.classificationTypes = value;
					if (this.classificationTypes != null)
						this.classificationTypes.SelectionChanged += this.OnClassificationTypesSelectionChanged;

					this.OnPropertyChanged("ClassificationTypes");
				}
			}
		}

		/// <summary>
		/// Gets the delegate command used  to clear items.
		/// </summary>
		/// <value>A <see cref="DelegateCommand{T}"/>.</value>
		public DelegateCommand<object> ClearCommand { get; private set; }

		/// <summary>
		/// Called when the LanguageProject has changed.
		/// </summary>
		protected override void OnLanguageProjectChanged() {
			if (null == this.LanguageProject)
				this.ClassificationTypes = null;
			else {
				// Each project gets a new wrapper over its own list; the previous wrapper is
				// released through the setter.
				this.ClassificationTypes = new SelectableItemViewModelDecoratorObservableCollection<ClassificationType>(this.LanguageProject.ClassificationTypes);
				if (this.LanguageProject.ClassificationTypes.Count > 0) {
					// Starts with the first type selected so Remove and the selection-driven state
					// are ready at once.
					this.ClassificationTypes.SelectWrappedItem(this.LanguageProject.ClassificationTypes[0], false);
				}
			}
		}

		/// <summary>
		/// Called when the value of the IsActive property has changed.
		/// </summary>
		protected override void OnViewIsActiveChanged() {
			base.OnViewIsActiveChanged();
			// The global commands are shared with other panels; only the active view's commands
			// take part.
			this.AddCommand.IsActive = this.View.IsActive;
			this.ClearCommand.IsActive = this.View.IsActive;
			this.RemoveCommand.IsActive = this.View.IsActive;
			this.SelectAllCommand.IsActive = this.View.IsActive;
		}

		/// <summary>
		/// Gets the delegate command used  to remove items.
		/// </summary>
		/// <value>A <see cref="DelegateCommand{T}"/>.</value>
		public DelegateCommand<object> RemoveCommand { get; private set; }

		/// <summary>
		/// Gets the delegate command used to select all items.
		/// </summary>
		/// <value>A <see cref="DelegateCommand{T}"/>.</value>
		public DelegateCommand<object> SelectAllCommand { get; private set; }

		/// <summary>
		/// Gets the name of the view that this view model represents.
		/// </summary>
		/// <value>A <see cref="String"/> value.</value>
		protected override string ViewName {
			get {
				return "ClassificationTypeConfiguration";
			}
		}

	}

}
