using QuaneniaSoftware.Windows.Controls.Docking;
using Unity;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Windows;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels
{
    /// <summary>
    /// The IViewModel interface
    /// </summary>
    public interface IViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the container for this view
        /// </summary>
        IUnityContainer Container { get; }

        /// <summary>
        /// Gets the region manager for this view
        /// </summary>
        IRegionManager RegionManager { get; }
    }
}
