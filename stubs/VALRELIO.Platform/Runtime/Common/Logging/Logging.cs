// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Common.Logging), written from the product's calls.
// Log lines go to standard error.
using System;
using System.Diagnostics;
using System.Threading;

namespace VALRELIO.Runtime.Common.Logging
{
    public enum LogLevel
    {
        Debug, Info, ERROR, Exception
    }

    public interface IGTPLog
    {
        void WriteTraceLog(LogLevel level, string message);
        long BeginWriteTraceLog(LogLevel level, string message);
        void EndWriteTraceLog(long token, LogLevel level, string message);
    }

    public static class VALRELIOLogManager
    {
        public static IGTPLog GetLogger<T>() { return new StderrLog(typeof(T).Name); }

        private sealed class StderrLog : IGTPLog
        {
            private static long nextToken;
            private static readonly System.Collections.Concurrent.ConcurrentDictionary<long, Stopwatch> started =
                new System.Collections.Concurrent.ConcurrentDictionary<long, Stopwatch>();
            private readonly string name;

            internal StderrLog(string name) { this.name = name; }

            public void WriteTraceLog(LogLevel level, string message)
            {
                Console.Error.WriteLine("{0:HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, level, name, message);
            }

            public long BeginWriteTraceLog(LogLevel level, string message)
            {
                long token = Interlocked.Increment(ref nextToken);
                started[token] = Stopwatch.StartNew();
                WriteTraceLog(level, message);
                return token;
            }

            public void EndWriteTraceLog(long token, LogLevel level, string message)
            {
                Stopwatch sw;
                WriteTraceLog(level, started.TryRemove(token, out sw) ? message + " (" + sw.ElapsedMilliseconds + " ms)" : message);
            }
        }
    }
}
