// Stand-in for the desktop tool CECopy.exe and for the MC2100 terminal docked through
// ActiveSync, neither of which can be had here. It copies one file: CECopy source destination.
// A path starting with DEV: is on the terminal, played by the folder that the environment
// variable CECOPY_DEVICE_DIR names.
using System;
using System.IO;

namespace CECopy
{
	static class Program
	{
		static int Main(string[] args)
		{
			string terminal = Environment.GetEnvironmentVariable("CECOPY_DEVICE_DIR");
			if (string.IsNullOrEmpty(terminal) || !Directory.Exists(terminal))
			{
				Console.WriteLine("Erreur : aucun terminal connecté");
				return 1;
			}
			if (args.Length != 2)
			{
				Console.WriteLine("Usage : CECopy source destination");
				return 1;
			}
			try
			{
				string source = CheminLocal(args[0], terminal);
				string destination = CheminLocal(args[1], terminal);
				if (Directory.Exists(destination))
				{
					destination = Path.Combine(destination, Path.GetFileName(source));
				}
				File.Copy(source, destination, true);
				Console.WriteLine("Copie de " + source + " vers " + destination + " ok");
				return 0;
			}
			catch (Exception e)
			{
				Console.WriteLine("Erreur : " + e.Message);
				return 1;
			}
		}

		static string CheminLocal(string chemin, string terminal)
		{
			chemin = chemin.Replace('\\', Path.DirectorySeparatorChar);
			if (!chemin.StartsWith("DEV:", StringComparison.OrdinalIgnoreCase))
			{
				return chemin;
			}
			return Path.Combine(terminal, chemin.Substring(4).TrimStart(Path.DirectorySeparatorChar));
		}
	}
}
