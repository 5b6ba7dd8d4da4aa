namespace TimeTable
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.flexClass = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.flexWeek = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.comboWeekday = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboKamoku = new System.Windows.Forms.ComboBox();
            this.comboCharge = new System.Windows.Forms.ComboBox();
            this.buttonPrintFlex = new System.Windows.Forms.Button();
            this.buttonQuit = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.flexCharge = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.checkKamoku = new System.Windows.Forms.CheckBox();
            this.checkCharge = new System.Windows.Forms.CheckBox();
            this.comboKurasu = new System.Windows.Forms.ComboBox();
            this.comboChargeA = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonPrintFlex2 = new System.Windows.Forms.Button();
            this.buttonFlex1 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.labelChargeBal = new System.Windows.Forms.Label();
            this.radioCharge = new System.Windows.Forms.RadioButton();
            this.radioPlace = new System.Windows.Forms.RadioButton();
            this.comboPlaceA = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.checkSync = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.flexClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexCharge)).BeginInit();
            this.SuspendLayout();
            // 
            // flexClass
            // 
            this.flexClass.AllowEditing = false;
            this.flexClass.ColumnInfo = resources.GetString("flexClass.ColumnInfo");
            this.flexClass.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.flexClass.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)), true);
            this.flexClass.Location = new System.Drawing.Point(533, 80);
            this.flexClass.Name = "flexClass";
            this.flexClass.Rows.Count = 8;
            this.flexClass.Rows.DefaultSize = 24;
            this.flexClass.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flexClass.Size = new System.Drawing.Size(396, 248);
            this.flexClass.StyleInfo = resources.GetString("flexClass.StyleInfo");
            this.flexClass.TabIndex = 0;
            this.flexClass.Click += new System.EventHandler(this.flexClass_Click);
            this.flexClass.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.flexClass_OwnerDrawCell);
            this.flexClass.DoubleClick += new System.EventHandler(this.flexClass_DoubleClick);
            // 
            // flexWeek
            // 
            this.flexWeek.AllowEditing = false;
            this.flexWeek.ColumnInfo = resources.GetString("flexWeek.ColumnInfo");
            this.flexWeek.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.flexWeek.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexWeek.Location = new System.Drawing.Point(24, 80);
            this.flexWeek.Name = "flexWeek";
            this.flexWeek.Rows.DefaultSize = 24;
            this.flexWeek.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flexWeek.Size = new System.Drawing.Size(481, 529);
            this.flexWeek.StyleInfo = resources.GetString("flexWeek.StyleInfo");
            this.flexWeek.TabIndex = 1;
            this.flexWeek.Click += new System.EventHandler(this.flexWeek_Click);
            this.flexWeek.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.flexWeek_OwnerDrawCell);
            this.flexWeek.DoubleClick += new System.EventHandler(this.flexWeek_DoubleClick);
            // 
            // comboWeekday
            // 
            this.comboWeekday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWeekday.FormattingEnabled = true;
            this.comboWeekday.Items.AddRange(new object[] {
            "月曜",
            "火曜",
            "水曜",
            "木曜",
            "金曜",
            "土曜"});
            this.comboWeekday.Location = new System.Drawing.Point(65, 51);
            this.comboWeekday.Name = "comboWeekday";
            this.comboWeekday.Size = new System.Drawing.Size(69, 20);
            this.comboWeekday.TabIndex = 3;
            this.comboWeekday.SelectedIndexChanged += new System.EventHandler(this.comboWeekday_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(15, 642);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "label2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(15, 657);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "label3";
            // 
            // comboKamoku
            // 
            this.comboKamoku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboKamoku.FormattingEnabled = true;
            this.comboKamoku.Location = new System.Drawing.Point(561, 16);
            this.comboKamoku.Name = "comboKamoku";
            this.comboKamoku.Size = new System.Drawing.Size(75, 20);
            this.comboKamoku.TabIndex = 9;
            this.comboKamoku.SelectionChangeCommitted += new System.EventHandler(this.comboKamoku_SelectionChangeCommitted);
            this.comboKamoku.Click += new System.EventHandler(this.comboKamoku_Click);
            // 
            // comboCharge
            // 
            this.comboCharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCharge.FormattingEnabled = true;
            this.comboCharge.Location = new System.Drawing.Point(711, 16);
            this.comboCharge.Name = "comboCharge";
            this.comboCharge.Size = new System.Drawing.Size(83, 20);
            this.comboCharge.TabIndex = 10;
            this.comboCharge.SelectionChangeCommitted += new System.EventHandler(this.comboCharge_SelectionChangeCommitted);
            this.comboCharge.Click += new System.EventHandler(this.comboCharge_Click);
            // 
            // buttonPrintFlex
            // 
            this.buttonPrintFlex.Location = new System.Drawing.Point(881, 51);
            this.buttonPrintFlex.Name = "buttonPrintFlex";
            this.buttonPrintFlex.Size = new System.Drawing.Size(57, 23);
            this.buttonPrintFlex.TabIndex = 11;
            this.buttonPrintFlex.Text = "印刷";
            this.buttonPrintFlex.UseVisualStyleBackColor = true;
            this.buttonPrintFlex.Click += new System.EventHandler(this.buttonPrintFlex_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.Location = new System.Drawing.Point(809, 654);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(67, 25);
            this.buttonQuit.TabIndex = 13;
            this.buttonQuit.Text = "終了";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(15, 672);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = "label4";
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(701, 654);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(67, 25);
            this.buttonLoad.TabIndex = 16;
            this.buttonLoad.Text = "呼出";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(611, 654);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(67, 25);
            this.buttonSave.TabIndex = 17;
            this.buttonSave.Text = "登録";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // flexCharge
            // 
            this.flexCharge.ColumnInfo = resources.GetString("flexCharge.ColumnInfo");
            this.flexCharge.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.flexCharge.Enabled = false;
            this.flexCharge.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)), true);
            this.flexCharge.Location = new System.Drawing.Point(533, 376);
            this.flexCharge.Name = "flexCharge";
            this.flexCharge.Rows.Count = 8;
            this.flexCharge.Rows.DefaultSize = 24;
            this.flexCharge.Size = new System.Drawing.Size(396, 248);
            this.flexCharge.StyleInfo = resources.GetString("flexCharge.StyleInfo");
            this.flexCharge.TabIndex = 19;
            this.flexCharge.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.flexCharge_OwnerDrawCell);
            // 
            // checkKamoku
            // 
            this.checkKamoku.AutoSize = true;
            this.checkKamoku.Location = new System.Drawing.Point(507, 18);
            this.checkKamoku.Name = "checkKamoku";
            this.checkKamoku.Size = new System.Drawing.Size(48, 16);
            this.checkKamoku.TabIndex = 20;
            this.checkKamoku.Text = "科目";
            this.checkKamoku.UseVisualStyleBackColor = true;
            this.checkKamoku.CheckedChanged += new System.EventHandler(this.checkKamoku_CheckedChanged);
            // 
            // checkCharge
            // 
            this.checkCharge.AutoSize = true;
            this.checkCharge.Location = new System.Drawing.Point(657, 18);
            this.checkCharge.Name = "checkCharge";
            this.checkCharge.Size = new System.Drawing.Size(48, 16);
            this.checkCharge.TabIndex = 21;
            this.checkCharge.Text = "担当";
            this.checkCharge.UseVisualStyleBackColor = true;
            this.checkCharge.CheckedChanged += new System.EventHandler(this.checkCharge_CheckedChanged);
            // 
            // comboKurasu
            // 
            this.comboKurasu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboKurasu.FormattingEnabled = true;
            this.comboKurasu.Location = new System.Drawing.Point(595, 51);
            this.comboKurasu.Name = "comboKurasu";
            this.comboKurasu.Size = new System.Drawing.Size(83, 20);
            this.comboKurasu.TabIndex = 22;
            this.comboKurasu.SelectedIndexChanged += new System.EventHandler(this.comboKurasu_SelectedIndexChanged);
            // 
            // comboChargeA
            // 
            this.comboChargeA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChargeA.FormattingEnabled = true;
            this.comboChargeA.Location = new System.Drawing.Point(578, 344);
            this.comboChargeA.Name = "comboChargeA";
            this.comboChargeA.Size = new System.Drawing.Size(73, 20);
            this.comboChargeA.TabIndex = 24;
            this.comboChargeA.SelectionChangeCommitted += new System.EventHandler(this.comboChargeA_SelectionChangeCommitted);
            this.comboChargeA.Click += new System.EventHandler(this.comboChargeA_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 26;
            this.label5.Text = "曜日";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(555, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "クラス";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(15, 626);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 15);
            this.label1.TabIndex = 31;
            this.label1.Text = "label1";
            // 
            // buttonPrintFlex2
            // 
            this.buttonPrintFlex2.Location = new System.Drawing.Point(881, 342);
            this.buttonPrintFlex2.Name = "buttonPrintFlex2";
            this.buttonPrintFlex2.Size = new System.Drawing.Size(57, 23);
            this.buttonPrintFlex2.TabIndex = 32;
            this.buttonPrintFlex2.Text = "印刷";
            this.buttonPrintFlex2.UseVisualStyleBackColor = true;
            this.buttonPrintFlex2.Click += new System.EventHandler(this.buttonPrintFlex2_Click);
            // 
            // buttonFlex1
            // 
            this.buttonFlex1.Location = new System.Drawing.Point(344, 51);
            this.buttonFlex1.Name = "buttonFlex1";
            this.buttonFlex1.Size = new System.Drawing.Size(57, 23);
            this.buttonFlex1.TabIndex = 35;
            this.buttonFlex1.Text = "印刷";
            this.buttonFlex1.UseVisualStyleBackColor = true;
            this.buttonFlex1.Click += new System.EventHandler(this.buttonFlex1_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(425, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 12);
            this.label8.TabIndex = 36;
            this.label8.Text = "表示オプション";
            // 
            // labelChargeBal
            // 
            this.labelChargeBal.AutoSize = true;
            this.labelChargeBal.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelChargeBal.Location = new System.Drawing.Point(660, 344);
            this.labelChargeBal.Name = "labelChargeBal";
            this.labelChargeBal.Size = new System.Drawing.Size(31, 15);
            this.labelChargeBal.TabIndex = 37;
            this.labelChargeBal.Text = "0/0";
            // 
            // radioCharge
            // 
            this.radioCharge.AutoSize = true;
            this.radioCharge.Location = new System.Drawing.Point(525, 345);
            this.radioCharge.Name = "radioCharge";
            this.radioCharge.Size = new System.Drawing.Size(47, 16);
            this.radioCharge.TabIndex = 38;
            this.radioCharge.TabStop = true;
            this.radioCharge.Text = "担当";
            this.radioCharge.UseVisualStyleBackColor = true;
            this.radioCharge.CheckedChanged += new System.EventHandler(this.radioCharge_CheckedChanged);
            // 
            // radioPlace
            // 
            this.radioPlace.AutoSize = true;
            this.radioPlace.Location = new System.Drawing.Point(722, 348);
            this.radioPlace.Name = "radioPlace";
            this.radioPlace.Size = new System.Drawing.Size(47, 16);
            this.radioPlace.TabIndex = 39;
            this.radioPlace.TabStop = true;
            this.radioPlace.Text = "場所";
            this.radioPlace.UseVisualStyleBackColor = true;
            this.radioPlace.CheckedChanged += new System.EventHandler(this.radioPlace_CheckedChanged);
            // 
            // comboPlaceA
            // 
            this.comboPlaceA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPlaceA.FormattingEnabled = true;
            this.comboPlaceA.Location = new System.Drawing.Point(775, 344);
            this.comboPlaceA.Name = "comboPlaceA";
            this.comboPlaceA.Size = new System.Drawing.Size(83, 20);
            this.comboPlaceA.TabIndex = 40;
            this.comboPlaceA.SelectionChangeCommitted += new System.EventHandler(this.comboPlaceA_SelectionChangeCommitted);
            this.comboPlaceA.Click += new System.EventHandler(this.comboPlaceA_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(18, 15);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(62, 21);
            this.button2.TabIndex = 43;
            this.button2.Text = "科目クラス";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(147, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(178, 12);
            this.label7.TabIndex = 44;
            this.label7.Text = "データ編集は該当セルをダブルクリック";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(477, 641);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(77, 20);
            this.button1.TabIndex = 45;
            this.button1.Text = "全データクリア";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(686, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(178, 12);
            this.label9.TabIndex = 46;
            this.label9.Text = "データ編集は該当セルをダブルクリック";
            // 
            // checkSync
            // 
            this.checkSync.AutoSize = true;
            this.checkSync.Location = new System.Drawing.Point(489, 55);
            this.checkSync.Name = "checkSync";
            this.checkSync.Size = new System.Drawing.Size(48, 16);
            this.checkSync.TabIndex = 47;
            this.checkSync.Text = "同期";
            this.checkSync.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(175, 19);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(161, 16);
            this.checkBox1.TabIndex = 48;
            this.checkBox1.Text = "コマ設定画面担当制限解除";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 696);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkSync);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboPlaceA);
            this.Controls.Add(this.radioPlace);
            this.Controls.Add(this.radioCharge);
            this.Controls.Add(this.labelChargeBal);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.buttonFlex1);
            this.Controls.Add(this.buttonPrintFlex2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboChargeA);
            this.Controls.Add(this.comboKurasu);
            this.Controls.Add(this.checkCharge);
            this.Controls.Add(this.checkKamoku);
            this.Controls.Add(this.flexCharge);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonQuit);
            this.Controls.Add(this.buttonPrintFlex);
            this.Controls.Add(this.comboCharge);
            this.Controls.Add(this.comboKamoku);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboWeekday);
            this.Controls.Add(this.flexWeek);
            this.Controls.Add(this.flexClass);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "時間割設定支援プログラム 2010 by Evvivo Corp., Osaka http://torvitix.example";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flexClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexCharge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid flexClass;
        private C1.Win.C1FlexGrid.C1FlexGrid flexWeek;
        private System.Windows.Forms.ComboBox comboWeekday;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboKamoku;
        private System.Windows.Forms.ComboBox comboCharge;
        private System.Windows.Forms.Button buttonPrintFlex;
        private System.Windows.Forms.Button buttonQuit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonSave;
        private C1.Win.C1FlexGrid.C1FlexGrid flexCharge;
        private System.Windows.Forms.CheckBox checkKamoku;
        private System.Windows.Forms.CheckBox checkCharge;
        private System.Windows.Forms.ComboBox comboKurasu;
        private System.Windows.Forms.ComboBox comboChargeA;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonPrintFlex2;
        private System.Windows.Forms.Button buttonFlex1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelChargeBal;
        private System.Windows.Forms.RadioButton radioCharge;
        private System.Windows.Forms.RadioButton radioPlace;
        private System.Windows.Forms.ComboBox comboPlaceA;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkSync;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
