// Stand-in for the maker's WPF ribbon toggle button (QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ToggleButton), which
// no registry serves: it hands its command an ICheckableCommandParameter carrying its Tag, and takes its checked state from
// the command when the command sets Handled.
using System;
using System.Windows;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// A ribbon button that is checked or not as its command says.
	/// </summary>
	public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton {

		private readonly CheckableCommandParameter parameter = new CheckableCommandParameter();

		static ToggleButton() {
			CommandProperty.OverrideMetadata(typeof(ToggleButton), new FrameworkPropertyMetadata(null,
				(d, e) => ((ToggleButton)d).OnCommandChanged((ICommand)e.OldValue, (ICommand)e.NewValue)));
		}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public ToggleButton() {
			this.CommandParameter = this.parameter;
			this.Loaded += (s, e) => this.UpdateIsChecked();
		}

		/// <summary>
		/// Gets or sets the button's label.
		/// </summary>
		public object Label {
			get { return this.Content; }
			set { this.Content = value; }
		}

		/// <inheritdoc/>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if (e.Property == FrameworkElement.TagProperty) {
				this.parameter.Tag = e.NewValue;
				this.UpdateIsChecked();
			}
		}

		/// <inheritdoc/>
		protected override void OnToggle() {
			// With a command, the command decides the checked state
			if (this.Command == null) base.OnToggle();
		}

		private void OnCommandChanged(ICommand oldCommand, ICommand newCommand) {
			if (oldCommand != null) oldCommand.CanExecuteChanged -= this.OnCommandCanExecuteChanged;
			if (newCommand != null) newCommand.CanExecuteChanged += this.OnCommandCanExecuteChanged;
			this.UpdateIsChecked();
		}

		private void OnCommandCanExecuteChanged(object sender, EventArgs e) {
			this.UpdateIsChecked();
		}

		private void UpdateIsChecked() {
			ICommand command = this.Command;
			if (command == null) return;
			this.parameter.Handled = false;
			command.CanExecute(this.parameter);
			if (this.parameter.Handled) this.IsChecked = this.parameter.IsChecked;
		}

	}
}
