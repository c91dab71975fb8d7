/*
 * Image source provider that hands back the ImageSource it was given or later assigned, with no
 * loading or caching of its own.
 */
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class DirectImageSourceProvider : IImageSourceProvider
    {
        Windows.UI.Xaml.Media.ImageSource IImageSourceProvider.GetImageSource()
        {
            return this.ImageSource;
        }
        public Windows.UI.Xaml.Media.ImageSource ImageSource
        {
            get;
            set;
        }
        public DirectImageSourceProvider(Windows.UI.Xaml.Media.ImageSource imageSource)
        {
            this.ImageSource = imageSource;
        }
    }
}
