using System;
using System.Windows.Input;

namespace QuaneniaSoftware.UI.Xaml.Input {

	/// <summary>
	/// Represents a command that runs a delegate.
	/// </summary>
	/// <typeparam name="T">The type of the command parameter.</typeparam>
	public class DelegateCommand<T> : ICommand {

		private readonly Action<T> executeAction;

		/// <summary>
		/// Initializes a new instance of the <see cref="DelegateCommand{T}"/> class.
		/// </summary>
		/// <param name="executeAction">The delegate that runs when the command executes.</param>
		public DelegateCommand(Action<T> executeAction) {
			if (executeAction == null)
				throw new ArgumentNullException("executeAction");
			this.executeAction = executeAction;
		}

		/// <summary>
		/// Occurs when whether the command can execute changes. The command can always execute, so this never occurs.
		/// </summary>
		public event EventHandler CanExecuteChanged {
			add { }
			remove { }
		}

		/// <summary>
		/// Returns whether the command can execute, which it always can.
		/// </summary>
		/// <param name="parameter">The command parameter.</param>
		/// <returns><see langword="true"/>.</returns>
		public bool CanExecute(object parameter) {
			return true;
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		/// <param name="parameter">The command parameter.</param>
		public void Execute(object parameter) {
			this.executeAction((T)parameter);
		}

	}

}
