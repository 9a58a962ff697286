// Point d'entrée du stand-in de balance : dotnet run --project stubs/ScaleStandIn -- 2000
using System;
using System.Threading;

namespace ScaleStandIn
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            using (var server = new ScaleServer(args.Length > 0 ? int.Parse(args[0]) : 2000))
            {
                Console.WriteLine($"Stand-in de balance à l'écoute sur 127.0.0.1:{server.Port}");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
