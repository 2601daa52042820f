namespace Common
{
    /// <summary>
    /// The SQL of the start-up reminder window (Tools.ReminderForm).
    /// </summary>
    public static class CommonString
    {
        /// <summary>
        /// The reminders flagged to show at start-up, soonest first: ID, Time and tip.
        /// </summary>
        public const string RemindTable = "SELECT [ID], [TheDate] AS [Time], [Description] AS [tip] FROM [Reminders] WHERE [Show]=TRUE ORDER BY [TheDate]";

        /// <summary>
        /// Deletes one reminder; the caller appends its ID.
        /// </summary>
        public const string RemindDelete = "DELETE FROM [Reminders] WHERE [ID]=";
    }
}
