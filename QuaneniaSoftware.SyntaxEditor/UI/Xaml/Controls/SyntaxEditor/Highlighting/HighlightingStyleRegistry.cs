using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting {

	/// <summary>
	/// Represents a registry of classification types and the highlighting styles they are drawn with.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	public class HighlightingStyleRegistry : IHighlightingStyleRegistry {

		/// <summary>
		/// The registered types by key; a type registered under an existing key replaces the old one.
		/// </summary>
		private Dictionary<string, IClassificationType> classificationTypes = new Dictionary<string, IClassificationType>();
		private Dictionary<string, IHighlightingStyle> styles = new Dictionary<string, IHighlightingStyle>();

		/// <summary>
		/// Initializes a new instance of the <see cref="HighlightingStyleRegistry"/> class.
		/// </summary>
		public HighlightingStyleRegistry() {}

		/// <summary>
		/// Gets the classification types that are registered.
		/// </summary>
		/// <value>The registered <see cref="IClassificationType"/> instances.</value>
		public IEnumerable<IClassificationType> ClassificationTypes {
			get {
				lock (this.classificationTypes)
					return new List<IClassificationType>(this.classificationTypes.Values);
			}
		}

		/// <summary>
		/// Gets or sets the description of the registry.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }

		/// <summary>
		/// Returns the registered classification type that has a key.
		/// </summary>
		/// <param name="key">The key of the classification type.</param>
		/// <returns>The <see cref="IClassificationType"/>, or <c>null</c> when none is registered under the key.</returns>
		public IClassificationType GetClassificationType(string key) {
			if (key == null)
				return null;
			lock (this.classificationTypes) {
				IClassificationType classificationType;
				return (this.classificationTypes.TryGetValue(key, out classificationType) ? classificationType : null);
			}
		}

		/// <summary>
		/// Returns the highlighting style a tag of a classification type is drawn with: a tag that provides its own
		/// registry takes the style from it, any other tag from this registry.
		/// </summary>
		/// <param name="tag">The tag, or <c>null</c>.</param>
		/// <param name="classificationType">The classification type.</param>
		/// <returns>The <see cref="IHighlightingStyle"/>, or <c>null</c> when there is none.</returns>
		public IHighlightingStyle GetHighlightingStyle(ITag tag, IClassificationType classificationType) {
			IHighlightingStyleRegistryProvider provider = tag as IHighlightingStyleRegistryProvider;
			if ((provider != null) && (provider.HighlightingStyleRegistry != null) && (provider.HighlightingStyleRegistry != this))
				return provider.HighlightingStyleRegistry[classificationType];
			return this[classificationType];
		}

		/// <summary>
		/// Registers a classification type with its highlighting style, replacing any type registered under the same key.
		/// </summary>
		/// <param name="classificationType">The classification type.</param>
		/// <param name="style">The highlighting style of the classification type.</param>
		/// <exception cref="ArgumentNullException"><paramref name="classificationType"/> is <c>null</c>.</exception>
		public void Register(IClassificationType classificationType, IHighlightingStyle style) {
			if (classificationType == null)
				throw new ArgumentNullException("classificationType");

			lock (this.classificationTypes) {
				this.classificationTypes[classificationType.Key] = classificationType;
				this.styles[classificationType.Key] = style;
			}
		}

		/// <summary>
		/// Gets or sets the highlighting style of a classification type; setting registers the type when needed.
		/// </summary>
		/// <param name="classificationType">The classification type.</param>
		/// <returns>The <see cref="IHighlightingStyle"/>, or <c>null</c> when there is none.</returns>
		public IHighlightingStyle this[IClassificationType classificationType] {
			get {
				if (classificationType == null)
					return null;
				lock (this.classificationTypes) {
					IHighlightingStyle style;
					return (this.styles.TryGetValue(classificationType.Key, out style) ? style : null);
				}
			}
			set {
				if (classificationType == null)
					throw new ArgumentNullException("classificationType");
				lock (this.classificationTypes) {
					if (!this.classificationTypes.ContainsKey(classificationType.Key))
						this.classificationTypes[classificationType.Key] = classificationType;
					this.styles[classificationType.Key] = value;
				}
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			return "HighlightingStyleRegistry[Description=" + this.Description + "]";
		}

	}

}
