using System;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {

	/// <summary>
	/// Provides <see cref="XmlTokenTagger"/> instances and ensures only one instance is provided per document.
	/// </summary>
	public class XmlTokenTaggerProvider : TaggerProviderBase<XmlTokenTagger>, ICodeDocumentTaggerProvider {

		private IXmlClassificationTypeProvider classificationTypeProviderValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlTokenTaggerProvider"/> class.
		/// </summary>
		/// <param name="classificationTypeProvider">The <see cref="IXmlClassificationTypeProvider"/> used by the provider.</param>
		public XmlTokenTaggerProvider(IXmlClassificationTypeProvider classificationTypeProvider) {
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");
			this.classificationTypeProviderValue = classificationTypeProvider;
		}

		/// <summary>
		/// Gets the <see cref="XmlTokenTagger"/> of the specified document, created on first request.
		/// </summary>
		/// <typeparam name="T">The type of tags the tagger provides.</typeparam>
		/// <param name="document">The <see cref="ICodeDocument"/> to get the tagger for.</param>
		/// <returns>The tagger; <see langword="null"/> when <see cref="XmlTokenTagger"/> does not provide tags of type <typeparamref name="T"/>.</returns>
		public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag {
			if (document == null)
				throw new ArgumentNullException("document");

			if (typeof(ITagger<T>).IsAssignableFrom(typeof(XmlTokenTagger))) {
				return document.Properties.GetOrCreateSingleton<XmlTokenTagger>(typeof(ITagger<ITokenTag>),
					delegate { return new XmlTokenTagger(document, this.classificationTypeProviderValue); }) as ITagger<T>;
			}
			return null;
		}

	}

}
