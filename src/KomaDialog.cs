using System;
using System.Linq;
using System.Windows.Forms;

namespace TimeTable
{
    /// <summary>
    /// コマ設定ダイアログ（Form1.classNow / weekNow / hourNow のコマ）
    /// </summary>
    public partial class KomaDialog : Form
    {
        public KomaDialog()
        {
            InitializeComponent();
        }

        private void KomaDialog_Load(object sender, EventArgs e)
        {
            // OK 以外で閉じたら「変更なし」
            Form1.subjectNow = "－－－";

            labelKoma.Text = ((Form1.KurasuClass)Form1.kurasu[Form1.classNow]).name + "　"
                + "月火水木金土".Substring(Form1.weekNow, 1) + "曜　" + (Form1.hourNow + 1) + "時限";
            foreach (Form1.KamokuClass km in Form1.kamoku)
            {
                comboSubject.Items.Add(km.name);
            }

            // 現在の設定を選択
            foreach (Form1.TimeTableClass tm in Form1.timetable.Cast<Form1.TimeTableClass>()
                .Where(tm => tm.kurasu == Form1.classNow & tm.weekday == Form1.weekNow & tm.hours == Form1.hourNow))
            {
                comboSubject.SelectedItem = tm.subjectName;
                comboPlace.SelectedItem = tm.placename;
                comboCharge.SelectedItem = tm.chargeName;
            }
        }

        /// <summary>
        /// 科目に合わせて場所と担当者（制限解除なら全員）を設定
        /// </summary>
        private void comboSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboPlace.Items.Clear();
            comboCharge.Items.Clear();
            if (comboSubject.SelectedIndex < 0) return;

            Form1.KamokuClass km = (Form1.KamokuClass)Form1.kamoku[comboSubject.SelectedIndex];
            comboPlace.Items.AddRange(km.place);
            comboPlace.SelectedIndex = 0;
            foreach (Form1.ChargeClass chg in Form1.charge)
            {
                if (Form1.chargeFlag || chg.kamoku.Contains(km.name))
                {
                    comboCharge.Items.Add(chg.name);
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (comboSubject.SelectedIndex > -1)
            {
                Form1.subjectNow = comboSubject.Text;
            }
            Form1.placeNow = comboPlace.SelectedIndex > -1 ? comboPlace.Text : "　";
            Form1.chargeNow = comboCharge.SelectedIndex > -1 ? comboCharge.Text : "　　　　";
            DialogResult = DialogResult.OK;
        }
    }
}
