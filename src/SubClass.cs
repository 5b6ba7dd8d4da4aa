using System;
using System.Linq;
using System.Windows.Forms;

namespace TimeTable
{
    /// <summary>
    /// 科目クラス表示（クラスごとの科目の時間数／必要時間数）
    /// </summary>
    public partial class SubClass : Form
    {
        public SubClass()
        {
            InitializeComponent();
        }

        private void SubClass_Load(object sender, EventArgs e)
        {
            flexSubjClassShow();
        }

        /**************************************************************************
        * 科目クラス表示
        **************************************************************************/
        public void flexSubjClassShow()
        {
            flexSubjClass.Rows.Count = Form1.kurasu.Count + 1;
            flexSubjClass.Cols.Count = Form1.kamoku.Count + 1;
            foreach (Form1.KamokuClass km in Form1.kamoku)
            {
                flexSubjClass[0, km.serial + 1] = km.name;
            }
            foreach (Form1.KurasuClass kc in Form1.kurasu)
            {
                flexSubjClass[kc.serial + 1, 0] = kc.name;
                foreach (Form1.KamokuClass km in Form1.kamoku)
                {
                    int hours = Form1.timetable.Cast<Form1.TimeTableClass>()
                        .Count(tm => tm.kurasu == kc.serial & tm.subjectName == km.name);
                    flexSubjClass[kc.serial + 1, km.serial + 1] = hours + "/" + kc.kamokusu[km.serial];
                }
            }
            flexSubjClass.Refresh();
        }

        /// <summary>
        /// 閉じるボタンでは隠すだけ
        /// </summary>
        private void SubClass_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                Form1.subMode = false;
            }
        }
    }
}
