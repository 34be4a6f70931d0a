// Starts the stand-in for the fax provider's web service:
// mono FaxService.exe [prefix] [accountId] [userName] [password] [outbox]
using System;
using System.Threading;

namespace FaxService
{
    static class Program
    {
        static void Main(string[] args)
        {
            string[] values = { "http://127.0.0.1:8181/", "1234567890", "user", "secret", "outbox" };
            Array.Copy(args, values, Math.Min(args.Length, values.Length));
            new FaxServer(values[0], values[1], values[2], values[3], values[4]).Start();
            Console.WriteLine("Fax service stand-in on {0} for account {1}, outbox {2}; Ctrl+C stops it", values[0], values[1], values[4]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
