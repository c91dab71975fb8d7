using System;

namespace QuaneniaSoftware.UI.Xaml.Input {

	/// <summary>
	/// Specifies the input events that an <see cref="InputAdapter"/> attaches to.
	/// </summary>
	[Flags]
	public enum InputAdapterEventKinds {

		/// <summary>
		/// No events.
		/// </summary>
		None = 0x0,

		/// <summary>
		/// The pointer entered event.
		/// </summary>
		PointerEntered = 0x1,

		/// <summary>
		/// The pointer exited event.
		/// </summary>
		PointerExited = 0x2,

		/// <summary>
		/// The pointer pressed event.
		/// </summary>
		PointerPressed = 0x4,

		/// <summary>
		/// The pointer released event.
		/// </summary>
		PointerReleased = 0x8,

		/// <summary>
		/// The pointer moved event.
		/// </summary>
		PointerMoved = 0x10,

		/// <summary>
		/// The pointer capture lost event.
		/// </summary>
		PointerCaptureLost = 0x20,

		/// <summary>
		/// The pointer wheel changed event.
		/// </summary>
		PointerWheelChanged = 0x40,

		/// <summary>
		/// The tapped event.
		/// </summary>
		Tapped = 0x80,

		/// <summary>
		/// The pointer pressed, released, moved and capture lost events, seen even when an element
		/// already handled them.
		/// </summary>
		PointerPreview = 0x100,

		/// <summary>
		/// The pointer pressed, released, moved and capture lost events.
		/// </summary>
		Basic = PointerPressed | PointerReleased | PointerMoved | PointerCaptureLost,

		/// <summary>
		/// All pointer and tapped events.
		/// </summary>
		All = PointerEntered | PointerExited | Basic | PointerWheelChanged | Tapped,

	}

}
