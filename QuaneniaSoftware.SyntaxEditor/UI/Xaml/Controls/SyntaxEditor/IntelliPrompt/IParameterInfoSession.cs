using QuaneniaSoftware.Text.Utility;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents an IntelliPrompt session that displays parameter info.
	/// </summary>
	public interface IParameterInfoSession : IIntelliPromptSession, IServiceLocator {

		/// <summary>
		/// Gets the content that is displayed.
		/// </summary>
		/// <value>The content that is displayed.</value>
		object Content { get; }

		/// <summary>
		/// Gets the displayed index of the selected item.
		/// </summary>
		/// <value>The displayed index of the selected item.</value>
		int DisplaySelectedIndex { get; }

		/// <summary>
		/// Gets a value indicating whether arrow keys change the selection.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if arrow keys change the selection; otherwise, <see langword="false"/>.
		/// </value>
		bool IsArrowKeySelectionEnabled { get; }

		/// <summary>
		/// Gets the signature items.
		/// </summary>
		/// <value>The <see cref="ISignatureItemCollection"/>.</value>
		ISignatureItemCollection Items { get; }

		/// <summary>
		/// Gets the maximum width of the popup.
		/// </summary>
		/// <value>The maximum width of the popup.</value>
		double MaxWidth { get; }

		/// <summary>
		/// Refreshes the displayed content.
		/// </summary>
		void Refresh();

		/// <summary>
		/// Gets or sets the selected signature item.
		/// </summary>
		/// <value>The selected <see cref="ISignatureItem"/>.</value>
		ISignatureItem Selection { get; set; }

		/// <summary>
		/// Selects the next signature item.
		/// </summary>
		void SelectNext();

		/// <summary>
		/// Selects the previous signature item.
		/// </summary>
		void SelectPrevious();

		/// <summary>
		/// Occurs when the selection changes.
		/// </summary>
		event EventHandler SelectionChanged;

	}

}
