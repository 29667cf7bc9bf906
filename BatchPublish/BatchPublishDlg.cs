/*
 * Collects a source drawing folder and optional DWF and PDF output folders, checks them, and
 * stores them in the application settings. On load, the output fields and Publish button are
 * disabled and the saved settings are applied. Changes to the checkboxes then run the
 * CheckedChanged handlers, which enable a format's fields only when the source folder exists.
 * Publish and Cancel both close the dialog with DialogResult.OK and save settings, but only
 * Publish sets the Publish property, so callers must test that property. Afterwards the getter
 * methods return the chosen paths and formats.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;

namespace BatchPublish
{
    public partial class BatchPublishDlg : Form
    {
        /// <summary>
        /// Set to true only by a Publish click that passes every check; Cancel leaves it false.
        /// </summary>
        bool _publish;
        public bool Publish
        {
            get { return _publish; }
            set { _publish = value; }
        }
        
        /// <summary>
        /// Stays "30" unless the configure dialog is closed with OK, which replaces it with that
        /// dialog's Timeout text.
        /// </summary>
        string _timeout = "30";

        public string Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        public BatchPublishDlg()
        {
            InitializeComponent();
        }

        #region Own Methods
        
        public void ApplySettings()
        {
            // Any exception ends the copy at that point and is ignored, so later controls keep
            // their current values.
            try
            {
                // The source path is set before the checkboxes, so their CheckedChanged handlers
                // see the loaded folder when they test Directory.Exists.
                SourceDWGdirectory.Text = Properties.Settings.Default.dwgDirectory;
                PublishPath_dwf.Text = Properties.Settings.Default.dwfDirectory;
                checkBox_DWF.Checked = Properties.Settings.Default.publishDwf;
                PublishPath_pdf.Text = Properties.Settings.Default.pdfDirectory;
                checkBox_PDF.Checked = Properties.Settings.Default.publishPdf;
            }
            catch
            {
            }
           

        }

        public void SaveSettings()
        {
            // Failures while writing or saving settings are ignored, so the dialog still closes.
            try
            {
                Properties.Settings.Default.pdfDirectory = PublishPath_pdf.Text;
                Properties.Settings.Default.publishPdf = checkBox_PDF.Checked;

                Properties.Settings.Default.dwgDirectory = SourceDWGdirectory.Text;

                Properties.Settings.Default.dwfDirectory = PublishPath_dwf.Text;
                Properties.Settings.Default.publishDwf = checkBox_DWF.Checked;
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
            

        }
        #endregion

        private void BatchPublish_Load(object sender, EventArgs e)
        {

            // These start disabled; a checkbox restored as checked by ApplySettings raises its
            // handler, which enables that format's fields again.
            PublishPath_dwf.Enabled = false;
            PublishPath_pdf.Enabled = false;
            SavePath_dwf.Enabled = false;
            SavePath_PDF.Enabled = false;
            button_Publish.Enabled = false;

            ApplySettings();
            // Only the checkbox's enabled state depends on Commands.PdfEnabled; a checked state
            // loaded from settings is left as is.
            checkBox_PDF.Enabled = Commands.PdfEnabled;
        }

        #region Event_Handlers

        #region Publish_Handlers

        private void CheckBox_DWF_CheckedChanged(object sender, EventArgs e)
        {
            // The source folder is checked only when the box is toggled, so a later edit of the
            // source path does not change these states.
            if (checkBox_DWF.Checked && Directory.Exists(SourceDWGdirectory.Text))
            {
                PublishPath_dwf.Enabled = true;
                SavePath_dwf.Enabled = true;
                button_Publish.Enabled = true;
            }
            else
            {
                PublishPath_dwf.Enabled = false;
                SavePath_dwf.Enabled = false;
                // Publish stays enabled while the other format is still checked; for example,
                // unchecking DWF with PDF checked keeps Publish enabled.
                if (false == checkBox_PDF.Checked)
                {
                    button_Publish.Enabled = false;
                }
            }
        }


        private void SourcePath_Click(object sender, EventArgs e)
        {
             // A new folder dialog replaces the field on each click.
             FolderBrowserDlg = new FolderBrowserDialog();
             if (FolderBrowserDlg.ShowDialog() == DialogResult.OK)
             {
                 SourceDWGdirectory.Text = FolderBrowserDlg.SelectedPath;
             }
             // Runs even when the folder dialog is cancelled, so an invalid typed path still
             // raises the alert.
             if (!Directory.Exists(SourceDWGdirectory.Text))
             {
                 Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog("Specify the DWG/DXF source directory.");
                 SourceDWGdirectory.Focus();
             }
            
        }

        private void SavePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDlg = new FolderBrowserDialog();
            if (FolderBrowserDlg.ShowDialog() == DialogResult.OK)
            {
                PublishPath_dwf.Text = FolderBrowserDlg.SelectedPath;

            }
        }

        private void CheckBox_PDF_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_PDF.Checked && Directory.Exists(SourceDWGdirectory.Text))
            {
                checkBox_PDF.Enabled = checkBox_PDF.Checked;
                PublishPath_pdf.Enabled = true;
                SavePath_PDF.Enabled = true;
                button_Publish.Enabled = true;
            }
            else
            {
                PublishPath_pdf.Enabled = false;
                SavePath_PDF.Enabled = false;
                // Mirrors the DWF handler: Publish is disabled only when neither format remains
                // checked.
                if (false == checkBox_DWF.Checked)
                {
                    button_Publish.Enabled = false;
                }
            }
        }

        #endregion

        private void Button_Reset_Click(object sender, EventArgs e)
        {
            // Reapplies the PDF availability in case the checkbox was disabled.
            checkBox_PDF.Enabled = Commands.PdfEnabled;

            // Unchecking DWF and then PDF runs both handlers, and the second one disables Publish
            // because both boxes are then clear. Settings are not saved here.
            checkBox_DWF.Checked = false;
            checkBox_PDF.Checked = false;
            SourceDWGdirectory.Text = "";
            PublishPath_dwf.Text = "";
            PublishPath_pdf.Text = "";
            PublishPath_dwf.Enabled = false;
            PublishPath_pdf.Enabled = false;
            SavePath_dwf.Enabled = false;
            SavePath_PDF.Enabled = false;
            
        }

        private void Button_Publish_Click(object sender, EventArgs e)
        {

            // Checks run in order: source, then DWF output, then PDF output. The first failure
            // alerts, focuses the field and returns, leaving the dialog open.
            if (!Directory.Exists(SourceDWGdirectory.Text))
            {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog("Specify the DWG/DXF source directory.");
                SourceDWGdirectory.Focus();

                return;
            }
            if (checkBox_DWF.Checked)
            {
                // An empty path gets its own message before the existence check.
                if (PublishPath_dwf.Text.Length == 0)
                {
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog("Please specify destination directory.");
                    PublishPath_dwf.Focus();
                    return;
                }
                else if (!Directory.Exists(PublishPath_dwf.Text))
                {
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog("Specified directory " + PublishPath_dwf.Text + " not present.");
                    PublishPath_dwf.Focus();
                    return;
                }
            }
            if ( checkBox_PDF.Checked)
            {
                if (PublishPath_pdf.Text.Length == 0)
                {
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog("Please specify the destination directory.");
                    PublishPath_pdf.Focus();
                    return;
                }
                else if (!Directory.Exists(PublishPath_pdf.Text))
                {
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog("Specified directory " + PublishPath_pdf.Text + " not present.");
                    PublishPath_pdf.Focus();
                    return;
                }
            }

            // Setting DialogResult on a modal form closes it only after this handler returns, so
            // SaveSettings still runs.
            _publish = true;
            DialogResult = DialogResult.OK;
            SaveSettings();
        }

        private void Button_Done_Click(object sender, EventArgs e)
        {
            // Cancel also reports OK; callers tell the two buttons apart through Publish.
            DialogResult = DialogResult.OK;
            SaveSettings();
        }

        #endregion

        private void SavePath_PDF_Click(object sender, EventArgs e)
        {
            FolderBrowserDlg = new FolderBrowserDialog();
            if (FolderBrowserDlg.ShowDialog() == DialogResult.OK)
            {
                PublishPath_pdf.Text = FolderBrowserDlg.SelectedPath;
            }
        }

        #region Information Areas

        /// <summary>
        /// Callers read these after the dialog closes to get the chosen paths and formats.
        /// </summary>
        public string GetPublishPath_pdf()
        {
            return PublishPath_pdf.Text;
        }
        public string GetPublishPath_dwf()
        {
            return PublishPath_dwf.Text;
        }
        public string GetSourceDWGdirectory()
        {
            return SourceDWGdirectory.Text;
        }

        public bool  PublishDWF()
        {
            return checkBox_DWF.Checked;
        }

        public bool PublishPDF()
        {
            return checkBox_PDF.Checked;
        }

        #endregion

        private void Configure_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(SourceDWGdirectory.Text))
            {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog("Specify the DWG/DXF source directory");
                SourceDWGdirectory.Focus();
                return;
            }
            bool readDwg = false;
            bool readDxf = false;
            string timeout = "";
            bool pubModified = false;
            bool ignoreMS = false;
            ConfigureDlg.GetSavedSettings(ref readDwg, ref readDxf, 
                                           ref timeout ,ref pubModified, ref ignoreMS);            
            // A false result from Commands.BuildList ends here without showing the configure
            // dialog.
            bool bApply = Commands.BuildList(GetSourceDWGdirectory(), true ,true);
            if (false == bApply)
                return;

            ConfigureDlg cfgDlg = new ConfigureDlg();

            // ShowModalDialog shows the form through AutoCAD's own modal hosting.
            DialogResult dr = Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(cfgDlg);
            if (dr != DialogResult.OK)
            {
                // Any result other than OK undoes the selections by clearing SkipDwg on every
                // entry and marking each layout for publishing.
                foreach (PublishInfo pi in Commands.PubInfos)
                {
                    pi.SkipDwg = false;
                    foreach (LayoutInfo li in pi.LayoutInfos)
                    {
                        li.Publish = true;
                    }
                }
            }
            else
            {
                _timeout = cfgDlg.Timeout;
            }
            cfgDlg.Dispose();
        }
   }
}
