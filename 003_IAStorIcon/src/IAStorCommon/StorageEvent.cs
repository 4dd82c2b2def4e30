using L10N;
using System.Globalization;

namespace IAStorCommon
{
    public enum EventSeverity { none, information, warning, error }

    /// <summary>
    /// The kind of a storage event; its number is the event-log entry's ID.
    /// </summary>
    public enum StorageEventType
    {
        DriveAdded = 1,
        DriveRemoved,
        DriveStatusChanged,
        VolumeAdded,
        VolumeRemoved,
        VolumeStateChanged
    }

    public class StorageEvent
    {
        private readonly object[] arguments;

        public StorageEvent(StorageEventType type, EventSeverity severity, params object[] arguments)
        {
            Type = type;
            Severity = severity;
            this.arguments = arguments;
        }

        public StorageEventType Type { get; }

        public EventSeverity Severity { get; }

        /// <summary>
        /// The event's text in the given culture, from the string named after its type.
        /// </summary>
        public string GetMessage(CultureInfo culture) =>
            string.Format(culture, IAStorUI.ResourceManager.GetString("Event" + Type, culture), arguments);
    }
}
