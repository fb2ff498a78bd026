/*
 * Splits a list into consecutive slices, runs the callback on each slice in its own background
 * thread, and blocks the caller until every thread finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Bravitor.Uilitity.Helper
{
    public static class ThreadHelper
    {
        public static void StartRunThread<TTask>(int threadCount, List<TTask> tasks, Action<List<TTask>> func)
        {
            // Slice size is the ceiling of Count / threadCount: 10 tasks on 3 threads gives 4, so
            // slices of 4, 4 and 2. With 2 tasks, the third thread gets an empty list; a
            // threadCount of 0 throws.
            var eachcount = tasks.Count % threadCount > 0 ? (tasks.Count / threadCount) + 1 : tasks.Count / threadCount;

            //子线程
            Thread[] threads = new Thread[threadCount];//记录初始化的线程数量，方便后续参数传递

            for (int j = 0; j < threadCount; j++)
            {
                //分配的任务，每个线程遍历不同的区间，分段索引
                var threadTasks = tasks.Skip(j * eachcount).Take(eachcount).ToList();
                // threadTasks is declared inside the loop, so each thread's lambda captures its own
                // slice.
                threads[j] = new Thread(u => func.Invoke(threadTasks));
                //线程执行
                threads[j].IsBackground = true;
                threads[j].Start();
            }

            // Spins without sleeping until no thread is alive.
            while (threads.Any(u => u.IsAlive))
            {
            }

            for (int j = 0; j < threadCount; j++)
            {
                threads[j] = null;
            }
        }
    }
}
