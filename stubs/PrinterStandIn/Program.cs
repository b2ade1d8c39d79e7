// Starts the printer stand-in (see Printer.cs) by hand: PrinterStandIn.exe [data file]
using System;
using System.IO;
using System.Threading;

namespace PrinterStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printer.xml");
            using (Printer printer = new Printer(dataFile))
            {
                printer.Start();
                Console.WriteLine("Printer stand-in \"" + printer.Model + "\" answers on " + Printer.Address + "; press Enter to stop.");
                if (Console.ReadLine() == null)
                {
                    // No console to read from: run until the process is ended.
                    Thread.Sleep(Timeout.Infinite);
                }
            }
        }
    }
}
