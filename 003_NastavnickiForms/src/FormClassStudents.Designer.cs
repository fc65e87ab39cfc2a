namespace Nastavnicki.Forms
{
    partial class FormClassStudents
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClassStudents));
            this.lblClass = new System.Windows.Forms.Label();
            this.lblTerm = new System.Windows.Forms.Label();
            this.panelStudents = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBehaviour = new System.Windows.Forms.Button();
            this.btnGradesPrint = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblClass
            // 
            resources.ApplyResources(this.lblClass, "lblClass");
            this.lblClass.ForeColor = System.Drawing.Color.Maroon;
            this.lblClass.Name = "lblClass";
            // 
            // lblTerm
            // 
            resources.ApplyResources(this.lblTerm, "lblTerm");
            this.lblTerm.Name = "lblTerm";
            // 
            // panelStudents
            // 
            resources.ApplyResources(this.panelStudents, "panelStudents");
            this.panelStudents.Name = "panelStudents";
            // 
            // btnBehaviour
            // 
            resources.ApplyResources(this.btnBehaviour, "btnBehaviour");
            this.btnBehaviour.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnBehaviour.Enabled = false;
            this.btnBehaviour.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnBehaviour.Image = global::Nastavnicki.Properties.Resources.btnUpdate;
            this.btnBehaviour.Name = "btnBehaviour";
            this.btnBehaviour.UseVisualStyleBackColor = false;
            this.btnBehaviour.Click += new System.EventHandler(this.btnBehaviour_Click);
            // 
            // btnGradesPrint
            // 
            resources.ApplyResources(this.btnGradesPrint, "btnGradesPrint");
            this.btnGradesPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGradesPrint.Enabled = false;
            this.btnGradesPrint.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnGradesPrint.Image = global::Nastavnicki.Properties.Resources.btnGradesPrint;
            this.btnGradesPrint.Name = "btnGradesPrint";
            this.btnGradesPrint.UseVisualStyleBackColor = false;
            this.btnGradesPrint.Click += new System.EventHandler(this.btnGradesPrint_Click);
            // 
            // btnPrevious
            // 
            resources.ApplyResources(this.btnPrevious, "btnPrevious");
            this.btnPrevious.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnPrevious.Image = global::Nastavnicki.Properties.Resources.btnLastPage;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnExit.Image = global::Nastavnicki.Properties.Resources.btnExit;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FormClassStudents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblClass);
            this.Controls.Add(this.lblTerm);
            this.Controls.Add(this.panelStudents);
            this.Controls.Add(this.btnBehaviour);
            this.Controls.Add(this.btnGradesPrint);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormClassStudents";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.Label lblTerm;
        private System.Windows.Forms.FlowLayoutPanel panelStudents;
        private System.Windows.Forms.Button btnBehaviour;
        private System.Windows.Forms.Button btnGradesPrint;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnExit;
    }
}
