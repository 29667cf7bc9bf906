/*
 * The command BatchPublish and the job it runs. The job is the PubInfos list: it is kept in a job
 * XML file whose path stands in the host variable USERS1, rewritten after each drawing, while the
 * regulator beside this dll watches that file's write time and restarts the host when it stalls.
 * Run again while USERS1 names the file, the command resumes the job without a dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.PlottingServices;
using Autodesk.AutoCAD.Runtime;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace BatchPublish
{
    public class Commands
    {
        static readonly List<PublishInfo> _pubInfos = new List<PublishInfo>();
        static readonly XmlSerializer _jobSerializer = new XmlSerializer(typeof(List<PublishInfo>));

        /// <summary>
        /// The drawings of the current job, filled by BuildList and edited by the dialogs.
        /// </summary>
        public static List<PublishInfo> PubInfos { get { return _pubInfos; } }

        /// <summary>
        /// PDF output needs host version 18 or later.
        /// </summary>
        public static bool PdfEnabled { get { return 18 <= AcApp.Version.Major; } }

        /// <summary>
        /// Lists the folder's DWG and/or DXF drawings in name order, each with its layouts read
        /// through the host; a drawing the host can't read is kept with Failed set. Alerts and
        /// returns false when there is no such drawing.
        /// </summary>
        public static bool BuildList(string folder, bool dwg, bool dxf)
        {
            _pubInfos.Clear();
            string[] files = Directory.GetFiles(folder);
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                bool isDwg = StringUtils.Same(Path.GetExtension(file), ".DWG");
                if (!(dwg && isDwg) && !(dxf && StringUtils.Same(Path.GetExtension(file), ".DXF")))
                    continue;

                PublishInfo pi = new PublishInfo();
                pi.DwgName = file;
                pi.Index = _pubInfos.Count;
                try
                {
                    using (Database db = new Database(false, true))
                    {
                        if (isDwg)
                            db.ReadDwgFile(file, FileShare.Read, true, "");
                        else
                            db.DxfIn(file, null);
                        using (Transaction tr = db.TransactionManager.StartTransaction())
                        {
                            DBDictionary layouts = (DBDictionary)tr.GetObject(db.LayoutDictionaryId, OpenMode.ForRead);
                            foreach (DBDictionaryEntry entry in layouts)
                            {
                                Layout layout = (Layout)tr.GetObject(entry.Value, OpenMode.ForRead);
                                pi.Add(layout.LayoutName, layout.ModelType);
                            }
                            tr.Commit();
                        }
                    }
                }
                catch (Autodesk.AutoCAD.Runtime.Exception)
                {
                    pi.Failed = true;
                }
                _pubInfos.Add(pi);
            }

            if (_pubInfos.Count == 0)
            {
                AcApp.ShowAlertDialog("No DWG/DXF files found in " + folder);
                return false;
            }
            return true;
        }

        [CommandMethod("BatchPublish")]
        public void BatchPublishCommand()
        {
            bool dwg = true, dxf = true, modifiedOnly = true, ignoreModel = false;
            string timeout = "30";
            ConfigureDlg.GetSavedSettings(ref dwg, ref dxf, ref timeout, ref modifiedOnly, ref ignoreModel);

            bool dwf, pdf;
            string dwfFolder, pdfFolder;
            string xmlPath = (string)AcApp.GetSystemVariable("USERS1");
            if (File.Exists(xmlPath))
            {
                // Resume after a restart: the first drawing neither published nor failed stalled.
                dwf = Properties.Settings.Default.publishDwf;
                dwfFolder = Properties.Settings.Default.dwfDirectory;
                pdf = Properties.Settings.Default.publishPdf;
                pdfFolder = Properties.Settings.Default.pdfDirectory;
                using (StreamReader reader = new StreamReader(xmlPath))
                {
                    _pubInfos.Clear();
                    _pubInfos.AddRange((List<PublishInfo>)_jobSerializer.Deserialize(reader));
                }
                PublishInfo stalled = _pubInfos.FirstOrDefault(IsPending);
                if (stalled != null && stalled.CanRetry)
                    stalled.CanRetry = false;
                else if (stalled != null)
                    stalled.Failed = true;
            }
            else
            {
                // Configure... fills the list; when it was not used, the list is built here.
                _pubInfos.Clear();
                using (BatchPublishDlg dlg = new BatchPublishDlg())
                {
                    AcApp.ShowModalDialog(dlg);
                    if (!dlg.Publish)
                        return;
                    if (_pubInfos.Count == 0 && !BuildList(dlg.GetSourceDWGdirectory(), dwg, dxf))
                        return;
                    timeout = dlg.Timeout;
                    dwf = dlg.PublishDWF();
                    dwfFolder = dlg.GetPublishPath_dwf();
                    pdf = dlg.PublishPDF();
                    pdfFolder = dlg.GetPublishPath_pdf();
                }
                xmlPath = Path.Combine(Path.GetTempPath(), "BatchPublish.xml");
                AcApp.SetSystemVariable("USERS1", xmlPath);
            }

            SaveJob(xmlPath);
            Process.Start(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "BachPublishRegulator.exe"),
                "\"BATCH_PUBLISH," + xmlPath + ",BatchPublish," + timeout + "," + Process.GetCurrentProcess().Id + "," + AcApp.Version.Major + "\"");

            foreach (PublishInfo pi in _pubInfos.Where(IsPending).ToList())
            {
                PublishDrawing(pi, dwf ? dwfFolder : null, pdf ? pdfFolder : null, modifiedOnly, ignoreModel);
                SaveJob(xmlPath);
            }

            FileUtils.Delete(xmlPath);
            AcApp.SetSystemVariable("USERS1", "");
            string result = "Batch publish done.";
            string[] failed = _pubInfos.Where(pi => pi.Failed).Select(pi => pi.ToString()).ToArray();
            if (failed.Length > 0)
                result += " Failed: " + string.Join(", ", failed);
            if (Convert.ToInt32(AcApp.GetSystemVariable("USERI1")) == 1)
                AcApp.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + result + "\n");
            else
                AcApp.ShowAlertDialog(result);
        }

        static bool IsPending(PublishInfo pi)
        {
            return !pi.SkipDwg && !pi.Published && !pi.Failed;
        }

        static void SaveJob(string xmlPath)
        {
            using (StreamWriter writer = new StreamWriter(xmlPath))
            {
                _jobSerializer.Serialize(writer, _pubInfos);
            }
        }

        /// <summary>
        /// Publishes the drawing's layouts marked Publish to each output folder given. A drawing
        /// whose outputs are all newer than it, when only modified files are published, or that has
        /// no layout left to publish, is marked SkipDwg.
        /// </summary>
        static void PublishDrawing(PublishInfo pi, string dwfFolder, string pdfFolder, bool modifiedOnly, bool ignoreModel)
        {
            string dwfFile = dwfFolder == null ? null : Path.Combine(dwfFolder, pi + ".dwf");
            string pdfFile = pdfFolder == null ? null : Path.Combine(pdfFolder, pi + ".pdf");
            DateTime drawingTime = File.GetLastWriteTime(pi.DwgName);
            List<LayoutInfo> sheets = pi.LayoutInfos.Where(li => li.Publish && !(ignoreModel && li.IsModel)).ToList();
            if (sheets.Count == 0 || modifiedOnly
                && (dwfFile == null || File.GetLastWriteTime(dwfFile) > drawingTime)
                && (pdfFile == null || File.GetLastWriteTime(pdfFile) > drawingTime))
            {
                pi.SkipDwg = true;
                return;
            }

            try
            {
                if (dwfFile != null)
                {
                    Publish(pi, sheets, dwfFile, SheetType.MultiDwf, "DWF6 ePlot.pc3");
                    pi.DwfPubTime = DateTime.Now.ToString();
                }
                if (pdfFile != null)
                {
                    Publish(pi, sheets, pdfFile, SheetType.MultiPdf, "DWG To PDF.pc3");
                    pi.PdfPubTime = DateTime.Now.ToString();
                }
                pi.Published = true;
            }
            catch (System.Exception)
            {
                pi.Failed = true;
            }
        }

        static void Publish(PublishInfo pi, List<LayoutInfo> sheets, string destination, SheetType sheetType, string device)
        {
            DsdEntryCollection entries = new DsdEntryCollection();
            foreach (LayoutInfo li in sheets)
            {
                entries.Add(new DsdEntry { DwgName = pi.DwgName, Layout = li.Layout });
            }
            using (DsdData dsd = new DsdData())
            {
                dsd.SheetType = sheetType;
                dsd.DestinationName = destination;
                dsd.SetDsdEntryCollection(entries);
                AcApp.Publisher.PublishExecute(dsd, PlotConfigManager.SetCurrentConfig(device));
            }
        }
    }
}
