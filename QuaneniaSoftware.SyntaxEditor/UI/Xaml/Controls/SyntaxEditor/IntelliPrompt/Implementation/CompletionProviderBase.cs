/*
 * Base for completion providers that holds a key and optional orderings and leaves RequestSession
 * to subclasses.
 */
using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Utility;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public abstract class CompletionProviderBase : ICompletionProvider, IOrderable, IKeyedObject
    {
        /// <summary>
        /// Without a key, each instance gets a new GUID string, so default keys differ between
        /// instances.
        /// </summary>
        protected CompletionProviderBase()
            : this(Guid.NewGuid().ToString(), null)
        {
        }

        protected CompletionProviderBase(string key)
            : this(key, null)
        {
        }

        protected CompletionProviderBase(string key, params Ordering[] orderings)
        {
            // Empty keys are rejected too, with ArgumentNullException; orderings may be null.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            this.Key = key;
            this.Orderings = orderings;
        }
        public string Key
        {
            get;
            private set;
        }
        public IEnumerable<Ordering> Orderings
        {
            get;
            private set;
        }
        public abstract bool RequestSession(IEditorView view, bool canCommitWithoutPopup);
    }
}
