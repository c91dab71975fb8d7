/*
 * Resolver result of kind Parameter that wraps one parameter definition and takes its name and
 * type from it, with TypeIsInstance reported as true.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation
{
	internal class ParameterResolverResult : ResolverResultBase, IParameterResolverResult
	{

		public override ResolverResultKind Kind
		{
			get { return ResolverResultKind.Parameter; }
		}

		public override string Name
		{
			// The constructor rejects a null parameter, so this read and Type can use Parameter
			// without a null check.
			get { return this.Parameter.Name; }
		}

		public IParameterDefinition Parameter { get; private set; }

		public ParameterResolverResult(IParameterDefinition parameter)
		{
			if (parameter == null)
				throw new ArgumentNullException("parameter");

			this.Parameter = parameter;
		}

		public override string ToString()
		{
			return "ParameterResolverResult[Name=" + this.Name + "]";
		}

		public override ITypeReference Type
		{
			get { return this.Parameter.Type; }
		}

		public override bool TypeIsInstance
		{
			get { return true; }
		}

	}

}
