namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor
{
    /// <summary>
    /// Provides information about the View property change event.
    /// </summary>
    public class EditorViewChangedEventArgs : PropertyChangedEventArgs<IEditorView>
    {
        
        /// <summary>
        /// Initializes a new instance of the <c>EditorViewChangedEventArgs</c> class.
        /// </summary>
        /// <param name="oldValue">
        /// The old value of the property.
        /// </param>
        /// <param name="newValue">
        /// The new value of the property.
        /// </param>
        public EditorViewChangedEventArgs(IEditorView oldValue, IEditorView newValue) : base(oldValue, newValue) { }
    }
}
