/*
 * Builds read-only collections of aliased text items. Create copies a non-empty sequence into a
 * new collection and marks it read-only through IsReadOnlyCore, and IsReadOnly reports that flag.
 */
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation
{
    /// <summary>
    /// Represents a collection of <see cref="IAliasedText"/> items.
    /// </summary>
    internal class AliasedTextCollection : SimpleSynchronizedCollection<IAliasedText>, IAliasedTextCollection
    {
        public static readonly IAliasedTextCollection Empty = new AliasedTextCollection { IsReadOnlyCore = true };

        internal static IAliasedTextCollection Create(IEnumerable<IAliasedText> items)
        {
            if (items != null && items.Any())
            {
                var result = new AliasedTextCollection();
                foreach (var item in items)
                    result.Add(item);

                // The flag is set after the copy loop, so the items are added before the
                // collection is marked read-only.
                result.IsReadOnlyCore = true;

                return result;
            }

            // Null and empty inputs both return this one shared instance.
            return Empty;
        }

        internal bool IsReadOnlyCore { get; set; }

        /// <summary>
        /// <see cref="SimpleObservableCollection{T}.IsReadOnly" />
        /// </summary>
        public override bool IsReadOnly
        {
            get { return this.IsReadOnlyCore; }
        }
    }
}
