using System;

namespace Obsalin
{
    /// <summary>One line of the log view.</summary>
    public class Log
    {
        public DateTime Time { get; set; }
        public string Tool { get; set; }
        public string Category { get; set; }
        public string Message { get; set; }
    }
}
