using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor
{
    /// <summary>
    /// Provides information about the Document property change event.
    /// </summary>
    public class EditorDocumentChangedEventArgs : PropertyChangedEventArgs<IEditorDocument>
    {
        
        /// <summary>
        /// Initializes a new instance of the <c>EditorDocumentChangedEventArgs</c> class.
        /// </summary>
        /// <param name="oldValue">
        /// The old value of the property.
        /// </param>
        /// <param name="newValue">
        /// The new value of the property.
        /// </param>
        public EditorDocumentChangedEventArgs(IEditorDocument oldValue, IEditorDocument newValue) : base(oldValue, newValue) { }
    }
}
