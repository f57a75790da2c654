/*
 * Reads the .NET Framework release number from the local machine registry and, if it reaches a
 * minimum, starts Setup.exe from this executable's folder. Otherwise it prints a message, opens a
 * download page and waits for Enter before exiting.
 */
using System;
using System.Reflection;

namespace Bootstrap
{
    class Program
    {
        static void Main(string[] args)
        {
            Get45or451FromRegistry();
        }

        private static void Get45or451FromRegistry()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                // A missing key gives 0, and Convert.ToInt32 of a missing Release value (null)
                // also gives 0, so both fail the check.
                int releaseKey = key == null ? 0 : Convert.ToInt32(key.GetValue("Release"));
                if (!CheckFor45DotVersion(releaseKey))
                {
                    Console.WriteLine("Please install the .Net Framework v4.5+");
                    System.Diagnostics.Process.Start("https://www.microsoft.com/en-us/download/details.aspx?id=30653");
                    // Keeps the console open so the message stays readable after the browser
                    // opens.
                    Console.ReadLine();
                    return;
                }
            }
            string baseLocation = Assembly.GetExecutingAssembly().Location;
            // GetDirectoryName drops the file name and the trailing separator, so one is added
            // back before Setup.exe.
            baseLocation = System.IO.Path.GetDirectoryName(baseLocation) + System.IO.Path.DirectorySeparatorChar;
            System.Diagnostics.Process.Start(baseLocation + "Setup.exe");
        }

        // Checking the version using >= enables forward compatibility.
        private static bool CheckFor45DotVersion(int releaseKey)
        {
            if (releaseKey >= 378389)
            {
                return true;
            }
            return false;
        }
    }
}
