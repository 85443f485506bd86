/*
 * Runs the file command named by the first argument: read prints a file's lines, write saves
 * standard input to a file, append adds the later arguments to a file, and move renames one. The
 * message table goes to FileFunctions before any command, and read and write take an optional
 * encoding name as the third argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace XML_Joiner
{
	class Program
	{
		static void Main(string[] args)
		{
			// The table has 17 slots; indexes not set here stay null.
			string[] language = new string[17];
			language[4] = "File not found:";
			language[5] = "The path is too long.";
			language[7] = "No file name was given.";
			language[8] = "The folder was not found.";
			language[9] = "Access denied:";
			language[10] = "Invalid argument";
			language[13] = "Input/output error";
			language[14] = "Path error";
			language[15] = "Security error";
			language[16] = "The path is not valid.";
			FileFunctions files = new FileFunctions();
			files.RefObject(ref language);
			switch (args[0])
			{
				case "read":
					string[] lines = args.Length > 2 ? files.Reader(args[1], Encoding.GetEncoding(args[2])) : files.Reader(args[1]);
					foreach (string line in lines)
					{
						Console.WriteLine(line);
					}
					break;
				case "write":
					List<string> text = new List<string>();
					string input;
					// Stops only when standard input ends, so piped text is written whole.
					while ((input = Console.ReadLine()) != null)
					{
						text.Add(input);
					}
					if (args.Length > 2)
					{
						files.Writer(text.ToArray(), args[1], Encoding.GetEncoding(args[2]));
					}
					else
					{
						files.Writer(text.ToArray(), args[1]);
					}
					break;
				case "append":
					files.AppendText(args.Skip(2).ToArray(), args[1]);
					break;
				case "move":
					files.Move(args[1], args[2]);
					break;
			}
		}
	}
}
