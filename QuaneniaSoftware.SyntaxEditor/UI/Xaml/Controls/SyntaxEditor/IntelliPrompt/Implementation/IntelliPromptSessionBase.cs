using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Provides the base class for an IntelliPrompt session: its services, its registration with the editor's
	/// <see cref="IIntelliPromptManager"/>, and the popup that shows its content next to the text it belongs to.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public abstract class IntelliPromptSessionBase : IIntelliPromptSession {

		private Popup popup;
		private Dictionary<object, object> services = new Dictionary<object, object>();
		private List<object> serviceTypes = new List<object>();
		private IEditorView view;

		/// <summary>
		/// Occurs after the session closes.
		/// </summary>
		public event EventHandler Closed;

		/// <summary>
		/// Occurs after the session opens.
		/// </summary>
		public event EventHandler Opened;

		/// <summary>
		/// Closes the session: removes it from the editor's sessions and hides its popup.
		/// </summary>
		/// <param name="cancelled">Whether the session is cancelled rather than completed.</param>
		public virtual void Close(bool cancelled) {
			if (!this.IsOpen)
				return;

			IEditorView oldView = this.view;
			this.IsOpen = false;
			this.OnClosing(oldView, cancelled);

			if (this.popup != null) {
				this.popup.IsOpen = false;
				this.popup.Child = null;
				this.popup = null;
			}

			if ((oldView.SyntaxEditor != null) && (oldView.SyntaxEditor.IntelliPrompt != null))
				oldView.SyntaxEditor.IntelliPrompt.Sessions.Remove(this);
			this.view = null;

			var handler = this.Closed;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Creates the element shown in the session's popup.
		/// </summary>
		/// <returns>The element to show, or <see langword="null"/> if the session shows no popup.</returns>
		protected abstract UIElement CreatePopupContent();

		/// <summary>
		/// Returns the types under which services are registered, in the order of registration.
		/// </summary>
		/// <returns>The types under which services are registered.</returns>
		public IEnumerable<object> GetAllServiceTypes() {
			return this.serviceTypes.ToArray();
		}

		/// <summary>
		/// Returns the service registered under the specified service type.
		/// </summary>
		/// <param name="serviceType">The service type.</param>
		/// <returns>The service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public object GetService(object serviceType) {
			object service;
			if ((serviceType != null) && (this.services.TryGetValue(serviceType, out service)))
				return service;
			return null;
		}

		/// <summary>
		/// Returns the service registered under the type <typeparamref name="T"/>.
		/// </summary>
		/// <typeparam name="T">The service type.</typeparam>
		/// <returns>The service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public T GetService<T>() where T : class {
			return this.GetService(typeof(T)) as T;
		}

		/// <summary>
		/// Gets whether the session is open.
		/// </summary>
		public bool IsOpen { get; private set; }

		/// <summary>
		/// Called when the session is closing, before it leaves the editor's sessions.
		/// </summary>
		/// <param name="view">The view the session was open in.</param>
		/// <param name="cancelled">Whether the session is cancelled.</param>
		protected virtual void OnClosing(IEditorView view, bool cancelled) {}

		/// <summary>
		/// Opens the session in a view: registers it with the view's editor and shows its popup under <paramref name="placementRectangle"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		/// <param name="placementRectangle">The rectangle, relative to the view, the popup is placed under; <see langword="null"/> places it under the caret.</param>
		protected void OpenCore(IEditorView view, Rect? placementRectangle) {
			if (view == null)
				throw new ArgumentNullException("view");

			if (this.IsOpen)
				this.Close(true);

			this.view = view;
			this.IsOpen = true;
			this.PlacementRectangle = placementRectangle;

			if ((view.SyntaxEditor != null) && (view.SyntaxEditor.IntelliPrompt != null))
				view.SyntaxEditor.IntelliPrompt.Sessions.Add(this);

			// Adding the session may have closed it (another session of the type closing it is not expected, but a handler may)
			if (!this.IsOpen)
				return;

			UIElement content = this.CreatePopupContent();
			if (content != null) {
				this.popup = new Popup() { Child = content };
				this.Reposition();
				this.popup.IsOpen = true;
			}

			var handler = this.Opened;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gets the rectangle, relative to the view, the popup is placed under; <see langword="null"/> means under the caret.
		/// </summary>
		protected Rect? PlacementRectangle { get; private set; }

		/// <summary>
		/// Registers a service under the type <typeparamref name="T"/>; a <see langword="null"/> service removes the registration.
		/// </summary>
		/// <typeparam name="T">The service type.</typeparam>
		/// <param name="service">The service.</param>
		public void RegisterService<T>(T service) where T : class {
			if (service == null) {
				this.UnregisterService<T>();
				return;
			}

			if (!this.services.ContainsKey(typeof(T)))
				this.serviceTypes.Add(typeof(T));
			this.services[typeof(T)] = service;
		}

		/// <summary>
		/// Moves the session's popup under the text it belongs to.
		/// </summary>
		public virtual void Reposition() {
			if ((this.popup == null) || (this.view == null) || (this.view.VisualElement == null))
				return;

			Rect rect;
			if (this.PlacementRectangle.HasValue)
				rect = this.PlacementRectangle.Value;
			else {
				int offset = this.GetPlacementOffset();
				IEditorViewLine viewLine = this.view.GetViewLine(offset);
				if (viewLine == null)
					return;
				rect = this.view.TransformFromTextArea(viewLine.GetCharacterBounds(offset).Rect);
			}

			Point location = this.view.VisualElement.TransformToVisual(null).TransformPoint(new Point(rect.Left, rect.Bottom));
			this.popup.HorizontalOffset = location.X;
			this.popup.VerticalOffset = location.Y;
		}

		/// <summary>
		/// Returns the offset whose character the popup is placed under when no placement rectangle is given.
		/// </summary>
		/// <returns>The offset; the default is the caret offset.</returns>
		protected virtual int GetPlacementOffset() {
			return this.view.Selection.EndOffset;
		}

		/// <summary>
		/// Gets the type of the session.
		/// </summary>
		public abstract IIntelliPromptSessionType SessionType { get; }

		/// <summary>
		/// Removes the service registered under the type <typeparamref name="T"/>.
		/// </summary>
		/// <typeparam name="T">The service type.</typeparam>
		public void UnregisterService<T>() where T : class {
			if (this.services.Remove(typeof(T)))
				this.serviceTypes.Remove(typeof(T));
		}

		/// <summary>
		/// Gets the view the session is open in.
		/// </summary>
		public IEditorView View {
			get {
				return this.view;
			}
		}

	}

}
