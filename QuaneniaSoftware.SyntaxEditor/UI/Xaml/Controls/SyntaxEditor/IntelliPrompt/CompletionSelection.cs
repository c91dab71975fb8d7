/*
 * Pairs a completion item with a selection state for the results of item matching, and converts
 * image source providers for XAML bindings. Two selections are equal only when they hold the same
 * item reference and the same state. The hash uses only the item, so equal selections always hash
 * alike.
 */
using System;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt
{
    public class CompletionSelection
    {
        /// <summary>
        /// Rejects a null item, so Item is non-null for every instance built here; the state is
        /// stored as given.
        /// </summary>
        public CompletionSelection(ICompletionItem item, CompletionSelectionState state)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            Item = item;
            State = state;
        }

        public override bool Equals(object obj)
        {
            CompletionSelection other = obj as CompletionSelection;
            if (other == null)
            {
                return false;
            }
            return (Item == other.Item) && (State == other.State);
        }

        public override int GetHashCode()
        {
            if (Item == null)
            {
                return base.GetHashCode();
            }
            return Item.GetHashCode();
        }

        public ICompletionItem Item
        {
            get;
            private set;
        }

        public CompletionSelectionState State
        {
            get;
            private set;
        }
    }

    public class ImageSourceProviderConverter : Windows.UI.Xaml.Data.IValueConverter
    {
        /// <summary>
        /// Returns the provider's image for any IImageSourceProvider value and null for any other
        /// value; ConvertBack throws, so the binding works one way only.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            IImageSourceProvider provider = value as IImageSourceProvider;
            if (provider != null)
            {
                return provider.GetImageSource();
            }
            return null;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
