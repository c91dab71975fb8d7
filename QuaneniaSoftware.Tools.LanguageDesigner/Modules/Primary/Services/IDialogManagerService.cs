using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using System;
using System.Windows;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services
{
    /// <summary>
    /// The DialogManagerService interface
    /// </summary>
    public interface IDialogManagerService
    {
        /// <summary>
        /// Gets/sets the default MessageBox caption
        /// </summary>
        string DefaultMessageBoxCaption { get; set; }

        /// <summary>
        /// Shows the exception box
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="caption"></param>
        void ShowExceptionBox(Exception ex, string caption = null);

        /// <summary>
        /// Shows a message box
        /// </summary>
        /// <param name="messageBoxText"></param>
        /// <param name="caption"></param>
        /// <param name="button"></param>
        /// <param name="icon"></param>
        /// <param name="defaultResult"></param>
        /// <returns></returns>
        MessageBoxResult ShowMessageBox(string messageBoxText, string caption = null, MessageBoxButton button = MessageBoxButton.OK,
            MessageBoxImage icon = MessageBoxImage.Asterisk, MessageBoxResult defaultResult = MessageBoxResult.None);

        /// <summary>
        /// Shows a modal window
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        bool? ShowModalWindow(IDialogWindowViewModel viewModel, Window owner);
    }
}
