/*
 * Exposes a single Refreshed event that uses the plain EventHandler signature.
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IRefreshable {
		event EventHandler Refreshed;
	}
}
