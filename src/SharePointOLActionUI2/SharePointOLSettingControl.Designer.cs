namespace SharePointOLActionUI2
{
    partial class SharePointOLSettingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharePointOLSettingControl));
            this.label2 = new System.Windows.Forms.Label();
            this.addressText = new System.Windows.Forms.TextBox();
            this.overwriteCheck = new System.Windows.Forms.CheckBox();
            this.testConnectionButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.folderPath = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // addressText
            // 
            resources.ApplyResources(this.addressText, "addressText");
            this.addressText.Name = "addressText";
            this.addressText.TextChanged += new System.EventHandler(this.addressText_TextChanged);
            // 
            // overwriteCheck
            // 
            resources.ApplyResources(this.overwriteCheck, "overwriteCheck");
            this.overwriteCheck.Name = "overwriteCheck";
            this.overwriteCheck.UseVisualStyleBackColor = true;
            this.overwriteCheck.CheckedChanged += new System.EventHandler(this.overwriteCheck_CheckedChanged);
            // 
            // testConnectionButton
            // 
            resources.ApplyResources(this.testConnectionButton, "testConnectionButton");
            this.testConnectionButton.Name = "testConnectionButton";
            this.testConnectionButton.UseVisualStyleBackColor = true;
            this.testConnectionButton.Click += new System.EventHandler(this.testConnectionButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // folderPath
            // 
            resources.ApplyResources(this.folderPath, "folderPath");
            this.folderPath.Name = "folderPath";
            this.folderPath.TextChanged += new System.EventHandler(this.folderPath_TextChanged);
            // 
            // SharePointOLSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.folderPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.addressText);
            this.Controls.Add(this.testConnectionButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.overwriteCheck);
            this.Name = "SharePointOLSettingControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox addressText;
        private System.Windows.Forms.CheckBox overwriteCheck;
        private System.Windows.Forms.Button testConnectionButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox folderPath;
    }
}
