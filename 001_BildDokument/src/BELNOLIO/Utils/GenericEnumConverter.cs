/*
 * Type converter that shows enum members as text, preferring each member's Description attribute
 * over its name in both directions.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace BELNOLIO.Utils
{
    public class GenericEnumConverter : EnumConverter
    {
        Type theenumType;

        public GenericEnumConverter(Type t)
            : base(t)
        {
            theenumType = t;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(String);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
          CultureInfo culture, object value, Type destType)
        {
            // The value must be a single defined member of the enum, because its name is used to
            // look up the field. A member without a Description converts to its name.
            DescriptionAttribute attr = (DescriptionAttribute)Attribute.GetCustomAttribute(theenumType.GetField(Enum.GetName(theenumType, value)), typeof(DescriptionAttribute));
            if (attr != null)
                return attr.Description;
            return value.ToString();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(String);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Descriptions are checked first, so a string that matches a description maps to that
            // member even if it also equals another member's name. Otherwise Enum.Parse reads it
            // as a case-sensitive member name and throws ArgumentException if none matches.
            foreach (FieldInfo fi in theenumType.GetFields())
            {
                DescriptionAttribute attr = (DescriptionAttribute)Attribute.GetCustomAttribute(fi,
                                            typeof(DescriptionAttribute));

                if ((attr != null) && ((string)value == attr.Description))
                    return Enum.Parse(theenumType, fi.Name);
            }

            return Enum.Parse(theenumType, (string)value);
        }
    }
}
