/*
 * Turns enum values into display text: GetDescription returns a member's DescriptionAttribute text
 * or else its name, and ToList pairs each value of an enum type with that text.
 * EnumOldDescriptionAttribute only stores the string it is built with.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace BELNOLIO.Adk
{
    public static class EnumHelper
    {
        public static string GetDescription(Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            var description = value.ToString();
            // The lookup is by member name, so the value must equal a declared member; otherwise
            // no field is found and the next line fails.
            var fieldInfo = value.GetType().GetField(description);

            var attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // If no DescriptionAttribute is present, the plain member name is returned.
            return attributes.Length > 0
                ? attributes[0].Description
                : description;
        }

        public static IList ToList(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            var list = new List<KeyValuePair<Enum, string>>();
            // Enum.GetValues throws for a non-enum type and orders values by their underlying
            // number, so the list follows that order.
            var enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                list.Add(new KeyValuePair<Enum, string>(value, GetDescription(value)));
            }

            return list;
        }
    }

    /// <summary>
    /// Used only when searching for matching db metadata
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Enum | System.AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumOldDescriptionAttribute : Attribute
    {
        private string description;

        public EnumOldDescriptionAttribute(string description)
        {
            this.description = description;
        }

        public string Description
        {
            get
            {
                return this.description;
            }
        }
    }
}
