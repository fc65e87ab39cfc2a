namespace Nastavnicki.Forms
{
    partial class FormDescriptiveSubjectGrading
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDescriptiveSubjectGrading));
            this.lblStudentValue = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblFirstTerm = new System.Windows.Forms.Label();
            this.lblSecondTerm = new System.Windows.Forms.Label();
            this.btnFirstHalfTermField = new System.Windows.Forms.Button();
            this.btnFirstTermField = new System.Windows.Forms.Button();
            this.btnSecondHalfTermField = new System.Windows.Forms.Button();
            this.btnSecondTermField = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStudentValue
            // 
            resources.ApplyResources(this.lblStudentValue, "lblStudentValue");
            this.lblStudentValue.ForeColor = System.Drawing.Color.Maroon;
            this.lblStudentValue.Name = "lblStudentValue";
            // 
            // lblSubject
            // 
            resources.ApplyResources(this.lblSubject, "lblSubject");
            this.lblSubject.Name = "lblSubject";
            // 
            // lblFirstTerm
            // 
            resources.ApplyResources(this.lblFirstTerm, "lblFirstTerm");
            this.lblFirstTerm.Name = "lblFirstTerm";
            // 
            // btnFirstHalfTermField
            // 
            resources.ApplyResources(this.btnFirstHalfTermField, "btnFirstHalfTermField");
            this.btnFirstHalfTermField.BackColor = System.Drawing.Color.White;
            this.btnFirstHalfTermField.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnFirstHalfTermField.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirstHalfTermField.Name = "btnFirstHalfTermField";
            this.btnFirstHalfTermField.UseVisualStyleBackColor = false;
            this.btnFirstHalfTermField.Click += new System.EventHandler(this.gradeField_Click);
            // 
            // btnFirstTermField
            // 
            resources.ApplyResources(this.btnFirstTermField, "btnFirstTermField");
            this.btnFirstTermField.BackColor = System.Drawing.Color.White;
            this.btnFirstTermField.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnFirstTermField.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirstTermField.Name = "btnFirstTermField";
            this.btnFirstTermField.UseVisualStyleBackColor = false;
            this.btnFirstTermField.Click += new System.EventHandler(this.gradeField_Click);
            // 
            // lblSecondTerm
            // 
            resources.ApplyResources(this.lblSecondTerm, "lblSecondTerm");
            this.lblSecondTerm.Name = "lblSecondTerm";
            // 
            // btnSecondHalfTermField
            // 
            resources.ApplyResources(this.btnSecondHalfTermField, "btnSecondHalfTermField");
            this.btnSecondHalfTermField.BackColor = System.Drawing.Color.White;
            this.btnSecondHalfTermField.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSecondHalfTermField.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSecondHalfTermField.Name = "btnSecondHalfTermField";
            this.btnSecondHalfTermField.UseVisualStyleBackColor = false;
            this.btnSecondHalfTermField.Click += new System.EventHandler(this.gradeField_Click);
            // 
            // btnSecondTermField
            // 
            resources.ApplyResources(this.btnSecondTermField, "btnSecondTermField");
            this.btnSecondTermField.BackColor = System.Drawing.Color.White;
            this.btnSecondTermField.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSecondTermField.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSecondTermField.Name = "btnSecondTermField";
            this.btnSecondTermField.UseVisualStyleBackColor = false;
            this.btnSecondTermField.Click += new System.EventHandler(this.gradeField_Click);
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
            // FormDescriptiveSubjectGrading
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblStudentValue);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.lblFirstTerm);
            this.Controls.Add(this.btnFirstHalfTermField);
            this.Controls.Add(this.btnFirstTermField);
            this.Controls.Add(this.lblSecondTerm);
            this.Controls.Add(this.btnSecondHalfTermField);
            this.Controls.Add(this.btnSecondTermField);
            this.Controls.Add(this.btnPrevious);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDescriptiveSubjectGrading";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblStudentValue;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblFirstTerm;
        private System.Windows.Forms.Label lblSecondTerm;
        private System.Windows.Forms.Button btnFirstHalfTermField;
        private System.Windows.Forms.Button btnFirstTermField;
        private System.Windows.Forms.Button btnSecondHalfTermField;
        private System.Windows.Forms.Button btnSecondTermField;
        private System.Windows.Forms.Button btnPrevious;
    }
}
