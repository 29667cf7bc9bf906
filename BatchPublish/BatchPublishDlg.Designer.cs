namespace BatchPublish
{
    partial class BatchPublishDlg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SourceDWGdirectory = new System.Windows.Forms.TextBox();
            this.FolderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.SourcePath = new System.Windows.Forms.Button();
            this.Label1_source = new System.Windows.Forms.Label();
            this.button_Publish = new System.Windows.Forms.Button();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_Reset = new System.Windows.Forms.Button();
            this.Configure = new System.Windows.Forms.Button();
            this.PublishPath_dwf = new System.Windows.Forms.TextBox();
            this.SavePath_dwf = new System.Windows.Forms.Button();
            this.label_savePath_DWF = new System.Windows.Forms.Label();
            this.checkBox_DWF = new System.Windows.Forms.CheckBox();
            this.checkBox_PDF = new System.Windows.Forms.CheckBox();
            this.PublishPath_pdf = new System.Windows.Forms.TextBox();
            this.SavePath_PDF = new System.Windows.Forms.Button();
            this.label_savePath_PDF = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SourceDWGdirectory
            // 
            this.SourceDWGdirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SourceDWGdirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SourceDWGdirectory.Location = new System.Drawing.Point(142, 23);
            this.SourceDWGdirectory.Name = "SourceDWGdirectory";
            this.SourceDWGdirectory.Size = new System.Drawing.Size(303, 20);
            this.SourceDWGdirectory.TabIndex = 0;
            // 
            // SourcePath
            // 
            this.SourcePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SourcePath.Location = new System.Drawing.Point(447, 23);
            this.SourcePath.Name = "SourcePath";
            this.SourcePath.Size = new System.Drawing.Size(34, 22);
            this.SourcePath.TabIndex = 1;
            this.SourcePath.Text = "...";
            this.SourcePath.UseVisualStyleBackColor = true;
            this.SourcePath.Click += new System.EventHandler(this.SourcePath_Click);
            // 
            // Label1_source
            // 
            this.Label1_source.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1_source.Location = new System.Drawing.Point(15, 23);
            this.Label1_source.Name = "Label1_source";
            this.Label1_source.Size = new System.Drawing.Size(135, 22);
            this.Label1_source.TabIndex = 11;
            this.Label1_source.Text = "Source DWG/DXF path :";
            // 
            // button_Publish
            // 
            this.button_Publish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Publish.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Publish.Location = new System.Drawing.Point(329, 178);
            this.button_Publish.Name = "button_Publish";
            this.button_Publish.Size = new System.Drawing.Size(63, 29);
            this.button_Publish.TabIndex = 9;
            this.button_Publish.Text = "Publish";
            this.button_Publish.UseVisualStyleBackColor = true;
            this.button_Publish.Click += new System.EventHandler(this.Button_Publish_Click);
            // 
            // button_Done
            // 
            this.button_Done.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Done.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Done.Location = new System.Drawing.Point(418, 178);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(63, 29);
            this.button_Done.TabIndex = 10;
            this.button_Done.Text = "Cancel";
            this.button_Done.UseVisualStyleBackColor = true;
            this.button_Done.Click += new System.EventHandler(this.Button_Done_Click);
            // 
            // button_Reset
            // 
            this.button_Reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Reset.Location = new System.Drawing.Point(240, 178);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(63, 29);
            this.button_Reset.TabIndex = 15;
            this.button_Reset.Text = "Reset";
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.Button_Reset_Click);
            // 
            // Configure
            // 
            this.Configure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Configure.Location = new System.Drawing.Point(10, 178);
            this.Configure.Name = "Configure";
            this.Configure.Size = new System.Drawing.Size(71, 29);
            this.Configure.TabIndex = 8;
            this.Configure.Text = "Configure...";
            this.Configure.UseVisualStyleBackColor = true;
            this.Configure.Click += new System.EventHandler(this.Configure_Click);
            // 
            // PublishPath_dwf
            // 
            this.PublishPath_dwf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PublishPath_dwf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PublishPath_dwf.Location = new System.Drawing.Point(132, 26);
            this.PublishPath_dwf.Name = "PublishPath_dwf";
            this.PublishPath_dwf.Size = new System.Drawing.Size(300, 20);
            this.PublishPath_dwf.TabIndex = 3;
            // 
            // SavePath_dwf
            // 
            this.SavePath_dwf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SavePath_dwf.Location = new System.Drawing.Point(436, 26);
            this.SavePath_dwf.Name = "SavePath_dwf";
            this.SavePath_dwf.Size = new System.Drawing.Size(34, 22);
            this.SavePath_dwf.TabIndex = 4;
            this.SavePath_dwf.Text = "...";
            this.SavePath_dwf.UseVisualStyleBackColor = true;
            this.SavePath_dwf.Click += new System.EventHandler(this.SavePath_Click);
            // 
            // label_savePath_DWF
            // 
            this.label_savePath_DWF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_savePath_DWF.Location = new System.Drawing.Point(14, 26);
            this.label_savePath_DWF.Name = "label_savePath_DWF";
            this.label_savePath_DWF.Size = new System.Drawing.Size(170, 22);
            this.label_savePath_DWF.TabIndex = 12;
            this.label_savePath_DWF.Text = "Publish DWF files to:";
            // 
            // checkBox_DWF
            // 
            this.checkBox_DWF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_DWF.Location = new System.Drawing.Point(8, -4);
            this.checkBox_DWF.Name = "checkBox_DWF";
            this.checkBox_DWF.Size = new System.Drawing.Size(170, 25);
            this.checkBox_DWF.TabIndex = 2;
            this.checkBox_DWF.Text = "Publish DWF";
            this.checkBox_DWF.UseVisualStyleBackColor = true;
            this.checkBox_DWF.CheckedChanged += new System.EventHandler(this.CheckBox_DWF_CheckedChanged);
            // 
            // checkBox_PDF
            // 
            this.checkBox_PDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_PDF.Location = new System.Drawing.Point(8, 51);
            this.checkBox_PDF.Name = "checkBox_PDF";
            this.checkBox_PDF.Size = new System.Drawing.Size(170, 25);
            this.checkBox_PDF.TabIndex = 5;
            this.checkBox_PDF.Text = "Publish PDF";
            this.checkBox_PDF.UseVisualStyleBackColor = true;
            this.checkBox_PDF.CheckedChanged += new System.EventHandler(this.CheckBox_PDF_CheckedChanged);
            // 
            // PublishPath_pdf
            // 
            this.PublishPath_pdf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PublishPath_pdf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PublishPath_pdf.Location = new System.Drawing.Point(132, 82);
            this.PublishPath_pdf.Name = "PublishPath_pdf";
            this.PublishPath_pdf.Size = new System.Drawing.Size(300, 20);
            this.PublishPath_pdf.TabIndex = 6;
            // 
            // SavePath_PDF
            // 
            this.SavePath_PDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SavePath_PDF.Location = new System.Drawing.Point(437, 82);
            this.SavePath_PDF.Name = "SavePath_PDF";
            this.SavePath_PDF.Size = new System.Drawing.Size(34, 22);
            this.SavePath_PDF.TabIndex = 7;
            this.SavePath_PDF.Text = "...";
            this.SavePath_PDF.UseVisualStyleBackColor = true;
            this.SavePath_PDF.Click += new System.EventHandler(this.SavePath_PDF_Click);
            // 
            // label_savePath_PDF
            // 
            this.label_savePath_PDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_savePath_PDF.Location = new System.Drawing.Point(14, 82);
            this.label_savePath_PDF.Name = "label_savePath_PDF";
            this.label_savePath_PDF.Size = new System.Drawing.Size(170, 22);
            this.label_savePath_PDF.TabIndex = 13;
            this.label_savePath_PDF.Text = "Publish PDF files to: ";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = "";
            this.panel1.AccessibleName = "";
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.PublishPath_pdf);
            this.panel1.Controls.Add(this.PublishPath_dwf);
            this.panel1.Controls.Add(this.label_savePath_PDF);
            this.panel1.Controls.Add(this.SavePath_PDF);
            this.panel1.Controls.Add(this.checkBox_PDF);
            this.panel1.Controls.Add(this.checkBox_DWF);
            this.panel1.Controls.Add(this.label_savePath_DWF);
            this.panel1.Controls.Add(this.SavePath_dwf);
            this.panel1.Location = new System.Drawing.Point(10, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(476, 115);
            this.panel1.TabIndex = 14;
            this.panel1.Tag = "";
            // 
            // BatchPublishDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 214);
            this.Controls.Add(this.SourceDWGdirectory);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Configure);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.button_Reset);
            this.Controls.Add(this.button_Publish);
            this.Controls.Add(this.Label1_source);
            this.Controls.Add(this.SourcePath);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchPublishDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch Publish";
            this.Load += new System.EventHandler(this.BatchPublish_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox SourceDWGdirectory;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDlg;
        private System.Windows.Forms.Button SourcePath;
        private System.Windows.Forms.Label Label1_source;
        private System.Windows.Forms.Button button_Publish;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Reset;
        private System.Windows.Forms.Button Configure;
        private System.Windows.Forms.TextBox PublishPath_dwf;
        private System.Windows.Forms.Button SavePath_dwf;
        private System.Windows.Forms.Label label_savePath_DWF;
        private System.Windows.Forms.CheckBox checkBox_DWF;
        private System.Windows.Forms.CheckBox checkBox_PDF;
        private System.Windows.Forms.TextBox PublishPath_pdf;
        private System.Windows.Forms.Button SavePath_PDF;
        private System.Windows.Forms.Label label_savePath_PDF;
        private System.Windows.Forms.Panel panel1;
    }
}
