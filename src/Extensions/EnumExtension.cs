/*
 * Reads enum member metadata by reflection: a member's Description or DisplayName attribute text,
 * its integer value, and a list of label and value pairs for every member of its type. Each lookup
 * maps the value to its member name with Enum.GetName, then fetches that field to read its
 * attributes. The two string lookups swallow any failure and return a fallback instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Bravitor.Uilitity.Extensions.Converts;

namespace Bravitor.Uilitity.Extensions
{
    public static class  EnumExtension
    {
        /// <summary>
        /// 获取枚举值对应的描述
        /// </summary>
        public static string GetDescription(this Enum source,string noEnumDefault="未知")
        {
            try
            {
                if(source == null)
                {
                    return noEnumDefault;
                }
                var type = source.GetType();

                // A value with no named member, such as an undefined number or a combination of
                // flag bits, gives a null name; GetField then throws, and the catch returns
                // noEnumDefault.
                var field = type.GetField(Enum.GetName(type, source));

                var  attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as  DescriptionAttribute;

                // Members without a Description attribute fall back to their own name.
                if (null == attribute)
                    return source.ToString();

                return attribute.Description;
            }
            catch (Exception ex)
            {
                return noEnumDefault;
            }
        }

        /// <summary>
        /// 获取枚举值对应的显示名称
        /// </summary>
        public static string GetDisplayName(this Enum source)
        {
            try
            {
                // A null source fails here, and the catch turns that into an empty string.
                var type = source.GetType();

                var field = type.GetField(Enum.GetName(type, source));

                var attribute = Attribute.GetCustomAttribute(field, typeof(DisplayNameAttribute)) as  DisplayNameAttribute;

                if (null == attribute)
                    return string.Empty;

                return attribute.DisplayName;
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        //<summary>
        //枚举转换int
        //</summary>
        public static int ToInt(this Enum source)
        {
            // Throws OverflowException when the underlying value lies outside the Int32 range.
            return Convert.ToInt32(source);
        }

        //枚举转键值对        
        public static List<KeyValuePair<string,int>> ToKeyValuePair(this Enum source)
        {
            try
            {
                var list = new List<KeyValuePair<string, int>>();
                var type = source.GetType();
                // source only supplies the type, and its own value does not affect the list, which
                // holds one pair per entry from Enum.GetValues.
                foreach (var item in Enum.GetValues(type))
                {
                    var valueName = string.Empty;

                    var field = type.GetField(Enum.GetName(type, item));

                    var attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;

                    if (attribute.IsNull())
                    {
                        valueName = Enum.GetName(type, item);
                    }
                    else
                    {
                        valueName = attribute.Description;
                    }

                    var data = new KeyValuePair<string, int>(valueName, (int)item);
                    list.Add(data);
                }

                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
