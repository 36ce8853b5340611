/*
 * Describes a schedule as one default entry plus a list of dated entries, each holding a Type and
 * Value pair.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Common.Objects
{
    [Serializable]
    public class Schedule
    {
        public ScheduleDefault ScheduleDefault { get; set; }
        public List<ScheduleData> ScheduleData { get; set; }
    }

    [Serializable]
    public class ScheduleDefault
    {
        public string Type { get; set; }
        public string Value { get; set; }
    }

    [Serializable]
    public class ScheduleData
    {
        /// <summary>
        /// Date is kept as a string; nothing here parses or validates it.
        /// </summary>
        public string Date { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
