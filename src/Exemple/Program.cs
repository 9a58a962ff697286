using System;
using System.Linq;
using System.Reflection;
using CALNERIX.Infrastructure;

namespace CALNERIX
{
    /// <summary>
    /// Lanceur d'exemples : dotnet run --project src/Exemple -- hôte port
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Liste les exemples, lit le numéro tapé et exécute l'exemple choisi contre la balance.
        /// </summary>
        /// <param name="args">Hôte et port de la balance.</param>
        public static void Main(string[] args)
        {
            // Host and port go to the chosen sample, and extra arguments are ignored. The port is
            // parsed only after a sample is chosen.
            if (args.Length < 2)
            {
                Console.WriteLine("Usage : Exemple <hôte> <port>");
                return;
            }

            // Every type in this assembly that carries SampleAttribute is listed, sorted by
            // Number. Each one needs a public parameterless constructor and must implement
            // ISample, or the launch below throws.
            var samples = typeof(Program).Assembly.GetTypes()
                .Select(t => new { Type = t, Sample = t.GetCustomAttribute<SampleAttribute>() })
                .Where(s => s.Sample != null)
                .OrderBy(s => s.Sample.Number)
                .ToList();
            foreach (var s in samples)
            {
                Console.WriteLine($"{s.Sample.Number} - {s.Sample.Title}");
            }

            Console.Write("N° de l'exemple ? ");
            var typed = Console.ReadLine()?.Trim();
            // The number is compared as text, so 04 does not select sample 4. When two samples
            // share a number, the first in the sorted list wins. A null line matches nothing.
            var chosen = samples.FirstOrDefault(s => s.Sample.Number.ToString() == typed);
            if (chosen == null)
            {
                Console.WriteLine("Exemple inconnu.");
                return;
            }

            ((ISample)Activator.CreateInstance(chosen.Type)).Execute(args[0], int.Parse(args[1]));
        }
    }
}
