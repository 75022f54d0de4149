/*
 * Wraps one OlxUserData value in a settable Data property, with its backing field hidden from
 * debugger windows.
 */
namespace Obsalin
{
    public class OlxUser
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private OlxUserData _data;

        public OlxUserData Data
        {
            get => _data;
            set => _data = value;
        }
    }
}
