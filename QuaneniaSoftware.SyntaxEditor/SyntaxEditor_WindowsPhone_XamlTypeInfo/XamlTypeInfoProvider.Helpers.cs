namespace QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo
{
    /// <summary>
    /// The members of the type info provider that GenericXamlTypeInfoProvider.g.cs and XamlTypeInfo.g.cs call and that
    /// neither of the two generator styles mixed in this folder declares.
    /// </summary>
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// Gets the metadata providers of other assemblies that are asked for types this one does not know; none are
        /// registered with this library's provider.
        /// </summary>
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if (_otherProviders == null)
                    _otherProviders = new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                return _otherProviders;
            }
        }

        /// <summary>
        /// Asks the other providers for a type by name, preferring one that can be constructed.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Windows.UI.Xaml.Markup.IXamlType foundXamlType = null;
            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                global::Windows.UI.Xaml.Markup.IXamlType xamlType = xmp.GetXamlType(typeName);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                        return xamlType;
                    foundXamlType = xamlType;
                }
            }
            return foundXamlType;
        }

        /// <summary>
        /// Asks the other providers for a type, preferring one that can be constructed.
        /// </summary>
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType foundXamlType = null;
            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                global::Windows.UI.Xaml.Markup.IXamlType xamlType = xmp.GetXamlType(type);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                        return xamlType;
                    foundXamlType = xamlType;
                }
            }
            return foundXamlType;
        }

        private object Activate_102_GrowOnlyVirtualizingStackPanel()
        {
            return new global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.GrowOnlyVirtualizingStackPanel();
        }

        private void VectorAdd_21_ReadOnlyCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.Text.Searching.ISearchPatternProvider>)instance;
            collection.Add((global::QuaneniaSoftware.Text.Searching.ISearchPatternProvider)item);
        }

        private void VectorAdd_45_IEditorViewMarginCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMargin>)instance;
            collection.Add((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMargin)item);
        }

        private void VectorAdd_50_IEditorViewLineCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine>)instance;
            collection.Add((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IEditorViewLine)item);
        }

        private void VectorAdd_91_IEditorViewMarginFactoryCollection(object instance, object item)
        {
            var collection = (global::System.Collections.Generic.ICollection<global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginFactory>)instance;
            collection.Add((global::QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMarginFactory)item);
        }
    }
}
