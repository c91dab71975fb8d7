namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {

	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;

	/// <summary>
	/// Represents an outlining definition for a root element node.
	/// </summary>
	internal class XmlRootElementOutliningNodeDefinition : XmlElementOutliningNodeDefinition {
		
		/// <summary>
		/// Initializes a new instance of the XmlRootElementOutliningNodeDefinition class.
		/// </summary>
		public XmlRootElementOutliningNodeDefinition() {
            // Marking the root as not implementation keeps the whole-document block out of
            // collapse-implementation commands.
            this.IsImplementation = false;
		}
	}
}
