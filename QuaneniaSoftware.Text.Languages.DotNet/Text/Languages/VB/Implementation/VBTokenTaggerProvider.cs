using System;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {

	/// <summary>
	/// Provides the <see cref="VBTokenTagger"/> of a document, one per document.
	/// </summary>
	public class VBTokenTaggerProvider : TaggerProviderBase<VBTokenTagger>, ICodeDocumentTaggerProvider {

		private IDotNetClassificationTypeProvider classificationTypeProvider;

		/// <summary>
		/// Initializes a new instance of the <see cref="VBTokenTaggerProvider"/> class.
		/// </summary>
		/// <param name="classificationTypeProvider">The <see cref="IDotNetClassificationTypeProvider"/> that provides the classification types.</param>
		public VBTokenTaggerProvider(IDotNetClassificationTypeProvider classificationTypeProvider) {
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");
			this.classificationTypeProvider = classificationTypeProvider;
		}

		/// <summary>
		/// Returns the token tagger of a document.
		/// </summary>
		/// <typeparam name="T">The type of tag.</typeparam>
		/// <param name="document">The <see cref="ICodeDocument"/>.</param>
		/// <returns>The tagger; or <c>null</c> if it provides no tags of the type.</returns>
		public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag {
			if (typeof(ITagger<T>).IsAssignableFrom(typeof(VBTokenTagger))) {
				return document.Properties.GetOrCreateSingleton<VBTokenTagger>(typeof(ITagger<ITokenTag>),
					new PropertyDictionary.Creator<VBTokenTagger>(() => new VBTokenTagger(document, this.classificationTypeProvider))) as ITagger<T>;
			}
			return null;
		}

	}

}
