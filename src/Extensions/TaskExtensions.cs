using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bravitor.Uilitity.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// 异步执行，Task等待，Action在线程池运行，全部完成后结束
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static async Task ParallelExcute(this List<object> list)
        {
            // A Task item is awaited as it is; an Action item is run on the thread pool.
            await Task.WhenAll(list.Select(item => item as Task ?? Task.Run((Action)item)));
        }
    }
}
