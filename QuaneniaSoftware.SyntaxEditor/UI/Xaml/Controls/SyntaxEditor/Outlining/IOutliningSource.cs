using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining {

	/// <summary>
	/// Represents a service that provides outlining-related data for document content.
	/// </summary>
	public interface IOutliningSource {

		/// <summary>
		/// Returns information regarding outlining that starts or ends at the specified offset.
		/// </summary>
		/// <param name="offset">The text offset in which to search for outlining information. This value will be updated if a <see cref="OutliningNodeAction"/> is actually found.</param>
		/// <param name="definition">Receives the outlining node definition.</param>
		/// <returns>A <see cref="OutliningNodeAction"/> representing what action, if any, starts at the specified text offset.</returns>
		[SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
		OutliningNodeAction GetNodeAction(ref int offset, out IOutliningNodeDefinition definition);

	}

}
