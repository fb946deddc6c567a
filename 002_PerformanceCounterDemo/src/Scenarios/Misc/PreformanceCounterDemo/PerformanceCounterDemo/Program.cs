/*
 * Starts the application by running a PerformanceCounterDemo window.
 */
using System;
using System.Windows.Forms;

namespace PerformanceCounterDemo
{
	static class Program
	{
      [ STAThread ]
      static void
         Main
         ()
      {
         Application.Run( new PerformanceCounterDemo() );
      }
	}
}
