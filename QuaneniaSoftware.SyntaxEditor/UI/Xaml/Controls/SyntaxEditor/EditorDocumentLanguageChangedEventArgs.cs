using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor
{
    /// <summary>
    /// Provides information about the DocumentLanguage property change event.
    /// </summary>
    public class EditorDocumentLanguageChangedEventArgs : PropertyChangedEventArgs<ISyntaxLanguage>
    {
        
        /// <summary>
        /// Initializes a new instance of the <c>EditorDocumentLanguageChangedEventArgs</c> class.
        /// </summary>
        /// <param name="oldValue">
        /// The old value of the property.
        /// </param>
        /// <param name="newValue">
        /// The new value of the property.
        /// </param>
        public EditorDocumentLanguageChangedEventArgs(ISyntaxLanguage oldValue, ISyntaxLanguage newValue) : base(oldValue, newValue) { }
    }
}
