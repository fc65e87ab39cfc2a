namespace Nastavnicki.Forms
{
    partial class FormAbsenceManagement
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbsenceManagement));
            this.lblStudentValue = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblClasses = new System.Windows.Forms.Label();
            this.lblClassesCount = new System.Windows.Forms.Label();
            this.btnJustified = new System.Windows.Forms.Button();
            this.btnNonJustified = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.lstAbsences = new System.Windows.Forms.ListBox();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.txtClasses = new System.Windows.Forms.TextBox();
            this.numClassesCount = new System.Windows.Forms.NumericUpDown();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numClassesCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStudentValue
            // 
            resources.ApplyResources(this.lblStudentValue, "lblStudentValue");
            this.lblStudentValue.ForeColor = System.Drawing.Color.Maroon;
            this.lblStudentValue.Name = "lblStudentValue";
            // 
            // btnJustified
            // 
            resources.ApplyResources(this.btnJustified, "btnJustified");
            this.btnJustified.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnJustified.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnJustified.Image = global::Nastavnicki.Properties.Resources.btnJustified;
            this.btnJustified.Name = "btnJustified";
            this.btnJustified.UseVisualStyleBackColor = false;
            this.btnJustified.Click += new System.EventHandler(this.btnJustified_Click);
            // 
            // btnNonJustified
            // 
            resources.ApplyResources(this.btnNonJustified, "btnNonJustified");
            this.btnNonJustified.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNonJustified.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnNonJustified.Image = global::Nastavnicki.Properties.Resources.btnNonJustified;
            this.btnNonJustified.Name = "btnNonJustified";
            this.btnNonJustified.UseVisualStyleBackColor = false;
            this.btnNonJustified.Click += new System.EventHandler(this.btnNonJustified_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnAdd.Image = global::Nastavnicki.Properties.Resources.btnYes;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdate.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnUpdate.Image = global::Nastavnicki.Properties.Resources.btnUpdate;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnDelete.Image = global::Nastavnicki.Properties.Resources.btnDelete;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            // lstAbsences
            // 
            resources.ApplyResources(this.lstAbsences, "lstAbsences");
            this.lstAbsences.Name = "lstAbsences";
            this.lstAbsences.SelectedIndexChanged += new System.EventHandler(this.lstAbsences_SelectedIndexChanged);
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal.Name = "lblTotal";
            // 
            // groupBox
            // 
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Controls.Add(this.lblDate);
            this.groupBox.Controls.Add(this.dtpDate);
            this.groupBox.Controls.Add(this.lblClasses);
            this.groupBox.Controls.Add(this.txtClasses);
            this.groupBox.Controls.Add(this.lblClassesCount);
            this.groupBox.Controls.Add(this.numClassesCount);
            this.groupBox.Controls.Add(this.btnAdd);
            this.groupBox.Controls.Add(this.btnUpdate);
            this.groupBox.Controls.Add(this.btnDelete);
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // lblClasses
            // 
            resources.ApplyResources(this.lblClasses, "lblClasses");
            this.lblClasses.Name = "lblClasses";
            // 
            // lblClassesCount
            // 
            resources.ApplyResources(this.lblClassesCount, "lblClassesCount");
            this.lblClassesCount.Name = "lblClassesCount";
            // 
            // dtpDate
            // 
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Name = "dtpDate";
            // 
            // txtClasses
            // 
            resources.ApplyResources(this.txtClasses, "txtClasses");
            this.txtClasses.Name = "txtClasses";
            // 
            // numClassesCount
            // 
            resources.ApplyResources(this.numClassesCount, "numClassesCount");
            this.numClassesCount.Name = "numClassesCount";
            // 
            // FormAbsenceManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lblStudentValue);
            this.Controls.Add(this.btnJustified);
            this.Controls.Add(this.btnNonJustified);
            this.Controls.Add(this.lstAbsences);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.btnPrevious);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAbsenceManagement";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numClassesCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblStudentValue;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblClasses;
        private System.Windows.Forms.Label lblClassesCount;
        private System.Windows.Forms.Button btnJustified;
        private System.Windows.Forms.Button btnNonJustified;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.ListBox lstAbsences;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.TextBox txtClasses;
        private System.Windows.Forms.NumericUpDown numClassesCount;
    }
}
