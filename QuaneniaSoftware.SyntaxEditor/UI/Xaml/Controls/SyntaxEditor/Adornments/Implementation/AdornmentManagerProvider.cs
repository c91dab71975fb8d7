namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation
{
	using System;
	using System.Globalization;
	using System.Linq;
    using System.Reflection;
    using QuaneniaSoftware.Compatibility;
    using QuaneniaSoftware.Products.SyntaxEditor;
    using QuaneniaSoftware.Text.Utility;

    /// <summary>
    /// Provides a provider for custom <see cref="IAdornmentManager"/> instances.
    /// </summary>
    /// <typeparam name="TManager">The concrete type of manager.</typeparam>
    public class AdornmentManagerProvider<TManager> : IAdornmentManagerProvider where TManager : IAdornmentManager
    {
		/// <summary>
		/// A null key gives every call to GetAdornmentManager a new manager. A non-null key stores
		/// one manager in the view's Properties collection under that key, and every view sharing
		/// that collection gets that same manager.
		/// </summary>
		private object singletonKey;

	    /// <summary>
	    /// Initializes a new instance of the <see cref="AdornmentManagerProvider{TManager}"/> class.
	    /// </summary>
	    public AdornmentManagerProvider() : this(null)
	    { }

	    /// <summary>
	    /// Initializes a new instance of the <see cref="AdornmentManagerProvider{TManager}"/> class.
	    /// </summary>
		/// <param name="singletonKey">The key that manages whether the manager instance is a singleton for all views associated with the <see cref="ITextView.Properties"/> collection where the instance is stored.  A <see langword="null"/> value causes a new manager instance to be instantiated for each invocation of <see cref="GetAdornmentManager"/>.</param>
        public AdornmentManagerProvider(object singletonKey)
        {
			this.singletonKey = singletonKey;

			// Fails early when the provider is created, not when the first view asks for a
			// manager. TManager needs a public instance constructor whose single parameter is
			// ITextView or a type derived from it.
			int count = 0;
            try
            {
                foreach (var constructor in typeof(TManager).GetTypeInfo().DeclaredConstructors.Where(c => c.IsPublic && !c.IsStatic))
                {
                    var parameters = constructor.GetParameters();
                    if ((parameters != null) && (parameters.Length == 1) && typeof(ITextView).IsAssignableFrom(parameters[0].ParameterType))
                        count++;
                }
            }
            catch (Exception ex)
            {
                // Reflection failures become an ArgumentException naming TManager, with the
                // original exception kept as the inner exception.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, SR.GetString(SRName.ExAdornmentManagerConstructorUnableToLoad), typeof(TManager).FullName), ex);
            }

            if (count == 0)
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, SR.GetString(SRName.ExAdornmentManagerConstructorNotFound), typeof(TManager).FullName));
        }

	    /// <summary>
	    /// Returns a custom <see cref="IAdornmentManager"/> instance.
	    /// </summary>
	    /// <param name="view">The current <see cref="ITextView"/>.</param>
	    /// <remarks>The options for creating and sharing an <see cref="IAdornmentManager"/> instance are controlled specifically in the implementation of this method.  Instances can be created once and reused for all calls to this method, or a new instance can be created for each call to this method.  A new instance may also be created only if the <paramref name="view"/> is not yet associated with an <see cref="IAdornmentManager"/> instance in the view's <see cref="ITextView.Properties"/> collection.  Making use of the view's <see cref="ITextView.Properties"/> collection allows all concrete <see cref="ITextView"/> implementations access to the same adornment manager instances.</remarks>
	    /// <returns>A custom <see cref="IAdornmentManager"/> instance based on the type of manager used in the provider declaration.</returns>
	    public IAdornmentManager GetAdornmentManager(ITextView view)
	    {
		    if (view != null)
		    {
				// Try to find the constructor that takes a single argument of the same type or a base type
			    var constructors = typeof(TManager).GetTypeInfo().DeclaredConstructors.Where(c => c.IsPublic && !c.IsStatic);
			    if (constructors != null)
			    {
                    foreach (var constructor in constructors)
				    {
					    // Exactly one parameter
					    var parameters = constructor.GetParameters();
					    // The runtime type of the view must fit the parameter. A constructor
					    // taking a derived view type passes the check in the provider's
					    // constructor but is only used for views that implement it. The first
					    // match in declaration order wins.
					    if ((parameters != null) && (parameters.Length == 1) && parameters[0].ParameterType.IsAssignableFrom(view.GetType()))
					    {
						    // See if we're supposed to manage a singleton
							if (this.singletonKey != null)
								return view.Properties.GetOrCreateSingleton<IAdornmentManager>(this.singletonKey, () => constructor.Invoke(new object[] { view }) as IAdornmentManager);

                            return constructor.Invoke(new object[] { view }) as IAdornmentManager;
					    }
				    }
			    }
		    }

		    // Returned for a null view, or when no constructor accepts this view's type.
		    return null;
	    }
    }
}
