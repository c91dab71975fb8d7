using System.Windows;

namespace QuaneniaSoftware.Tools.Launcher
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
