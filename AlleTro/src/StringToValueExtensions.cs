/*
 * Returns the text of the DescriptionAttribute on an enum member, e.g. [Description("Free")] gives
 * "Free".
 */
using System;
using System.ComponentModel;

namespace AlleTro
{
    internal static class StringToValueExtensions
    {
        internal static string ToStringValue(this Enum en)
        {
            DescriptionAttribute attribute = en.GetType().GetMember(en.ToString())[0].GetCustomAttributes(typeof(DescriptionAttribute), false)[0] as DescriptionAttribute;
            return attribute.Description;
        }
    }
}
