// Stand-in for accoreconsole.exe, AutoCAD's console without a window. Not part of the product.
// Run as: accoreconsole.exe /i <drawing> /s <script> [/l <language>]. It opens the drawing (the AutoCAD stand-in's text
// format), types the script into the stand-in's command line and ends at QUIT or at the end of the script. A prompt that
// the script leaves unanswered reads standard input (Escape or its end cancels). Written to a pipe, the output is
// UTF-16 with CRLF line ends.
using System;
using System.IO;
using System.Text;
using StandIns.AutoCAD;

namespace StandIns.AcCoreConsole
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			string drawing = null;
			string script = null;
			for (int i = 0; i + 1 < args.Length; i++)
			{
				switch (args[i].ToLowerInvariant())
				{
					case "/i":
						drawing = args[++i];
						break;
					case "/s":
						script = args[++i];
						break;
					case "/l":
						i++;
						break;
				}
			}
			if (Console.IsOutputRedirected)
			{
				Console.SetOut(new StreamWriter(Console.OpenStandardOutput(), new UnicodeEncoding(false, false)) { AutoFlush = true });
			}
			CommandLine.Out = Console.Out;
			CommandLine.In = Console.In;
			if (drawing == null || script == null)
			{
				Console.WriteLine("Usage: accoreconsole.exe /i <drawing> /s <script> [/l <language>]");
				return 1;
			}
			try
			{
				CommandLine.Open(drawing);
				CommandLine.RunScript(script);
				CommandLine.Exit();
				return 0;
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception.Message);
				return 1;
			}
		}
	}
}
