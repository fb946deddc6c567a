// Stands in for Windows' notepad, which ProcessStartDemo starts: prints its name and arguments, then waits until it is ended.
System.Console.WriteLine("notepad {0}", string.Join(" ", args));
System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
