/*
 * Supplies three output language descriptors, C#, Visual Basic and a language definition format,
 * each built on first access and then reused through a static field. Each descriptor pairs a key
 * and display text with a generated-file extension, a small icon, a syntax language for displaying
 * the output, and a CodeDOM provider. The C# and VB entries use the framework CodeDOM providers,
 * while the LangDef entry has no provider and loads its syntax language from an embedded
 * definition resource.
 */
using System;
using QuaneniaSoftware.Text.LanguageGeneration;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using System.IO;
using System.Reflection;
using System.Windows.Media.Imaging;
using QuaneniaSoftware.Text.Languages.VB.Implementation;
using QuaneniaSoftware.Text.Languages.CSharp.Implementation;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// Defines available output languages.
	/// </summary>
	internal static class OutputLanguages {

		// Fields
		private static IOutputLanguage cSharpLanguage;
		/// <summary>
		/// Like the C# field, each cached descriptor stays null until its property getter first
		/// runs.
		/// </summary>
		private static IOutputLanguage langDefLanguage;
		private static IOutputLanguage vbLanguage;

		/// <summary>
		/// Plain property bag implementing IOutputLanguage; the three getters below are the only
		/// places that fill it.
		/// </summary>
		private class OutputLanguage : IOutputLanguage {
			public CodeDomProvider		CodeDomProvider { get; set; }
			public string				Description { get; set; }
			public string				FileExtension { get; set; }
			public System.Windows.Media.ImageSource ImageSourceSmall { get; set; }
			public string				Key { get; set; }
			public ISyntaxLanguage		SyntaxLanguage { get; set; }
		}

		/// <summary>
		/// Gets the C# <see cref="IOutputLanguage"/>.
		/// </summary>
		/// <value>The C# <see cref="IOutputLanguage"/>.</value>
		public static IOutputLanguage CSharp {
			get {
				if (OutputLanguages.cSharpLanguage == null) {
					// The key "CSharp" matches the default OutputLanguageKey setting, and the
					// ".g.cs" extension marks generated C# files.
					OutputLanguages.cSharpLanguage = new OutputLanguage {
						Key = "CSharp",
						Description = "C#",
						CodeDomProvider = new CSharpCodeProvider(),
						FileExtension = ".g.cs",
						ImageSourceSmall = new BitmapImage(new Uri("/Resources/Images/CodeCSharp16.png", UriKind.Relative)),
						SyntaxLanguage = new CSharpSyntaxLanguage()
					};
				}

				return OutputLanguages.cSharpLanguage;
			}
		}

		/// <summary>
		/// Gets the LangDef <see cref="IOutputLanguage"/>.
		/// </summary>
		/// <value>The LangDef <see cref="IOutputLanguage"/>.</value>
		public static IOutputLanguage LangDef {
			get {
				if (OutputLanguages.langDefLanguage == null) {
					SyntaxLanguageDefinitionSerializer serializer = new SyntaxLanguageDefinitionSerializer();
					// The LangDef syntax language is deserialized from a resource embedded in this
					// assembly, so this first access reads and parses that resource.
					Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuaneniaSoftware.Xml.langdef");
					ISyntaxLanguage syntaxLanguage = serializer.LoadFromStream(stream);

					OutputLanguages.langDefLanguage = new OutputLanguage {
						Key = "LangDef",
						Description = "Language Definition",
						CodeDomProvider = null,
						FileExtension = ".langdef",
						ImageSourceSmall = new BitmapImage(new Uri("/Resources/Images/CodeXml16.png", UriKind.Relative)),
						SyntaxLanguage = syntaxLanguage
					};
				}

				return OutputLanguages.langDefLanguage;
			}
		}

		/// <summary>
		/// Gets the Visual Basic <see cref="IOutputLanguage"/>.
		/// </summary>
		/// <value>The Visual Basic<see cref="IOutputLanguage"/>.</value>
		public static IOutputLanguage VB {
			get {
				if (OutputLanguages.vbLanguage == null) {
					// Built the same way as the C# entry, with the framework VB provider and
					// ".g.vb" as the generated-file extension.
					OutputLanguages.vbLanguage = new OutputLanguage {
						Key = "VB",
						Description = "Visual Basic",
						CodeDomProvider = new VBCodeProvider(),
						FileExtension = ".g.vb",
						ImageSourceSmall = new BitmapImage(new Uri("/Resources/Images/CodeVB16.png", UriKind.Relative)),
						SyntaxLanguage = new VBSyntaxLanguage()
					};
				}

				return OutputLanguages.vbLanguage;
			}
		}
	}
}
