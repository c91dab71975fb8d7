using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Products.SyntaxEditor.Addons.Xml
{
	/// <summary>
	/// Specifies resource strings for the assembly.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags")] // Not a valid flag enum
	public enum SRName {
        /// <summary>
        /// IntelliPrompt popup content for an attribute.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")] IntelliPromptPopupContentAttribute,

        /// <summary>
        /// IntelliPrompt popup content for an ancestor element hierarchy.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")] IntelliPromptPopupContentAncestorElementHierarchy,

        /// <summary>
        /// IntelliPrompt popup content for a CDATA section.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")] IntelliPromptPopupContentCDataSection,

        /// <summary>
        /// IntelliPrompt popup content for a comment.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")] IntelliPromptPopupContentComment,

        /// <summary>
        /// IntelliPrompt popup content for an element.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")] IntelliPromptPopupContentElement,

        /// <summary>
        /// IntelliPrompt popup content for a facet.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")] IntelliPromptPopupContentFacet,

        /// <summary>
        /// IntelliPrompt popup content for a namespace.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")] IntelliPromptPopupContentNamespace,

        /// <summary>
        /// IntelliPrompt popup content for a namespace prefix.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")] IntelliPromptPopupContentNamespacePrefix,

        /// <summary>
        /// IntelliPrompt popup content for a parent element.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")] IntelliPromptPopupContentParentElement
    }
}
