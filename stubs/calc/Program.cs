// Stands in for Windows' calc, which ProcessStartDemo starts: prints its name and arguments, then waits until it is ended.
System.Console.WriteLine("calc {0}", string.Join(" ", args));
System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
