/*
 * Content provider that returns whatever object it holds, which can be replaced after construction
 * through Content.
 */
using Windows.UI.Xaml.Media;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class DirectContentProvider : IContentProvider
    {
        object IContentProvider.GetContent()
        {
            return this.Content;
        }
        public object Content
        {
            get;
            set;
        }
        public DirectContentProvider(object content)
        {
            this.Content = content;
        }
    }
}
