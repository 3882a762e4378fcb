/*
 * Picks the x64 or x86 installer package by operating system bitness, shows an error box if it is
 * missing beside the executable, and otherwise launches msiexec to reinstall it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace AnyFormStarter
{
    class Program
    {
        static void Main(string[] args)
        {
            string setupName = (Environment.Is64BitOperatingSystem ? "AnyFormSetup_ver6.1_x64" : "AnyFormSetup_ver6.1_x86");
            string setupMsi = setupName + ".msi";
            // The package is looked up in the executable's folder rather than the current
            // directory, which matches the working directory given to msiexec so the bare file
            // name resolves.
            if (!File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), setupMsi)))
            {
                MessageBox.Show(setupMsi + " が存在しません。", "AnyFormStarter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var processInfo = new ProcessStartInfo()
            {
                FileName = "msiexec",
                WorkingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                Arguments = $"/i {setupMsi} REINSTALL=ALL REINSTALLMODE=vamus",
            };
            // Starts msiexec without waiting for it, so the program exits at once and never sees
            // the install result.
            Process.Start(processInfo);
        }
    }
}
