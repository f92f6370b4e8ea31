namespace ReminderBase
{
    /// <summary>
    /// One timed reminder: edited in FormMoreTimerReminder, saved and loaded with the settings and
    /// fired by CheckClocks.
    /// </summary>
    public class ClockInfo
    {
        public bool enabled;
        public string perwhat;
        public string freq;
        public int hour;
        public int minute;
        public string remark;
        /// <summary>
        /// Set while the clock has fired in its current minute.
        /// </summary>
        public bool done;
    }
}
