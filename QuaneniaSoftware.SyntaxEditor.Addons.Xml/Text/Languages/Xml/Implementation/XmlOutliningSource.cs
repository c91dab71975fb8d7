using System;
using QuaneniaSoftware.Text.Languages.Xml.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	
	/// <summary>
	/// Represents an XML outlining source.
	/// </summary>
	internal class XmlOutliningSource : RangeOutliningSourceBase {
		
		// Members
		private static OutliningNodeDefinition elementDefinition = new XmlElementOutliningNodeDefinition();
		/// <summary>
		/// Level 0 elements use a separate definition so the root block behaves differently from
		/// nested blocks.
		/// </summary>
		private static OutliningNodeDefinition rootElementDefinition = new XmlRootElementOutliningNodeDefinition();

		/// <summary>
		/// Adds an AST node for outlining, if applicable.
		/// </summary>
		/// <param name="astNode">The <see cref="IAstNode"/> to process.</param>
		/// <param name="elementLevel">The current element level.</param>
		private void AddNodesRecursive(IAstNode astNode, int elementLevel) {
			if ((astNode != null) && (astNode.Id == XmlAstNodeId.Element)) {
				var element = astNode as Element;
				// Elements with no content nodes, including empty ones, get no region and their
				// descendants are not visited.
				if ((element != null) && (element.Content != null) && (element.Content.HasNodes)) {
					// The region starts just after '<' and the name and ends one character before
					// the end tag closes; for "<a>x</a>" at 0 it spans 2 to 7, leaving "<a"
					// visible.
					if ((element.StartOffset != null) && (element.EndTag != null) && (element.EndTag.EndOffset != null))
						this.AddNode(new TextRange(element.StartOffset.Value + 1 + (element.Name != null ? element.Name.Length : 0), element.EndTag.EndOffset.Value - 1), (elementLevel == 0 ? rootElementDefinition : elementDefinition));

					// Process the element content
					foreach (var childNode in element.Content.Nodes)
						this.AddNodesRecursive(childNode, elementLevel + 1);
				}

			}
		}
		
		/// <summary>
		/// Initializes a new instance of the XmlOutliningSource class.
		/// </summary>
		/// <param name="parseData">The <see cref="IXmlParseData"/> that contains parse results.</param>
		/// <exception cref="ArgumentNullException"><paramref name="parseData"/> is <see langref="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
		public XmlOutliningSource(IXmlParseData parseData)
			: base(parseData != null ? parseData.Snapshot : null) {
			// The base call above already ran with a null snapshot in this case; the check here
			// rejects the missing argument.
			if (parseData == null)
				throw new ArgumentNullException("parseData");

			if (parseData.Ast != null) {
				foreach (var childNode in parseData.Ast.Children)
					this.AddNodesRecursive(childNode, 0);
			}
		}
	}
}
