// Stand-in for the virtual printer's driver setup (Setup.exe inside NeutronImpressora.zip): it installs no printer,
// it prints the arguments it was given (-s -c -d<install folder>) and records them beside itself in Setup.log.
using System;
using System.IO;

class Setup
{
	static void Main(string[] args)
	{
		var argumentos = string.Join(" ", args);
		Console.WriteLine(argumentos);
		File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setup.log"), argumentos);
	}
}
