namespace Statistika
{
    partial class welcomeForm
    {
        /// <summary>
        /// Обавезна променљива дизајнера.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Чишћење свих коришћених ресурса.
        /// </summary>
        /// <param name="disposing">тачно ако управљани ресурси треба да се униште; у супротном нетачно.</param>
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
        /// Метод који је потребан за Designer подршку — не мењајте
        /// садржину овог метода у уređivaču кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(welcomeForm));
            this.мениToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.статистикаОдељењаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.статистикаГенерацијеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.поређење25ОдељењаЦелеШколеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.поређењеСвихToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.поређењеНаставникаНаНивоуШколњToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.помоћToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.оПрограмуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.напустиПрограмToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.мениToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemI1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemI3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemI4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemII_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemII_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemIII = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemIV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemV = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVII = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVIII = new System.Windows.Forms.ToolStripMenuItem();
            this.напустиПрограмToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // мениToolStripMenuItem
            // 
            this.мениToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.статистикаОдељењаToolStripMenuItem,
            this.toolStripSeparator1,
            this.статистикаГенерацијеToolStripMenuItem,
            this.поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem,
            this.поређење25ОдељењаЦелеШколеToolStripMenuItem,
            this.toolStripSeparator2,
            this.поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem,
            this.поређењеСвихToolStripMenuItem,
            this.поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem,
            this.поређењеНаставникаНаНивоуШколњToolStripMenuItem});
            this.мениToolStripMenuItem.Name = "мениToolStripMenuItem";
            this.мениToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.мениToolStripMenuItem.Text = "Мени";
            // 
            // статистикаОдељењаToolStripMenuItem
            // 
            this.статистикаОдељењаToolStripMenuItem.Name = "статистикаОдељењаToolStripMenuItem";
            this.статистикаОдељењаToolStripMenuItem.Size = new System.Drawing.Size(520, 22);
            this.статистикаОдељењаToolStripMenuItem.Text = "Статистика одељења";
            this.статистикаОдељењаToolStripMenuItem.Click += new System.EventHandler(this.статистикаОдељењаToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(517, 6);
            // 
            // статистикаГенерацијеToolStripMenuItem
            // 
            this.статистикаГенерацијеToolStripMenuItem.Name = "статистикаГенерацијеToolStripMenuItem";
            this.статистикаГенерацијеToolStripMenuItem.Size = new System.Drawing.Size(520, 22);
            this.статистикаГенерацијеToolStripMenuItem.Text = "Статистика генерације";
            this.статистикаГенерацијеToolStripMenuItem.Click += new System.EventHandler(this.статистикаГенерацијToolStripMenuItem_Click);
            // 
            // поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem
            // 
            this.поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem.Name = "поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem";
            this.поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem.Size = new System.Drawing.Size(520, 22);
            this.поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem.Text = "Поређење свих одељења једне генерације";
            this.поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem.Click += new System.EventHandler(this.поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem_Click);
            // 
            // поређење25ОдељењаЦелеШколеToolStripMenuItem
            // 
            this.поређење25ОдељењаЦелеШколеToolStripMenuItem.Name = "поређење25ОдељењаЦелеШколеToolStripMenuItem";
            this.поређење25ОдељењаЦелеШколеToolStripMenuItem.Size = new System.Drawing.Size(520, 22);
            this.поређење25ОдељењаЦелеШколеToolStripMenuItem.Text = "Поређење одељења на нивоу школе";
            this.поређење25ОдељењаЦелеШколеToolStripMenuItem.Click += new System.EventHandler(this.поређење25ОдељењаЦелеШколеToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(517, 6);
            // 
            // поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem
            // 
            this.поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem.Name = "поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem";
            this.поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem.Size = new System.Drawing.Size(520, 22);
            this.поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem.Text = "Поређење свих одељења на нивоу школе по изабраном наставнику (сви предмети)";
            this.поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem.Click += new System.EventHandler(this.поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem_Click);
            // 
            // поређењеСвихToolStripMenuItem
            // 
            this.поређењеСвихToolStripMenuItem.Name = "поређењеСвихToolStripMenuItem";
            this.поређењеСвихToolStripMenuItem.Size = new System.Drawing.Size(520, 22);
            this.поређењеСвихToolStripMenuItem.Text = "Поређење свих одељења једне генерације по изабраном предмету (сви наставници)";
            this.поређењеСвихToolStripMenuItem.Click += new System.EventHandler(this.поређењеСвихToolStripMenuItem_Click);
            // 
            // поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem
            // 
            this.поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem.Name = "поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem";
            this.поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem.Size = new System.Drawing.Size(520, 22);
            this.поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem.Text = "Поређење свих одељења на нивоу школе по изабраном наставнику (један предмет)";
            this.поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem.Click += new System.EventHandler(this.поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem_Click);
            // 
            // поређењеНаставникаНаНивоуШколњToolStripMenuItem
            // 
            this.поређењеНаставникаНаНивоуШколњToolStripMenuItem.Name = "поређењеНаставникаНаНивоуШколњToolStripMenuItem";
            this.поређењеНаставникаНаНивоуШколњToolStripMenuItem.Size = new System.Drawing.Size(520, 22);
            this.поређењеНаставникаНаНивоуШколњToolStripMenuItem.Text = "Поређење наставника на нивоу школе";
            this.поређењеНаставникаНаНивоуШколњToolStripMenuItem.Click += new System.EventHandler(this.поређењеНаставникаНаНивоуШколњToolStripMenuItem_Click);
            // 
            // помоћToolStripMenuItem
            // 
            this.помоћToolStripMenuItem.Name = "помоћToolStripMenuItem";
            this.помоћToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.помоћToolStripMenuItem.Text = "Помоћ";
            // 
            // оПрограмуToolStripMenuItem
            // 
            this.оПрограмуToolStripMenuItem.Name = "оПрограмуToolStripMenuItem";
            this.оПрограмуToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.оПрограмуToolStripMenuItem.Text = "\'О програму";
            // 
            // напустиПрограмToolStripMenuItem
            // 
            this.напустиПрограмToolStripMenuItem.Name = "напустиПрограмToolStripMenuItem";
            this.напустиПрограмToolStripMenuItem.Size = new System.Drawing.Size(113, 20);
            this.напустиПрограмToolStripMenuItem.Text = "Напусти програм";
            this.напустиПрограмToolStripMenuItem.Click += new System.EventHandler(this.напустиПрограмToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(666, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(358, 44);
            this.label1.TabIndex = 7;
            this.label1.Text = "СТАТ МОДУЛ 2.1.3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(697, 194);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(295, 29);
            this.label2.TabIndex = 8;
            this.label2.Text = "\"Пример Софт\" , Пример Град";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(705, 236);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(284, 34);
            this.label3.TabIndex = 9;
            this.label3.Text = "www.skola-primer.example";
            // 
            // menuStrip2
            // 
            this.menuStrip2.BackColor = System.Drawing.Color.White;
            this.menuStrip2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.мениToolStripMenuItem1,
            this.напустиПрограмToolStripMenuItem1});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(1014, 24);
            this.menuStrip2.TabIndex = 12;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // мениToolStripMenuItem1
            // 
            this.мениToolStripMenuItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.мениToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemI1,
            this.menuItemI2,
            this.menuItemI3,
            this.menuItemI4,
            this.toolStripSeparator3,
            this.menuItemII_1,
            this.menuItemII_2,
            this.menuItemIII,
            this.menuItemIV,
            this.toolStripSeparator4,
            this.menuItemV,
            this.menuItemVI,
            this.menuItemVII,
            this.menuItemVIII});
            this.мениToolStripMenuItem1.Name = "мениToolStripMenuItem1";
            this.мениToolStripMenuItem1.Size = new System.Drawing.Size(50, 20);
            this.мениToolStripMenuItem1.Text = "Мени";
            // 
            // menuItemI1
            // 
            this.menuItemI1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemI1.Name = "menuItemI1";
            this.menuItemI1.Size = new System.Drawing.Size(579, 22);
            this.menuItemI1.Text = "I-1 Статистика одељења (аналитичка)";
            this.menuItemI1.Click += new System.EventHandler(this.статистикаОдељењаToolStripMenuItem_Click);
            // 
            // menuItemI2
            // 
            this.menuItemI2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemI2.Name = "menuItemI2";
            this.menuItemI2.Size = new System.Drawing.Size(579, 22);
            this.menuItemI2.Text = "I-2 Статистика одељења (ученичка)";
            this.menuItemI2.Click += new System.EventHandler(this.menuItemI2_Click);
            // 
            // menuItemI3
            // 
            this.menuItemI3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemI3.Name = "menuItemI3";
            this.menuItemI3.Size = new System.Drawing.Size(579, 22);
            this.menuItemI3.Text = "I-3 Статистика одељења (предметна)";
            this.menuItemI3.Click += new System.EventHandler(this.menuItemI3_Click);
            // 
            // menuItemI4
            // 
            this.menuItemI4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemI4.Name = "menuItemI4";
            this.menuItemI4.Size = new System.Drawing.Size(579, 22);
            this.menuItemI4.Text = "I-4 Статистика одељења (изостанци)";
            this.menuItemI4.Click += new System.EventHandler(this.menuItemI4_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(576, 6);
            // 
            // menuItemII_1
            // 
            this.menuItemII_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemII_1.Name = "menuItemII_1";
            this.menuItemII_1.Size = new System.Drawing.Size(579, 22);
            this.menuItemII_1.Text = "II-1 Статистика генерације";
            this.menuItemII_1.Click += new System.EventHandler(this.menuItemII1_Click);
            // 
            // menuItemII_2
            // 
            this.menuItemII_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemII_2.Name = "menuItemII_2";
            this.menuItemII_2.Size = new System.Drawing.Size(579, 22);
            this.menuItemII_2.Text = "II-2 Поређење генерација";
            this.menuItemII_2.Click += new System.EventHandler(this.menuItemII2_Click);
            // 
            // menuItemIII
            // 
            this.menuItemIII.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemIII.Name = "menuItemIII";
            this.menuItemIII.Size = new System.Drawing.Size(579, 22);
            this.menuItemIII.Text = "III Поређење свих одељења једне генерације";
            this.menuItemIII.Click += new System.EventHandler(this.поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem_Click);
            // 
            // menuItemIV
            // 
            this.menuItemIV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemIV.Name = "menuItemIV";
            this.menuItemIV.Size = new System.Drawing.Size(579, 22);
            this.menuItemIV.Text = "IV Поређење одељења на нивоу школе";
            this.menuItemIV.Click += new System.EventHandler(this.поређење25ОдељењаЦелеШколеToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(576, 6);
            // 
            // menuItemV
            // 
            this.menuItemV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemV.Name = "menuItemV";
            this.menuItemV.Size = new System.Drawing.Size(579, 22);
            this.menuItemV.Text = "V Поређење два предмета на нивоу школе";
            this.menuItemV.Click += new System.EventHandler(this.поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem_Click);
            // 
            // menuItemVI
            // 
            this.menuItemVI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemVI.Name = "menuItemVI";
            this.menuItemVI.Size = new System.Drawing.Size(579, 22);
            this.menuItemVI.Text = "VI Поређење свих одељења једне генерације по изабраном предмету (сви наставници)";
            this.menuItemVI.Click += new System.EventHandler(this.поређењеСвихToolStripMenuItem_Click);
            // 
            // menuItemVII
            // 
            this.menuItemVII.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemVII.Name = "menuItemVII";
            this.menuItemVII.Size = new System.Drawing.Size(579, 22);
            this.menuItemVII.Text = "VII Поређење свих одељења на нивоу школе по изабраном наставнику (један предмет)";
            this.menuItemVII.Click += new System.EventHandler(this.поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem_Click);
            // 
            // menuItemVIII
            // 
            this.menuItemVIII.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.menuItemVIII.Name = "menuItemVIII";
            this.menuItemVIII.Size = new System.Drawing.Size(579, 22);
            this.menuItemVIII.Text = "VIII Поређење наставника на нивоу школе";
            this.menuItemVIII.Click += new System.EventHandler(this.поређењеНаставникаНаНивоуШколњToolStripMenuItem_Click);
            // 
            // напустиПрограмToolStripMenuItem1
            // 
            this.напустиПрограмToolStripMenuItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.напустиПрограмToolStripMenuItem1.Name = "напустиПрограмToolStripMenuItem1";
            this.напустиПрограмToolStripMenuItem1.Size = new System.Drawing.Size(113, 20);
            this.напустиПрограмToolStripMenuItem1.Text = "Напусти програм";
            this.напустиПрограмToolStripMenuItem1.Click += new System.EventHandler(this.напустиПрограмToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Image = global::Statistika.Properties.Resources.cikica1;
            this.pictureBox1.Location = new System.Drawing.Point(12, 54);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(660, 660);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // welcomeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1014, 732);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip2);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip2;
            this.MaximizeBox = false;
            this.Name = "welcomeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Стат-модул-сс";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.exitForm);
            this.Shown += new System.EventHandler(this.onShown);
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
