/*
 * Returns the Description text of an enum value, or the value's name when the value has none.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace TalreRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class EnumHellper
    {
        public static string GetDescription(Enum value)
        {
            // A value with no field of that name, such as an undefined number, yields null here
            // and so also falls back to its name.
            var description = value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>();
            return description?.Description ?? value.ToString();
        }
    }
}
