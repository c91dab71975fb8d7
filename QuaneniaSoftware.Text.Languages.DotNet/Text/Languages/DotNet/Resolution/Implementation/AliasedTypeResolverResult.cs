namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation
{
	using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
	using System;

	/// <summary>
	/// A type resolver result with an alias.
	/// </summary>
	internal class AliasedTypeResolverResult : ResolverResultBase, ITypeResolverResult
	{
		/// <summary>
		/// Only Name comes from the alias; Type, TypeIsInstance and ToString are forwarded to the
		/// wrapped result.
		/// </summary>
		private string name;
		private ITypeResolverResult wrappedResult;

		/// <summary>
		/// Initializes a new instance of the <see cref="AliasedTypeResolverResult"/> class.
		/// </summary>
		/// <param name="name">The alias of the result.</param>
		/// <param name="wrappedResult">The result that is aliased.</param>
		public AliasedTypeResolverResult(string name, ITypeResolverResult wrappedResult)
		{
			if (name == null)
				throw new ArgumentNullException("name");
			if (wrappedResult == null)
				throw new ArgumentNullException("wrappedResult");

			this.name = name;
			this.wrappedResult = wrappedResult;
		}

		/// <summary>
		/// Gets a value indicating the kind of result.
		/// </summary>
		public override ResolverResultKind Kind
		{
			get
			{
				// Always Type, whatever the wrapped result reports.
				return ResolverResultKind.Type;
			}
		}

		/// <summary>
		/// Gets the name that should be used in the auto-complete popup.
		/// </summary>
		public override string Name
		{
			get
			{
				return this.name;
			}
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// Shows the wrapped result, so the alias does not appear in this text.
			return this.wrappedResult.ToString();
		}

		/// <summary>
		/// Gets the <see cref="ITypeReference"/> for the result.
		/// </summary>
		public override ITypeReference Type
		{
			get
			{
				return this.wrappedResult.Type;
			}
		}

		/// <summary>
		/// Gets a value indicating whether <see cref="Type"/> should be treated as an instance type.
		/// </summary>
		public override bool TypeIsInstance
		{
			get { return this.wrappedResult.TypeIsInstance; }
		}
	}
}
