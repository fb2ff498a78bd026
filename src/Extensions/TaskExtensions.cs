using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bravitor.Uilitity.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// 异步执行，当前直接完成
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static async Task ParallelExcute(this List<object> list)
        {
            // Completes at once; list is not read and nothing in it runs.
            await Task.CompletedTask;
        }
    }
}
