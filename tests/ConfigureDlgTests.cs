/*
 * Drives the configure dialog over a job of two temporary drawings, a.dxf and c.dwg, checking how
 * its ticks change each PublishInfo and how Done applies the timeout, job list and settings. The
 * steps share one dialog and job list, so each block starts from the state the previous block
 * left.
 */
using System.Linq;
using System.Windows.Forms;
using BatchPublish.Properties;
using Xunit;

namespace BatchPublish.Tests
{
    public class ConfigureDlgTests
    {
        [Fact]
        public void TypeTicks_DrawingAndLayoutTicks_SelectAll_AndTheTimeoutRule()
        {
            string folder = Helpers.NewFolder();
            Helpers.Drawing(folder, "a.dxf", "Model", "Layout1");
            Helpers.Drawing(folder, "c.dwg", "Model", "Plan");
            // Saved settings carry over between runs, so the type filters and options are reset
            // before the list is built.
            Settings.Default.readDwg = Settings.Default.readDxf = true;
            Settings.Default.pubModified = Settings.Default.ignoreMS = false;
            Commands.BuildList(folder, true, true);
            PublishInfo a = Commands.PubInfos[0], c = Commands.PubInfos[1];
            using (ConfigureDlg cfg = new ConfigureDlg())
            {
                cfg.Show();
                CheckedListBox drawings = cfg.Control<CheckedListBox>("DwgNameList");
                CheckBox dwg = cfg.Control<CheckBox>("DwgCheck");
                // Clearing the DWG type takes c.dwg off the drawing list, and ticking it again
                // brings it back.
                dwg.Checked = false;
                Assert.Equal(new[] { a }, drawings.Items.Cast<PublishInfo>());
                dwg.Checked = true;
                Assert.Equal(2, drawings.Items.Count);

                // Unticking a drawing marks it skipped and clears the publish flag on each of its
                // layouts.
                drawings.SetItemChecked(drawings.Items.IndexOf(a), false);
                Assert.True(a.SkipDwg);
                Assert.True(a.LayoutInfos.All(li => !li.Publish));
                drawings.SetItemChecked(drawings.Items.IndexOf(a), true);
                drawings.SelectedItem = a;
                CheckedListBox layouts = cfg.Control<CheckedListBox>("LayoutNames");
                layouts.SetItemChecked(1, false);
                Assert.Equal(new[] { true, false }, a.LayoutInfos.Select(li => li.Publish));
                // Unticking and reticking a drawing republishes every layout, discarding the
                // earlier per-layout choice, and the layout list shows the same ticks.
                drawings.SetItemChecked(drawings.Items.IndexOf(a), false);
                drawings.SetItemChecked(drawings.Items.IndexOf(a), true);
                Assert.Equal(new[] { true, true }, a.LayoutInfos.Select(li => li.Publish));
                Assert.Equal(new[] { true, true }, a.LayoutInfos.Select(li => layouts.GetItemChecked(layouts.Items.IndexOf(li))));

                // The layout list is enabled only while the selected drawing is ticked, so
                // unticking a different drawing leaves it alone.
                drawings.SetItemChecked(drawings.Items.IndexOf(c), false);
                Assert.True(layouts.Enabled);
                drawings.SelectedItem = c;
                Assert.False(layouts.Enabled);
                drawings.SelectedItem = a;
                Assert.True(layouts.Enabled);

                // With all drawings ticked, the first press skips them all and relabels the
                // button; the second press ticks them all again.
                cfg.Press("Select_UnSelect");
                Assert.True(a.SkipDwg && c.SkipDwg);
                Assert.Equal("Select all", cfg.Control<Button>("Select_UnSelect").Text);
                cfg.Press("Select_UnSelect");
                Assert.False(a.SkipDwg || c.SkipDwg);

                dwg.Checked = false;
                cfg.Control<CheckBox>("pubModified").Checked = true;
                cfg.Control<CheckBox>("ignoreMS").Checked = true;
                TextBox seconds = cfg.Control<TextBox>("textSeconds");
                // A timeout below 10 and a non-numeric one each raise a host alert and apply
                // nothing: the timeout stays 30 and the job list is untouched.
                seconds.Text = "9";
                Assert.Contains("Alert: Time out should be at least 10 seconds", Helpers.HostOutput(() => cfg.Press("button_Done")));
                seconds.Text = "ten";
                Assert.Contains("Alert: Specific valid publish timeout in seconds", Helpers.HostOutput(() => cfg.Press("button_Done")));
                Assert.Equal("30", cfg.Timeout);
                Assert.Equal(new[] { a, c }, Commands.PubInfos);

                // A valid timeout applies the dialog: drawings of the hidden DWG type leave the
                // job list, and the three options are saved.
                seconds.Text = "10";
                cfg.Press("button_Done");
                Assert.Equal("10", cfg.Timeout);
                Assert.Equal(new[] { a }, Commands.PubInfos);
                Assert.True(Settings.Default.pubModified && Settings.Default.ignoreMS && !Settings.Default.readDwg);
            }
        }
    }
}
