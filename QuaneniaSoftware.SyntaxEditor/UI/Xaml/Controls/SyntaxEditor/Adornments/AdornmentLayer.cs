using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments {

	/// <summary>
	/// Represents a layer of a view's text area on which adornments are drawn.
	/// </summary>
	public class AdornmentLayer : ITextViewLayer {

		private List<Adornment> adornments = new List<Adornment>();
		private Canvas canvas;
		private AdornmentLayerDefinition definition;
		private ITextView view;

		/// <summary>
		/// Initializes a new instance of the <see cref="AdornmentLayer"/> class.
		/// </summary>
		/// <param name="view">The view the layer belongs to.</param>
		/// <param name="definition">The definition of the layer.</param>
		/// <exception cref="ArgumentNullException"><paramref name="definition"/> is <c>null</c>.</exception>
		internal AdornmentLayer(ITextView view, AdornmentLayerDefinition definition) {
			if (definition == null)
				throw new ArgumentNullException("definition");

			this.view = view;
			this.definition = definition;
			// Adornments do not take pointer input unless an element asks for it itself
			this.canvas = new Canvas() { IsHitTestVisible = false };
		}

		/// <summary>
		/// Adds an adornment that stays where it is put.
		/// </summary>
		/// <param name="element">The element to show.</param>
		/// <param name="location">The location of the element within the layer.</param>
		/// <param name="tag">Custom data by which the adornment can be found, or <c>null</c>.</param>
		/// <param name="removedCallback">Called when the adornment is removed, or <c>null</c>.</param>
		/// <returns>The <see cref="IAdornment"/> that was added.</returns>
		public IAdornment AddAdornment(UIElement element, Point location, object tag, Action<IAdornment> removedCallback) {
			return this.AddAdornmentCore(new Adornment(element, tag, null, null, removedCallback), location);
		}

		/// <summary>
		/// Adds an adornment that follows a range of text through later snapshots.
		/// </summary>
		/// <param name="element">The element to show.</param>
		/// <param name="location">The location of the element within the layer.</param>
		/// <param name="tag">Custom data by which the adornment can be found, or <c>null</c>.</param>
		/// <param name="snapshotRange">The range of text the adornment follows.</param>
		/// <param name="trackingModes">How the range is tracked through text changes.</param>
		/// <param name="removedCallback">Called when the adornment is removed, or <c>null</c>.</param>
		/// <returns>The <see cref="IAdornment"/> that was added.</returns>
		public IAdornment AddAdornment(UIElement element, Point location, object tag, TextSnapshotRange snapshotRange, TextRangeTrackingModes trackingModes, Action<IAdornment> removedCallback) {
			return this.AddAdornmentCore(new Adornment(element, tag, snapshotRange, trackingModes, removedCallback), location);
		}

		/// <summary>
		/// Places an adornment's element on the layer.
		/// </summary>
		private IAdornment AddAdornmentCore(Adornment adornment, Point location) {
			adornment.Location = location;
			this.adornments.Add(adornment);
			this.canvas.Children.Add(adornment.VisualElement);
			return adornment;
		}

		/// <summary>
		/// Returns the adornments whose tag equals an object.
		/// </summary>
		/// <param name="tag">The tag to look for.</param>
		/// <returns>The adornments found.</returns>
		public IAdornment[] FindAdornments(object tag) {
			return this.adornments.Where(a => Object.Equals(a.Tag, tag)).ToArray<IAdornment>();
		}

		/// <summary>
		/// Returns the adornments that satisfy a condition.
		/// </summary>
		/// <param name="predicate">The condition.</param>
		/// <returns>The adornments found.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="predicate"/> is <c>null</c>.</exception>
		public IAdornment[] FindAdornments(Predicate<IAdornment> predicate) {
			if (predicate == null)
				throw new ArgumentNullException("predicate");
			return this.adornments.Where(a => predicate(a)).ToArray<IAdornment>();
		}

		/// <summary>
		/// Returns the layer of a view for a definition, creating it and adding it to the view's layer stack on first use.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="definition">The definition of the layer.</param>
		/// <returns>The <see cref="AdornmentLayer"/> of the view.</returns>
		/// <remarks>The view keeps its <see cref="TextViewLayerStack"/> in its properties under the stack's type.</remarks>
		internal static AdornmentLayer GetAdornmentLayer(ITextView view, AdornmentLayerDefinition definition) {
			if (view == null)
				throw new ArgumentNullException("view");

			return view.Properties.GetOrCreateSingleton<AdornmentLayer>(definition, () => {
				AdornmentLayer layer = new AdornmentLayer(view, definition);
				TextViewLayerStack layerStack;
				if (view.Properties.TryGetValue<TextViewLayerStack>(typeof(TextViewLayerStack), out layerStack))
					layerStack.AddLayer(layer);
				return layer;
			});
		}

		/// <summary>
		/// Gets the key of the layer, which is the key of its definition.
		/// </summary>
		/// <value>The key.</value>
		public string Key {
			get { return this.definition.Key; }
		}

		/// <summary>
		/// Gets where the layer goes relative to the other layers.
		/// </summary>
		/// <value>The orderings of the layer's definition.</value>
		public IEnumerable<Ordering> Orderings {
			get { return this.definition.Orderings; }
		}

		/// <summary>
		/// Removes an adornment from the layer and calls its removed callback.
		/// </summary>
		/// <param name="adornment">The adornment to remove.</param>
		public void RemoveAdornment(IAdornment adornment) {
			Adornment item = adornment as Adornment;
			if ((item == null) || !this.adornments.Remove(item))
				return;

			this.canvas.Children.Remove(item.VisualElement);
			if (item.RemovedCallback != null)
				item.RemovedCallback(item);
		}

		/// <summary>
		/// Removes adornments from the layer.
		/// </summary>
		/// <param name="adornments">The adornments to remove.</param>
		public void RemoveAdornments(IEnumerable<IAdornment> adornments) {
			if (adornments == null)
				return;
			// A copy, since the list may be a result of FindAdornments over this layer
			foreach (IAdornment adornment in adornments.ToArray())
				this.RemoveAdornment(adornment);
		}

		/// <summary>
		/// Removes every adornment from the layer.
		/// </summary>
		public void RemoveAllAdornments() {
			this.RemoveAdornments(this.adornments.ToArray<IAdornment>());
		}

		/// <summary>
		/// Moves the ranges of the adornments that follow text to a new snapshot.
		/// </summary>
		/// <param name="snapshot">The snapshot the view now displays.</param>
		public void UpdateLayout(ITextSnapshot snapshot) {
			if (snapshot == null)
				return;
			foreach (Adornment adornment in this.adornments)
				adornment.SetCurrentSnapshot(snapshot);
		}

		/// <summary>
		/// Gets the view the layer belongs to.
		/// </summary>
		/// <value>The <see cref="ITextView"/>.</value>
		public ITextView View {
			get { return this.view; }
		}

		/// <summary>
		/// Gets the element of the layer, on which the adornments are placed.
		/// </summary>
		/// <value>The layer's <see cref="Canvas"/>.</value>
		public UIElement VisualElement {
			get { return this.canvas; }
		}

	}

}
