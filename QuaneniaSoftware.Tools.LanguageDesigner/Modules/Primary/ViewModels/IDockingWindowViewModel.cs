using QuaneniaSoftware.Windows.Controls.Docking;
using System.ComponentModel;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels
{
    /// <summary>
    /// The IDockingWindowViewModel interface
    /// </summary>
    public interface IDockingWindowViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Activates the window
        /// </summary>
        void Activate(bool focus);

        /// <summary>
        /// Closes the window
        /// </summary>
        void Close();

        /// <summary>
        /// Dock the window
        /// </summary>
        void Dock(IDockTarget target, Direction direction);

        /// <summary>
        /// Gets whether or not the window is open
        /// </summary>
        bool IsOpen { get; }
        
        /// <summary>
        /// Opens the window
        /// </summary>
        void Open();
    }
}
