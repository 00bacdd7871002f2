/*
 * Defines message keys for POT code, each paired with a field of the same name plus _DefaultValue
 * that holds English text. Keys follow the pattern "POT.Pot.POTMessages." followed by the field
 * name; for example, EVENT_TYPE holds "POT.Pot.POTMessages.EVENT_TYPE" and its text is "by event
 * type".
 */
using System.Linq;

namespace AlneDex.POT.Entities.Helpers
{
    /// <summary>
    /// This is a static container only; the messages sit in the nested POTMessages class, so
    /// callers write POTSentences.POTMessages.NAME.
    /// </summary>
    public static class POTSentences
    {
		public static class POTMessages
		{
			/// <summary>
			/// The fields are static but neither const nor readonly, so any code can reassign a key
			/// or text at runtime, and every later reader sees the new value.
			/// </summary>
			public static string DATES = "POT.Pot.POTMessages.DATES";
			public static string DATES_DefaultValue = "by dates";
			public static string COMPANY = "POT.Pot.POTMessages.COMPANY";
			public static string COMPANY_DefaultValue = "by company";
			public static string EVENT_TYPE = "POT.Pot.POTMessages.EVENT_TYPE";
			public static string EVENT_TYPE_DefaultValue = "by event type";
			public static string LOGGING_DATABASE = "POT.Pot.POTMessages.LOGGING_DATABASE";
			public static string LOGGING_DATABASE_DefaultValue = "Logging database is a mandatory field!";
			public static string BETWEEN_STARTDATE = "POT.Pot.POTMessages.BETWEEN_STARTDATE";
			public static string BETWEEN_STARTDATE_DefaultValue = "Events between (start date) is a mandatory field!";
			public static string BETWEEN_ENDDATE = "POT.Pot.POTMessages.BETWEEN_ENDDATE";
			public static string BETWEEN_ENDDATE_DefaultValue = "Events between (end date) is a mandatory field!";
			public static string SEARCH_BY = "POT.Pot.POTMessages.SEARCH_BY";
			public static string SEARCH_BY_DefaultValue = "Search by is a mandatory field!";
			public static string COMPANY_MANDATORY = "POT.Pot.POTMessages.COMPANY_MANDATORY";
			public static string COMPANY_MANDATORY_DefaultValue = "Company is a mandatory field!";
			public static string EVENT_TYPE_MANDATORY = "POT.Pot.POTMessages.EVENT_TYPE_MANDATORY";
			public static string EVENT_TYPE_MANDATORY_DefaultValue = "Event type is a mandatory field!";
			public static string EVENTS_DATE_FROM_MANDATORY = "POT.Pot.POTMessages.EVENTS_DATE_FROM_MANDATORY";
			public static string EVENTS_DATE_FROM_MANDATORY_DefaultValue = "Events date from is a mandatory field!";
			public static string EVENTS_DATE_TO_MANDATORY = "POT.Pot.POTMessages.EVENTS_DATE_TO_MANDATORY";
			public static string EVENTS_DATE_TO_MANDATORY_DefaultValue = "Events date to is a mandatory field!";
			/// <summary>
			/// The 24h limit appears here only as message text; nothing in this class enforces it.
			/// </summary>
			public static string EVENTS_DATE_MAX_INTERVAL_ERROR = "POT.Pot.POTMessages.EVENTS_DATE_MAX_INTERVAL_ERROR";
			public static string EVENTS_DATE_MAX_INTERVAL_ERROR_DefaultValue = "Events date search interval must have a maximum timespan of 24h.";
			/// <summary>
			/// RESULTTYPE_ANY is the only entry whose default text is a choice label rather than a
			/// "by ..." search label or a mandatory-field error.
			/// </summary>
			public static string RESULTTYPE_ANY = "POT.Pot.POTMessages.RESULTTYPE_ANY";
			public static string RESULTTYPE_ANY_DefaultValue = "Any";

		} // Class end

    } // Class end
} // Namespace end
