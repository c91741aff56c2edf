/*
 * Collects timing log segments in static strings keyed by a start time. When a grade contains "!",
 * it writes the gathered text to T_logForTestTime on a background thread.
 */
namespace Services.DAL
{
    using System;
    using System.Data.SqlClient;
    using System.Threading;

    public class WriteLogForTestTime
    {
        private static readonly object logLock = new object();
        public static string logContext = "";
        public static string logStartTime = "";

        /// <summary>
        /// For example, calls ("t1","a","x") then ("t1","b","y") hold "t1--a--x--b--y", and a later
        /// call with another start time replaces it. Any exception, such as from a null grade, is
        /// swallowed.
        /// </summary>
        public static void WriteLogTo(string startTime, string grade, string result)
        {
            try
            {
                lock (logLock)
                {
                    if (grade.Contains("!"))
                    {
                        logContext = logContext + "--" + grade + "--" + result;
                        new Thread(new ThreadStart(WriteLogForTestTime.WriteLogToDB)).Start();
                        // The pause gives the new thread time to read logContext into its INSERT
                        // text before it is cleared on the next line.
                        Thread.Sleep(50);
                        logContext = "";
                        startTime = "";
                    }
                    else if ((logStartTime == startTime) && (logContext != ""))
                    {
                        logContext = logContext + "--" + grade + "--" + result;
                    }
                    else
                    {
                        logStartTime = startTime;
                        logContext = logStartTime + "--" + grade + "--" + result;
                    }
                }
            }
            catch
            {
            }
        }

        private static void WriteLogToDB()
        {
            try
            {
                string selectSQL = string.Format(@"INSERT INTO dbo.T_logForTestTime ( Log ) VALUES  ( '{0}')", logContext.Replace("'", "''"));
                Thread.Sleep(1500);
                new CommonClass().execsql(selectSQL);
            }
            catch (Exception)
            {
            }
        }
    }
}
