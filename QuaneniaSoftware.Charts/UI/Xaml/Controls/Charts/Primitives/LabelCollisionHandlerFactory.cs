/*
 * Picks a label collision handler for a mode: Stacked yields StackedLabelCollisionHandler, any
 * other mode FakeLabelCollisionHandler.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
	internal class LabelCollisionHandlerFactory
	{
		/// <summary>
		/// Each call builds a new handler instance; being virtual, a subclass can override the
		/// mapping.
		/// </summary>
		public virtual ILabelCollisionHandler Create(LabelCollisionMode collisionMode)
		{
			switch (collisionMode)
			{
				case LabelCollisionMode.Stacked:
					return new StackedLabelCollisionHandler();
				default:
					return new FakeLabelCollisionHandler();
			}
		}
	}
}
