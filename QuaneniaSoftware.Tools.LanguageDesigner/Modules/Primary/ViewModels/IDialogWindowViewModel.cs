using System.Windows;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels
{
    /// <summary>
    /// The IDialogWindowViewModel interface
    /// </summary>
    public interface IDialogWindowViewModel
    {
        /// <summary>
        /// Gets/sets the DialogResult for the window
        /// </summary>
        bool? DialogResult { get; set; }
        
        /// <summary>
        /// Gets the view for this ViewModel
        /// </summary>
        Window View { get; }
    }
}
