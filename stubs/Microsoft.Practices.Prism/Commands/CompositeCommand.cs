// Stand-in for Prism 4's Microsoft.Practices.Prism.Commands.CompositeCommand (no package source serves Prism 4).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands {
	/// <summary>
	/// An <see cref="ICommand"/> that forwards to the commands registered with it.
	/// </summary>
	public class CompositeCommand : ICommand {

		private readonly List<ICommand> registeredCommands = new List<ICommand>();
		private readonly bool monitorCommandActivity;

		/// <summary>
		/// Initializes a new instance that forwards to every registered command.
		/// </summary>
		public CompositeCommand() : this(false) {}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="monitorCommandActivity">Whether only the registered <see cref="IActiveAware"/> commands that are active take part.</param>
		public CompositeCommand(bool monitorCommandActivity) {
			this.monitorCommandActivity = monitorCommandActivity;
		}

		/// <summary>
		/// Occurs when the result of <see cref="CanExecute"/> may have changed.
		/// </summary>
		public event EventHandler CanExecuteChanged;

		/// <summary>
		/// Gets whether every taking-part command can execute (and there is at least one).
		/// </summary>
		public virtual bool CanExecute(object parameter) {
			bool hasEnabledCommandsThatShouldBeExecuted = false;
			foreach (ICommand command in this.registeredCommands.ToArray()) {
				if (this.ShouldExecute(command)) {
					if (!command.CanExecute(parameter)) return false;
					hasEnabledCommandsThatShouldBeExecuted = true;
				}
			}
			return hasEnabledCommandsThatShouldBeExecuted;
		}

		/// <summary>
		/// Executes every taking-part command.
		/// </summary>
		public virtual void Execute(object parameter) {
			foreach (ICommand command in this.registeredCommands.ToArray()) {
				if (this.ShouldExecute(command)) command.Execute(parameter);
			}
		}

		/// <summary>
		/// Registers a command.
		/// </summary>
		public virtual void RegisterCommand(ICommand command) {
			if (command == null) throw new ArgumentNullException("command");
			if (command == this) throw new ArgumentException("A composite command cannot be registered with itself.");
			if (this.registeredCommands.Contains(command)) throw new InvalidOperationException("The command is already registered.");
			this.registeredCommands.Add(command);
			command.CanExecuteChanged += this.OnRegisteredCommandCanExecuteChanged;
			if (this.monitorCommandActivity) {
				var activeAware = command as IActiveAware;
				if (activeAware != null) activeAware.IsActiveChanged += this.OnRegisteredCommandIsActiveChanged;
			}
			this.OnCanExecuteChanged();
		}

		/// <summary>
		/// Unregisters a command.
		/// </summary>
		public virtual void UnregisterCommand(ICommand command) {
			if (!this.registeredCommands.Remove(command)) return;
			command.CanExecuteChanged -= this.OnRegisteredCommandCanExecuteChanged;
			var activeAware = command as IActiveAware;
			if (activeAware != null) activeAware.IsActiveChanged -= this.OnRegisteredCommandIsActiveChanged;
			this.OnCanExecuteChanged();
		}

		/// <summary>
		/// Raises <see cref="CanExecuteChanged"/>.
		/// </summary>
		protected virtual void OnCanExecuteChanged() {
			var handler = this.CanExecuteChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gets whether a registered command takes part in <see cref="CanExecute"/> and <see cref="Execute"/>.
		/// </summary>
		protected virtual bool ShouldExecute(ICommand command) {
			var activeAware = command as IActiveAware;
			if (this.monitorCommandActivity && (activeAware != null)) return activeAware.IsActive;
			return true;
		}

		private void OnRegisteredCommandCanExecuteChanged(object sender, EventArgs e) {
			this.OnCanExecuteChanged();
		}

		private void OnRegisteredCommandIsActiveChanged(object sender, EventArgs e) {
			this.OnCanExecuteChanged();
		}

	}
}
