// Stand-in for Prism 4's Microsoft.Practices.Prism.Events.DelegateReference (no package source serves Prism 4).
using System;
using System.Reflection;

namespace Microsoft.Practices.Prism.Events {
	/// <summary>
	/// Holds a delegate strongly, or its target weakly so the subscriber can still be collected.
	/// </summary>
	public class DelegateReference {

		private readonly Delegate strongDelegate;
		private readonly WeakReference weakTarget;
		private readonly MethodInfo method;
		private readonly Type delegateType;

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="delegate">The delegate to refer to.</param>
		/// <param name="keepReferenceAlive">Whether the delegate is held strongly.</param>
		public DelegateReference(Delegate @delegate, bool keepReferenceAlive) {
			if (@delegate == null) throw new ArgumentNullException("delegate");
			// A static method has no target to lose, so it is held strongly.
			if (keepReferenceAlive || (@delegate.Target == null)) this.strongDelegate = @delegate;
			else {
				this.weakTarget = new WeakReference(@delegate.Target);
				this.method = @delegate.GetMethodInfo();
				this.delegateType = @delegate.GetType();
			}
		}

		/// <summary>
		/// Gets the delegate, or <c>null</c> once its target was collected.
		/// </summary>
		public Delegate Target {
			get {
				if (this.strongDelegate != null) return this.strongDelegate;
				object target = this.weakTarget.Target;
				if (target == null) return null;
				return this.method.CreateDelegate(this.delegateType, target);
			}
		}

	}
}
