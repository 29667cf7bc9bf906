using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BatchPublish.Properties;
using Xunit;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace BatchPublish.Tests
{
    public class BatchPublishDlgTests
    {
        /// <summary>
        /// Sets the source folder, clears both outputs and sets version 18 before constructing the
        /// dialog, so a test starts from known settings with the PDF tick available.
        /// </summary>
        static BatchPublishDlg ShowDialog(string source)
        {
            Settings.Default.dwgDirectory = source;
            Settings.Default.dwfDirectory = "";
            Settings.Default.pdfDirectory = "";
            Settings.Default.publishDwf = false;
            Settings.Default.publishPdf = false;
            AcApp.Version = new Version(18, 0);
            BatchPublishDlg dlg = new BatchPublishDlg();
            // Show returns at once and leaves the dialog open, so the caller must dispose it.
            dlg.Show();
            return dlg;
        }

        [Fact]
        public void Command_OpensTheDialogWithSavedSettings_PdfOfferedFromVersion18()
        {
            string source = Helpers.NewFolder();
            foreach (int major in new[] { 17, 18 })
            {
                // Opening and disposing a dialog here only stores source in the saved settings;
                // the command's own dialog then has to show it.
                ShowDialog(source).Dispose();
                Settings.Default.publishDwf = true;
                AcApp.Version = new Version(major, 0);
                string shownSource = null;
                // Both flags start opposite to the values expected, so the asserts fail if the
                // handler never read the dialog.
                bool dwf = false, pdfOffered = !(major >= 18);
                using (Helpers.WhenShown<BatchPublishDlg>(dlg =>
                {
                    shownSource = dlg.GetSourceDWGdirectory();
                    dwf = dlg.PublishDWF();
                    pdfOffered = dlg.Control<CheckBox>("checkBox_PDF").Enabled;
                    // Done closes the dialog without publishing, so the command returns after it
                    // and writes no job.
                    dlg.Press("button_Done");
                }))
                {
                    new Commands().BatchPublishCommand();
                }
                Assert.Equal(source, shownSource);
                Assert.True(dwf);
                // Version 17 gives a disabled PDF tick and 18 an enabled one, the same boundary as
                // PdfEnabled (18 <= major).
                Assert.Equal(major >= 18, pdfOffered);
            }
        }

        /// <summary>
        /// Presses a folder button while a handler answers the folder browser it opens: any form
        /// other than the publish dialog is taken as the browser.
        /// </summary>
        static void Pick(BatchPublishDlg dlg, string button, string folder)
        {
            using (Helpers.WhenShown(form => !(form is BatchPublishDlg), browser =>
            {
                FolderBrowserDialog picker = (FolderBrowserDialog)typeof(BatchPublishDlg)
                    .GetField("FolderBrowserDlg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
                // The path goes into the dialog's private FolderBrowserDlg field; a null folder
                // becomes an empty path with Cancel, any other folder closes with OK.
                picker.SelectedPath = folder ?? "";
                browser.DialogResult = folder == null ? DialogResult.Cancel : DialogResult.OK;
            }))
            {
                dlg.Press(button);
            }
        }

        [Fact]
        public void FolderPickers_FillTheFolders_SourcePickerAlertsWhenNoFolderIsChosen()
        {
            string folder = Helpers.NewFolder();
            using (BatchPublishDlg dlg = ShowDialog(""))
            {
                // Cancelling the source picker with no folder chosen must raise the source alert.
                Assert.Contains("Alert: Specify the DWG/DXF source directory.", Helpers.HostOutput(() => Pick(dlg, "SourcePath", null)));

                Pick(dlg, "SourcePath", folder);
                // The ticks come before the output pickers, whose buttons are enabled by their
                // ticks once the source exists.
                dlg.Control<CheckBox>("checkBox_DWF").Checked = true;
                dlg.Control<CheckBox>("checkBox_PDF").Checked = true;
                Pick(dlg, "SavePath_dwf", folder + "/dwf");
                Pick(dlg, "SavePath_PDF", folder + "/pdf");

                // The getters return the folders as picked; the dwf and pdf subfolders are never
                // created here.
                Assert.Equal(folder, dlg.GetSourceDWGdirectory());
                Assert.Equal(folder + "/dwf", dlg.GetPublishPath_dwf());
                Assert.Equal(folder + "/pdf", dlg.GetPublishPath_pdf());
            }
        }

        [Fact]
        public void OutputTicks_EnableTheirFolderAndPublish_OnlyWhileTheSourceExists()
        {
            // The "-missing" suffix names a folder that does not exist.
            using (BatchPublishDlg dlg = ShowDialog(Helpers.NewFolder() + "-missing"))
            {
                CheckBox dwf = dlg.Control<CheckBox>("checkBox_DWF"), pdf = dlg.Control<CheckBox>("checkBox_PDF");
                Button publish = dlg.Control<Button>("button_Publish");
                // With a missing source, ticking DWF enables neither its folder box nor Publish.
                dwf.Checked = true;
                Assert.False(dlg.Control<TextBox>("PublishPath_dwf").Enabled);
                Assert.False(publish.Enabled);

                dwf.Checked = false;
                // With an existing source, the ticks enable their folder box and picker.
                dlg.Control<TextBox>("SourceDWGdirectory").Text = Helpers.NewFolder();
                dwf.Checked = true;
                pdf.Checked = true;
                Assert.True(dlg.Control<TextBox>("PublishPath_dwf").Enabled);
                Assert.True(dlg.Control<Button>("SavePath_PDF").Enabled);
                // Publish stays enabled while at least one output is ticked: PDF alone keeps it
                // on, and clearing PDF too turns it off.
                dwf.Checked = false;
                Assert.True(publish.Enabled);
                pdf.Checked = false;
                Assert.False(publish.Enabled);
            }
        }

        [Fact]
        public void Reset_ClearsTheTicksAndFolders()
        {
            using (BatchPublishDlg dlg = ShowDialog(Helpers.NewFolder()))
            {
                dlg.Control<CheckBox>("checkBox_DWF").Checked = true;
                dlg.Control<CheckBox>("checkBox_PDF").Checked = true;
                dlg.Control<TextBox>("PublishPath_dwf").Text = "dwf";
                dlg.Control<TextBox>("PublishPath_pdf").Text = "pdf";
                // The version is lowered before Reset, so the disabled PDF tick afterwards shows
                // that Reset checks the version again.
                AcApp.Version = new Version(17, 0);

                dlg.Press("button_Reset");

                Assert.False(dlg.PublishDWF() || dlg.PublishPDF());
                // Joining the three folders and comparing with "" proves all of them empty in one
                // assert.
                Assert.Equal("", dlg.GetSourceDWGdirectory() + dlg.GetPublishPath_dwf() + dlg.GetPublishPath_pdf());
                Assert.False(dlg.Control<TextBox>("PublishPath_dwf").Enabled || dlg.Control<TextBox>("PublishPath_pdf").Enabled);
                Assert.False(dlg.Control<Button>("button_Publish").Enabled);
                Assert.False(dlg.Control<CheckBox>("checkBox_PDF").Enabled);
            }
        }

        [Fact]
        public void Configure_ListsTheFolderDrawings_CancelRestoresThem_DoneHandsBackTheTimeout()
        {
            string folder = Helpers.NewFolder();
            Helpers.Drawing(folder, "a.dxf", "Model", "Layout1");
            Helpers.Drawing(folder, "b.dwg", "Model", "Plan");
            // Both kinds are read, so a.dxf and b.dwg are both listed.
            Settings.Default.readDwg = Settings.Default.readDxf = true;
            using (BatchPublishDlg dlg = ShowDialog(folder + "-missing"))
            {
                // Configure with a missing source alerts instead of opening its dialog.
                Assert.Contains("Alert: Specify the DWG/DXF source directory", Helpers.HostOutput(() => dlg.Press("Configure")));

                dlg.Control<TextBox>("SourceDWGdirectory").Text = folder;
                string[] listed = null;
                using (Helpers.WhenShown<ConfigureDlg>(cfg =>
                {
                    CheckedListBox drawings = cfg.Control<CheckedListBox>("DwgNameList");
                    listed = drawings.Items.Cast<PublishInfo>().Select(pi => pi.ToString()).ToArray();
                    // The first drawing is unticked and the dialog closed without Done, to check
                    // that its edits are undone.
                    drawings.SetItemChecked(0, false);
                    cfg.Close();
                }))
                {
                    dlg.Press("Configure");
                }
                // The dialog lists b.dwg before a.dxf.
                Assert.Equal(new[] { "b", "a" }, listed);
                // PubInfos stays in name order, so index 0 is a.dxf with its Model and Layout1
                // layouts.
                Assert.Equal(new[] { "Model", "Layout1" }, Commands.PubInfos[0].LayoutInfos.Select(li => li.Layout));
                Assert.Equal(new[] { true, false }, Commands.PubInfos[0].LayoutInfos.Select(li => li.IsModel));
                // After closing without Done, no drawing is skipped and every layout is marked to
                // publish again.
                Assert.True(Commands.PubInfos.All(pi => !pi.SkipDwg && pi.LayoutInfos.All(li => li.Publish)));

                using (Helpers.WhenShown<ConfigureDlg>(cfg =>
                {
                    cfg.Control<TextBox>("textSeconds").Text = "45";
                    // Done passes the typed seconds back as the dialog's Timeout, which the
                    // command passes to the regulator.
                    cfg.Press("button_Done");
                }))
                {
                    dlg.Press("Configure");
                }
                Assert.Equal("45", dlg.Timeout);
            }
        }

        [Fact]
        public void Publish_AlertsAndStaysOpen_WhileAFolderIsMissing()
        {
            string folder = Helpers.NewFolder();
            using (BatchPublishDlg dlg = ShowDialog(folder + "-missing"))
            {
                Func<string> publish = () => Helpers.HostOutput(() => dlg.Press("button_Publish"));
                // The button is enabled by hand because a missing source leaves it disabled.
                dlg.Control<Button>("button_Publish").Enabled = true;
                // Each press below shows one missing folder alert in turn: the source, the empty
                // DWF folder, a DWF folder that does not exist, then the empty PDF folder.
                Assert.Contains("Alert: Specify the DWG/DXF source directory.", publish());

                dlg.Control<TextBox>("SourceDWGdirectory").Text = folder;
                dlg.Control<CheckBox>("checkBox_DWF").Checked = true;
                Assert.Contains("Alert: Please specify destination directory.", publish());
                dlg.Control<TextBox>("PublishPath_dwf").Text = folder + "/dwf";
                Assert.Contains("Alert: Specified directory " + folder + "/dwf not present.", publish());
                dlg.Control<TextBox>("PublishPath_dwf").Text = folder;
                dlg.Control<CheckBox>("checkBox_PDF").Checked = true;
                Assert.Contains("Alert: Please specify the destination directory.", publish());
                // While any alert is raised the dialog does not report Publish.
                Assert.False(dlg.Publish);

                dlg.Control<TextBox>("PublishPath_pdf").Text = folder;
                // With every folder present, pressing Publish writes no output, reports Publish
                // and saves the PDF folder to the settings.
                Assert.Equal("", publish());
                Assert.True(dlg.Publish);
                Assert.Equal(folder, Settings.Default.pdfDirectory);
            }
        }

        [Fact]
        public void Cancel_SavesTheSettings_AndPublishesNothing()
        {
            string folder = Helpers.NewFolder();
            Helpers.Drawing(folder, "a.dxf", "Model");
            ShowDialog("").Dispose();
            using (Helpers.WhenShown<BatchPublishDlg>(dlg =>
            {
                dlg.Control<TextBox>("SourceDWGdirectory").Text = folder;
                dlg.Control<CheckBox>("checkBox_DWF").Checked = true;
                dlg.Control<TextBox>("PublishPath_dwf").Text = folder;
                dlg.Press("button_Done");
            }))
            {
                new Commands().BatchPublishCommand();
            }
            // Done saves the source and the DWF tick even though nothing is published.
            Assert.Equal(folder, Settings.Default.dwgDirectory);
            Assert.True(Settings.Default.publishDwf);
            Assert.Equal("", AcApp.GetSystemVariable("USERS1"));
            // The source folder still holds only a.dxf, so no output was written there.
            Assert.Equal(new[] { Path.Combine(folder, "a.dxf") }, Directory.GetFiles(folder));
        }
    }
}
