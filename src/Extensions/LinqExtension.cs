/*
 * Provides list and string-sequence helpers: null-safe list defaults and emptiness checks,
 * wrapping items into key-value pairs, and joining strings with or without removing duplicates.
 * The duplicate-removing joins rely on IsNotNullOrWhiteSpace, SplitToList and JoinSplit from the
 * string extensions.
 */
using System.Collections.Generic;
using System.Linq;
using Bravitor.Uilitity.CustomType;

namespace Bravitor.Uilitity.Extensions
{
    public static class LinqExtension
    {
        #region 扩展
        /// <summary>
        /// 设置默认List
        /// </summary>
        /// <typeparam name="Ttype"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<Ttype> DefaultList<Ttype>(this List<Ttype> list)
        {
            if (list == null)
            {
                return new List<Ttype>();
            }
            else
            {
                return list;
            }
        }
        #endregion



        #region 判空


        /// <summary>
        /// A null list counts as empty, so IsEmpty and IsNotEmpty are exact opposites.
        /// </summary>
        public static bool IsEmpty<TObject>(this List<TObject> obj) => obj == null || obj.Count == 0;

        public static bool IsNotEmpty<TObject>(this List<TObject> obj) => obj != null && obj.Count > 0;

        /// <summary>
        /// 序列化为带泛型类型的list
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <typeparam name="TValueData"></typeparam>
        /// <param name="objList"></param>
        /// <returns></returns>
        public static List<BravitorKeyValuePair<TObject, TValueData>> ParseWapperDictionary<TObject, TValueData>(this List<TObject> objList)
        where TValueData : new()
        {
            var objDataList = new List<BravitorKeyValuePair<TObject, TValueData>>();

            // A null objList throws here. Each item becomes a key with default(TValueData) as its
            // value, which is null for reference types.
            foreach (var value in objList)
            {
                objDataList.Add(new BravitorKeyValuePair<TObject, TValueData>(value, default));
            }

            return objDataList;
        }
        #endregion

        #region 生成字符串

        /// <summary>
        /// 制定字符拼接集合
        /// </summary>
        /// <param name="list"></param>
        /// <param name="splitWords"></param>
        /// <returns></returns>
        public static string JoinSplit(this IEnumerable<string> list, string splitWords)
        {
            return string.Join(splitWords, list);
        }

        /// <summary>
        /// 指定分隔合并
        /// </summary>
        /// <param name="list"></param>
        /// <param name="splitWords"></param>
        /// <returns></returns>
        public static string DistinctJoinSplit(this IEnumerable<string> list, string splitWords)
        {
            // DefaultIfEmpty adds one null to an empty input, and the next line drops it along
            // with blank entries, so an empty input returns an empty string.
            list = list.DefaultIfEmpty().Distinct().ToList();
            // For example, with ",": ["a", " ", "a", "b"] becomes "a,b".
            list = list.Where(c => c.IsNotNullOrWhiteSpace()).ToList();
            return string.Join(splitWords, list);
        }

        public static string JoinSplit(this List<string> list, string splitWords)
        {
            return string.Join(splitWords, list);
        }
        /// <summary>
        /// 制定字符拼接集合
        /// </summary>
        /// <param name="list"></param>
        /// <param name="splitWords"></param>
        /// <returns></returns>

        public static string DistinctJoinSplit(this IEnumerable<string> list, string orginSplit, string newSplit)
        {
            // Entries are joined and then split again on orginSplit, so an entry containing it
            // counts as several items: ["a,b", "b"] with "," and "|" gives "a|b".
            var str = list.JoinSplit(orginSplit);
            List<string> strList = new List<string>();
            foreach (var item in str.SplitToList(orginSplit))
            {
                // List.Contains keeps first-seen order but scans the whole list for each item.
                if (!strList.Contains(item))
                {
                    strList.Add(item);
                }
            }
            return string.Join(newSplit, strList);
        }

        #endregion
    }
}
