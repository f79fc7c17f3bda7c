/*
 * Forwards leveled messages to an optional print delegate. It runs the delegate on a pool task and
 * waits only briefly, so a slow or throwing sink does not stall or break the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace DrasaRia.API
{
    public class AiLogger
    {
        public enum Level
        {
            TraceLevel = 1,
            DebugLevel = 2,
            InfoLevel = 3,
            WarnLevel = 4,
            ErrorLevel = 5,
            FatalLevel = 6
        }

        public delegate void Print(Level level, string msg);


        private static readonly Dictionary<Level, string> levelMap = new Dictionary<Level, string>
        {
            {Level.TraceLevel, "T"},
            {Level.DebugLevel, "D"},
            {Level.InfoLevel, "I"},
            {Level.WarnLevel, "W"},
            {Level.ErrorLevel, "E"},
            {Level.FatalLevel, "F"}
        };

        private Print printFunc;

        /// <summary>
        /// Maps a level to its one-letter tag; a value outside the enum, such as (Level)0, gives an
        /// empty string.
        /// </summary>
        public static string LevelToChar(Level l)
        {
            if (levelMap.ContainsKey(l)) return levelMap[l];
            return "";
        }

        public void SetPrint(Print pf)
        {
            printFunc = pf;
        }

        private void LogPrint(Level level, string msg)
        {
            try
            {
                // Waits 5 ms at most; a slower sink keeps running after the caller returns, so
                // messages logged close together can reach the sink out of order.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // Embedded NUL characters become the two visible characters backslash and
                        // 0; a null msg throws here and is routed to Debugger.Log.
                        msg = msg.Replace("\0", "\\0");
                        printFunc?.Invoke(level, msg);
                    }
                    catch (Exception e)
                    {
                        // Sink failures go only to an attached debugger, at level 6, and are never
                        // raised to the caller.
                        Debugger.Log(6, null, e.Message);
                    }
                }).Wait(5);
            }
            catch (Exception e)
            {
                Debugger.Log(6, null, e.Message);
            }
        }

        public void Trace(string msg)
        {
            LogPrint(Level.TraceLevel, msg);
        }

        public void Debug(string msg)
        {
            LogPrint(Level.DebugLevel, msg);
        }

        public void Info(string msg)
        {
            LogPrint(Level.InfoLevel, msg);
        }

        public void Warn(string msg)
        {
            LogPrint(Level.WarnLevel, msg);
        }

        public void Error(string msg)
        {
            LogPrint(Level.ErrorLevel, msg);
        }

        public void Fatal(string msg)
        {
            LogPrint(Level.FatalLevel, msg);
        }
    }
}
