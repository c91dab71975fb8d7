/*
 * Describes one member of a type to the XAML parser. A member starts with a name and a type name;
 * its flags and target type are then set through the Set methods, and Getter and Setter are
 * assigned. Type and TargetType are looked up by name through the shared provider on every read.
 * GetValue and SetValue hand the work to those delegates.
 */
namespace QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo
{
    /// <summary>
    /// Describes a member of a type for the XAML parser: its name and type, whether it is attached, a dependency
    /// property or read-only, and the delegates that get and set its value.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlMember : global::Windows.UI.Xaml.Markup.IXamlMember
    {
        private global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider _provider;
        private string _name;
        private bool _isAttachable;
        private bool _isDependencyProperty;
        private bool _isReadOnly;
        private string _typeName;
        /// <summary>
        /// Stays null until SetTargetTypeName is called, and TargetType passes it to the provider
        /// as it is.
        /// </summary>
        private string _targetTypeName;

        public XamlMember(global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider provider, string name, string typeName)
        {
            _name = name;
            _typeName = typeName;
            _provider = provider;
        }

        public string Name { get { return _name; } }

        /// <summary>
        /// No result is cached, so each read repeats the provider lookup.
        /// </summary>
        public global::Windows.UI.Xaml.Markup.IXamlType Type
        {
            get { return _provider.GetXamlTypeByName(_typeName); }
        }

        public void SetTargetTypeName(string targetTypeName)
        {
            _targetTypeName = targetTypeName;
        }

        public global::Windows.UI.Xaml.Markup.IXamlType TargetType
        {
            get { return _provider.GetXamlTypeByName(_targetTypeName); }
        }

        /// <summary>
        /// Each of these flags can only be turned on; nothing clears it once it is set.
        /// </summary>
        public void SetIsAttachable() { _isAttachable = true; }
        public bool IsAttachable { get { return _isAttachable; } }

        public void SetIsDependencyProperty() { _isDependencyProperty = true; }
        public bool IsDependencyProperty { get { return _isDependencyProperty; } }

        public void SetIsReadOnly() { _isReadOnly = true; }
        public bool IsReadOnly { get { return _isReadOnly; } }

        public global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Getter Getter { get; set; }
        /// <summary>
        /// If no Getter has been assigned, this throws InvalidOperationException instead of
        /// returning a default.
        /// </summary>
        public object GetValue(object instance)
        {
            if (Getter != null)
                return Getter(instance);
            else
                throw new global::System.InvalidOperationException("GetValue");
        }

        public global::QuaneniaSoftware.SyntaxEditor_WindowsPhone_XamlTypeInfo.Setter Setter { get; set; }
        /// <summary>
        /// If no Setter has been assigned, this throws InvalidOperationException, so the value
        /// cannot be written.
        /// </summary>
        public void SetValue(object instance, object value)
        {
            if (Setter != null)
                Setter(instance, value);
            else
                throw new global::System.InvalidOperationException("SetValue");
        }
    }
}
