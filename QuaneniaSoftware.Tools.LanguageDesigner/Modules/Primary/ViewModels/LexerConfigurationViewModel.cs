using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Unity;
using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>
	/// Represents a view model used to support the lexer configuration view; its commands act on the list the view shows.
	/// </summary>
	public class LexerConfigurationViewModel : DockingWindowViewModelBase<LexerConfigurationView> {

		/// <summary>
		/// Initializes a new instance of the <see cref="LexerConfigurationViewModel"/> class.
		/// </summary>
		/// <param name="container">An <see cref="IUnityContainer"/> instance.</param>
		/// <param name="dockSiteViewModel">A <see cref="DockSiteViewModel"/> that contains the view model.</param>
		public LexerConfigurationViewModel(IUnityContainer container, DockSiteViewModel dockSiteViewModel) : base(container, new LexerConfigurationView(dockSiteViewModel.View)) {
			// Initialize commands
			this.AddCommand = new DelegateCommand<object>(p => this.View.OnAddExecute(), p => this.View.OnAddCanExecute());
			this.ClearCommand = new DelegateCommand<object>(p => this.View.OnClearExecute(), p => this.View.OnClearCanExecute());
			this.MoveDownCommand = new DelegateCommand<object>(p => this.View.OnMoveDownExecute(), p => this.View.OnMoveDownCanExecute());
			this.MoveUpCommand = new DelegateCommand<object>(p => this.View.OnMoveUpExecute(), p => this.View.OnMoveUpCanExecute());
			this.RemoveCommand = new DelegateCommand<object>(p => this.View.OnRemoveExecute(), p => this.View.OnRemoveCanExecute());
			this.SelectAllCommand = new DelegateCommand<object>(p => this.View.OnSelectAllExecute(), p => this.View.OnSelectAllCanExecute());

			// Register commands; only the active pane's handlers take part
			Commands.Add.RegisterCommand(this.AddCommand);
			Commands.Clear.RegisterCommand(this.ClearCommand);
			Commands.MoveDown.RegisterCommand(this.MoveDownCommand);
			Commands.MoveUp.RegisterCommand(this.MoveUpCommand);
			Commands.Remove.RegisterCommand(this.RemoveCommand);
			Commands.SelectAll.RegisterCommand(this.SelectAllCommand);

			// The view raises the commands' CanExecuteChanged, so it is filled only once they exist
			this.View.UpdateUI();
		}

		/// <summary>
		/// Activates the view and moves to the item a validation error is about.
		/// </summary>
		/// <param name="error">The <see cref="ValidationError"/> to show.</param>
		public void ActivateForError(ValidationError error) {
			this.Activate(false);
			this.View.ActivateForError(error);
		}

		/// <summary>
		/// Gets the Add command.
		/// </summary>
		public DelegateCommand<object> AddCommand { get; private set; }

		/// <summary>
		/// Gets the Clear command.
		/// </summary>
		public DelegateCommand<object> ClearCommand { get; private set; }

		/// <summary>
		/// Gets the MoveDown command.
		/// </summary>
		public DelegateCommand<object> MoveDownCommand { get; private set; }

		/// <summary>
		/// Gets the MoveUp command.
		/// </summary>
		public DelegateCommand<object> MoveUpCommand { get; private set; }

		/// <summary>
		/// Gets the Remove command.
		/// </summary>
		public DelegateCommand<object> RemoveCommand { get; private set; }

		/// <summary>
		/// Gets the SelectAll command.
		/// </summary>
		public DelegateCommand<object> SelectAllCommand { get; private set; }

		/// <summary>
		/// Called when the language project changes.
		/// </summary>
		protected override void OnLanguageProjectChanged() {
			// The base constructor reports the first project before the commands exist; the constructor fills the view then
			if (this.AddCommand != null) this.View.UpdateUI();
		}

		/// <summary>
		/// Called when the view's IsActive property changes.
		/// </summary>
		protected override void OnViewIsActiveChanged() {
			base.OnViewIsActiveChanged();
			this.AddCommand.IsActive = this.View.IsActive;
			this.ClearCommand.IsActive = this.View.IsActive;
			this.MoveDownCommand.IsActive = this.View.IsActive;
			this.MoveUpCommand.IsActive = this.View.IsActive;
			this.RemoveCommand.IsActive = this.View.IsActive;
			this.SelectAllCommand.IsActive = this.View.IsActive;
		}

		/// <summary>
		/// Tells the other views that the project's lexer changed.
		/// </summary>
		public void RaiseLexerChangedEvent() {
			var eventAggregator = this.Container.Resolve<IEventAggregator>();
			eventAggregator.GetEvent<LanguageProjectLexerChangedEvent>().Publish(null);
		}

		/// <summary>
		/// Gets the view's name.
		/// </summary>
		protected override string ViewName {
			get { return "LexerConfiguration"; }
		}

	}
}
