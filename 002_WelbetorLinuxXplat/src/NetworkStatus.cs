/*
 * Decides whether the machine is online, choosing the check by whether the app runs as a Flatpak.
 * Outside Flatpak it asks nmcli for a connectivity verdict. It falls back to looking for any
 * active non-loopback interface when nmcli cannot start, exits non-zero or throws. Inside Flatpak
 * it queries the desktop portal's NetworkMonitor through gdbus, and any failure there counts as
 * offline.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Linq;

namespace Welbetor.Linux.Xplat
{
    public class NetworkStatus : Utils.INetworkStatus
    {
        public NetworkStatus()
        {
        }

        public async Task<bool> HasInternet()
        {
            if (Utils.Settings.IsFlatpak)
            {
                return await HasInternetFlatpak();
            }
            else
            {
                return await HasInternetSystem();
            }
        }

        private async Task<bool> HasInternetSystem()
        {
            try
            {
                var psi = new ProcessStartInfo
                {
                    FileName = "nmcli",
                    Arguments = "networking connectivity check",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };

                using (var process = Process.Start(psi))
                {
                    if (process == null)
                    {
                        return HasInternetInterface();
                    }
                    await process.WaitForExitAsync();

                    string result = (await process.StandardOutput.ReadToEndAsync()).Trim();

                    if (process.ExitCode != 0)
                    {
                        return HasInternetInterface();
                    }

                    // Only the exact trimmed word "full" counts as online. Any other answer nmcli
                    // gives with exit code zero returns false directly, without the interface
                    // fallback.
                    return result == "full";
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[NetworkStatus] Error checking internet connectivity: {ex}");
                return HasInternetInterface();
            }
        }
        private bool HasInternetInterface()
        {
            // A loose fallback: any interface that is up and not loopback counts. A connected LAN
            // with no route beyond it therefore still returns true.
            if(NetworkInterface.GetIsNetworkAvailable())
            {
                return NetworkInterface.GetAllNetworkInterfaces().ToList().Any(ni =>
                    ni.OperationalStatus == OperationalStatus.Up &&
                    ni.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            }
            return false;
        }
        private async Task<bool> HasInternetFlatpak()
        {
            try
            {
                var psi = new ProcessStartInfo
                {
                    FileName = "gdbus",
                    Arguments = "call --session --dest org.freedesktop.portal.Desktop --object-path /org/freedesktop/portal/desktop --method org.freedesktop.portal.NetworkMonitor.GetConnectivity",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };

                using (var process = Process.Start(psi))
                {
                    if (process == null)
                    {
                        return false;
                    }

                    await process.WaitForExitAsync();
                    string output = await process.StandardOutput.ReadToEndAsync();
                    // Judges the reply text alone: output containing "3," or "4," means online and
                    // anything else offline. Unlike the system path, there is no interface
                    // fallback.
                    return output.Contains("3,") || output.Contains("4,");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[NetworkStatus] Error checking internet connectivity: {ex}");
                return false;
            }
        }
    }
}
