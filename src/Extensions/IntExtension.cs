/*
 * Turns an int range into a random number, and an int into a bool.
 */
using System;

namespace Bravitor.Uilitity.Extensions
{
    public static class IntExtension
    {
        public static string GetRandom(this (int minValue, int maxValue) datas)
        {
            // The upper bound is exclusive, so (1, 10) yields "1" to "9"; equal bounds return
            // minValue, and a minValue above maxValue throws.
            return new System.Random().Next(datas.minValue, datas.maxValue).ToString();
        }

        /// <summary>
        /// int转bool类型
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static bool ToBool(this int number) => number != 0;


        public static int GetIntRandom(this (int minValue, int maxValue) datas)
        {
            return new System.Random().Next(datas.minValue, datas.maxValue);
        }
    }
}
