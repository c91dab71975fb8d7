namespace QuaneniaSoftware.UI.Xaml.Controls.ContentTransitions {

	/// <summary>
	/// Specifies the direction in which new content moves in when a <see cref="TransitioningContentPresenter"/> changes its content.
	/// </summary>
	public enum ContentTransitionDirection {

		/// <summary>
		/// No particular direction: the new content fades in where it stands.
		/// </summary>
		Default,

		/// <summary>
		/// The new content moves in downward, from above.
		/// </summary>
		Down,

		/// <summary>
		/// The new content moves in upward, from below.
		/// </summary>
		Up,

		/// <summary>
		/// The new content moves in forward, from the far side (right to left in a left-to-right flow).
		/// </summary>
		Forward,

		/// <summary>
		/// The new content moves in backward, from the near side (left to right in a left-to-right flow).
		/// </summary>
		Backward,

		/// <summary>
		/// The new content moves in forward and downward.
		/// </summary>
		ForwardDown,

		/// <summary>
		/// The new content moves in forward and upward.
		/// </summary>
		ForwardUp,

		/// <summary>
		/// The new content moves in backward and downward.
		/// </summary>
		BackwardDown,

		/// <summary>
		/// The new content moves in backward and upward.
		/// </summary>
		BackwardUp,

	}

}
