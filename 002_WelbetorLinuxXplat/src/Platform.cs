/*
 * Reports fixed Linux values for the platform group and the plugin bridge gate.
 */
using Welbetor.Utils;

namespace Welbetor.Linux.Xplat
{
    public class Platform : IPlatform
    {
        public PlatformGroup GetPlatformGroup()
        {
            return PlatformGroup.Linux;
        }

        public PluginBridgeGate GetPluginBridgeGate()
        {
            return PluginBridgeGate.Linux;
        }
    }
}
