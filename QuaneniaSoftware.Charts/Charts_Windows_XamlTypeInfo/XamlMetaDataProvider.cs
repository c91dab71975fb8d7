using System;
using System.CodeDom.Compiler;
using global::Windows.UI.Xaml;
using global::Windows.UI.Xaml.Controls;
using global::Windows.UI.Xaml.Controls.Primitives;
using global::Windows.UI.Xaml.Data;
using global::Windows.UI.Xaml.Input;
using global::Windows.UI.Xaml.Interop;
using global::Windows.UI.Xaml.Markup;
using global::Windows.UI.Xaml.Media;
using global::Windows.UI.Xaml.Navigation;
using global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.Charts_Windows_XamlTypeInfo
{
    [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    public sealed class XamlMetaDataProvider: IXamlMetadataProvider
    {   
        private XamlTypeInfoProvider _provider = null;
         
        public IXamlType GetXamlType(Type type)
        {
            if(_provider==null)
            {
                _provider = new XamlTypeInfoProvider();
            }
            
            return _provider.GetXamlTypeByType(type);
        }

        public IXamlType GetXamlType(string fullName)
        {
            if(_provider==null)
            {
                _provider = new XamlTypeInfoProvider();
            }
            
            return _provider.GetXamlTypeByName(fullName);
        }

        public XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new XmlnsDefinition[0];
        }
    }
}
