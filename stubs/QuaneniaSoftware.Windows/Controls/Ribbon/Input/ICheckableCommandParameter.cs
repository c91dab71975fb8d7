// Stand-in for the maker's WPF ribbon command parameter (QuaneniaSoftware.Windows.Controls.Ribbon.Input.ICheckableCommandParameter,
// CheckableCommandParameter), which no registry serves: what a check box or toggle button hands its command, so the command
// can set the control's checked state.
namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {
	/// <summary>
	/// The parameter of a command bound to a checkable control.
	/// </summary>
	public interface ICheckableCommandParameter {

		/// <summary>Gets or sets whether the command set <see cref="IsChecked"/>, so the control takes it.</summary>
		bool Handled { get; set; }

		/// <summary>Gets or sets the checked state for the control.</summary>
		bool? IsChecked { get; set; }

		/// <summary>Gets or sets the control's tag, which tells the command what the control stands for.</summary>
		object Tag { get; set; }

	}

	/// <summary>
	/// The default <see cref="ICheckableCommandParameter"/>.
	/// </summary>
	public class CheckableCommandParameter : ICheckableCommandParameter {

		/// <summary>Gets or sets whether the command set <see cref="IsChecked"/>.</summary>
		public bool Handled { get; set; }

		/// <summary>Gets or sets the checked state for the control.</summary>
		public bool? IsChecked { get; set; }

		/// <summary>Gets or sets the control's tag.</summary>
		public object Tag { get; set; }

	}
}
