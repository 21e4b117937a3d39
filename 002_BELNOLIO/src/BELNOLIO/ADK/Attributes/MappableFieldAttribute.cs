/*
 * Describes a field for mapping. When a source type and property are given, its category, title
 * and description are read from that type's metadata, and any explicit non-blank text takes
 * precedence over what was read.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace BELNOLIO.Adk.Attributes
{
    class MappableFieldAttribute : Attribute
    {
        public Type InheritedFrom { get; set; }

        public string InheritedPropertyName { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Category { get; set; }


        public MappableFieldAttribute(Type source = null, string prop = null, string category = null, string title = null, string description = null)
        {
            InheritedFrom = source;
            InheritedPropertyName = prop;
            Category = category;

            // Category comes from the source type's own CategoryAttribute. Title comes from
            // DisplayAttribute.Name and description from DescriptionAttribute on the named
            // property. prop must name a public property of source, otherwise GetProperty returns
            // null and the call after it throws.
            if (source != null && !string.IsNullOrWhiteSpace(prop))
            {
                var categoryInfos = (CategoryAttribute[])source.GetCustomAttributes(typeof(CategoryAttribute), true);
                if (categoryInfos != null && categoryInfos.Length > 0)
                {
                    Category = categoryInfos[0].Category;
                }

                var titleInfos = (DisplayAttribute[])source.GetProperty(prop).GetCustomAttributes(typeof(DisplayAttribute), true);
                if (titleInfos != null && titleInfos.Length > 0)
                {
                    Title = titleInfos[0].Name;
                }

                var descriptionInfos = (DescriptionAttribute[])source.GetProperty(prop).GetCustomAttributes(typeof(DescriptionAttribute), true);
                if (descriptionInfos != null && descriptionInfos.Length > 0)
                {
                    Description = descriptionInfos[0].Description;
                }
            }

            // Explicit values are applied last, so a non-blank title, description or category
            // always wins over the source metadata, while a blank one keeps what was read.
            if (!string.IsNullOrWhiteSpace(title))
            {
                Title = title;
            }

            if (!string.IsNullOrWhiteSpace(description))
            {
                Description = description;
            }

            if (!string.IsNullOrWhiteSpace(category))
            {
                Category = category;
            }
        }
    }
}
