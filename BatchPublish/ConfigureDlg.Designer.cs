namespace BatchPublish
{
    partial class ConfigureDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button_Done = new System.Windows.Forms.Button();
            this.DwgNameList = new System.Windows.Forms.CheckedListBox();
            this.LayoutNames = new System.Windows.Forms.CheckedListBox();
            this.DwgCheck = new System.Windows.Forms.CheckBox();
            this.DxfCheck = new System.Windows.Forms.CheckBox();
            this.Select_UnSelect = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textSeconds = new System.Windows.Forms.TextBox();
            this.label_seconds = new System.Windows.Forms.Label();
            this.pubModified = new System.Windows.Forms.CheckBox();
            this.ignoreMS = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Done
            // 
            this.button_Done.Location = new System.Drawing.Point(260, 301);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(75, 31);
            this.button_Done.TabIndex = 5;
            this.button_Done.Text = "Done";
            this.button_Done.UseVisualStyleBackColor = true;
            this.button_Done.Click += new System.EventHandler(this.Button_Done_Click);
            // 
            // DwgNameList
            // 
            this.DwgNameList.FormattingEnabled = true;
            this.DwgNameList.Location = new System.Drawing.Point(15, 97);
            this.DwgNameList.Name = "DwgNameList";
            this.DwgNameList.Size = new System.Drawing.Size(155, 199);
            this.DwgNameList.TabIndex = 2;
            this.DwgNameList.SelectedIndexChanged += new System.EventHandler(this.DwgNameList_SelectedIndexChanged);
            this.DwgNameList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DwgNameList_ItemCheck);
            // 
            // LayoutNames
            // 
            this.LayoutNames.CheckOnClick = true;
            this.LayoutNames.FormattingEnabled = true;
            this.LayoutNames.Location = new System.Drawing.Point(182, 97);
            this.LayoutNames.Name = "LayoutNames";
            this.LayoutNames.Size = new System.Drawing.Size(155, 199);
            this.LayoutNames.TabIndex = 3;
            this.LayoutNames.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LayoutNames_ItemCheck);
            // 
            // DwgCheck
            // 
            this.DwgCheck.AutoSize = true;
            this.DwgCheck.Location = new System.Drawing.Point(11, 9);
            this.DwgCheck.Name = "DwgCheck";
            this.DwgCheck.Size = new System.Drawing.Size(53, 17);
            this.DwgCheck.TabIndex = 0;
            this.DwgCheck.Text = "DWG";
            this.DwgCheck.UseVisualStyleBackColor = true;
            this.DwgCheck.CheckedChanged += new System.EventHandler(this.DwgCheck_CheckedChanged);
            // 
            // DxfCheck
            // 
            this.DxfCheck.AutoSize = true;
            this.DxfCheck.Location = new System.Drawing.Point(67, 9);
            this.DxfCheck.Name = "DxfCheck";
            this.DxfCheck.Size = new System.Drawing.Size(47, 17);
            this.DxfCheck.TabIndex = 1;
            this.DxfCheck.Text = "DXF";
            this.DxfCheck.UseVisualStyleBackColor = true;
            this.DxfCheck.CheckedChanged += new System.EventHandler(this.DxfCheck_CheckedChanged);
            // 
            // Select_UnSelect
            // 
            this.Select_UnSelect.Location = new System.Drawing.Point(17, 301);
            this.Select_UnSelect.Name = "Select_UnSelect";
            this.Select_UnSelect.Size = new System.Drawing.Size(75, 31);
            this.Select_UnSelect.TabIndex = 4;
            this.Select_UnSelect.Text = "Unselect all";
            this.Select_UnSelect.UseVisualStyleBackColor = true;
            this.Select_UnSelect.Click += new System.EventHandler(this.Select_UnSelect_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = "test";
            this.panel1.AccessibleName = "accname";
            this.panel1.Controls.Add(this.DxfCheck);
            this.panel1.Controls.Add(this.DwgCheck);
            this.panel1.Location = new System.Drawing.Point(15, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(155, 29);
            this.panel1.TabIndex = 1;
            // 
            // textSeconds
            // 
            this.textSeconds.Location = new System.Drawing.Point(260, 9);
            this.textSeconds.Name = "textSeconds";
            this.textSeconds.Size = new System.Drawing.Size(49, 20);
            this.textSeconds.TabIndex = 0;
            this.textSeconds.Text = "30";
            // 
            // label_seconds
            // 
            this.label_seconds.AutoSize = true;
            this.label_seconds.Location = new System.Drawing.Point(11, 12);
            this.label_seconds.Name = "label_seconds";
            this.label_seconds.Size = new System.Drawing.Size(229, 13);
            this.label_seconds.TabIndex = 8;
            this.label_seconds.Text = "Publish timeout per drawing in seconds ( >= 10)";
            // 
            // pubModified
            // 
            this.pubModified.AutoSize = true;
            this.pubModified.Location = new System.Drawing.Point(182, 41);
            this.pubModified.Name = "pubModified";
            this.pubModified.Size = new System.Drawing.Size(145, 17);
            this.pubModified.TabIndex = 1;
            this.pubModified.Text = "Publish only modified files";
            this.pubModified.UseVisualStyleBackColor = true;
            // 
            // ignoreMS
            // 
            this.ignoreMS.AutoSize = true;
            this.ignoreMS.Location = new System.Drawing.Point(182, 65);
            this.ignoreMS.Name = "ignoreMS";
            this.ignoreMS.Size = new System.Drawing.Size(152, 17);
            this.ignoreMS.TabIndex = 9;
            this.ignoreMS.Text = "Ignore modelspace layouts";
            this.ignoreMS.UseVisualStyleBackColor = true;
            // 
            // ConfigureDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 341);
            this.Controls.Add(this.ignoreMS);
            this.Controls.Add(this.pubModified);
            this.Controls.Add(this.label_seconds);
            this.Controls.Add(this.textSeconds);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Select_UnSelect);
            this.Controls.Add(this.LayoutNames);
            this.Controls.Add(this.DwgNameList);
            this.Controls.Add(this.button_Done);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure ";
            this.Load += new System.EventHandler(this.ConfigureDlg_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.CheckedListBox DwgNameList;
        private System.Windows.Forms.CheckedListBox LayoutNames;
        private System.Windows.Forms.CheckBox DwgCheck;
        private System.Windows.Forms.CheckBox DxfCheck;
        private System.Windows.Forms.Button Select_UnSelect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textSeconds;
        private System.Windows.Forms.Label label_seconds;
        private System.Windows.Forms.CheckBox pubModified;
        private System.Windows.Forms.CheckBox ignoreMS;
    }
}
