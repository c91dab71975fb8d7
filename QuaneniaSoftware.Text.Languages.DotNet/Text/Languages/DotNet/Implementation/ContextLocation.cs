using System;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// The items a location allows.
	/// </summary>
	internal enum ContextLocationAllowance {
		None,
		Namespace,
		NamespaceOrType,
		All,
	}

	/// <summary>
	/// Represents a location of the C# and VB context locations that filters resolver results by their kind.
	/// </summary>
	internal class ContextLocation : IDotNetContextLocation {

		private ContextLocationAllowance allowance;

		public ContextLocation(ContextLocationAllowance allowance) {
			this.allowance = allowance;
		}

		public bool IsAllowed(object item) {
			switch (this.allowance) {
				case ContextLocationAllowance.All:
					return true;
				case ContextLocationAllowance.None:
					return false;
			}

			IResolverResult result = item as IResolverResult;
			if (result == null)
				return false;

			switch (result.Kind) {
				case ResolverResultKind.Namespace:
					return true;
				case ResolverResultKind.Type:
					return (this.allowance == ContextLocationAllowance.NamespaceOrType);
				default:
					return false;
			}
		}
	}

}
