namespace Nastavnicki.Forms
{
    partial class FormLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.lblSchoolName = new System.Windows.Forms.Label();
            this.lblPin = new System.Windows.Forms.Label();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.btn4 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.btn6 = new System.Windows.Forms.Button();
            this.btn7 = new System.Windows.Forms.Button();
            this.btn8 = new System.Windows.Forms.Button();
            this.btn9 = new System.Windows.Forms.Button();
            this.btn0 = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSchoolName
            // 
            resources.ApplyResources(this.lblSchoolName, "lblSchoolName");
            this.lblSchoolName.ForeColor = System.Drawing.Color.Maroon;
            this.lblSchoolName.Name = "lblSchoolName";
            // 
            // lblPin
            // 
            resources.ApplyResources(this.lblPin, "lblPin");
            this.lblPin.Name = "lblPin";
            // 
            // txtPin
            // 
            resources.ApplyResources(this.txtPin, "txtPin");
            this.txtPin.Name = "txtPin";
            this.txtPin.PasswordChar = '*';
            // 
            // btn1
            // 
            resources.ApplyResources(this.btn1, "btn1");
            this.btn1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn1.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btn1.Image = global::Nastavnicki.Properties.Resources.BROJ1;
            this.btn1.Name = "btn1";
            this.btn1.Tag = "1";
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn2
            // 
            resources.ApplyResources(this.btn2, "btn2");
            this.btn2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn2.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btn2.Image = global::Nastavnicki.Properties.Resources.BROJ2;
            this.btn2.Name = "btn2";
            this.btn2.Tag = "2";
            this.btn2.UseVisualStyleBackColor = false;
            this.btn2.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn3
            // 
            resources.ApplyResources(this.btn3, "btn3");
            this.btn3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn3.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btn3.Image = global::Nastavnicki.Properties.Resources.BROJ3;
            this.btn3.Name = "btn3";
            this.btn3.Tag = "3";
            this.btn3.UseVisualStyleBackColor = false;
            this.btn3.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn4
            // 
            resources.ApplyResources(this.btn4, "btn4");
            this.btn4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn4.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btn4.Image = global::Nastavnicki.Properties.Resources.BROJ4;
            this.btn4.Name = "btn4";
            this.btn4.Tag = "4";
            this.btn4.UseVisualStyleBackColor = false;
            this.btn4.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn5
            // 
            resources.ApplyResources(this.btn5, "btn5");
            this.btn5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn5.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btn5.Image = global::Nastavnicki.Properties.Resources.BROJ5;
            this.btn5.Name = "btn5";
            this.btn5.Tag = "5";
            this.btn5.UseVisualStyleBackColor = false;
            this.btn5.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn6
            // 
            resources.ApplyResources(this.btn6, "btn6");
            this.btn6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn6.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btn6.Image = global::Nastavnicki.Properties.Resources.BROJ6;
            this.btn6.Name = "btn6";
            this.btn6.Tag = "6";
            this.btn6.UseVisualStyleBackColor = false;
            this.btn6.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn7
            // 
            resources.ApplyResources(this.btn7, "btn7");
            this.btn7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn7.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btn7.Image = global::Nastavnicki.Properties.Resources.BROJ7;
            this.btn7.Name = "btn7";
            this.btn7.Tag = "7";
            this.btn7.UseVisualStyleBackColor = false;
            this.btn7.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn8
            // 
            resources.ApplyResources(this.btn8, "btn8");
            this.btn8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn8.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btn8.Image = global::Nastavnicki.Properties.Resources.BROJ8;
            this.btn8.Name = "btn8";
            this.btn8.Tag = "8";
            this.btn8.UseVisualStyleBackColor = false;
            this.btn8.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn9
            // 
            resources.ApplyResources(this.btn9, "btn9");
            this.btn9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn9.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btn9.Image = global::Nastavnicki.Properties.Resources.BROJ9;
            this.btn9.Name = "btn9";
            this.btn9.Tag = "9";
            this.btn9.UseVisualStyleBackColor = false;
            this.btn9.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn0
            // 
            resources.ApplyResources(this.btn0, "btn0");
            this.btn0.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn0.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btn0.Image = global::Nastavnicki.Properties.Resources.BROJ0;
            this.btn0.Name = "btn0";
            this.btn0.Tag = "0";
            this.btn0.UseVisualStyleBackColor = false;
            this.btn0.Click += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnDelete.Image = global::Nastavnicki.Properties.Resources.brisanje2;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnConfirm
            // 
            resources.ApplyResources(this.btnConfirm, "btnConfirm");
            this.btnConfirm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnConfirm.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnConfirm.Image = global::Nastavnicki.Properties.Resources.Potvrdi2;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FormLogin
            // 
            this.AcceptButton = this.btnConfirm;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.Controls.Add(this.lblSchoolName);
            this.Controls.Add(this.lblPin);
            this.Controls.Add(this.txtPin);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn4);
            this.Controls.Add(this.btn5);
            this.Controls.Add(this.btn6);
            this.Controls.Add(this.btn7);
            this.Controls.Add(this.btn8);
            this.Controls.Add(this.btn9);
            this.Controls.Add(this.btn0);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormLogin";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSchoolName;
        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.TextBox txtPin;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Button btn5;
        private System.Windows.Forms.Button btn6;
        private System.Windows.Forms.Button btn7;
        private System.Windows.Forms.Button btn8;
        private System.Windows.Forms.Button btn9;
        private System.Windows.Forms.Button btn0;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnConfirm;
    }
}
