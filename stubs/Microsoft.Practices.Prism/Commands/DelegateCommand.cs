// Stand-in for Prism 4's Microsoft.Practices.Prism.Commands.DelegateCommand<T> (no package source serves Prism 4).
using System;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands {
	/// <summary>
	/// An <see cref="ICommand"/> whose execute and can-execute logic are delegates.
	/// </summary>
	/// <typeparam name="T">The type of the command parameter.</typeparam>
	public class DelegateCommand<T> : ICommand, IActiveAware {

		private readonly Action<T> executeMethod;
		private readonly Func<T, bool> canExecuteMethod;
		private bool isActive;

		/// <summary>
		/// Initializes a new instance that can always execute.
		/// </summary>
		/// <param name="executeMethod">The delegate called by <see cref="Execute"/>.</param>
		public DelegateCommand(Action<T> executeMethod) : this(executeMethod, p => true) {}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="executeMethod">The delegate called by <see cref="Execute"/>.</param>
		/// <param name="canExecuteMethod">The delegate called by <see cref="CanExecute"/>.</param>
		public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod) {
			if (executeMethod == null) throw new ArgumentNullException("executeMethod");
			if (canExecuteMethod == null) throw new ArgumentNullException("canExecuteMethod");
			this.executeMethod = executeMethod;
			this.canExecuteMethod = canExecuteMethod;
		}

		/// <summary>
		/// Occurs when the result of <see cref="CanExecute"/> may have changed.
		/// </summary>
		public event EventHandler CanExecuteChanged;

		/// <summary>
		/// Occurs when <see cref="IsActive"/> changes.
		/// </summary>
		public event EventHandler IsActiveChanged;

		/// <summary>
		/// Gets whether the command can execute with the parameter.
		/// </summary>
		public bool CanExecute(T parameter) {
			return this.canExecuteMethod(parameter);
		}

		/// <summary>
		/// Executes the command with the parameter.
		/// </summary>
		public void Execute(T parameter) {
			this.executeMethod(parameter);
		}

		/// <summary>
		/// Gets or sets whether the command is active (followed by a <see cref="CompositeCommand"/> that monitors activity).
		/// </summary>
		public bool IsActive {
			get { return this.isActive; }
			set {
				if (this.isActive == value) return;
				this.isActive = value;
				var handler = this.IsActiveChanged;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Raises <see cref="CanExecuteChanged"/>.
		/// </summary>
		public void RaiseCanExecuteChanged() {
			var handler = this.CanExecuteChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		bool ICommand.CanExecute(object parameter) {
			return this.CanExecute(parameter == null ? default(T) : (T)parameter);
		}

		void ICommand.Execute(object parameter) {
			this.Execute(parameter == null ? default(T) : (T)parameter);
		}

	}
}
