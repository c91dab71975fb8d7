namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    /// <summary>Implements enum helper methods.</summary>
    internal static class EnumHelper
    {
        /// <summary>
        /// Coerces an enum type.
        /// </summary>
        /// <param name="type">The enum type to coerce.</param>
        /// <param name="value">The value to evaluate if type is not specified.</param>
        /// <returns>If type is not NULL, then it is returned; otherwise, the type is based on value.</returns>
        public static System.Type CoerceEnumType(System.Type type, object value)
        {
            // An explicit type always wins; with no type and a null value the result is null, so
            // callers must handle a null type.
            if ((type == null) && (value != null))
                type = value.GetType();
            return type;
        }


        /// <summary>
        /// Converts the specified value to a string value for editing using the specified settings.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="useDisplayAttributes">Indicates whether the editor uses <see cref="DisplayAttribute" /> instances to customize the behavior of enum value display and editing.</param>
        /// <returns>
        /// The string value.
        /// </returns>
        public static string ConvertToString(object value, bool useDisplayAttributes)
        {
            // Check for NULL
            if (value == null)
                return null;

            // Check the value whether to use DisplayAttribute
            if (useDisplayAttributes)
            {
                // The runtime type of the value is used, not a caller-supplied type, so the lookup
                // always matches the enum the value belongs to.
                Type type = value.GetType();
                // A single defined value with a display name is used as is; combined flag values
                // have no field of their own and fall through to the per-component lookup.
                string name = EnumHelper.GetDisplayAttributeName(type, value);
                // Empty display names are treated like missing ones, so the field names are shown
                // instead of blank text.
                if (String.IsNullOrEmpty(name))
                {
                    // Tokenize by comma (for flag enums) and lookup individual components
                    string[] components = value.ToString().Split(EnumValueSeparator);
                    StringBuilder result = new StringBuilder();
                    for (int index = 0; index < components.Length; index++)
                    {
                        if (index != 0)
                            result.Append(", ");
                        // Enum.ToString separates flag names with ", ", so each component carries
                        // a leading space that must be trimmed before the name lookup.
                        string componentName = components[index].Trim();
                        // A component without a display name keeps its field name, so flags with
                        // and without attributes can be mixed in one string.
                        result.Append(EnumHelper.GetDisplayAttributeName(type, componentName) ?? componentName);
                    }
                    return result.ToString();
                }

                return name;
            }

            // If all else failed, return the ToString() value of the enum
            return value.ToString();
        }


        /// <summary>
        /// Gets the <see cref="char" /> that separates enum values in a string.
        /// </summary>
        public static char EnumValueSeparator
        {
            get
            {
                return ',';
            }
        }


        /// <summary>
        /// Returns a generated collection of <see cref="IPart" />s for the specified settings.
        /// </summary>
        /// <returns>
        /// The generated collection of <see cref="IPart" />s.
        /// </returns>
        public static IList<IPart> GenerateParts()
        {
            List<IPart> parts = new List<IPart>();
            parts.Add(new EnumPart());
            return new ReadOnlyCollection<IPart>(parts);
        }


        /// <summary>
        /// Gets the default value for the specified enum type.
        /// </summary>
        /// <param name="enumType">The enum type.</param>
        /// <returns>
        /// The value equal to zero if defined; otherwise the first defined value, or null if there is none.
        /// </returns>
        public static object GetDefaultValue(Type enumType)
        {
            if ((enumType != null) && (enumType.GetTypeInfo().IsEnum))
            {
                Array values = Enum.GetValues(enumType);
                foreach (object value in values)
                {
                    // The unboxing cast to int works only for enums whose underlying type is int;
                    // any other underlying type throws InvalidCastException here.
                    if (0.Equals((int)value))
                        return value;
                }

                // Enum.GetValues returns values in ascending numeric order, so with no zero member
                // the lowest defined value is the default.
                if (values.Length > 0)
                    return values.GetValue(0);
            }

            return null;
        }


        /// <summary>
        /// Gets the name of the <see cref="DisplayAttribute" /> of the enum field with the specified name.
        /// </summary>
        /// <param name="type">The enum type.</param>
        /// <param name="value">The name of the enum field.</param>
        /// <returns>
        /// The display name or null if not found.
        /// </returns>
        public static string GetDisplayAttributeName(Type type, string value)
        {
            if ((type != null) && (value != null))
            {
                // Only static fields are enum members; the instance field that stores the value is
                // skipped. Matching ignores case under the current culture, so "red" finds Red.
                FieldInfo field = type.GetTypeInfo().DeclaredFields.FirstOrDefault(f => f.IsStatic && (String.Compare(value, f.Name, StringComparison.CurrentCultureIgnoreCase) == 0));
                if (field != null)
                {
                    DisplayAttribute attribute = field.GetCustomAttributes(typeof(DisplayAttribute)).FirstOrDefault() as DisplayAttribute;
                    if (attribute != null)
                        return attribute.Name;
                }
            }

            return null;
        }


        /// <summary>
        /// Gets the name of the <see cref="DisplayAttribute" /> of the enum field with the specified value.
        /// </summary>
        /// <param name="type">The enum type.</param>
        /// <param name="value">The enum value.</param>
        /// <returns>
        /// The display name or null if not found.
        /// </returns>
        public static string GetDisplayAttributeName(Type type, object value)
        {
            if ((type != null) && (value != null))
            {
                // Equals needs the boxed enum type to match, so a plain integer never finds a
                // field. With duplicate values the first declared field wins.
                FieldInfo field = type.GetTypeInfo().DeclaredFields.FirstOrDefault(f => f.IsStatic && value.Equals(f.GetValue(null)));
                if (field != null)
                {
                    DisplayAttribute attribute = field.GetCustomAttributes(typeof(DisplayAttribute)).FirstOrDefault() as DisplayAttribute;
                    if (attribute != null)
                        return attribute.Name;
                }
            }

            return null;
        }


        /// <summary>
        /// Gets the enum value whose display name or field name matches the specified name.
        /// </summary>
        /// <param name="type">The enum type.</param>
        /// <param name="name">The name to match.</param>
        /// <returns>
        /// The matching enum value or null if not found.
        /// </returns>
        public static object GetValue(Type type, string name)
        {
            if ((type != null) && (name != null))
            {
                IEnumerable<FieldInfo> fields = type.GetTypeInfo().DeclaredFields.Where(f => f.IsStatic);
                foreach (FieldInfo field in fields)
                {
                    // Match on the display name
                    DisplayAttribute attribute = field.GetCustomAttributes(typeof(DisplayAttribute)).FirstOrDefault() as DisplayAttribute;
                    // A display name is checked before the field name within each field, but
                    // fields are walked in order, so an earlier field's name can win over a later
                    // field's display name.
                    if ((attribute != null) && (String.Compare(attribute.Name, name, StringComparison.CurrentCultureIgnoreCase) == 0))
                        return field.GetValue(null) as Enum;

                    // Match on the field name
                    if (String.Compare(field.Name, name, StringComparison.CurrentCultureIgnoreCase) == 0)
                        return field.GetValue(null) as Enum;
                }
            }

            return null;
        }


        /// <summary>
        /// Gets whether the specified type is an enum marked with the <see cref="FlagsAttribute" />.
        /// </summary>
        /// <param name="type">The type to evaluate.</param>
        /// <returns>True if the type is a flag enum; otherwise false.</returns>
        public static bool IsFlagEnum(Type type)
        {
            if ((type != null) && (type.GetTypeInfo().IsEnum))
                return type.GetTypeInfo().CustomAttributes.Any(a => a.AttributeType == typeof(FlagsAttribute));
            return false;
        }


        /// <summary>
        /// Gets whether the specified value is valid for the specified enum type.
        /// </summary>
        /// <param name="type">The enum type.</param>
        /// <param name="value">The value to evaluate.</param>
        /// <returns>True if the value is valid; otherwise false.</returns>
        public static bool IsValidValue(Type type, object value)
        {
            if ((type != null) && (type.GetTypeInfo().IsEnum) && (value != null))
            {
                if (EnumHelper.IsFlagEnum(type))
                {
                    // Combine all defined flags
                    int allFlags = 0;
                    Array values = Enum.GetValues(type);
                    foreach (object flag in values)
                        allFlags |= (int)flag;

                    // Both casts need an int-based enum. A flag value is valid when every set bit
                    // belongs to some defined flag; with flags 1 and 4, 5 is valid and 2 is not.
                    int intValue = (int)value;
                    return (allFlags & intValue) == intValue;
                }

                // Non-flag enums accept only exactly defined values.
                return Enum.IsDefined(type, value);
            }

            return false;
        }


        /// <summary>
        /// Attempts to convert the specified string to its enum value.
        /// </summary>
        /// <param name="enumType">The enum type.</param>
        /// <param name="text">The text string to evaluate.</param>
        /// <param name="useDisplayAttributes">Indicates whether the editor uses <see cref="DisplayAttribute" /> instances to customize the behavior of enum value display and editing.</param>
        /// <param name="value">The converted value.</param>
        /// <returns>True if the text was successfully converted; otherwise false.</returns>
        public static bool TryConvertFromString(Type enumType, string text, bool useDisplayAttributes, out object value)
        {
            // The out value starts as null so every exit path leaves it set; empty text succeeds
            // with a null value.
            value = null;

            if (enumType == null)
                return false;

            // Check for NULL
            if (String.IsNullOrEmpty(text))
                return true;

            if (useDisplayAttributes)
            {
                // Tokenize by comma (for flag enums) and combine individual components
                string[] components = text.Split(EnumValueSeparator);
                int flags = 0;
                foreach (string component in components)
                {
                    // A component that matches nothing fails the conversion, so unknown text is
                    // reported as an error instead of yielding the zero value.
                    value = EnumHelper.GetValue(enumType, component.Trim());
                    if (value == null)
                        return false;
                    flags |= Convert.ToInt32(value);
                }

                try
                {
                    // Enum.ToObject accepts any number, so this can produce an undefined value;
                    // the catch covers only types it rejects.
                    value = Enum.ToObject(enumType, flags) as Enum;
                    return true;
                }
                catch (ArgumentException)
                {
                    return false;
                }
            }

            // Numeric text is not accepted
            if (Char.IsDigit(text[0]) || (text[0] == '-') || (text[0] == '+'))
                return false;

            try
            {
                // Parsing ignores case, and Enum.Parse also accepts comma-separated names for flag
                // combinations.
                value = Enum.Parse(enumType, text, true);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
