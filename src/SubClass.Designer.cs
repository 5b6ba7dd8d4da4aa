namespace TimeTable
{
    partial class SubClass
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.flexSubjClass = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.flexSubjClass)).BeginInit();
            this.SuspendLayout();
            // 
            // flexSubjClass
            // 
            this.flexSubjClass.AllowEditing = false;
            this.flexSubjClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexSubjClass.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexSubjClass.Name = "flexSubjClass";
            this.flexSubjClass.Rows.DefaultSize = 24;
            this.flexSubjClass.TabIndex = 0;
            // 
            // SubClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 260);
            this.Controls.Add(this.flexSubjClass);
            this.Name = "SubClass";
            this.ShowInTaskbar = false;
            this.Text = "科目クラス";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SubClass_FormClosing);
            this.Load += new System.EventHandler(this.SubClass_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flexSubjClass)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid flexSubjClass;
    }
}
