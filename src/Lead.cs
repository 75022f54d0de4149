using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>One ad: its address and the values read from its page.</summary>
    public class Lead
    {
        public string Url { get; set; }
        public List<string> Values { get; set; } = new List<string>();
    }
}
