/*
 * Queries WMI for the operating system and prints its computer name, Windows directory, caption,
 * version and manufacturer.
 */
using System;
using System.Management;

namespace WMIDemo
{
    class Program
    {
        static void Main(string[] args)
        {
            //Retrive the basic operating system properties
            ManagementObjectSearcher objOperatingSystems = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
            // Get runs the query; the loop below prints one five-line block per instance returned.
            ManagementObjectCollection colOperatingSystems = objOperatingSystems.Get();
            foreach (ManagementObject objOperatingSystem in colOperatingSystems)
            {
                // The indexer reads a property by name; a null value prints as an empty string
                // after its label.
                Console.WriteLine("Computer Name : {0}", objOperatingSystem["csname"]);
                Console.WriteLine("Windows Directory : {0}", objOperatingSystem["WindowsDirectory"]);
                Console.WriteLine("Operating System : {0}", objOperatingSystem["Caption"]);
                Console.WriteLine("Version : {0}", objOperatingSystem["Version"]);
                Console.WriteLine("Manufacturer : {0}", objOperatingSystem["Manufacturer"]);
            }
        }
    }
}
