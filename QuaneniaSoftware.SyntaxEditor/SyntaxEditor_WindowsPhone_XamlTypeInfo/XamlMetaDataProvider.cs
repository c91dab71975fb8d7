/*
 * Answers XAML type lookups, by Type or by full name, by forwarding both to one
 * XamlTypeInfoProvider that is created on the first lookup of either kind and reused afterwards.
 * It reports no XML namespace definitions.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Markup;

namespace QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    public sealed class XamlMetaDataProvider : Windows.UI.Xaml.Markup.IXamlMetadataProvider
    {
        /// <summary>
        /// Stays null until the first GetXamlType call. Both overloads create it if it is still
        /// missing, so either overload may be called first.
        /// </summary>
        private QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider _provider;

        public Windows.UI.Xaml.Markup.IXamlType GetXamlType(Type type)
        {
            if (_provider == null)
            {
                _provider = new QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByType(type);
        }

        public Windows.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            if (_provider == null)
            {
                _provider = new QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByName(fullName);
        }

        public Windows.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            // Returns an empty array rather than null.
            return new Windows.UI.Xaml.Markup.XmlnsDefinition[0];
        }
    }
}
