using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BatchPublish.Properties;
using Xunit;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace BatchPublish.Tests
{
    public class CommandsTests
    {
        readonly string _source = Helpers.NewFolder(), _dwf = Helpers.NewFolder(), _pdf = Helpers.NewFolder();

        public CommandsTests()
        {
            Helpers.Drawing(_source, "a.dxf", "Model", "Layout1", "Layout2");
            Helpers.Drawing(_source, "b.dxf", "Model", "Sheet");
            Helpers.Drawing(_source, "c.dwg", "Model", "Plan");
            Settings.Default.dwgDirectory = _source;
            Settings.Default.dwfDirectory = _dwf;
            Settings.Default.pdfDirectory = _pdf;
            Settings.Default.publishDwf = Settings.Default.publishPdf = true;
            Settings.Default.readDwg = Settings.Default.readDxf = true;
            // The modified-only and model-skipping settings start off, so every layout of every
            // drawing is published unless a test turns them on.
            Settings.Default.pubModified = Settings.Default.ignoreMS = false;
            AcApp.Version = new Version(18, 0);
        }

        static string Publish()
        {
            using (Helpers.WhenShown<BatchPublishDlg>(dlg => dlg.Press("button_Publish")))
            {
                return Helpers.HostOutput(() => new Commands().BatchPublishCommand());
            }
        }

        string[] Sheets(string folder, string file)
        {
            // Stripping the source folder and its separator turns a full path line into, for
            // example, "a.dxf | Model".
            return File.ReadAllLines(Path.Combine(folder, file)).Select(line => line.Replace(_source + Path.DirectorySeparatorChar, "")).ToArray();
        }

        [Fact]
        public void BuildList_ReadsEachDrawingsLayouts_KeepsAnUnreadableOneAsFailed_AlertsWhenThereIsNone()
        {
            // bad.dxf has a drawing extension but no readable content, so it is kept as Failed;
            // notes.txt is skipped by its extension.
            File.WriteAllText(Path.Combine(_source, "bad.dxf"), "not a drawing");
            File.WriteAllText(Path.Combine(_source, "notes.txt"), "");

            // With DWG reading off, c.dwg is left out, leaving a, b and bad at indexes 0 to 2.
            Assert.True(Commands.BuildList(_source, false, true));
            Assert.Equal(new[] { "a", "b", "bad" }, Commands.PubInfos.Select(pi => pi.ToString()));
            Assert.Equal(new[] { 0, 1, 2 }, Commands.PubInfos.Select(pi => pi.Index));
            Assert.Equal(new[] { false, false, true }, Commands.PubInfos.Select(pi => pi.Failed));
            Assert.Equal(new[] { "Model", "Sheet" }, Commands.PubInfos[1].LayoutInfos.Select(li => li.Layout));
            Assert.Equal(new[] { true, false }, Commands.PubInfos[1].LayoutInfos.Select(li => li.IsModel));

            bool found = true;
            // The DWF folder holds no drawings, so BuildList alerts and returns false.
            Assert.Contains("Alert: No DWG/DXF files found", Helpers.HostOutput(() => found = Commands.BuildList(_dwf, true, true)));
            Assert.False(found);
        }

        [Fact]
        public void Publish_WritesEachDrawingsLayoutsToDwfAndPdf_ThenDeletesTheJob()
        {
            string output = Publish();

            Assert.Equal(new[] { "a.dxf | Model", "a.dxf | Layout1", "a.dxf | Layout2" }, Sheets(_dwf, "a.dwf"));
            Assert.Equal(new[] { "b.dxf | Model", "b.dxf | Sheet" }, Sheets(_pdf, "b.pdf"));
            Assert.Equal(new[] { "c.dwg | Model", "c.dwg | Plan" }, Sheets(_pdf, "c.pdf"));
            Assert.Equal(3, Directory.GetFiles(_dwf).Length);
            Assert.True(Commands.PubInfos.All(pi => pi.Published && pi.DwfPubTime != "" && pi.PdfPubTime != ""));
            // USERI1 is 0, so the result arrives as the only alert.
            Assert.Equal("Alert: Batch publish done.", output.Trim());
            Assert.Equal("", AcApp.GetSystemVariable("USERS1"));
            // Finishing deletes the job file and clears USERS1, so a later run opens the dialog
            // instead of resuming.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "BatchPublish.xml")));
        }

        [Fact]
        public void Publish_LeavesOutModelLayouts_AndDrawingsWhoseOutputsAreAllNewer()
        {
            Settings.Default.pubModified = Settings.Default.ignoreMS = true;
            // The outputs are dated an hour ahead so they count as newer than every drawing.
            DateTime later = DateTime.Now.AddHours(1);
            foreach (string output in new[] { Path.Combine(_dwf, "b.dwf"), Path.Combine(_pdf, "b.pdf"), Path.Combine(_dwf, "c.dwf") })
            {
                File.WriteAllText(output, "earlier");
                File.SetLastWriteTime(output, later);
            }

            Publish();

            Assert.Equal(new[] { "a.dxf | Layout1", "a.dxf | Layout2" }, Sheets(_pdf, "a.pdf"));
            // Both of b's outputs are newer, so b is skipped and its files keep their old text.
            Assert.Equal(new[] { "earlier" }, Sheets(_dwf, "b.dwf"));
            Assert.Equal(new[] { "earlier" }, Sheets(_pdf, "b.pdf"));
            // Only c's DWF is newer; its PDF does not exist, so c is published again, DWF
            // included, without its Model layout.
            Assert.Equal(new[] { "c.dwg | Plan" }, Sheets(_dwf, "c.dwf"));
        }

        [Fact]
        public void Resume_RetriesTheStalledDrawingOnce_ThenMarksItFailed()
        {
            // Only DWF is published, so the DWF folder alone shows which drawings ran.
            Settings.Default.publishPdf = false;
            string xml = Path.Combine(_source, "job.xml");
            foreach (bool canRetry in new[] { true, false })
            {
                Commands.BuildList(_source, true, true);
                // With a published, b is the first pending drawing, the one taken as stalled when
                // the job resumes.
                Commands.PubInfos[0].Published = true;
                Commands.PubInfos[1].CanRetry = canRetry;
                using (StreamWriter writer = new StreamWriter(xml))
                {
                    new XmlSerializer(typeof(List<PublishInfo>)).Serialize(writer, Commands.PubInfos);
                }
                AcApp.SetSystemVariable("USERS1", xml);
                // USERI1 set to 1 sends the result to the command line between newlines instead of
                // an alert.
                AcApp.SetSystemVariable("USERI1", (short)1);
                // The list is cleared so the command's state comes only from the job file.
                Commands.PubInfos.Clear();

                bool dialog = false;
                string output;
                using (Helpers.WhenShown<BatchPublishDlg>(dlg => { dialog = true; dlg.Close(); }))
                {
                    output = Helpers.HostOutput(() => new Commands().BatchPublishCommand());
                }
                // USERI1 is reset so other tests get the alert again.
                AcApp.SetSystemVariable("USERI1", (short)0);

                Assert.False(dialog);
                Assert.Equal(canRetry ? "\nBatch publish done.\n" : "\nBatch publish done. Failed: b\n", output);
                // With a retry left, b is retried and published with c; without one, b is marked
                // Failed and only c is published.
                Assert.Equal(canRetry ? new[] { "b.dwf", "c.dwf" } : new[] { "c.dwf" }, Directory.GetFiles(_dwf).Select(Path.GetFileName).OrderBy(n => n));
                Assert.False(File.Exists(xml));
                // The DWF folder is emptied so the second round counts only its own outputs.
                foreach (string file in Directory.GetFiles(_dwf))
                    File.Delete(file);
            }
        }
    }
}
