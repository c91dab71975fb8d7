namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments
{
	using QuaneniaSoftware.Compatibility;
	using QuaneniaSoftware.Text.Utility;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Represents an adornment layer definition, which has a key and optional orderings.
	/// </summary>
	public sealed class AdornmentLayerDefinition : IOrderable, IKeyedObject
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AdornmentLayerDefinition"/> class.
		/// </summary>
		public AdornmentLayerDefinition(string key)
			: this(key, (IEnumerable<Ordering>)null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AdornmentLayerDefinition" /> class.
		/// </summary>
		public AdornmentLayerDefinition(string key, params Ordering[] orderings)
			: this(key, (IEnumerable<Ordering>)orderings)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AdornmentLayerDefinition" /> class.
		/// </summary>
		public AdornmentLayerDefinition(string key, IEnumerable<Ordering> orderings)
		{
			// An empty key is rejected as well as a null one, and both throw
			// ArgumentNullException.
			if (string.IsNullOrEmpty(key))
				throw new ArgumentNullException("key");

			this.Key = key;
			// Orderings may be null, which is what the key-only constructor leaves. The sequence
			// is kept as given with no copy, so an array passed to the params overload still shows
			// later changes to its elements.
			this.Orderings = orderings;
		}

		#region Properties

		/// <summary>
		/// Gets the key of the layer definition.
		/// </summary>
		/// <value>The key of the layer definition.</value>
		public string Key { get; private set; }

		/// <summary>
		/// Gets the collection of <see cref="Ordering"/> objects applied to the <see cref="AdornmentLayerDefinition"/>, if any;
		/// otherwise, <c>null</c>.
		/// </summary>
		/// <value>
		/// The collection of <see cref="Ordering" /> objects applied to the <see cref="AdornmentLayerDefinition" />, if any;
		/// otherwise, <c>null</c>.
		/// </value>
		public IEnumerable<Ordering> Orderings { get; private set; }

		#endregion
	}
}
