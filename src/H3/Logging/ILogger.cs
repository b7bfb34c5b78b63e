/*
 * A sink for log entries, each one a source name and a message.
 */
namespace H3.Logging
{
    public interface ILogger
    {
        void Log(string source, string message);
    }
}
