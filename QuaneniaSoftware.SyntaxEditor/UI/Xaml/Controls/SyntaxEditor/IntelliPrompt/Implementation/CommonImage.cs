namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Specifies a common image.
	/// </summary>
	/// <remarks>
	/// The names specified are consistent with the Visual Studio "Find Symbol..." functionality.
	/// </remarks>
	public enum CommonImage {

		/// <summary>
		/// Specifies the image for an assembly.
		/// </summary>
		Assembly = 0,

		/// <summary>
		/// Specifies the image for a private class.
		/// </summary>
		ClassPrivate = 1,

		/// <summary>
		/// Specifies the image for an internal class.
		/// </summary>
		ClassInternal = 2,

		/// <summary>
		/// Specifies the image for a protected class.
		/// </summary>
		ClassProtected = 3,

		/// <summary>
		/// Specifies the image for a public class.
		/// </summary>
		ClassPublic = 4,

		/// <summary>
		/// Specifies the image for a code snippet.
		/// </summary>
		CodeSnippet = 5,

		/// <summary>
		/// Specifies the image for a private constant.
		/// </summary>
		ConstantPrivate = 6,

		/// <summary>
		/// Specifies the image for an internal constant.
		/// </summary>
		ConstantInternal = 7,

		/// <summary>
		/// Specifies the image for a protected constant.
		/// </summary>
		ConstantProtected = 8,

		/// <summary>
		/// Specifies the image for a public constant.
		/// </summary>
		ConstantPublic = 9,

		/// <summary>
		/// Specifies the image for a private delegate.
		/// </summary>
		DelegatePrivate = 10,

		/// <summary>
		/// Specifies the image for an internal delegate.
		/// </summary>
		DelegateInternal = 11,

		/// <summary>
		/// Specifies the image for a protected delegate.
		/// </summary>
		DelegateProtected = 12,

		/// <summary>
		/// Specifies the image for a public delegate.
		/// </summary>
		DelegatePublic = 13,

		/// <summary>
		/// Specifies the image for an enumeration item.
		/// </summary>
		EnumerationItem = 14,

		/// <summary>
		/// Specifies the image for a private enumeration.
		/// </summary>
		EnumerationPrivate = 15,

		/// <summary>
		/// Specifies the image for an internal enumeration.
		/// </summary>
		EnumerationInternal = 16,

		/// <summary>
		/// Specifies the image for a protected enumeration.
		/// </summary>
		EnumerationProtected = 17,

		/// <summary>
		/// Specifies the image for a public enumeration.
		/// </summary>
		EnumerationPublic = 18,

		/// <summary>
		/// Specifies the image for a private event.
		/// </summary>
		EventPrivate = 19,

		/// <summary>
		/// Specifies the image for an internal event.
		/// </summary>
		EventInternal = 20,

		/// <summary>
		/// Specifies the image for a protected event.
		/// </summary>
		EventProtected = 21,

		/// <summary>
		/// Specifies the image for a public event.
		/// </summary>
		EventPublic = 22,

		/// <summary>
		/// Specifies the image for an extension method marked 'Private'.
		/// </summary>
		ExtensionMethodPrivate = 23,

		/// <summary>
		/// Specifies the image for an extension method marked 'Friend'.
		/// </summary>
		ExtensionMethodInternal = 24,

		/// <summary>
		/// Specifies the image for an extension method marked 'Protected'.
		/// </summary>
		ExtensionMethodProtected = 25,

		/// <summary>
		/// Specifies the image for an extension method marked 'Public'.
		/// </summary>
		ExtensionMethodPublic = 26,

		/// <summary>
		/// Specifies the image for a private field.
		/// </summary>
		FieldPrivate = 27,

		/// <summary>
		/// Specifies the image for an internal field.
		/// </summary>
		FieldInternal = 28,

		/// <summary>
		/// Specifies the image for a protected field.
		/// </summary>
		FieldProtected = 29,

		/// <summary>
		/// Specifies the image for a public field.
		/// </summary>
		FieldPublic = 30,

		/// <summary>
		/// Specifies the image for a closed folder.
		/// </summary>
		FolderClosed = 31,

		/// <summary>
		/// Specifies the image for a generic argument.
		/// </summary>
		GenericArgument = 32,

		/// <summary>
		/// Specifies the image for a private interface.
		/// </summary>
		InterfacePrivate = 33,

		/// <summary>
		/// Specifies the image for an internal interface.
		/// </summary>
		InterfaceInternal = 34,

		/// <summary>
		/// Specifies the image for a protected interface.
		/// </summary>
		InterfaceProtected = 35,

		/// <summary>
		/// Specifies the image for a public interface.
		/// </summary>
		InterfacePublic = 36,

		/// <summary>
		/// Specifies the image for a keyword.
		/// </summary>
		Keyword = 37,

		/// <summary>
		/// Specifies the image for a private method.
		/// </summary>
		MethodPrivate = 38,

		/// <summary>
		/// Specifies the image for an internal method.
		/// </summary>
		MethodInternal = 39,

		/// <summary>
		/// Specifies the image for a protected method.
		/// </summary>
		MethodProtected = 40,

		/// <summary>
		/// Specifies the image for a public method.
		/// </summary>
		MethodPublic = 41,

		/// <summary>
		/// Specifies the image for a namespace.
		/// </summary>
		Namespace = 42,

		/// <summary>
		/// Specifies the image for an operator.
		/// </summary>
		Operator = 43,

		/// <summary>
		/// Specifies the image for a private property.
		/// </summary>
		PropertyPrivate = 44,

		/// <summary>
		/// Specifies the image for an internal property.
		/// </summary>
		PropertyInternal = 45,

		/// <summary>
		/// Specifies the image for a protected property.
		/// </summary>
		PropertyProtected = 46,

		/// <summary>
		/// Specifies the image for a public property.
		/// </summary>
		PropertyPublic = 47,

		/// <summary>
		/// Specifies the image for an internal module.
		/// </summary>
		StandardModuleInternal = 48,

		/// <summary>
		/// Specifies the image for a public module.
		/// </summary>
		StandardModulePublic = 49,

		/// <summary>
		/// Specifies the image for a private structure.
		/// </summary>
		StructurePrivate = 50,

		/// <summary>
		/// Specifies the image for an internal structure.
		/// </summary>
		StructureInternal = 51,

		/// <summary>
		/// Specifies the image for a protected structure.
		/// </summary>
		StructureProtected = 52,

		/// <summary>
		/// Specifies the image for a public structure.
		/// </summary>
		StructurePublic = 53,

		/// <summary>
		/// Specifies the image for an XML attribute.
		/// </summary>
		XmlAttribute = 54,

		/// <summary>
		/// Specifies the image for a CDATA section.
		/// </summary>
		XmlCDataSection = 55,

		/// <summary>
		/// Specifies the image for an XML comment.
		/// </summary>
		XmlComment = 56,

		/// <summary>
		/// Specifies the image for an XML declaration.
		/// </summary>
		XmlDeclaration = 57,

		/// <summary>
		/// Specifies the image for an XML processing instruction.
		/// </summary>
		XmlProcessingInstruction = 58,

		/// <summary>
		/// Specifies the image for an XML tag.
		/// </summary>
		XmlTag = 59,

		/// <summary>
		/// Specifies the image for a warning (use sparingly).
		/// </summary>
		Warning = 60

	}

}
