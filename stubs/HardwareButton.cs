// Stands in for Microsoft.WindowsCE.Forms.HardwareButton (.NET Compact Framework):
// the handheld's application keys. This machine has none; the component only keeps its setting.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public enum HardwareKeys
    {
        None = 0,
        ApplicationKey1 = 193,
        ApplicationKey2 = 194,
        ApplicationKey3 = 195,
        ApplicationKey4 = 196,
        ApplicationKey5 = 197,
        ApplicationKey6 = 198
    }

    public class HardwareButton : Component
    {
        public HardwareKeys HardwareKey { get; set; }
    }
}
