namespace Nastavnicki.Forms
{
    partial class FormRemarks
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRemarks));
            this.label1 = new System.Windows.Forms.Label();
            this.panelValues = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnScrollDown = new System.Windows.Forms.Button();
            this.btnScrollUp = new System.Windows.Forms.Button();
            this.txtCustomRemark = new System.Windows.Forms.RichTextBox();
            this.btnCustomRemarkEnter = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Name = "label1";
            // 
            // panelValues
            // 
            resources.ApplyResources(this.panelValues, "panelValues");
            this.panelValues.MaximumSize = new System.Drawing.Size(470, 545);
            this.panelValues.Name = "panelValues";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnCancel.Image = global::Nastavnicki.Properties.Resources.btnExit;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnScrollDown
            // 
            resources.ApplyResources(this.btnScrollDown, "btnScrollDown");
            this.btnScrollDown.FlatAppearance.BorderSize = 0;
            this.btnScrollDown.Image = global::Nastavnicki.Properties.Resources.btnScrollDown;
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.UseVisualStyleBackColor = true;
            this.btnScrollDown.Click += new System.EventHandler(this.btnScrollDown_Click);
            // 
            // btnScrollUp
            // 
            resources.ApplyResources(this.btnScrollUp, "btnScrollUp");
            this.btnScrollUp.FlatAppearance.BorderSize = 0;
            this.btnScrollUp.Image = global::Nastavnicki.Properties.Resources.btnScrollUp;
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.UseVisualStyleBackColor = true;
            this.btnScrollUp.Click += new System.EventHandler(this.btnScrollUp_Click);
            // 
            // txtCustomRemark
            // 
            resources.ApplyResources(this.txtCustomRemark, "txtCustomRemark");
            this.txtCustomRemark.Name = "txtCustomRemark";
            // 
            // btnCustomRemarkEnter
            // 
            resources.ApplyResources(this.btnCustomRemarkEnter, "btnCustomRemarkEnter");
            this.btnCustomRemarkEnter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCustomRemarkEnter.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnCustomRemarkEnter.Image = global::Nastavnicki.Properties.Resources.btnYes;
            this.btnCustomRemarkEnter.Name = "btnCustomRemarkEnter";
            this.btnCustomRemarkEnter.UseVisualStyleBackColor = false;
            this.btnCustomRemarkEnter.Click += new System.EventHandler(this.btnCustomRemark_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(this.btnCustomRemarkEnter);
            groupBox1.Controls.Add(this.txtCustomRemark);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // FormRemarks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.Controls.Add(groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panelValues);
            this.Controls.Add(this.btnScrollDown);
            this.Controls.Add(this.btnScrollUp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormRemarks";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button remarkFieldButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FlowLayoutPanel panelValues;
        private System.Windows.Forms.Button btnScrollDown;
        private System.Windows.Forms.Button btnScrollUp;
        private System.Windows.Forms.RichTextBox txtCustomRemark;
        private System.Windows.Forms.Button btnCustomRemarkEnter;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
