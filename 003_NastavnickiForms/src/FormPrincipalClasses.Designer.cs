namespace Nastavnicki.Forms
{
    partial class FormPrincipalClasses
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipalClasses));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblPrincipalName = new System.Windows.Forms.Label();
            this.btnSemester = new System.Windows.Forms.Button();
            this.panelClasses = new System.Windows.Forms.FlowLayoutPanel();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblPrincipalName
            // 
            resources.ApplyResources(this.lblPrincipalName, "lblPrincipalName");
            this.lblPrincipalName.Name = "lblPrincipalName";
            // 
            // btnSemester
            // 
            resources.ApplyResources(this.btnSemester, "btnSemester");
            this.btnSemester.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSemester.ForeColor = System.Drawing.Color.Black;
            this.btnSemester.Name = "btnSemester";
            this.btnSemester.UseVisualStyleBackColor = true;
            this.btnSemester.Click += new System.EventHandler(this.btnSemester_Click);
            // 
            // panelClasses
            // 
            resources.ApplyResources(this.panelClasses, "panelClasses");
            this.panelClasses.MaximumSize = new System.Drawing.Size(1130, 0);
            this.panelClasses.Name = "panelClasses";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnExit.Image = global::Nastavnicki.Properties.Resources.btnExit;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FormPrincipalClasses
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelClasses);
            this.Controls.Add(this.btnSemester);
            this.Controls.Add(this.lblPrincipalName);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPrincipalClasses";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblPrincipalName;
        private System.Windows.Forms.Button btnSemester;
        private System.Windows.Forms.FlowLayoutPanel panelClasses;
    }
}
