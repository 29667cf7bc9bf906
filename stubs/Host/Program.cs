/*
 * The example host, a plain stand-in for the CAD program: `mono StubHost.exe <plug-in dll> [version]`
 * loads the plug-in, reports the version given (such as 17.0), prompts "Command:", and runs each
 * typed line: a [CommandMethod] of that name (any case), or SETVAR <name> <value>. It ends at the
 * end of its input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace StubHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 1)
                Application.Version = new Version(args[1]);
            Dictionary<string, MethodInfo> commands = Assembly.LoadFrom(args[0]).GetTypes()
                .SelectMany(type => type.GetMethods())
                .Where(method => method.IsDefined(typeof(CommandMethodAttribute), false))
                .ToDictionary(method => method.GetCustomAttribute<CommandMethodAttribute>().GlobalName,
                              StringComparer.OrdinalIgnoreCase);
            Console.Write("Command: ");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                MethodInfo command;
                try
                {
                    if (words.Length == 3 && words[0].Equals("SETVAR", StringComparison.OrdinalIgnoreCase))
                        Application.SetSystemVariable(words[1],
                            Convert.ChangeType(words[2], Application.GetSystemVariable(words[1]).GetType()));
                    else if (words.Length > 0 && commands.TryGetValue(words[0], out command))
                        command.Invoke(command.IsStatic ? null : Activator.CreateInstance(command.DeclaringType), null);
                    else if (words.Length > 0)
                        Console.WriteLine("Unknown command \"" + words[0].ToUpperInvariant() + "\".");
                }
                catch (System.Exception e)
                {
                    Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
                }
                Console.Write("Command: ");
            }
            Console.WriteLine();
        }
    }
}
