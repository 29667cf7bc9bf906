/*
 * Stand-in for the CAD host's application API (a plain stand-in, not the host): the members the
 * plug-in calls. Alerts and command-line messages go to the console; modal dialogs are shown as
 * WinForms dialogs; system variables live in a table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Publishing;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        static readonly Dictionary<string, object> _variables =
            new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "USERS1", "" }, { "USERI1", (short)0 } };

        /// <summary>The version the host reports; settable so that either side of a version rule can be run.</summary>
        public static Version Version { get; set; } = new Version(18, 0);

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        public static Publisher Publisher { get; } = new Publisher();

        public static void ShowAlertDialog(string message)
        {
            Console.WriteLine("Alert: " + message);
        }

        public static DialogResult ShowModalDialog(Form formToShow)
        {
            return formToShow.ShowDialog();
        }

        public static object GetSystemVariable(string name)
        {
            object value;
            if (!_variables.TryGetValue(name, out value))
                throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput);
            return value;
        }

        /// <summary>The value must have the variable's own type, as in the host.</summary>
        public static void SetSystemVariable(string name, object value)
        {
            if (GetSystemVariable(name).GetType() != value.GetType())
                throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput);
            _variables[name] = value;
        }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; } = new Document();
    }

    public class Document
    {
        public Editor Editor { get; } = new Editor();
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
        /// <summary>Writes to the host's command line.</summary>
        public void WriteMessage(string message)
        {
            Console.Write(message);
        }
    }
}

namespace Autodesk.AutoCAD.Runtime
{
    public enum ErrorStatus { InvalidInput, FileNotFound, BadDwgHeader }

    public class Exception : System.Exception
    {
        public Exception(ErrorStatus status) : base(status.ToString())
        {
            ErrorStatus = status;
        }

        public ErrorStatus ErrorStatus { get; }
    }

    /// <summary>Marks a method as a command of the given name.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }
}
