/*
 * Stand-in for the CAD host's publisher (a plain stand-in, not the host): it renders nothing, and
 * writes the destination file with a line per sheet, drawing and layout.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.PlottingServices;

namespace Autodesk.AutoCAD.PlottingServices
{
    public enum SheetType { MultiDwf, MultiPdf }

    public class DsdEntry
    {
        public string DwgName { get; set; }
        public string Layout { get; set; }
    }

    public class DsdEntryCollection : List<DsdEntry>
    {
    }

    public class DsdData : System.IDisposable
    {
        internal DsdEntryCollection Entries = new DsdEntryCollection();

        public SheetType SheetType { get; set; }
        public string DestinationName { get; set; }

        public void SetDsdEntryCollection(DsdEntryCollection entryCollection)
        {
            Entries = entryCollection;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The output device; the stand-in renders nothing, so it holds nothing.</summary>
    public class PlotConfig
    {
    }

    public static class PlotConfigManager
    {
        public static PlotConfig SetCurrentConfig(string deviceName)
        {
            return new PlotConfig();
        }
    }
}

namespace Autodesk.AutoCAD.Publishing
{
    public class Publisher
    {
        public void PublishExecute(DsdData dsdDataObj, PlotConfig plotConfig)
        {
            File.WriteAllLines(dsdDataObj.DestinationName,
                dsdDataObj.Entries.Select(entry => entry.DwgName + " | " + entry.Layout));
        }
    }
}
