/*
 * Supplies a packaged image chosen by a CommonImage value, loading it on first request and reusing
 * it afterwards.
 */
using System;
using System.Globalization;
using Windows.UI.Xaml.Media.Imaging;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class CommonImageSourceProvider : IImageSourceProvider
    {
        private Windows.UI.Xaml.Media.ImageSource cachedImageSource;
        private CommonImage commonImage = CommonImage.Keyword;

        public CommonImageSourceProvider(CommonImage imageType)
        {
            this.ImageType = imageType;
        }

        public virtual Windows.UI.Xaml.Media.ImageSource GetImageSource()
        {
            if (this.cachedImageSource == null)
            {
                // The URI is the enum value's name followed by 16.png in a fixed packaged folder;
                // the bitmap is built once and kept until ImageType changes.
                Uri uri = new Uri(string.Format(CultureInfo.InvariantCulture, "ms-appx:///AS.SyntaxEditor.WinRT/Products/SyntaxEditor/Images/{0}16.png", new object[] { this.ImageType.ToString() }), UriKind.Absolute);
                this.cachedImageSource = new BitmapImage(uri);
            }
            return this.cachedImageSource;
        }

        public CommonImage ImageType
        {
            get
            {
                return this.commonImage;
            }
            set
            {
                // Only a real change clears the cache, so assigning the same value keeps the
                // loaded image.
                if (this.commonImage != value)
                {
                    this.commonImage = value;
                    this.cachedImageSource = null;
                }
            }
        }
    }
}
