/*
 * Writes one entry to a Windows event log whose source and log share one name, creating that
 * source first if it is absent. With arguments, args[0] is the message, args[1] the event ID and
 * args[2] a type code; with none, a fixed informational entry is written.
 */
using System;
using System.Diagnostics;

namespace beldatec
{
    class Program
    {
        static void Main(string[] args)
        {
            EventLog eventLog = new EventLog();
            eventLog.Source = "RALSABEX_SMARTRAID_Log";
            eventLog.Log = "RALSABEX_SMARTRAID_Log";

            Int32 iEventID;
            Int32 iType;

            if (args.GetLength(0) > 0)
            {
                // A missing or empty second argument gives event ID 0; non-numeric text makes
                // Convert.ToInt32 throw.
                if (args.Length > 1 && args[1].Length > 0)
                    iEventID = Convert.ToInt32(args[1]);
                else
                    iEventID = 0;


                if (args.Length > 2 && args[2].Length > 0)
                    iType = Convert.ToInt32(args[2]);
                else
                    iType = 0;

                if (!EventLog.SourceExists("RALSABEX_SMARTRAID_Log"))
                {
                    EventLog.CreateEventSource("RALSABEX_SMARTRAID_Log", "RALSABEX_SMARTRAID_Log");
                }



                // Code 0 is Warning, 1 Error, 2 Information, and any other code writes nothing;
                // e.g. "msg 5 1" writes an Error with ID 5.
                if (iType == 0)
                    eventLog.WriteEntry(args[0], EventLogEntryType.Warning, iEventID);
                else if (iType == 1)
                    eventLog.WriteEntry(args[0], EventLogEntryType.Error, iEventID);
                else if (iType == 2)
                    eventLog.WriteEntry(args[0], EventLogEntryType.Information, iEventID);
            }

            else
            {
                if (!EventLog.SourceExists("RALSABEX_SMARTRAID_Log"))
                {
                    EventLog.CreateEventSource("RALSABEX_SMARTRAID_Log", "RALSABEX_SMARTRAID_Log");
                }

                iEventID = 0;
                eventLog.WriteEntry("Initial log file.", EventLogEntryType.Information, iEventID);


            }
        }
    }
}
