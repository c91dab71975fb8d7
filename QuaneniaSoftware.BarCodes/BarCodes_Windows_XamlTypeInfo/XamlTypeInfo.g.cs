#pragma warning disable 1591

namespace QuaneniaSoftware.BarCodes_Windows_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByType(type);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            XamlUserType userType = xamlType as XamlUserType;
            if (xamlType==null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
            {
                var xamlTypeOther = CheckOtherMetadataProvidersForType(type);
                if (xamlTypeOther != null && (xamlTypeOther.IsConstructible || xamlType == null))
                {
                    xamlType = xamlTypeOther;
                }
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByName(typeName);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            XamlUserType userType = xamlType as XamlUserType;
            if (xamlType==null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
            {
                var xamlTypeOther = CheckOtherMetadataProvidersForName(typeName);
                if (xamlTypeOther != null && (xamlTypeOther.IsConstructible || xamlType == null))
                {
                    xamlType = xamlTypeOther;
                }
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }

            global::Windows.UI.Xaml.Markup.IXamlMember xamlMember;
            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }

            xamlMember = CreateXamlMember(longMemberName);
            if (xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }
            return xamlMember;
        }
        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;

        private void InitTypeTables()
        {
            _typeNameTable = new string[6];
            _typeNameTable[0] = "QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode";
            _typeNameTable[1] = "Windows.UI.Xaml.Controls.Control";
            _typeNameTable[2] = "String";
            _typeNameTable[3] = "Windows.UI.Xaml.CornerRadius";
            _typeNameTable[4] = "QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCodeSymbology";
            _typeNameTable[5] = "QuaneniaSoftware.Products.BarCodes.BarCodesLogo";

            _typeTable = new global::System.Type[6];
            _typeTable[0] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Controls.Control);
            _typeTable[2] = typeof(global::System.String);
            _typeTable[3] = typeof(global::Windows.UI.Xaml.CornerRadius);
            _typeTable[4] = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCodeSymbology);
            _typeTable[5] = typeof(global::QuaneniaSoftware.Products.BarCodes.BarCodesLogo);
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
                InitTypeTables();
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
                InitTypeTables();
            for (int i=0; i<_typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_BarCode() { return new global::QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode(); }
        private object Activate_5_BarCodesLogo() { return new global::QuaneniaSoftware.Products.BarCodes.BarCodesLogo(); }
    }

    /// <summary>
    /// The XAML type information of the bar codes assembly: the XAML host asks it for the types and members the default styles name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    public sealed class XamlMetaDataProvider: global::Windows.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private XamlTypeInfoProvider _provider;

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            if (_provider == null)
            {
                _provider = new XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByType(type);
        }

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            if (_provider == null)
            {
                _provider = new XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByName(fullName);
        }

        public global::Windows.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new global::Windows.UI.Xaml.Markup.XmlnsDefinition[0];
        }
    }
}

#pragma warning restore 1591
