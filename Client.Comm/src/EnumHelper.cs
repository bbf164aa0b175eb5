/*
 * Turns enum members into display text, read from each field's DescriptionAttribute by reflection,
 * and into sorted item lists for drop-down boxes. Both paths compare members by their value
 * converted to int, so members that share a number collapse into one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;

namespace Client.Comm
{
    /// <summary>
    /// 枚举描述（DescriptionAttribute）与下拉框数据
    /// </summary>
    public static class EnumHelper
    {
        public class EnumItem
        {
            public object EnumValue { get; set; }
            public int EnumNumberValue { get; set; }
            public string Description { get; set; }

            /// <summary>
            /// Returning Description lets a list control that shows ToString display the
            /// description, while EnumValue keeps the typed member.
            /// </summary>
            public override string ToString()
            {
                return Description;
            }
        }

        /// <summary>
        /// 返回成员的 Description；没有 Description 时返回成员名，值不在枚举中时返回空串。
        /// 一个值有几个名字时取最先声明的那个。
        /// </summary>
        public static string GetDescription(Enum item)
        {
            // Convert.ToInt32 throws OverflowException for a member whose value lies outside the
            // int range, such as a large uint or long value.
            return GetDescription(item.GetType(), Convert.ToInt32(item));
        }

        public static string GetDescription(Type enumType, int value)
        {
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (Convert.ToInt32(field.GetValue(null)) == value)
                {
                    DescriptionAttribute attr = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                    return attr != null ? attr.Description : field.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// 每个不同的值一项，按数值从小到大（Enum.GetValues 把负值排在最后，-1 的“全部”项应在最前）。
        /// </summary>
        public static List<EnumItem> GetEnumContextItems(Type enumType)
        {
            List<EnumItem> list = new List<EnumItem>();
            HashSet<int> numbers = new HashSet<int>();
            foreach (object value in Enum.GetValues(enumType))
            {
                int number = Convert.ToInt32(value);
                // HashSet.Add returns false for a number already seen, so only the first member
                // yielded for each number keeps its EnumValue.
                if (numbers.Add(number))
                {
                    list.Add(new EnumItem() { EnumValue = value, EnumNumberValue = number, Description = GetDescription(enumType, number) });
                }
            }
            return list.OrderBy(m => m.EnumNumberValue).ToList();
        }
    }
}
