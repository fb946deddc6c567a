/*
 * Starts the calculator and Notepad, with Notepad given welcome.txt on the z: drive, and waits for
 * the user. It then asks every running process named calc, winword or notepad to close its main
 * window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ProcessStartDemo
{
    class Program
    {
        static void Main(string[] args)
        {
            
            string networkpath="z:";
            

            Process.Start("calc");
        
            ProcessStartInfo StartNotepadApp = new ProcessStartInfo("notepad");
            StartNotepadApp.WindowStyle = ProcessWindowStyle.Normal;
            // Joins the folder and file name with a backslash, so "z:" becomes "z:\welcome.txt",
            // which Notepad receives as its argument.
            StartNotepadApp.Arguments = string.Format("{0}\\{1}", networkpath, "welcome.txt");
            Process.Start(StartNotepadApp);
   
       
    

           


            Console.WriteLine("Press any key to close the processes");
            // Blocks until a line is entered, so the launched apps stay open until then.
            Console.ReadLine();


            Process[] List = Process.GetProcessesByName(@"calc");

            foreach (Process proc in List)
            {
                // CloseMainWindow only requests that the window close, and Close frees this
                // Process object without ending the process.
                proc.CloseMainWindow();
                proc.Close();
            }

           // Names are matched without the ".exe" extension.
           List = Process.GetProcessesByName(@"winword");

           foreach (Process proc in List)
           {
               proc.CloseMainWindow();
               proc.Close();
           }


           List = Process.GetProcessesByName(@"notepad");

           foreach (Process proc in List)
           {
               proc.CloseMainWindow();
               proc.Close();
           }
        }
    }
}
