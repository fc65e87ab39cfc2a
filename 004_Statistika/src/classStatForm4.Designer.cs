namespace Statistika
{
    partial class classStatForm4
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.printPreview = new System.Windows.Forms.PrintPreviewControl();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.secondRadioButton = new System.Windows.Forms.RadioButton();
            this.firstRadioButton = new System.Windows.Forms.RadioButton();
            this.goButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clasLabel = new System.Windows.Forms.Label();
            this.classComboBox = new System.Windows.Forms.ComboBox();
            this.zoomLabel = new System.Windows.Forms.Label();
            this.cmbZoom = new System.Windows.Forms.ComboBox();
            this.printStatisticsDialog = new System.Windows.Forms.PrintDialog();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.printPreview);
            this.panel1.Location = new System.Drawing.Point(12, 107);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(995, 613);
            this.panel1.TabIndex = 41;
            // 
            // printPreview
            // 
            this.printPreview.AutoZoom = false;
            this.printPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreview.Document = this.printDocument;
            this.printPreview.Location = new System.Drawing.Point(0, 0);
            this.printPreview.Name = "printPreview";
            this.printPreview.Size = new System.Drawing.Size(991, 609);
            this.printPreview.TabIndex = 0;
            this.printPreview.Visible = false;
            this.printPreview.Zoom = 0.57;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(836, 23);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(71, 43);
            this.printButton.TabIndex = 43;
            this.printButton.Text = "Штампај";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Visible = false;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(759, 23);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(71, 43);
            this.backButton.TabIndex = 45;
            this.backButton.Text = "Изађи";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.secondRadioButton);
            this.groupBox3.Controls.Add(this.firstRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(340, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(156, 59);
            this.groupBox3.TabIndex = 47;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Изаберите полугодиште";
            // 
            // secondRadioButton
            // 
            this.secondRadioButton.AutoSize = true;
            this.secondRadioButton.Location = new System.Drawing.Point(6, 35);
            this.secondRadioButton.Name = "secondRadioButton";
            this.secondRadioButton.Size = new System.Drawing.Size(135, 18);
            this.secondRadioButton.TabIndex = 1;
            this.secondRadioButton.Text = "Друго полугодиште";
            this.secondRadioButton.UseVisualStyleBackColor = true;
            // 
            // firstRadioButton
            // 
            this.firstRadioButton.AutoSize = true;
            this.firstRadioButton.Checked = true;
            this.firstRadioButton.Location = new System.Drawing.Point(6, 17);
            this.firstRadioButton.Name = "firstRadioButton";
            this.firstRadioButton.Size = new System.Drawing.Size(131, 18);
            this.firstRadioButton.TabIndex = 0;
            this.firstRadioButton.TabStop = true;
            this.firstRadioButton.Text = "Прво полугодиште";
            this.firstRadioButton.UseVisualStyleBackColor = true;
            // 
            // goButton
            // 
            this.goButton.Location = new System.Drawing.Point(682, 22);
            this.goButton.Name = "goButton";
            this.goButton.Size = new System.Drawing.Size(71, 43);
            this.goButton.TabIndex = 42;
            this.goButton.Text = "Прикажи";
            this.goButton.UseVisualStyleBackColor = true;
            this.goButton.Click += new System.EventHandler(this.goButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clasLabel);
            this.groupBox1.Controls.Add(this.classComboBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(322, 59);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Изаберите одељење";
            // 
            // clasLabel
            // 
            this.clasLabel.AutoSize = true;
            this.clasLabel.Location = new System.Drawing.Point(15, 25);
            this.clasLabel.Name = "clasLabel";
            this.clasLabel.Size = new System.Drawing.Size(70, 14);
            this.clasLabel.TabIndex = 5;
            this.clasLabel.Text = "Одељење :";
            // 
            // classComboBox
            // 
            this.classComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.classComboBox.FormattingEnabled = true;
            this.classComboBox.Location = new System.Drawing.Point(91, 22);
            this.classComboBox.Name = "classComboBox";
            this.classComboBox.Size = new System.Drawing.Size(225, 22);
            this.classComboBox.TabIndex = 0;
            // 
            // zoomLabel
            // 
            this.zoomLabel.AutoSize = true;
            this.zoomLabel.Location = new System.Drawing.Point(913, 26);
            this.zoomLabel.Name = "zoomLabel";
            this.zoomLabel.Size = new System.Drawing.Size(58, 14);
            this.zoomLabel.TabIndex = 49;
            this.zoomLabel.Text = "Увећање";
            this.zoomLabel.Visible = false;
            // 
            // cmbZoom
            // 
            this.cmbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoom.Items.AddRange(new object[] {
            "50 %",
            "100 %",
            "150 %",
            "200 %",
            "Цела страна"});
            this.cmbZoom.Location = new System.Drawing.Point(913, 43);
            this.cmbZoom.Name = "cmbZoom";
            this.cmbZoom.Size = new System.Drawing.Size(73, 22);
            this.cmbZoom.TabIndex = 48;
            this.cmbZoom.Visible = false;
            this.cmbZoom.SelectedIndexChanged += new System.EventHandler(this.zooming);
            // 
            // printStatisticsDialog
            // 
            this.printStatisticsDialog.AllowCurrentPage = true;
            this.printStatisticsDialog.AllowSelection = true;
            this.printStatisticsDialog.AllowSomePages = true;
            this.printStatisticsDialog.UseEXDialog = true;
            // 
            // classStatForm4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1014, 732);
            this.Controls.Add(this.zoomLabel);
            this.Controls.Add(this.cmbZoom);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.goButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "classStatForm4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "I-4 Статистика одељења (изостанци)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.exitForm);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton secondRadioButton;
        private System.Windows.Forms.RadioButton firstRadioButton;
        private System.Windows.Forms.Button goButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label clasLabel;
        private System.Windows.Forms.ComboBox classComboBox;
        private System.Windows.Forms.PrintPreviewControl printPreview;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.Label zoomLabel;
        private System.Windows.Forms.ComboBox cmbZoom;
        private System.Windows.Forms.PrintDialog printStatisticsDialog;
    }
}
