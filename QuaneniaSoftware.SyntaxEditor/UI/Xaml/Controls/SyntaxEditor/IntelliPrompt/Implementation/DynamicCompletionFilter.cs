/*
 * Completion filter keyed Dynamic that tests one item against the session's typed text using every
 * item matcher in the session.
 */
using QuaneniaSoftware.Text.Utility;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    internal class DynamicCompletionFilter : ICompletionFilter, IKeyedObject
    {
        #region Constructor 
        public DynamicCompletionFilter()
        {
            IsActive = true;
        }
        #endregion 
        #region ICompletionFilter Members 
        /// <summary>
        /// Returns false when the session, item, typed text or matcher collection is missing, and
        /// false as soon as any matcher returns a selection for the item. It returns true only when
        /// every matcher finds no match. For a single item, a regex-based matcher returns a
        /// selection whenever its pattern matches that item.
        /// </summary>
        public bool Filter(ICompletionSession session, ICompletionItem item)
        {
            if (session == null || item == null)
            {
                return false;
            }
            string typedText = session.TypedText;
            if (string.IsNullOrEmpty(typedText))
            {
                return false;
            }
            ICompletionItemMatcherCollection itemMatchers = session.ItemMatchers;
            if (itemMatchers == null)
            {
                return false;
            }
            foreach (ICompletionItemMatcher current in itemMatchers)
            {
                // Wrapping the item in a one-element array makes each matcher judge this item on
                // its own.
                if (current.Match(session, new ICompletionItem[]
				{
					item
				}, typedText, true) != null)
                {
                    bool result = false;
                    return result;
                }
            }
            return true;
        }
        /// <summary>
        /// Always reads true; assigned values are not stored.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        #endregion 
        #region IKeyedObject Members 
        public string Key
        {
            get
            {
                return "Dynamic";
            }
        }
        #endregion 
    }
}
