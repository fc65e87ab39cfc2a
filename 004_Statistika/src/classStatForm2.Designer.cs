namespace Statistika
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Font = System.Drawing.Font;
    using System.Drawing;
    using System.Drawing.Printing;

    public partial class classStatForm2
    {
        private PrintDocument printDocument;
        private RadioButton secondRadioButton;
        private RadioButton firstRadioButton;
        private GroupBox groupBox3;
        private Button goButton;
        private Label clasLabel;
        private GroupBox groupBox1;
        private ComboBox classComboBox;
        private Panel panel1;
        private PrintPreviewControl printPreview;
        private ComboBox cmbZoom;
        private Label zoomLabel;
        private Label previousPage;
        private Label nextPage;
        private PrintDialog printStatisticsDialog;
        private GroupBox groupBox2;
        private RadioButton tgRadioButton;
        private RadioButton fgRadioButton;
        private RadioButton mgRadioButton;
        private RadioButton blankoRadioButton;
        private IContainer components = null;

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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(classStatForm2));
            this.printButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.secondRadioButton = new System.Windows.Forms.RadioButton();
            this.firstRadioButton = new System.Windows.Forms.RadioButton();
            this.goButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clasLabel = new System.Windows.Forms.Label();
            this.classComboBox = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.printPreview = new System.Windows.Forms.PrintPreviewControl();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.cmbZoom = new System.Windows.Forms.ComboBox();
            this.zoomLabel = new System.Windows.Forms.Label();
            this.previousPage = new System.Windows.Forms.Label();
            this.nextPage = new System.Windows.Forms.Label();
            this.printStatisticsDialog = new System.Windows.Forms.PrintDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tgRadioButton = new System.Windows.Forms.RadioButton();
            this.fgRadioButton = new System.Windows.Forms.RadioButton();
            this.mgRadioButton = new System.Windows.Forms.RadioButton();
            this.blankoRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(832, 23);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(71, 43);
            this.printButton.TabIndex = 29;
            this.printButton.Text = "Штампај";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Visible = false;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(755, 23);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(71, 43);
            this.backButton.TabIndex = 31;
            this.backButton.Text = "Изађи";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.secondRadioButton);
            this.groupBox3.Controls.Add(this.firstRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(491, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(156, 59);
            this.groupBox3.TabIndex = 33;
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
            this.goButton.Location = new System.Drawing.Point(678, 22);
            this.goButton.Name = "goButton";
            this.goButton.Size = new System.Drawing.Size(71, 43);
            this.goButton.TabIndex = 28;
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
            this.groupBox1.TabIndex = 30;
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
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.printPreview);
            this.panel1.Location = new System.Drawing.Point(10, 108);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(995, 612);
            this.panel1.TabIndex = 34;
            // 
            // printPreview
            // 
            this.printPreview.AutoZoom = false;
            this.printPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreview.Document = this.printDocument;
            this.printPreview.Location = new System.Drawing.Point(0, 0);
            this.printPreview.Name = "printPreview";
            this.printPreview.Size = new System.Drawing.Size(991, 608);
            this.printPreview.TabIndex = 0;
            this.printPreview.Visible = false;
            this.printPreview.Zoom = 0.5312232677502139;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            this.printDocument.OriginAtMargins = true;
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
            this.cmbZoom.Location = new System.Drawing.Point(909, 43);
            this.cmbZoom.Name = "cmbZoom";
            this.cmbZoom.Size = new System.Drawing.Size(73, 22);
            this.cmbZoom.TabIndex = 35;
            this.cmbZoom.Visible = false;
            this.cmbZoom.SelectedIndexChanged += new System.EventHandler(this.zooming);
            // 
            // zoomLabel
            // 
            this.zoomLabel.AutoSize = true;
            this.zoomLabel.Location = new System.Drawing.Point(913, 26);
            this.zoomLabel.Name = "zoomLabel";
            this.zoomLabel.Size = new System.Drawing.Size(58, 14);
            this.zoomLabel.TabIndex = 36;
            this.zoomLabel.Text = "Увећање";
            this.zoomLabel.Visible = false;
            // 
            // previousPage
            // 
            this.previousPage.AutoSize = true;
            this.previousPage.ForeColor = System.Drawing.Color.Blue;
            this.previousPage.Location = new System.Drawing.Point(906, 82);
            this.previousPage.Name = "previousPage";
            this.previousPage.Size = new System.Drawing.Size(87, 14);
            this.previousPage.TabIndex = 37;
            this.previousPage.Text = "претходна   <<";
            this.previousPage.Visible = false;
            this.previousPage.Click += new System.EventHandler(this.previousPage_Click);
            // 
            // nextPage
            // 
            this.nextPage.AutoSize = true;
            this.nextPage.ForeColor = System.Drawing.Color.Blue;
            this.nextPage.Location = new System.Drawing.Point(906, 68);
            this.nextPage.Name = "nextPage";
            this.nextPage.Size = new System.Drawing.Size(87, 14);
            this.nextPage.TabIndex = 38;
            this.nextPage.Text = "следећа       >>";
            this.nextPage.Visible = false;
            this.nextPage.Click += new System.EventHandler(this.nextPage_Click);
            // 
            // printStatisticsDialog
            // 
            this.printStatisticsDialog.AllowCurrentPage = true;
            this.printStatisticsDialog.AllowSelection = true;
            this.printStatisticsDialog.AllowSomePages = true;
            this.printStatisticsDialog.UseEXDialog = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.blankoRadioButton);
            this.groupBox2.Controls.Add(this.tgRadioButton);
            this.groupBox2.Controls.Add(this.fgRadioButton);
            this.groupBox2.Controls.Add(this.mgRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(340, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(145, 92);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Изаберите критеријум";
            // 
            // tgRadioButton
            // 
            this.tgRadioButton.AutoSize = true;
            this.tgRadioButton.Checked = true;
            this.tgRadioButton.Location = new System.Drawing.Point(6, 17);
            this.tgRadioButton.Name = "tgRadioButton";
            this.tgRadioButton.Size = new System.Drawing.Size(142, 18);
            this.tgRadioButton.TabIndex = 25;
            this.tgRadioButton.TabStop = true;
            this.tgRadioButton.Text = "Оцене на тромесечју";
            this.tgRadioButton.UseVisualStyleBackColor = true;
            // 
            // fgRadioButton
            // 
            this.fgRadioButton.AutoSize = true;
            this.fgRadioButton.Location = new System.Drawing.Point(6, 54);
            this.fgRadioButton.Name = "fgRadioButton";
            this.fgRadioButton.Size = new System.Drawing.Size(126, 18);
            this.fgRadioButton.TabIndex = 24;
            this.fgRadioButton.Text = "Закључене оцене";
            this.fgRadioButton.UseVisualStyleBackColor = true;
            // 
            // mgRadioButton
            // 
            this.mgRadioButton.AutoSize = true;
            this.mgRadioButton.Location = new System.Drawing.Point(6, 35);
            this.mgRadioButton.Name = "mgRadioButton";
            this.mgRadioButton.Size = new System.Drawing.Size(116, 18);
            this.mgRadioButton.TabIndex = 23;
            this.mgRadioButton.Text = "Тренутне оцене";
            this.mgRadioButton.UseVisualStyleBackColor = true;
            // 
            // blankoRadioButton
            // 
            this.blankoRadioButton.AutoSize = true;
            this.blankoRadioButton.Location = new System.Drawing.Point(6, 72);
            this.blankoRadioButton.Name = "blankoRadioButton";
            this.blankoRadioButton.Size = new System.Drawing.Size(118, 18);
            this.blankoRadioButton.TabIndex = 26;
            this.blankoRadioButton.Text = "Бланко извештај";
            this.blankoRadioButton.UseVisualStyleBackColor = true;
            // 
            // classStatForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1014, 732);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.nextPage);
            this.Controls.Add(this.previousPage);
            this.Controls.Add(this.zoomLabel);
            this.Controls.Add(this.cmbZoom);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.goButton);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(10, 100);
            this.MaximizeBox = false;
            this.Name = "classStatForm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "I-2 Статистика одељења - ученичка";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.exitForm);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
