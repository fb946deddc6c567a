/*
 * Prints the name of every process on the machine, then the current process's name, the full path
 * of each module loaded into it, and its main module's name.
 */
using System;
using System.Diagnostics;

namespace ProcessesDemo
{
    class Program
    {
        static void Main(string[] args)
        {
            Process[] processes = Process.GetProcesses();
            Console.WriteLine("\nProcesses:");
            foreach (Process process in processes)
            {
                Console.WriteLine(process.ProcessName);
            }

            Process currentProcess = Process.GetCurrentProcess();
            Console.WriteLine("\nCurrent process: {0}", currentProcess.ProcessName);
            // Modules holds every executable and library file mapped into this process.
            ProcessModuleCollection modules = currentProcess.Modules;
            Console.WriteLine("\nModules in current process:");
            foreach (ProcessModule module in modules)
            {
                Console.WriteLine(module.FileName);
            }
            // ModuleName is the file name without its directory, unlike the full paths printed by
            // FileName above.
            Console.WriteLine("\nMain module: {0}", currentProcess.MainModule.ModuleName);
        }
    }
}
