/*
 * Lets the user pick which queued drawings and layouts to publish, then saves the options. The DWG
 * and DXF check boxes fill or empty DwgNameList from the shared Commands.PubInfos list. Hidden
 * entries are parked in _removed, and only Done deletes them from that shared list. Ticks in the
 * two list boxes write straight into each PublishInfo's SkipDwg and each LayoutInfo's Publish, so
 * those objects carry the choices. Done checks the timeout, saves settings and copies the options
 * into public fields for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace BatchPublish
{
    public partial class ConfigureDlg : Form
    {
        /// <summary>
        /// Drawing whose layouts LayoutNames shows, or null when nothing is selected.
        /// </summary>
        PublishInfo _curPubInfo = null;
        /// <summary>
        /// True while the toggle button reads "Unselect all", so its next click unchecks
        /// everything.
        /// </summary>
        bool _unselectAll = true;
        string _timeout = "30";
        /// <summary>
        /// Updated only when Done accepts a valid timeout; until then it keeps its initial value.
        /// </summary>
        public string Timeout
        {
            get { return this._timeout; }
            set { _timeout = value; }
        }

        /// <summary>
        /// Entries hidden by unticking DWG or DXF. Ticking the type again takes them back out, and
        /// Done deletes whatever is left from Commands.PubInfos.
        /// </summary>
        List<PublishInfo> _removed = new List<PublishInfo>();
        /// <summary>
        /// Set from the check boxes only when Done succeeds, for the caller to read after the
        /// dialog closes.
        /// </summary>
        public bool _modifiedOnly = false;
        public bool _ignoreMS = false;

        public ConfigureDlg()
        {
            InitializeComponent();
        }

        public void ApplySettings()
        {
            try
            {
                // Setting these Checked values fires the CheckedChanged handlers, so a saved false
                // empties that file type from the list.
                DwgCheck.Checked = Properties.Settings.Default.readDwg;
                DxfCheck.Checked = Properties.Settings.Default.readDxf;
                pubModified.Checked = Properties.Settings.Default.pubModified;
                textSeconds.Text = Properties.Settings.Default.timeout;
                ignoreMS.Checked = Properties.Settings.Default.ignoreMS;
            }
            catch
            {
                // Defaults used when the saved settings cannot be read.
                DwgCheck.Checked = true;
                DxfCheck.Checked = true;
                pubModified.Checked = true;
                textSeconds.Text = "30";
                ignoreMS.Checked = false;
            }
        }

        /// <summary>
        /// Reads the saved options without opening the dialog, falling back to the same defaults as
        /// ApplySettings when reading throws.
        /// </summary>
        static public void GetSavedSettings(
           ref bool dwg, ref bool dxf, ref string timeout, ref bool pubModified, ref bool ignoreMspace)
        {
            try
            {
                dwg = Properties.Settings.Default.readDwg;
                dxf = Properties.Settings.Default.readDxf;
                pubModified = Properties.Settings.Default.pubModified;
                timeout = Properties.Settings.Default.timeout;
                ignoreMspace = Properties.Settings.Default.ignoreMS;
            }
            catch
            {
                dwg = true;
                dxf = true;
                pubModified = true;
                timeout = "30";
                ignoreMspace = false;
            }
        }


        public void SaveSettings()
        {
            try
            {
                Properties.Settings.Default.timeout = textSeconds.Text;
                Properties.Settings.Default.readDwg = DwgCheck.Checked;
                Properties.Settings.Default.readDxf = DxfCheck.Checked;
                Properties.Settings.Default.pubModified = pubModified.Checked;
                Properties.Settings.Default.ignoreMS = ignoreMS.Checked;
                // Save persists the values for the next session; any failure is silently ignored.
                Properties.Settings.Default.Save();
            }
            catch { }
        }

        private void ConfigureDlg_Load(object sender, EventArgs e)
        {
            // Both boxes start unchecked in the designer, so ticking them here fires the handlers
            // that fill DwgNameList from Commands.PubInfos. Only after that does ApplySettings
            // untick the types the user turned off.
            DwgCheck.CheckState = CheckState.Checked;
            DxfCheck.CheckState = CheckState.Checked;

            ApplySettings();

            if (DwgNameList.Items.Count > 0)
            {
                // Selecting the first drawing fills LayoutNames through SelectedIndexChanged.
                DwgNameList.SelectedIndex = 0;
            }
        }
        private void Button_Done_Click(object sender, EventArgs e)
        {
            try
            {   
                // paranoid check on seconds
                if (Convert.ToInt32(textSeconds.Text) < 10)
                {
                    AcadApp.ShowAlertDialog("Time out should be at least 10 seconds");
                    return;
                }

                _timeout = textSeconds.Text;

                // The hidden entries are deleted from the shared list only here, once the timeout
                // has been accepted.
                foreach (PublishInfo pubInfo in _removed)
                {
                    if (Commands.PubInfos.Contains(pubInfo))
                        Commands.PubInfos.Remove(pubInfo);
                }
            }
            catch
            {
                AcadApp.ShowAlertDialog("Specific valid publish timeout in seconds");
                this.textSeconds.Focus();
                return;
            }

            this.SaveSettings();

            _modifiedOnly = pubModified.Checked;
            _ignoreMS = ignoreMS.Checked;

            // Setting DialogResult closes a modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void DwgNameList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the layout list on each selection, ticking each layout according to its
            // current Publish flag.
            LayoutNames.Items.Clear();
            if (DwgNameList.SelectedIndex < 0)
            {
                _curPubInfo = null;
                return;
            }
            _curPubInfo = (PublishInfo)DwgNameList.Items[DwgNameList.SelectedIndex];
            // The layout list is enabled only while the drawing it shows is ticked.
            LayoutNames.Enabled = !_curPubInfo.SkipDwg;
            foreach (LayoutInfo li in _curPubInfo.LayoutInfos)
            {
                LayoutNames.Items.Add(li, li.Publish);
            }
        }

        /// <summary>
        /// ItemCheck fires before the tick changes, so e.NewValue is the state being applied.
        /// Ticking or unticking a drawing sets SkipDwg and overwrites every layout's Publish to
        /// match; when it is the drawing shown, the layout list is rebuilt to show that.
        /// </summary>
        private void DwgNameList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index < 0)
                return;

            PublishInfo pinfo = (PublishInfo)DwgNameList.Items[e.Index];

            if (e.NewValue == CheckState.Checked)
            {
                pinfo.SkipDwg = false;

                if (pinfo != null)
                {
                    foreach (LayoutInfo li in pinfo.LayoutInfos)
                    {
                        li.Publish = true;
                    }
                }
            }
            else
            {
                pinfo.SkipDwg = true;

                if (pinfo != null)
                {
                    foreach (LayoutInfo li in pinfo.LayoutInfos)
                    {
                        li.Publish = false;
                    }
                }
            }
            if (pinfo == _curPubInfo)
                DwgNameList_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Writes the new tick straight into the LayoutInfo; only Checked gives true.
        /// </summary>
        private void LayoutNames_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index < 0) return;

            if (_curPubInfo == null)
                return;

            LayoutInfo li = (LayoutInfo)LayoutNames.Items[e.Index];
            if (e.NewValue == CheckState.Checked)
            {
                li.Publish = true;
            }
            else
            {
                li.Publish = false;
            }
        }

        private void DwgCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (DwgCheck.Checked)
            {
                // Re-adds every .DWG entry from the shared list, taking it out of _removed so Done
                // will not delete it. Its tick comes from SkipDwg.
                foreach (PublishInfo pinfo in Commands.PubInfos)
                {
                    if (StringUtils.Same(System.IO.Path.GetExtension(pinfo.DwgName), ".DWG"))
                    {
                        if (_removed.Contains(pinfo)) _removed.Remove(pinfo);

                        DwgNameList.Items.Add(pinfo, !pinfo.SkipDwg);
                    }
                }

            }
            else
            {
                // Matching entries are collected first and removed in a second loop, because
                // removing from Items while looping over it would throw.
                foreach (PublishInfo pinfo in DwgNameList.Items)
                {
                    if (StringUtils.Same(System.IO.Path.GetExtension(pinfo.DwgName), ".DWG"))
                        _removed.Add(pinfo);
                }

                foreach (PublishInfo pinfo in _removed)
                {
                    DwgNameList.Items.Remove(pinfo);
                }
            }

            // Reselects the first drawing so the layout list follows the changed drawing list.
            if (DwgNameList.Items.Count > 0)
            {
                DwgNameList.SelectedIndex = 0;
            }
        }

        private void DxfCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (DxfCheck.Checked)
            {
                foreach (PublishInfo pinfo in Commands.PubInfos)
                {
                    if (StringUtils.Same(System.IO.Path.GetExtension(pinfo.DwgName), ".DXF"))
                    {
                        if (_removed.Contains(pinfo)) _removed.Remove(pinfo);

                        DwgNameList.Items.Add(pinfo, !pinfo.SkipDwg);

                    }
                }
            }
            else
            {
                foreach (PublishInfo pinfo in DwgNameList.Items)
                {
                    if (StringUtils.Same(System.IO.Path.GetExtension(pinfo.DwgName), ".DXF"))
                        _removed.Add(pinfo);
                }

                foreach (PublishInfo pinfo in _removed)
                {
                    DwgNameList.Items.Remove(pinfo);
                }
            }

            if (DwgNameList.Items.Count > 0)
            {
                DwgNameList.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Each SetItemChecked fires DwgNameList_ItemCheck, which updates SkipDwg and every
        /// layout's Publish. For example, clicking while the button reads "Unselect all" unticks
        /// all drawings and switches the label to "Select all".
        /// </summary>
        private void Select_UnSelect_Click(object sender, EventArgs e)
        {
            if (_unselectAll)
            {
                _unselectAll = false;
                Select_UnSelect.Text = "Select all";

                for (int i = 0, n = DwgNameList.Items.Count; i < n; i++)
                {
                    DwgNameList.SetItemChecked(i, false);
                }
            }
            else
            {
                _unselectAll = true;
                Select_UnSelect.Text = "Unselect all";

                for (int i = 0, n = DwgNameList.Items.Count; i < n; i++)
                {
                    DwgNameList.SetItemChecked(i, true);
                }
            }

            if (_curPubInfo != null)
            {
                // Good to have - check all the layouts too.

                for (int i = 0, n = LayoutNames.Items.Count; i < n; i++)
                {
                    // Ticks the shown layouts to match, which sets their Publish flags also when
                    // the drawing's own tick did not change.
                    LayoutNames.SetItemChecked(i, _unselectAll);
                }
            }
        }
    }
}
