/*
 * Creates taggers for a text view by reflection, through a public instance constructor of TTagger
 * that takes one view argument. The constructor checks up front that such a constructor exists and
 * reports reflection failures as ArgumentException. GetTagger then invokes the first constructor
 * that accepts the actual view. With a singleton key, it asks the view's properties for one shared
 * instance under that key instead of creating a new one each call.
 */
namespace QuaneniaSoftware.Text.Tagging.Implementation
{
	using QuaneniaSoftware.Compatibility;
	using QuaneniaSoftware.Products.SyntaxEditor;
	using QuaneniaSoftware.Text.Utility;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Reflection;

	/// <summary>
	/// Provides a <see cref="ITagger{T}"/> for a text view.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Tagger")]
	public class TextViewTaggerProvider<TTagger> : TaggerProviderBase<TTagger>, ITextViewTaggerProvider
		where TTagger : class
	{
		/// <summary>
		/// When null, each GetTagger call constructs a new tagger.
		/// </summary>
		private object singletonKey = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextViewTaggerProvider&lt;TTagger&gt;" /> class.
		/// </summary>
		public TextViewTaggerProvider()
			: this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextViewTaggerProvider&lt;TTagger&gt;" /> class.
		/// </summary>
		public TextViewTaggerProvider(object singletonKey)
		{
			this.singletonKey = singletonKey;

			int constructorCount = 0;
			try
			{
				var constructors = typeof(TTagger).GetTypeInfo().DeclaredConstructors.Where(c => (c.IsPublic) && (!c.IsStatic));
				if (constructors != null)
				{
					ParameterInfo[] parameters;

					foreach (ConstructorInfo constructor in constructors)
					{
						parameters = constructor.GetParameters();
						// A parameter typed as ITextView or any subtype counts here, so a
						// constructor that needs a narrower view type still passes this check.
						if ((parameters != null) && (parameters.Length == 1) && (typeof(ITextView).IsAssignableFrom(parameters[0].ParameterType)))
						{
							constructorCount++;
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, SR.GetString(SRName.ExTaggerConstructorUnableToLoad), typeof(TTagger).FullName), e);
			}

			if (constructorCount == 0)
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, SR.GetString(SRName.ExTaggerConstructorNotFound), typeof(TTagger).FullName));
		}

		/// <summary>
		/// Provides a <see cref="ITagger{T}" /> for a text view.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		public ITagger<T> GetTagger<T>(ITextView view)
			where T : ITag
		{
			if (view != null)
			{
				var constructors = typeof(TTagger).GetTypeInfo().DeclaredConstructors.Where(c => (c.IsPublic) && (!c.IsStatic));
				if (constructors != null)
				{
					ParameterInfo[] parameters;

					foreach (ConstructorInfo constructor in constructors)
					{
						parameters = constructor.GetParameters();
						// Matching uses the runtime type of the view, so a constructor whose
						// parameter the view does not implement is skipped, and null is returned
						// when none fits.
						if ((parameters != null) && (parameters.Length == 1) && (parameters[0].ParameterType.IsAssignableFrom(view.GetType())))
						{
							if (singletonKey != null)
							{
								// The lambda invokes the constructor only when the view's
								// properties hold nothing under the key.
								return view.Properties.GetOrCreateSingleton<ITagger<T>>(singletonKey, () => constructor.Invoke(new object[] { view }) as ITagger<T>);
							}
							else
							{
								// The as cast yields null when TTagger does not implement
								// ITagger<T> for the requested tag type.
								return constructor.Invoke(new object[] { view }) as ITagger<T>;
							}
						}
					}
				}
			}

			return null;
		}
	}
}
