// Stand-in for the LannoLor package installer and the VPN client it installs, which this
// repository does not hold. The wizard embeds this program as RenviraBackend.exe and runs it with
// "/S /DESKTOPSHORTCUT=0". Run with /S it installs a copy of itself as the client; run without it,
// it stands in for the installed client and exits at once.
using System;
using System.IO;
using Microsoft.Win32;

internal static class RenviraBackend {
    private static int Main(string[] args) {
        if (Array.IndexOf(args, "/S") < 0) return 0;
        try {
            // The same folder and key that the wizard's LocateInstalledExe reads; no shortcut is
            // made, because the wizard makes its own.
            var installDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "LannoLor Classic");
            Directory.CreateDirectory(installDir);
            File.Copy(typeof(RenviraBackend).Assembly.Location, Path.Combine(installDir, "LannoLor-Classic.exe"), true);
            using (var root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (var key = root.CreateSubKey(@"Software\LannoLorClassic")) {
                key.SetValue("InstallDir", installDir);
            }
            return 0;
        } catch (Exception ex) {
            Console.Error.WriteLine(ex.Message);
            return 1;
        }
    }
}
