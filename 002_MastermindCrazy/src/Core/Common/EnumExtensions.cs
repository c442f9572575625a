/*
 * Turns an enum value into display text, using the text of its [Description] attribute when it has
 * one and its name otherwise.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace MasterMindCrazy.Core.Common
{
    public static class EnumExtensions
    {
        /// <summary>The value's [Description] text, else its name.</summary>
        public static string GetDescription(this Enum value)
        {
            // A value with no single named field, such as an undefined number, gets null here and
            // falls back to ToString.
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute != null ? attribute.Description : value.ToString();
        }
    }
}
