namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation
{
	using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
	using System;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Provides a base implementation for an <see cref="IResolverResult"/>.
	/// </summary>
	internal abstract class ResolverResultBase : IResolverResult
	{
		// Constructors
        protected ResolverResultBase()
		{
		}

		/// <summary>
		/// Gets a value indicating the kind of result.
		/// </summary>
		public abstract ResolverResultKind Kind
		{
			// Derived classes return a fixed kind; the aliased results return Namespace or Type no
			// matter what they wrap.
			get;
		}

		/// <summary>
		/// Gets the name that should be used in the auto-complete popup.
		/// </summary>
		public abstract string Name
		{
			get;
		}

		/// <summary>
		/// Gets the <see cref="ITypeReference"/> for the result.
		/// </summary>
		public abstract ITypeReference Type
		{
			get;
		}

		/// <summary>
		/// Gets a value indicating whether <see cref="Type"/> should be treated as an instance type.
		/// </summary>
		public abstract bool TypeIsInstance
		{
			get;
		}
	}
}
