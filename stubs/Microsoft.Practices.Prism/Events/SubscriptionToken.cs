// Stand-in for Prism 4's Microsoft.Practices.Prism.Events.SubscriptionToken (no package source serves Prism 4).
using System;

namespace Microsoft.Practices.Prism.Events {
	/// <summary>
	/// Identifies a subscription to an event.
	/// </summary>
	public class SubscriptionToken : IEquatable<SubscriptionToken> {

		private readonly Guid token = Guid.NewGuid();

		/// <summary>
		/// Gets whether two tokens identify the same subscription.
		/// </summary>
		public bool Equals(SubscriptionToken other) {
			return (other != null) && this.token.Equals(other.token);
		}

		/// <inheritdoc/>
		public override bool Equals(object obj) {
			return this.Equals(obj as SubscriptionToken);
		}

		/// <inheritdoc/>
		public override int GetHashCode() {
			return this.token.GetHashCode();
		}

	}
}
