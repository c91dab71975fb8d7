using System;
using System.CodeDom.Compiler;

using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {

	/// <summary>
	/// Provides <see cref="PythonTokenTagger">PythonTokenTagger</see> instances and ensures only one instance provided per document.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "14.1.602.0")]
	public class PythonTokenTaggerProvider : TaggerProviderBase<PythonTokenTagger>, ICodeDocumentTaggerProvider {

		// Fields
		private IPythonClassificationTypeProvider classificationTypeProviderValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonTokenTaggerProvider"/> class.
		/// </summary>
		/// <param name="classificationTypeProvider">The <see cref="IPythonClassificationTypeProvider"/> used by the provider.</param>
		public PythonTokenTaggerProvider(IPythonClassificationTypeProvider classificationTypeProvider) {
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");
			this.classificationTypeProviderValue = classificationTypeProvider;
		}

		/// <summary>
		/// Gets a <see cref="ITagger{T}"/> for a given document. Taggers can be document-specific or document-independant.
		/// </summary>
		/// <typeparamref name="T">The type of tagger to create.</typeparamref>
		/// <param name="document">The <see cref="ICodeDocument"/> to create the tagger for.</param>
		public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag {
			// Verify type
			if (typeof(ITagger<T>).IsAssignableFrom(typeof(PythonTokenTagger))) {
				TaggerFactory factory = new TaggerFactory(this, document);
				return document.Properties.GetOrCreateSingleton<PythonTokenTagger>(typeof(ITagger<ITokenTag>), new PropertyDictionary.Creator<PythonTokenTagger>(factory.CreateTagger)) as ITagger<T>;
			}

			return null; 
		}

		/// <summary>
		/// Implements a factory that holds a reference to a source <see cref="ICodeDocument"/>.
		/// </summary>
		public class TaggerFactory {

			// Fields
			private ICodeDocument documentValue;
			private PythonTokenTaggerProvider providerValue;

			internal TaggerFactory(PythonTokenTaggerProvider provider, ICodeDocument document) {
				this.providerValue = provider;
				this.documentValue = document;
			}

			/// <summary>
			/// Creates a <see cref="PythonTokenTagger"/> for the held <see cref="ICodeDocument"/>.
			/// </summary>
			public PythonTokenTagger CreateTagger() {
				return new PythonTokenTagger(this.documentValue, this.providerValue.classificationTypeProviderValue);
			}
		}
	}
}
