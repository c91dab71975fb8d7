using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using Windows.UI;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	/// <summary>
	/// Provides default classification types for the XML language.
	/// </summary>
	public class XmlClassificationTypeProvider : IXmlClassificationTypeProvider {

		/// <summary>
		/// Never null after construction; a null argument falls back to the ambient registry.
		/// </summary>
		private IHighlightingStyleRegistry registryValue;

		private IClassificationType xmlAttributeValue;
		private IClassificationType xmlAttributeValueValue;
		private IClassificationType xmlCDataSectionValue;
		private IClassificationType xmlCommentValue;
		private IClassificationType xmlDeclarationValue;
		private IClassificationType xmlDelimiterValue;
		private IClassificationType xmlEntityValue;
		private IClassificationType xmlNameValue;
		private IClassificationType xmlProcessingInstructionValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlClassificationTypeProvider"/> class.
		/// </summary>
		public XmlClassificationTypeProvider()
			: this(null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlClassificationTypeProvider"/> class.
		/// </summary>
		/// <param name="targetRegistry">The target <see cref="IHighlightingStyleRegistry"/>.</param>
		public XmlClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry) {
			this.registryValue = targetRegistry != null ? targetRegistry : AmbientHighlightingStyleRegistry.Instance;
		}

		/// <summary>
		/// Returns the classification type with the specified key from the registry, registering it with a foreground
		/// colour when the registry lacks it.
		/// </summary>
		private IClassificationType GetOrRegister(string key, string description, Color foreground) {
			IClassificationType classificationType = this.registryValue.GetClassificationType(key);
			if (classificationType == null) {
				classificationType = new ClassificationType(key, description);
				this.registryValue.Register(classificationType, new HighlightingStyle(new SolidColorBrush(foreground)));
			}
			return classificationType;
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlAttribute" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlAttribute" syntax regions.</value>
		public IClassificationType XmlAttribute {
			get {
				if (xmlAttributeValue == null)
					xmlAttributeValue = this.GetOrRegister("XmlAttribute", "XML Attribute", Color.FromArgb(255, 0xFF, 0x00, 0x00));
				return xmlAttributeValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlAttributeValue" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlAttributeValue" syntax regions.</value>
		public IClassificationType XmlAttributeValue {
			get {
				if (xmlAttributeValueValue == null)
					xmlAttributeValueValue = this.GetOrRegister("XmlAttributeValue", "XML Attribute Value", Color.FromArgb(255, 0x00, 0x00, 0xFF));
				return xmlAttributeValueValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlCDataSection" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlCDataSection" syntax regions.</value>
		public IClassificationType XmlCDataSection {
			get {
				if (xmlCDataSectionValue == null)
					xmlCDataSectionValue = this.GetOrRegister("XmlCDataSection", "XML CDATA Section", Color.FromArgb(255, 0x80, 0x80, 0x80));
				return xmlCDataSectionValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlComment" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlComment" syntax regions.</value>
		public IClassificationType XmlComment {
			get {
				if (xmlCommentValue == null)
					xmlCommentValue = this.GetOrRegister("XmlComment", "XML Comment", Color.FromArgb(255, 0x00, 0x80, 0x00));
				return xmlCommentValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlDeclaration" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlDeclaration" syntax regions.</value>
		public IClassificationType XmlDeclaration {
			get {
				if (xmlDeclarationValue == null)
					xmlDeclarationValue = this.GetOrRegister("XmlDeclaration", "XML Declaration", Color.FromArgb(255, 0x80, 0x80, 0x80));
				return xmlDeclarationValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlDelimiter" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlDelimiter" syntax regions.</value>
		public IClassificationType XmlDelimiter {
			get {
				if (xmlDelimiterValue == null)
					xmlDelimiterValue = this.GetOrRegister("XmlDelimiter", "XML Delimiter", Color.FromArgb(255, 0x00, 0x00, 0xFF));
				return xmlDelimiterValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlEntity" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlEntity" syntax regions.</value>
		public IClassificationType XmlEntity {
			get {
				if (xmlEntityValue == null)
					xmlEntityValue = this.GetOrRegister("XmlEntity", "XML Entity", Color.FromArgb(255, 0xFF, 0x00, 0x00));
				return xmlEntityValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlName" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlName" syntax regions.</value>
		public IClassificationType XmlName {
			get {
				if (xmlNameValue == null)
					xmlNameValue = this.GetOrRegister("XmlName", "XML Name", Color.FromArgb(255, 0xA3, 0x15, 0x15));
				return xmlNameValue;
			}
		}

		/// <summary>
		/// Gets the <see cref="IClassificationType"/> for "XmlProcessingInstruction" syntax regions.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> for "XmlProcessingInstruction" syntax regions.</value>
		public IClassificationType XmlProcessingInstruction {
			get {
				if (xmlProcessingInstructionValue == null)
					xmlProcessingInstructionValue = this.GetOrRegister("XmlProcessingInstruction", "XML Processing Instruction", Color.FromArgb(255, 0x80, 0x80, 0x80));
				return xmlProcessingInstructionValue;
			}
		}

		/// <summary>
		/// Registers all classification types.
		/// </summary>
		/// <returns>An enumeration of the registered classification types.</returns>
		public IEnumerable<IClassificationType> RegisterAll() {
			return new IClassificationType[] {
				this.XmlAttribute,
				this.XmlAttributeValue,
				this.XmlCDataSection,
				this.XmlComment,
				this.XmlDeclaration,
				this.XmlDelimiter,
				this.XmlEntity,
				this.XmlName,
				this.XmlProcessingInstruction
			};
		}
	}
}
