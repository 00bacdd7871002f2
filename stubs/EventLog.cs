// Stand-in for the Windows event log (System.Diagnostics.EventLog), a host that these machines lack:
// WriteEntry writes the entry to standard error.
namespace System.Diagnostics
{
    public enum EventLogEntryType
    {
        Error = 1
    }

    public class EventLog
    {
        public static void WriteEntry(string source, string message, EventLogEntryType type)
        {
            Console.Error.WriteLine(type + " " + source + ": " + message);
        }
    }
}
