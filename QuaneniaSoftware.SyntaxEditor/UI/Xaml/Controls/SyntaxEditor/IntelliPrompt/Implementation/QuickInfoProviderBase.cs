using System;
using System.Collections.Generic;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text.Utility;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation 
{
  /// <summary>
  /// Provides a base implementation of an <see cref="IQuickInfoProvider"/>.
  /// </summary>
  public abstract class QuickInfoProviderBase : IQuickInfoProvider, IEditorViewMouseInputEventSink
  {
    #region Private Members

    /// <summary>
    /// RequestSession with canTrackMouse false sets this to false, and hover and move processing
    /// then do nothing. It goes back to true when no session is open or when CloseSession closes
    /// one.
    /// </summary>
    private bool canTrackMouseInput = true;
    /// <summary>
    /// Set only by NotifyMouseMove, relative to the SyntaxEditor. A hover that arrives before any
    /// move hit-tests the default point (0,0).
    /// </summary>
    private Windows.Foundation.Point lastMouseLocation;
    private IIntelliPromptSessionType sessionType = IntelliPromptSessionTypes.QuickInfo;

    /// <summary>
    /// Called when the mouse hovers on the <see cref="IEditorViewMouseInputEventSink"/>.
    /// </summary>
    /// <param name="view">The <see cref="IEditorView"/> associated with the event.</param>
    /// <param name="e">A <see cref="PointerRoutedEventArgs"/> that describes the event.</param>
    private void ProcessOnMouseHover(IEditorView view, PointerRoutedEventArgs e)
    {
      // If no mouse track, make sure things are reset
      var existingSession = GetExistingSession(view);
      // With no open session, nothing can be left suppressed, so tracking is re-enabled.
      if (existingSession == null)
        canTrackMouseInput = true;

      // Check if we are supposed to even show anymore
      if (!CanTrackMouseInput)
        return;

      // Create the appropriate context from the current mouse location
      var clientLocation = lastMouseLocation;
      var hitTestResult = view.SyntaxEditor.HitTest(clientLocation);
      if (hitTestResult != null) {
        var newContext = GetContext(hitTestResult);
        if (newContext != null) {
          // The same context is already open, so it is not reopened; the event is still marked
          // handled.
          if (!IsAlreadyOpen(view, newContext)) {
            // Handled only when the derived RequestSession reports that it will open the session.
            e.Handled = RequestSession(view, newContext, true);
          } else
            
            // Set OnMouseMove to be handled since it's already open for this context
            e.Handled = true;

          // Found a context so just return
          return;
        }
      }

      // Close the session since nothing was located
      if (existingSession != null)
        CloseSession(view, existingSession.Context);
    }

    /// <summary>
    /// Called when the mouse moves over the <see cref="IEditorViewMouseInputEventSink"/>.
    /// </summary>
    /// <param name="view">The <see cref="IEditorView"/> associated with the event.</param>
    /// <param name="e">A <see cref="PointerRoutedEventArgs"/> that describes the event.</param>
    private void ProcessOnMouseMove(IEditorView view, PointerRoutedEventArgs e)
    {
      // If no mouse track, make sure things are reset
      var existingSession = GetExistingSession(view);
      if (existingSession == null)
        canTrackMouseInput = true;

      // Check if we are supposed to even show anymore
      if (!CanTrackMouseInput)
        return;

      // If the mouse does move, check to see if we are still in the same context
      if ((existingSession != null) && (view.SyntaxEditor != null))
      {
        // Move processing never opens a session. It keeps the open one only while the pointer
        // stays over an equal context and closes it on any other hit.
        var hitTestResult = view.SyntaxEditor.HitTest(e.GetCurrentPoint(view.SyntaxEditor).Position);
        if (hitTestResult != null) {
          var newContext = GetContext(hitTestResult);
          if (newContext != null) {
            if (IsAlreadyOpen(view, newContext))
              return;
          }
        }
        
        CloseSession(view, existingSession.Context);
      }
    }

    #endregion
    
    #region Constructors and Destructor
    
    /// <summary>
    /// Initializes a new instance of the <see cref="QuickInfoProviderBase"/> class.
    /// </summary>
    protected QuickInfoProviderBase()
      : this(Guid.NewGuid().ToString(), null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="QuickInfoProviderBase"/> class.
    /// </summary>
    /// <param name="key">The key for the provider.</param>
    protected QuickInfoProviderBase(string key)
      : this(key, null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="QuickInfoProviderBase"/> class.
    /// </summary>
    /// <param name="key">The key for the provider.</param>
    /// <param name="orderings">An array of <see cref="Ordering"/> instances.</param>
    protected QuickInfoProviderBase(string key, params Ordering[] orderings)
    {
      // Empty keys are rejected as well as null. The parameterless constructor passes a new GUID
      // string so that each such instance has a distinct key.
      if (string.IsNullOrEmpty(key))
        throw new ArgumentNullException("key");

      this.Key = key;
      // Null when the key-only or parameterless constructor is used, because they pass null as the
      // whole array.
      this.Orderings = orderings;
    }

    #endregion

    #region IEditorViewMouseInputEventSink Members
    
    void IEditorViewMouseInputEventSink.NotifyMouseDown(IEditorView view, PointerRoutedEventArgs e)
    {
    }

    void IEditorViewMouseInputEventSink.NotifyMouseEnter(IEditorView view, PointerRoutedEventArgs e)
    {
    }

    void IEditorViewMouseInputEventSink.NotifyMouseHover(IEditorView view, PointerRoutedEventArgs e)
    {
      if (e == null)
        throw new ArgumentNullException("e");
        
      // Hover is ignored when another sink has already handled the event.
      if (!e.Handled)
		ProcessOnMouseHover(view, e);
    }

    void IEditorViewMouseInputEventSink.NotifyMouseLeave(IEditorView view, PointerRoutedEventArgs e)
    {
      // Leave is processed like a move, so the open session closes unless the reported point is
      // still over the same context.
      ProcessOnMouseMove(view, e);
    }

    void IEditorViewMouseInputEventSink.NotifyMouseMove(IEditorView view, PointerRoutedEventArgs e)
    {
      if (view == null)
        throw new ArgumentNullException("view");
        
      if (e == null)
        throw new ArgumentNullException("e");
      // Recorded before processing so that a later hover hit-tests the latest pointer position.
      // The cast throws if SyntaxEditor is not a UIElement.
      lastMouseLocation = e.GetCurrentPoint(view.SyntaxEditor).Position;
          
      ProcessOnMouseMove(view, e);
    }

    void IEditorViewMouseInputEventSink.NotifyMouseUp(IEditorView view, PointerRoutedEventArgs e)
    {
    }

    void IEditorViewMouseInputEventSink.NotifyMouseWheel(IEditorView view, PointerRoutedEventArgs e)
    {
    }
    
    #endregion
    
    #region CloseSession

    private void CloseSession(IEditorView view, object existingContext)
    {
      // Take shortcut if there are no IntelliPrompt session for this editor
      if ((view.SyntaxEditor == null) || (view.SyntaxEditor.IntelliPrompt == null))
        return;
      
      // Only contexts of this provider's ContextTypes cause a close, which leaves sessions with
      // other context types alone. A null context closes nothing.
      if ((ContextTypes != null) && (existingContext != null))
      {
        foreach (var contextType in ContextTypes)
        {
          if (contextType.IsAssignableFrom(existingContext.GetType()))
          {
            canTrackMouseInput = true;
            // This closes every session of the quick info type, not just the one whose context was
            // matched.
            view.SyntaxEditor.IntelliPrompt.CloseSessions(sessionType);
            break;
          }
        }
      }
    }
      
    #endregion

    /// <summary>
    /// Gets a value indicating whether the mouse input can be tracked.
    /// </summary>
    /// <value><c>true</c> if the mouse input can be tracked; otherwise, <c>false</c>.</value>
    protected bool CanTrackMouseInput
    {
      get { return canTrackMouseInput; }
    }

    /// <summary>
    /// When overridden by a derived class, gets the <see cref="Type"/> instances that represent allowable context object types.
    /// </summary>
    /// <value>A collection of <see cref="Type"/> instances.</value>
    protected abstract IEnumerable<Type> ContextTypes { get; }

    /// <summary>
    /// Calculates the context for the session, allowing the provider to create application-specific state information to cache in the session as a consistent context object.
    /// </summary>
    /// <param name="view">The <see cref="IEditorView"/> for which the session is associated.</param>
    /// <param name="offset">The character offset where the session is to be started.</param>
    /// <returns>An object that represents the context, or <c>null</c> if a session shouldn't be activated at the position.</returns>
    public abstract object GetContext(IEditorView view, int offset);

    private IQuickInfoSession GetExistingSession(IEditorView view)
    {
      // Take shortcut if there are no IntelliPrompt session for this editor
      if ((view.SyntaxEditor != null) && (view.SyntaxEditor.IntelliPrompt != null))
        return view.SyntaxEditor.IntelliPrompt.Sessions[sessionType] as IQuickInfoSession;
        
      return null;
    }

    /// <summary>
    /// Calculates the context for the session, allowing the provider to create application-specific state information to cache in the session as a consistent context object.
    /// </summary>
    /// <param name="hitTestResult">The <see cref="IHitTestResult"/> for which the session is associated.</param>
    /// <returns>An object that represents the context, or <c>null</c> if a session shouldn't be activated at the position.</returns>
    public virtual object GetContext(IHitTestResult hitTestResult)
    {
      if (hitTestResult == null)
        throw new ArgumentNullException("hitTestResult");

      // Only a hit over a character in the text area yields a context. Any other hit type returns
      // null, which makes hover processing close an open session.
      if ((hitTestResult.Type == HitTestResultType.ViewTextAreaOverCharacter) && (hitTestResult.View != null))
        return GetContext(hitTestResult.View, hitTestResult.Offset);
      return null;
    }

    private bool IsAlreadyOpen(IEditorView view, object context)
    {
      var existingSession = GetExistingSession(view);
      // Uses Equals, so a context type must override Equals for repeated hovers over the same spot
      // to count as already open.
      return ((existingSession != null) && (existingSession.Context != null) && (existingSession.Context.Equals(context)));
    }

    /// <summary>
    /// Gets the key used to identify this provider instance.
    /// </summary>
    /// <value>The key used to identify this provider instance.</value>
    public string Key
    {
      get;
      private set;
    }

    /// <summary>
    /// Gets the specialized ordering applicable to the provider.
    /// </summary>
    /// <value>The specialized ordering applicable to the provider.</value>
    public IEnumerable<Ordering> Orderings
    {
      get;
      private set;
    }

    /// <summary>
    /// Activates a <see cref="IQuickInfoSession"/> at the specified offset, replacing an existing session if necessary.
    /// </summary>
    /// <param name="view">The <see cref="IEditorView"/> for which the session is associated.</param>
    /// <param name="context">An object representing the unique context of an open session, or <c>null</c> if the session is opened from <see cref="IEditorView.RequestSession"/>.</param>
    /// <param name="canTrackMouse">If <c>true</c>, click off will dismiss session.  Else, the session wont be dismissed until the mouse hovers at a different location.</param>
    /// <returns><c>true</c> if the provider will handle the request and the session will open; otherwise, <c>false</c>.</returns>
    public bool RequestSession(IEditorView view, object context, bool canTrackMouse)
    {
      // Stored before the session opens. False suppresses pointer processing until no session
      // remains.
      canTrackMouseInput = canTrackMouse;
      if (!canTrackMouse && view != null)
      {
        // A request that will not track the pointer closes any parameter info session first.
        view.SyntaxEditor.IntelliPrompt.CloseSessions(IntelliPromptSessionTypes.ParameterInfo);
      }
      return RequestSession(view, context);
    }

    /// <summary>
    /// When overridden by a derived class, activates a <see cref="IQuickInfoSession"/> at the specified offset, replacing an existing session if necessary.
    /// </summary>
    /// <param name="view">The <see cref="IEditorView"/> for which the session is associated.</param>
    /// <param name="context">An object representing the unique context, or the <c>null</c> if the session is opened from <see cref="IEditorView.RequestSession"/>.</param>
    /// <returns><c>true</c> if the provider will handle the request and the session will open; otherwise, <c>false</c>.</returns>
    protected abstract bool RequestSession(IEditorView view, object context);
  }
}
