using System;
using System.Drawing;
using System.Windows.Forms;
using DataLogic;
using DataLogic.DBQueries;
using static DataLogic.Types;
using Nastavnicki.Classes;

namespace Nastavnicki.Forms
{
    public partial class FormDescriptiveValues : Form
    {
        private const int MAX_GRADES_FOR_SCROLL = 9; // za prikaz 9 odabranih ocena 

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDescriptiveValues));
            this.panelValues = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnScrollDown = new System.Windows.Forms.Button();
            this.btnScrollUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panelValues
            // 
            resources.ApplyResources(this.panelValues, "panelValues");
            this.panelValues.MaximumSize = new System.Drawing.Size(470, 545);
            this.panelValues.Name = "panelValues";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Name = "label1";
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
            // FormDescriptiveValues
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panelValues);
            this.Controls.Add(this.btnScrollDown);
            this.Controls.Add(this.btnScrollUp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDescriptiveValues";
            this.Load += new System.EventHandler(this.onFormLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnScrollDown;
        private System.Windows.Forms.Button btnScrollUp;
        private System.Windows.Forms.FlowLayoutPanel panelValues;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
    }
}
