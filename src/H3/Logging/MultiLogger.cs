/*
 * Fans each entry out to every added logger in the order added; with none added, entries go
 * nowhere.
 */
using System.Collections.Generic;

namespace H3.Logging
{
    public class MultiLogger : ILogger
    {
        private List<ILogger> _loggers = new List<ILogger>();

        public void Add(ILogger logger)
        {
            _loggers.Add(logger);
        }

        public void Log(string source, string message)
        {
            foreach (ILogger logger in _loggers)
                logger.Log(source, message);
        }
    }
}
