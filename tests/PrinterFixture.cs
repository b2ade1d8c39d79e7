using System;
using System.IO;
using PrinterStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WifiSetupTool.Tests
{
    /// <summary>
    /// Starts the printer stand-in, in this process, from its data file as shipped (wireless OFF)
    /// or with its wireless ON; stops it at the end of the test.
    /// </summary>
    public abstract class PrinterFixture : IDisposable
    {
        public const string PrinterIP = "127.0.0.1";

        protected Printer Printer { get; private set; }

        protected void StartPrinter(bool wirelessOn, string accessPoints = null)
        {
            string data = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printer.xml"));
            if (wirelessOn)
            {
                data = data.Replace("wireless=\"OFF\"", "wireless=\"ON\"");
            }
            if (accessPoints != null)
            {
                data = data.Substring(0, data.IndexOf("  <accessPoint", StringComparison.Ordinal)) + accessPoints + "</printer>";
            }
            string file = Path.GetTempFileName();
            File.WriteAllText(file, data);
            Printer = new Printer(file);
            Printer.Start();
            File.Delete(file);
        }

        public void Dispose()
        {
            if (Printer != null)
            {
                Printer.Dispose();
            }
        }
    }
}
