using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
	/// <summary>
	/// The collision handler for the modes that leave labels where their positioner put them,
	/// even when they overlap.
	/// </summary>
	internal class FakeLabelCollisionHandler : ILabelCollisionHandler
	{
		public void FixLabelCollisions(IEnumerable<DataPointLabel> labels)
		{
		}
	}
}
