using System;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {
	
	/// <summary>
	/// Represents a collection of <see cref="IIntelliPromptSession"/> items.
	/// </summary>
	internal class IntelliPromptSessionCollection : SimpleObservableCollection<IIntelliPromptSession>, IIntelliPromptSessionCollection {

		/// <summary>
		/// Closes all sessions.
		/// </summary>
		internal void CloseAllSessions() {
			// The loop runs over a copy, so closing a session cannot disturb it even if the
			// collection changes.
			IIntelliPromptSession[] tempArray = new IIntelliPromptSession[this.Count];
			this.CopyTo(tempArray, 0);
			Array.Reverse(tempArray);   // Close in reverse order to avoid problems that can occur when nested menus are disposed of to quickly
			foreach (IIntelliPromptSession session in tempArray)
				session.Close(true);
		}
		
		/// <summary>
		/// Closes all sessions except those matching the specified session type and key.
		/// </summary>
		/// <param name="sessionType">The type of session to leave open.</param>
		/// <param name="sessionToKeep">The session to keep open.</param>
		internal void CloseSessionsExcept(IIntelliPromptSessionType sessionType, IIntelliPromptSession sessionToKeep) {
			IIntelliPromptSession[] tempArray = new IIntelliPromptSession[this.Count];
			this.CopyTo(tempArray, 0);
			Array.Reverse(tempArray);   // Close in reverse order to avoid problems that can occur when nested menus are disposed of to quickly

			foreach (IIntelliPromptSession session in tempArray) {
				// Both tests use reference comparison. Two type instances with the same key count
				// as different types, and only the given instance is spared.
				if ((session != sessionToKeep) && (session.SessionType == sessionType))
					session.Close(true);
			}
		}

		/// <summary>
		/// Repositions all sessions.
		/// </summary>
		internal void RepositionAll() {
			// The loop runs over a copy here too, but in original order, so sessions reposition
			// oldest first.
			IIntelliPromptSession[] tempArray = new IIntelliPromptSession[this.Count];
			this.CopyTo(tempArray, 0);
			foreach (IIntelliPromptSession session in tempArray)
				session.Reposition();
		}
		
		/// <summary>
		/// Determines if a session matching the specified type exists in the collection.
		/// </summary>
		/// <param name="sessionType">The type of session.</param>
		/// <returns><see langword="true"/> if the session exists; otherwise, <see langword="false"/>.</returns>
		public bool Contains(IIntelliPromptSessionType sessionType) {
			return (this.IndexOf(sessionType) != -1);
		}
		
		/// <summary>
		/// Determines the index of the session matching the specified type exists in the collection.
		/// </summary>
		/// <param name="sessionType">The type of session.</param>
		/// <returns>The index of the session if found in the collection; otherwise, returns -1.</returns>
		public int IndexOf(IIntelliPromptSessionType sessionType) {
			for (int i = 0; i < this.Count; i++) {
				// Types are compared by reference, and the first match is returned, so for a type
				// allowing several sessions only the earliest is found.
				if (this[i].SessionType == sessionType)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Handles additional processing when an item is added to the collection.
		/// </summary>
		/// <param name="index">The index where the insertion occurred.</param>
		/// <param name="value">The value that was inserted.</param>
		override protected void OnItemAdded(int index, IIntelliPromptSession value) {
			// Close any existing sessions that do not allow multiple sessions
			if ((value != null) && (value.SessionType != null) && !value.SessionType.AreMultipleSessionsAllowed)
				this.CloseSessionsExcept(value.SessionType, value);
			// The new item is already in the collection here, so it is passed as the session to
			// keep. Others of its type close before listeners are notified.
			base.OnItemAdded(index, value);   // Raise the appropriate events
		}
		
		/// <summary>
		/// Gets the session with the specified type.
		/// </summary>
		/// <value>The session with the specified type.</value>
		public IIntelliPromptSession this[IIntelliPromptSessionType sessionType] {
			get {
				int index = this.IndexOf(sessionType);
				if (index != -1)
					return this[index];
				return null;
			}
		}
		
		#region IList<IIntelliPromptSession> Members

		/// <summary>
		/// Returns a value indicating whether this collection is read-only.
		/// </summary>
		/// <value><see langword="true"/> if the collection is read-only; otherwise, <see langword="false"/>.</value>
		bool System.Collections.Generic.ICollection<IIntelliPromptSession>.IsReadOnly {
			get {
				return this.IsReadOnly;
			}
		}

		#endregion
	}
}
