/*
 * Records a storage event in the Windows event log under a fixed source. It maps the event's
 * severity to an entry type, and puts the current-culture message above the English one when that
 * culture is not English.
 */
using IAStorCommon;
using L10N;
using System;
using System.Diagnostics;
using System.Globalization;

namespace IAStorIcon
{
	public static class StorageEventExtensions
	{
		private const string VrocEventSource = "VROC_UI";

		public static void WriteEventLogEntry(this StorageEvent @event)
		{
			if(@event == null)
			{
				return;
			}

			if(@event.Severity == EventSeverity.none)
			{
				return;
			}

			// Any severity other than the three listed falls back to Information.
			var entryType = @event.Severity switch
			{
				EventSeverity.information => EventLogEntryType.Information,
				EventSeverity.warning => EventLogEntryType.Warning,
				EventSeverity.error => EventLogEntryType.Error,
				_ => EventLogEntryType.Information
			};

			string message = string.Empty;
			try
			{
				if(!CultureSupport.IsEnglishCulture(CultureInfo.CurrentCulture))
				{
					message = @event.GetMessage(CultureInfo.CurrentCulture) + "\n";
				}

				message += @event.GetMessage(CultureSupport.EnglishCulture);
			}
			catch(Exception)
			{
				// If building either message throws, no log entry is written.
				return;
			}

			// The event's type value becomes the entry's event ID.
			EventLog.WriteEntry(VrocEventSource, message, entryType, (int)@event.Type);
		}

	}
}
