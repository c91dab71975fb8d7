namespace QuaneniaSoftware.Text.Tagging.Implementation {

	using System;
	using System.Linq;
	using System.Reflection;

	/// <summary>
	/// Represents a language service that gives a code document a tagger of the specified type, created through the
	/// tagger's constructor that takes the document.
	/// </summary>
	/// <typeparam name="TTagger">The type of the taggers that the provider creates.</typeparam>
	public class CodeDocumentTaggerProvider<TTagger> : TaggerProviderBase<TTagger>, ICodeDocumentTaggerProvider where TTagger : class {

		/// <summary>
		/// When non-null, each document gets one tagger, stored in its properties under this key and shared.
		/// </summary>
		private object singletonKey;

		/// <summary>
		/// Initializes a new instance of the <see cref="CodeDocumentTaggerProvider{TTagger}"/> class.
		/// </summary>
		/// <param name="singletonKey">The key under which a document's only tagger is stored in its properties, or
		/// <c>null</c> to create a new tagger for each request.</param>
		/// <exception cref="ArgumentException"><typeparamref name="TTagger"/> has no public constructor that takes a
		/// code document.</exception>
		public CodeDocumentTaggerProvider(object singletonKey) {
			this.singletonKey = singletonKey;

			if (GetConstructors().Count() == 0)
				throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, "The tagger type '{0}' has no public constructor with one parameter that takes an ICodeDocument.", typeof(TTagger).FullName));
		}

		/// <summary>
		/// Returns the public instance constructors of the tagger type whose one parameter takes a code document.
		/// </summary>
		private static ConstructorInfo[] GetConstructors() {
			return typeof(TTagger).GetTypeInfo().DeclaredConstructors.Where(constructor => {
				if ((!constructor.IsPublic) || (constructor.IsStatic))
					return false;
				ParameterInfo[] parameters = constructor.GetParameters();
				return (parameters.Length == 1) && (typeof(ICodeDocument).IsAssignableFrom(parameters[0].ParameterType));
			}).ToArray();
		}

		/// <summary>
		/// Returns the tagger of a document for tags of the specified type.
		/// </summary>
		/// <typeparam name="T">The type of the tags.</typeparam>
		/// <param name="document">The document.</param>
		/// <returns>The tagger, or <c>null</c> if no constructor takes the document or the tagger does not supply tags of
		/// type <typeparamref name="T"/>.</returns>
		public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag {
			if ((document == null) || (!typeof(ITagger<T>).IsAssignableFrom(typeof(TTagger))))
				return null;

			// The first constructor whose parameter accepts the document's runtime type is used
			ConstructorInfo constructor = GetConstructors().FirstOrDefault(c => c.GetParameters()[0].ParameterType.IsAssignableFrom(document.GetType()));
			if (constructor == null)
				return null;

			if (this.singletonKey != null)
				return document.Properties.GetOrCreateSingleton<TTagger>(this.singletonKey, () => (TTagger)constructor.Invoke(new object[] { document })) as ITagger<T>;
			return constructor.Invoke(new object[] { document }) as ITagger<T>;
		}
	}
}
