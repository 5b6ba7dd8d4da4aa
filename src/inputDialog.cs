using System.Windows.Forms;

namespace TimeTable
{
    /// <summary>
    /// 文字入力ダイアログ（パスワード入力用）
    /// </summary>
    public partial class inputDialog : Form
    {
        public inputDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 入力欄のＩＭＥモード
        /// </summary>
        public ImeMode imm
        {
            set { textAnswer.ImeMode = value; }
        }

        /// <summary>
        /// 質問文
        /// </summary>
        public string labelstring
        {
            set { labelQuestion.Text = value; }
        }

        /// <summary>
        /// 入力欄の初期値
        /// </summary>
        public string def
        {
            set { textAnswer.Text = value; }
        }

        /// <summary>
        /// 入力された文字列
        /// </summary>
        public string answerstring
        {
            get { return textAnswer.Text; }
        }
    }
}
