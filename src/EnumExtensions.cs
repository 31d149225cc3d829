using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace EnumExtensions
{
    /// <summary>
    /// 枚举项在各语言下的显示文字，culture 为 "zh-CN"、"en"、"zh-Hant"
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class EnumItemDescriptionAttribute : Attribute
    {
        public string Culture { get; private set; }
        public string Text { get; private set; }

        public EnumItemDescriptionAttribute(string culture, string text)
        {
            Culture = culture;
            Text = text;
        }

        private static string Describe(FieldInfo field, CultureInfo culture)
        {
            EnumItemDescriptionAttribute[] attrs = (EnumItemDescriptionAttribute[])field.GetCustomAttributes(typeof(EnumItemDescriptionAttribute), false);
            EnumItemDescriptionAttribute attr = attrs.FirstOrDefault(a => a.Culture == culture.Name)
                ?? attrs.FirstOrDefault(a => culture.Name.StartsWith(a.Culture + "-"))
                ?? attrs.FirstOrDefault(a => a.Culture == "zh-CN");
            return attr == null ? field.Name : attr.Text;
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Static).OrderBy(f => Convert.ToInt64(f.GetRawConstantValue()));
        }

        public static string GetDisplayValue(Enum value, Type type, CultureInfo culture)
        {
            FieldInfo field = type.GetField(Enum.GetName(type, value));
            return field == null ? value.ToString() : Describe(field, culture);
        }

        public static string[] GetAllDisplayValues(Type type, CultureInfo culture)
        {
            return Fields(type).Select(f => Describe(f, culture)).ToArray();
        }

        /// <summary>
        /// 按任一语言的显示文字或枚举名找回枚举值，找不到时返回 null
        /// </summary>
        public static Enum GetEnumFromDesc(Type type, string desc)
        {
            foreach (FieldInfo field in Fields(type))
            {
                if (field.Name == desc || ((EnumItemDescriptionAttribute[])field.GetCustomAttributes(typeof(EnumItemDescriptionAttribute), false)).Any(a => a.Text == desc))
                    return (Enum)field.GetValue(null);
            }
            return null;
        }
    }

    public static class EnumItemDescriptionExtensions
    {
        public static string GetDisplayValue(this Enum value, Type type, CultureInfo culture)
        {
            return EnumItemDescriptionAttribute.GetDisplayValue(value, type, culture);
        }
    }

    public static class EnumUtil
    {
        public static int GetEnumItemCount(Type type)
        {
            return Enum.GetNames(type).Length;
        }
    }

    public static class EnumExtensions
    {
        public class EnumItem<T>
        {
            public string DisplayValue { get; set; }
            public T Value { get; set; }
        }

        /// <summary>
        /// 绑定下拉框的数据源：DisplayValue 为当前界面语言的文字，Value 为枚举值
        /// </summary>
        public class EnumDataSource2<T> : List<EnumItem<T>> where T : struct
        {
            public EnumDataSource2()
            {
                foreach (T value in Enum.GetValues(typeof(T)))
                    Add(new EnumItem<T> { DisplayValue = EnumItemDescriptionAttribute.GetDisplayValue((Enum)(object)value, typeof(T), Thread.CurrentThread.CurrentUICulture), Value = value });
            }
        }
    }
}
