/*
 * Runs the demo programs in this process and checks their console output, the performance counter
 * they raise and the categories their installer manages. RunMain invokes each program's entry
 * point with the console swapped for a string writer and, if given, a scripted input. The
 * process-start test feeds in EnterOnceStarted, whose ReadLine holds the demo until calc and
 * notepad are both running and then answers as an Enter key press. The same test then polls until
 * both processes are gone.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using PerformanceCounterDemo;
using Xunit;

namespace Tests
{
    public class DemoTests
    {
        // Runs a program's own entry point with this input and returns what it printed.
        private static string RunMain(string assemblyName, TextReader input = null)
        {
            // The console is saved before redirecting and restored in the finally block, so a Main
            // that throws doesn't leave later tests writing into this test's writer.
            TextReader consoleIn = Console.In;
            TextWriter consoleOut = Console.Out;
            StringWriter output = new StringWriter();
            // A null input leaves the current standard input in place.
            Console.SetIn(input ?? consoleIn);
            Console.SetOut(output);
            try
            {
                // Main gets an empty argument array; an exception thrown inside it reaches the
                // test wrapped in a TargetInvocationException.
                Assembly.Load(assemblyName).EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetIn(consoleIn);
                Console.SetOut(consoleOut);
            }
            return output.ToString();
        }

        private static bool Running(string processName)
        {
            return Process.GetProcessesByName(processName).Length > 0;
        }

        [Fact]
        public void WMIDemoPrintsThisMachinesOperatingSystem()
        {
            string output = RunMain("WMIDemo");

            Assert.Contains("Computer Name : " + Environment.MachineName + Environment.NewLine, output);
            // Each label must start a line, but its value isn't checked, since the values differ
            // from machine to machine.
            foreach (string label in new[] { "Windows Directory : ", "Operating System : ", "Version : ", "Manufacturer : " })
                Assert.Contains(Environment.NewLine + label, output);
        }

        [Fact]
        public void WindowRaisesTheCounterAtEachLoad()
        {
            // What the nested PerformanceCounterInstaller does on Windows. Mono keeps the category to the end
            // of this process: it deletes no category whose counters were opened.
            PerformanceCounterInstaller counterInstaller = (PerformanceCounterInstaller)new ProjectInstaller().Installers[0];
            PerformanceCounterCategory.Create(counterInstaller.CategoryName, counterInstaller.CategoryHelp, counterInstaller.CategoryType, counterInstaller.Counters);
            using (PerformanceCounter counter = new PerformanceCounter("PerformanceCounterDemo", "PerformanceCounterDemoCounter"))
            {
                long before = counter.RawValue;
                // The counter is compared with its value before the loop, so a count left by
                // earlier runs doesn't matter: two loads must give before + 1, then before + 2.
                for (int loads = 1; loads <= 2; loads++)
                {
                    using (PerformanceCounterDemo.PerformanceCounterDemo window = new PerformanceCounterDemo.PerformanceCounterDemo())
                        window.Show();
                    Assert.Equal(before + loads, counter.RawValue);
                }
            }
        }

        [Fact]
        public void InstallerCreatesTheSecondCategoryAndUninstallAndRollbackDeleteIt()
        {
            ProjectInstaller installer = new ProjectInstaller();
            Hashtable state = new Hashtable();
            installer.Install(state);
            Assert.True(PerformanceCounterCategory.Exists("PerformanceCounterDemo2"));
            // A second Install into the same state, followed by one Uninstall, must still leave no
            // category.
            installer.Install(state);
            installer.Uninstall(state);
            Assert.False(PerformanceCounterCategory.Exists("PerformanceCounterDemo2"));

            state = new Hashtable();
            installer.Install(state);
            installer.Rollback(state);
            Assert.False(PerformanceCounterCategory.Exists("PerformanceCounterDemo2"));
            // Uninstalling with a fresh state after the rollback removes any category this test
            // might have left.
            installer.Uninstall(new Hashtable());
        }

        [Fact]
        public void ProcessesDemoListsProcessesAndTheCurrentProcessAndItsModules()
        {
            string output = RunMain("ProcessesDemo");
            string name = Process.GetCurrentProcess().ProcessName;

            // In multiline mode the process name must fill a whole line; the optional \r allows
            // Windows line endings.
            Assert.Matches("(?m)^" + Regex.Escape(name) + "\r?$", output);
            Assert.Contains("Current process: " + name, output);
            // The line after the modules header must begin with a non-space character, so at least
            // one module was listed.
            Assert.Matches(@"Modules in current process:\r?\n\S", output);
            Assert.Matches(@"Main module: \S", output);
        }

        [Fact]
        public void ProcessStartDemoStartsCalcAndNotepadAndClosesThemAtEnter()
        {
            EnterOnceStarted input = new EnterOnceStarted();
            RunMain("ProcessStartDemo", input);

            Assert.True(input.BothStarted);
            // SpinUntil gives false if both processes are still not gone after 10000 ms.
            Assert.True(SpinWait.SpinUntil(() => !Running("calc") && !Running("notepad"), 10000));
        }

        private class EnterOnceStarted : TextReader
        {
            public bool BothStarted;

            public override string ReadLine()
            {
                // Waits up to 10 seconds for both processes and records whether they appeared; the
                // empty line returned stands for Enter.
                BothStarted = SpinWait.SpinUntil(() => Running("calc") && Running("notepad"), 10000);
                return "";
            }
        }
    }
}
