// Stand-in for the host program's plug-in contract (SunnyUI.Common), which the host ships, not this repository:
// only the members that this plug-in implements or reads.
using System.Threading.Tasks;

namespace SunnyUI.Common
{
    public interface IPlugin2
    {
        string Name();
        Obsalin.FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class Account
    {
        public string Code { get; set; }
        public int Id { get; set; }
    }
}
