/*
 * Turns the process arguments into a run mode and a log level, which callers read from the two
 * read-only properties after construction. Switches may start with '-' or '/' and match in any
 * letter case; anything unrecognised throws an ApplicationException.
 */
using Valtatia.Logging;
using System;

namespace NexusPosSyncService
{
    public class CommandLineArgs
    {
        // Class level declarations
        private AppMode _AppMode;
        private LogLevel _LogLevel;

        // Properties
        public AppMode AppMode => _AppMode;

        public LogLevel LogLevel => _LogLevel;

        // Methods
        public CommandLineArgs(string[] strArgs)
        {
            int i;

            // With no arguments the result is Service mode at Info level.
            _AppMode = AppMode.Service;
            _LogLevel = LogLevel.Info;

            // The program's arguments, without the program path. Later switches override earlier
            // ones.
            for (i = 0; i < strArgs.Length; i++)
            {
                if (strArgs[i].ToLower() == "-service" || strArgs[i].ToLower() == "/service")
                {
                    _AppMode = AppMode.Service;
                }
                else if (strArgs[i].ToLower() == "-config" || strArgs[i].ToLower() == "/config")
                {
                    _AppMode = AppMode.Config;
                }
                else if (strArgs[i].ToLower() == "-debug" || strArgs[i].ToLower() == "/debug")
                {
                    _AppMode = AppMode.Debug;
                }
                else if (strArgs[i].ToLower() == "-loglevel" || strArgs[i].ToLower() == "/loglevel")
                {
                    // The level is the next argument, consumed by advancing i so the loop skips
                    // it; '-loglevel' as the last argument has no value and throws.
                    if (i + 1 < strArgs.Length)
                    {
                        i++;
                        // Parsing ignores case, so '-LOGLEVEL info' gives Info; a name that is not
                        // a LogLevel member makes Enum.Parse throw ArgumentException.
                        _LogLevel = (LogLevel)Enum.Parse(typeof(LogLevel), strArgs[i], true);
                    }
                    else
                    {
                        throw new ApplicationException("Invalid command line argument: " + strArgs[i]);
                    }
                }
                else
                {
                    throw new ApplicationException("Invalid command line argument: " + strArgs[i]);
                }
            }
        }
    }
}
