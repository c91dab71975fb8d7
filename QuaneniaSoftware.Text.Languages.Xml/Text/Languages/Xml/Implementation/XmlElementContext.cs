namespace QuaneniaSoftware.Text.Languages.Xml.Implementation
{
 using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text;
internal class XmlElementContext : IXmlElementContext {
	public XmlElementContext(XmlElementIntermediateContext intermediateContext, Dictionary<string, string> namespacePrefixMappings) {
		if (intermediateContext == null) throw new ArgumentNullException("intermediateContext");
		if (namespacePrefixMappings == null) throw new ArgumentNullException("namespacePrefixMappings");
		// Get values from the intermediate context
		this.AstNode = intermediateContext.AstNode;
		this.EndTagSnapshotRange = intermediateContext.EndTagSnapshotRange;
		this.NamespacePrefix = intermediateContext.NamespacePrefix;
		this.StartTagNameSnapshotRange = intermediateContext.StartTagNameSnapshotRange;
		// Update the namespacePrefixMappings dictionary
		if (intermediateContext.NamespaceDeclarations != null)
			foreach (KeyValuePair<string, string> item in intermediateContext.NamespaceDeclarations)
				namespacePrefixMappings[item.Key] = item.Value;
		// Get qualified name
		string namespacePrefix = intermediateContext.NamespacePrefix ?? String.Empty;
		string namespaceUri;
		// Updating the mappings first lets a declaration on this element resolve the element's own
		// prefix and its attributes' prefixes. The caller's dictionary is changed in place, with a
		// later value for the same prefix replacing the earlier one.
		if (!namespacePrefixMappings.TryGetValue(namespacePrefix, out namespaceUri))
			namespaceUri = null;
		this.QualifiedName = new XmlQualifiedName(intermediateContext.Name, namespaceUri);
		// Add attributes
		if ((intermediateContext.Attributes != null) && (intermediateContext.Attributes.Count > 0)) {
			foreach (XmlAttributeIntermediateContext attributeIntermediateContext in intermediateContext.Attributes) {
				// Attributes are built after QualifiedName is set, because each one receives this
				// element and the updated mappings.
				XmlAttributeContext attributeContext = new XmlAttributeContext(attributeIntermediateContext, this, namespacePrefixMappings);
				// The indexer is used rather than Add, so two attributes with the same qualified
				// name keep the later one without throwing.
				this.Attributes[attributeContext.QualifiedName] = attributeContext;
			}
		}
	}
	/// <summary>
	/// Gets the AST node for the text.
	/// </summary>
	/// <value>The AST node for the text.</value>
	public IAstNode AstNode { get; private set; }
	/// <summary>
	/// Gets the attribute dictionary.
	/// </summary>
	/// <value>The attribute dictionary.</value>
	private Dictionary<XmlQualifiedName, IXmlAttributeContext> attributes;
	/// <summary>
	/// The dictionary is created on first access, so this never returns null, even for elements
	/// without attributes.
	/// </summary>
	public IDictionary<XmlQualifiedName, IXmlAttributeContext> Attributes { get { if (attributes == null) attributes = new Dictionary<XmlQualifiedName, IXmlAttributeContext>(); return attributes; } }
	/// <summary>
	/// Gets the range of the element's end tag within the snapshot's text.
	/// </summary>
	/// <value>The range of the element's end tag within the snapshot's text.</value>
	public TextSnapshotRange? EndTagSnapshotRange { get; private set; }
	public string Name { get { if (this.QualifiedName != null) { return this.QualifiedName.Name; } return null; } }
	public string Namespace { get { if (this.QualifiedName != null) { return this.QualifiedName.Namespace; } return null; } }
	/// <summary>
	/// Gets the namespace prefix that was used when the element was declared.
	/// </summary>
	/// <value>The namespace prefix that was used when the element was declared.</value>
	public string NamespacePrefix { get; private set; }
	/// <summary>
	/// Gets the qualified name.
	/// </summary>
	/// <value>The qualified name.</value>
	public XmlQualifiedName QualifiedName { get; private set; }
	/// <summary>
	/// Gets the text range of the element's name within the start tag within the snapshot's text.
	/// </summary>
	/// <value>The text range of the element's name within the start tag within the snapshot's text.</value>
	public TextSnapshotRange StartTagNameSnapshotRange { get; private set; }
	public override string ToString() { return "XmlElementContext[Name=" + this.Name + "]"; }
}
}
