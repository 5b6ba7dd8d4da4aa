/*
 * Runs a weekly school timetable editor. At load, timetable.ini defines the classes, the people in
 * charge, the subjects and the places, and a flat list holds one TimeTableClass entry for each
 * class, each of six weekdays and each of seven periods. LINQ queries over that list fill the
 * weekday grid, the class grid and the lower charge/place grid. An edit passes through the static
 * "current" fields and setTimeTable, after which flexAllShow redraws every view, while two bool
 * arrays flag cells that match the subject or charge filter and are read back in the owner-draw
 * handlers to colour them. The list is saved to and loaded from a .TIM file with BinaryFormatter,
 * with a binder limiting the types read, and Form1_Load must run before any display method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace TimeTable
{

    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by checkBox1. It is static, so it can be read without a Form1 instance; this class
        /// only writes it.
        /// </summary>
        public  static bool chargeFlag = false;
        /// <summary>
        /// True only while Form1_Load runs. flexChargeShow returns at once while it is set, so a
        /// call during setup draws nothing.
        /// </summary>
        public bool initFlag;
        /// <summary>
        /// Set when the ini check fails and the typed answer does not match; buttonSave_Click
        /// refuses to save while it is true.
        /// </summary>
        public bool trialMode;
        /// <summary>
        /// The startup prompt's answer is compared with this text; a match writes the SetUp keys,
        /// so later starts pass checkPass without prompting.
        /// </summary>
        public string pass = "PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Tracks whether SubClass1 is showing; button2_Click flips it together with Show or Hide.
        /// </summary>
        public static bool subMode ;
        /// <summary>
        /// Second window, created in loadGamen with this form as Owner; flexAllShow and
        /// button1_Click ask it to redraw through flexSubjClassShow.
        /// </summary>
        private SubClass SubClass1;


        /// <summary>
        /// True for cells whose subject equals the comboKamoku choice while checkKamoku is ticked.
        /// It is sized [class Num+1, 6, 7] in Form1_Load and read by both owner-draw handlers to
        /// pick the red-text styles.
        /// </summary>
        public bool[, ,] timetableKamoku; // 添字クラス　添字曜日　添字時限
        /// <summary>
        /// Same shape as the bool arrays; this class only ever resets it to zero, from loadClass
        /// and radioPlace_CheckedChanged.
        /// </summary>
        public int[, ,] timetablePlace; // 添字クラス　添字曜日　添字時限
        /// <summary>
        /// Same shape as timetableKamoku, true for cells whose charge equals the comboCharge
        /// choice; those cells are drawn with a light blue background.
        /// </summary>
        public bool[, ,] timetableCharge; // 添字クラス　添字曜日　添字時限
        /// <summary>
        /// Max-hours text of the charge chosen in comboChargeA, shown after the slash in
        /// labelChargeBal.
        /// </summary>
        public string chours;

        /// <summary>
        /// 現在値
        /// </summary>
        public static int weekNow;
        /// <summary>
        /// The click and double-click handlers write weekNow, classNow and hourNow before anything
        /// else; findTimeTable, setTimeTable and checkChargeDouble read them as the key of the cell
        /// being handled, so they must be set first.
        /// </summary>
        public static int classNow;
        public static int hourNow;
        /// <summary>
        /// setTimeTable stores placeNow, chargeNow and subjectNow into the cell after the edit
        /// dialog closes; a subjectNow equal to the dash marker "－－－" cancels the store instead.
        /// </summary>
        public static string placeNow;
        public static string chargeNow;
        public static string subjectNow;
        /// <summary>
        /// Opened on timetable.ini beside the executable in Form1_Load. Every loop reads the
        /// section's Num again through it instead of keeping the count.
        /// </summary>
        public static IniFile inif;

/**************************************************************************
* シリアライズクラス定義
 **************************************************************************/

        /// <summary>
        /// 担当クラス
        /// </summary>
        public class ChargeClass
        {
            /// <summary>
            /// serial is the ini index, which equals the item's position in comboCharge and
            /// comboChargeA because both are filled in the same loop; flexChargeShow matches it
            /// against comboChargeA.SelectedIndex.
            /// </summary>
            public int serial { get; set; }
            public string name { get; set; }
            /// <summary>
            /// Second comma field of a Charge entry split on '-', kept as strings.
            /// </summary>
            public string[] kamoku { get; set; }
            /// <summary>
            /// Third comma field, kept as text and shown verbatim after the slash in
            /// labelChargeBal, so it is never parsed as a number.
            /// </summary>
            public String maxhours { get; set; }
        }

        /// <summary>
        /// クラスクラス（クラスとかぶるんで・・・）
        /// </summary>
        public class KurasuClass
        {
            /// <summary>
            /// Equals the ini index and is matched against TimeTableClass.kurasu in flexChargeShow
            /// to find the class name.
            /// </summary>
            public int serial { get; set; }
            public string name { get; set; }
            public string chargeName { get; set; }
            /// <summary>
            /// Third comma field split on '-' and parsed by stringToInt_Array; a piece that is not
            /// a number makes loadClass throw.
            /// </summary>
            public int[] kamokusu { get; set; }
        }

        /// <summary>
        /// 科目クラス
        /// </summary>
        public class KamokuClass
        {
            public int serial { get; set; }
            public string name { get; set; }
            /// <summary>
            /// Second comma field split on '-', e.g. "A-B" gives {"A", "B"}.
            /// </summary>
            public string[] place { get; set; }
        }

        /// <summary>
        /// 場所クラス
        /// </summary>
        public class PlaceClass
        {
            public int serial { get; set; }
            /// <summary>
            /// First comma field of a Place entry; comboPlaceA shows it before the full name.
            /// </summary>
            public string nameDef { get; set; }
            public string name { get; set; }
        }


        /// <summary>
        /// 時間割クラス
        /// </summary>
        [Serializable()]
        public class TimeTableClass
        {
            /// <summary>
            /// One cell of the timetable, keyed by kurasu (class index), weekday 0–5 and hours 0–6.
            /// The [Serializable] mark is required because buttonSave_Click writes a list of these
            /// with BinaryFormatter.
            /// </summary>
            public int kurasu { get; set; }
            public int weekday { get; set; }
            public int hours { get; set; }
            public string chargeName { get; set; }
            public string subjectName { get; set; }
            public string placename { get; set; }

            /// <summary>
            /// Cell text for the class and weekday grids: subject and place run together, with the
            /// charge on a second line. For example, subject "S", place "P" and charge "C" give
            /// "SP\nC".
            /// </summary>
            public string disp()
            {
                return (subjectName + placename + "\n" + chargeName);
            }        
            /// <summary>
            /// Same text without the charge line; flexChargeShow uses it because that grid already
            /// shows a single charge.
            /// </summary>
            public string disp1()
            {
                return (subjectName + placename);
            }        
}

        /// <summary>
        /// 時間割ファイル読み込み時に許可する型だけを通す
        /// </summary>
        private sealed class TimeTableBinder : SerializationBinder
        {
            /// <summary>
            /// Only the full type names of TimeTableClass, ArrayList and object[] map to types, and
            /// any other name in the stream throws SerializationException, which buttonLoad_Click
            /// reports. object[] is listed because an ArrayList keeps its items in an object array
            /// when serialized. The assembly name is not checked.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(TimeTableClass).FullName) return typeof(TimeTableClass);
                if (typeName == typeof(ArrayList).FullName) return typeof(ArrayList);
                if (typeName == typeof(object[]).FullName) return typeof(object[]);
                throw new SerializationException("許可されていない型です: " + typeName);
            }
        }


/*
* データフィールド
*/
public static System.Collections.ArrayList timetable;
        /// <summary>
        /// timetable holds TimeTableClass entries; charge, kurasu, place and kamoku hold the ini
        /// records in ini order and are rebuilt by loadClass.
        /// </summary>
        public static System.Collections.ArrayList charge;
        public static System.Collections.ArrayList kurasu;
        public static System.Collections.ArrayList place;
        public static System.Collections.ArrayList kamoku;


        /// <summary>
        /// Set to 0 when the edit dialog is opened from the weekday grid and to 1 when it is opened
        /// from the class grid, before the dialog is shown.
        /// </summary>
        public static int flexPos;


        /// <summary>
        /// Only builds the controls; all data setup waits for Form1_Load.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Directory of the running assembly; timetable.ini is read from here and both file dialogs
        /// start here.
        /// </summary>
        private static string GetAppPath()
        {
            FileInfo Fi = new FileInfo(Assembly.GetExecutingAssembly().Location);
            return Fi.DirectoryName;
        }


        /**************************************************************************
        * LOAD時処理
        **************************************************************************/

        private void Form1_Load(object sender, EventArgs e)
        {
            // Sync is on by default: a click in one grid moves the other grid to the same cell.
            checkSync.Checked = true;

            trialMode = false;
            initFlag = true; //初期化
            subMode = false;

            string userappPath = GetAppPath() + "\\timetable.ini";
            inif = new IniFile(userappPath);

            // checkPass compares two SetUp values with fixed strings. If it fails, the user is
            // prompted once, and a matching answer writes those values so the next start skips the
            // prompt. A wrong or cancelled answer (inputAnswer returns "" on cancel) leaves
            // trialMode on, which blocks saving only.
            if (!checkPass())
            {
                trialMode = true;
                string xans = inputAnswer("パスワードは？", "PassWord", "");
                if (xans != pass)
                {
                    MessageBox.Show("パスワードが違うので　Trial　Mode　で起動します。");
                    string mes = "ソフト名：時間割設定支援プログラム \n";
                    mes = mes + "TimeTable by Evvivo Corporation\r";
                    mes = mes + "e-mail: office@torvitix.example\r";
                    mes = mes + "購入希望者は上記アドレスにあなたのメールアドレスを\r記入してメールした後\r";
                    mes = mes + "下記振込先に　￥7，5００．－　振り込んでください\r";
                    mes = mes + " （振込手数料は差し引いてもらって結構です）\r";
                    mes = mes + "折り返しパスワードを連絡します\r";
                    mes = mes + " 振込先：　セブン銀行　カトレア支店　普通 : 0000000\r";
                    mes = mes + "口座名：　山田　太郎　(ヤマダ　タロウ）";

                    MessageBox.Show(mes);
                }
                else
                {
                    // Writes the values that checkPass tests for.
                    inif.IniWriteValue("SetUp", "A", "264");
                    inif.IniWriteValue("SetUp", "C", "19");
                    trialMode = false;
                }
            }

            // Class Num is the highest class index, so there are Num+1 classes plus one header
            // row; e.g. Num 9 gives 10 classes and 11 rows. The three flag arrays must be
            // allocated here because loadClass clears them and the owner-draw handlers read them.
            flexWeek.Rows.Count = Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 2;
            this.timetableKamoku = new bool[Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1, 6, 7];
            this.timetablePlace = new int[Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1, 6, 7];
            this.timetableCharge = new bool[Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1, 6, 7];

            // loadClass comes first because it builds the lists and fills the combos; setting
            // comboWeekday and comboKurasu there already runs flexWeekShow and flexClassShow
            // through their handlers. loadGamen then creates SubClass1, the styles and the grid
            // headers.
            loadClass();
            loadGamen();

            // Draws both grids again after loadGamen has set the row heights and headers.
            flexWeekShow();
            flexClassShow();

            // From here on, flexChargeShow draws normally.
            initFlag = false;

            // The window is shown and hidden once at startup; subMode stays false, so the first
            // click on button2 shows it again.
            SubClass1.Show();
            SubClass1.Hide();
        }

        /**************************************************************************
        * 各種設定
        **************************************************************************/
        private void loadGamen()
        {
            
            chargeFlag = false;
            // Created here rather than in the constructor, so anything that touches SubClass1,
            // such as flexAllShow, must run after loadGamen.
            SubClass1 = new SubClass();
            SubClass1.Owner = this;

            // The named styles must exist before any owner-draw pass looks them up.
            styles_Init();

            flexPos = 0;

            //初期化
            comboKurasu.SelectedIndex = 0;
            comboWeekday.SelectedIndex = 0;
            // Row headers of the weekday grid: the first two comma fields of each Class entry,
            // name and charge, on two lines in row i+1.
            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1; i++)
            {
                flexWeek[i + 1, 0] = inif.IniReadValue("Class", Convert.ToString(i)).Split(',')[0] + "\n" + inif.IniReadValue("Class", Convert.ToString(i)).Split(',')[1];
            }
            flexClass[1, 0] = "１時限";
            flexClass[2, 0] = "２時限";
            flexClass[3, 0] = "３時限";
            flexClass[4, 0] = "４時限";
            flexClass[5, 0] = "５時限";
            flexClass[6, 0] = "６時限";
            flexClass[7, 0] = "７時限";

            flexCharge[1, 0] = "１時限";
            flexCharge[2, 0] = "２時限";
            flexCharge[3, 0] = "３時限";
            flexCharge[4, 0] = "４時限";
            flexCharge[5, 0] = "５時限";
            flexCharge[6, 0] = "６時限";
            flexCharge[7, 0] = "７時限";



            // The four labels under the grids take their text from the ini Label section, keys 0
            // to 3.
            label1.Text = inif.IniReadValue("Label", "0");
            label2.Text = inif.IniReadValue("Label", "1");
            label3.Text = inif.IniReadValue("Label", "2");
            label4.Text = inif.IniReadValue("Label", "3");

//FlexGrid設定
            for (int i = 0; i < flexClass.Rows.Count; i++)
            {
                // A height of -1 returns a row to the grid default, so the DefaultSize of 32 set
                // below applies to every row except the header rows, which are set to 20.
                flexClass.Rows[i].Height = -1;
            }
            for (int i = 0; i < flexWeek.Rows.Count; i++)
            {
                flexWeek.Rows[i].Height = -1;
            }
            flexClass.Rows.DefaultSize = 32;
            flexWeek.Rows.DefaultSize = 32;
            flexCharge.Rows.DefaultSize = 32;
            flexClass.Rows[0].Height = 20;
            flexWeek.Rows[0].Height = 20;
            flexCharge.Rows[0].Height = 20;
            // flexClass is a header row plus 7 periods by a header column plus 6 weekdays;
            // flexWeek gets a header column plus 7 periods.
            flexClass.Rows.Count = 8;
            flexClass.Cols.Count = 7;
            flexWeek.Cols.Count = 8;
        }

        /**************************************************************************
        * シリアルデータ読み込み
        **************************************************************************/

        private void loadClass()
        {
            // The arrays are cleared here, so they must already be allocated, which Form1_Load
            // does.
            timetableKamoku_Init();
            timetablePlace_Init();
            timetableCharge_Init();

            kurasu = new ArrayList();
            // A Class entry reads "name,charge,counts" with the counts as dash-separated integers;
            // an entry with fewer than three comma fields throws IndexOutOfRangeException here.
            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1; i++)
            {
                string inistr = inif.IniReadValue("Class", Convert.ToString(i));
                string inikamokustr = inistr.Split(',')[2];
                string[] inikamoku = inikamokustr.Split('-');
                kurasu.Add(new KurasuClass()
                {
                    serial = i,
                    name = inistr.Split(',')[0],
                    chargeName = inistr.Split(',')[1],
                    kamokusu = stringToInt_Array(inikamoku)
                });

            }
            charge = new ArrayList();
            // A Charge entry reads "name,subjects,maxhours".
            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Charge", "Num")) + 1; i++)
            {
                string inistr = inif.IniReadValue("Charge", Convert.ToString(i));
                string inikamokustr = inistr.Split(',')[1];
                string[] inikamoku = inikamokustr.Split('-');
                string inimaxhourstr = inistr.Split(',')[2];
                charge.Add(new ChargeClass()
                {
                    serial = i,
                    name = inistr.Split(',')[0],
                    kamoku = inikamoku,
                    maxhours = inimaxhourstr
                });
            }
            kamoku = new ArrayList();
            // A Subject entry reads "name,places".
            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Subject", "Num")) + 1; i++)
            {
                string inistr = inif.IniReadValue("Subject", Convert.ToString(i));
                string inikamokustr = inistr.Split(',')[1];
                string[] inikamoku = inikamokustr.Split('-');
                kamoku.Add(new KamokuClass()
                {
                    serial = i,
                    name = inistr.Split(',')[0],
                    place = inikamoku
                });
            }

            place = new ArrayList();
            // A Place entry reads "abbreviation,name"; the first field goes to nameDef and the
            // second to name.
            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Place", "Num")) + 1; i++)
            {
                string inistr = inif.IniReadValue("Place", Convert.ToString(i));
                string iniplacestr = inistr.Split(',')[1];
                string shoryaku = inistr.Split(',')[0];
                place.Add(new PlaceClass()
                {
                    serial = i,
                    nameDef = shoryaku,
                    name = iniplacestr
                });
            }

            // Adds one blank entry for each weekday, period and class, 6 × 7 × (Num+1) in all;
            // e.g. 10 classes give 420 entries. Every display method reads the grid by position
            // and relies on exactly this set of keys.
            timetable = new ArrayList();
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    // 時間割全部初期化

                    for (int k = 0; k < Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1; k++)
                    {
                        // The blanks are full-width spaces, four for the charge, three for the
                        // subject and one for the place; checkChargeDouble's Trim treats the
                        // charge blank as empty.
                        timetable.Add(new TimeTableClass()
                        {
                            kurasu = k,
                            weekday = i,
                            hours = j,
                            chargeName = "　　　　",
                            subjectName = "　　　",
                            placename = "　",
                        });
                    }
                }
            }

            //プルダウン設定
            comboWeekday.SelectedIndex = 0;

            // Setting comboWeekday's index just above raised SelectedIndexChanged and ran
            // flexWeekShow, which is why timetable is built before it.
            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1; i++)
            {
                this.comboKurasu.Items.Add(inif.IniReadValue("Class", Convert.ToString(i)).Split(',')[0]);
            }
            // Same for comboKurasu: this change runs flexClassShow.
            comboKurasu.SelectedIndex = 0;

            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Subject", "Num")) + 1; i++)
            {
                this.comboKamoku.Items.Add(inif.IniReadValue("Subject", Convert.ToString(i)).Split(',')[0]);
            }
            comboKamoku.SelectedIndex = 0;

            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Charge", "Num")) + 1; i++)
            {
                this.comboCharge.Items.Add(inif.IniReadValue("Charge", Convert.ToString(i)).Split(',')[0]);
                // comboChargeA gets the same names in the same order, so its index equals
                // ChargeClass.serial.
                this.comboChargeA.Items.Add(inif.IniReadValue("Charge", Convert.ToString(i)).Split(',')[0]);
            }
            comboCharge.SelectedIndex = 0;
            comboChargeA.SelectedIndex = 0;

            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Place", "Num")) + 1; i++)
            {
                // Each item is the abbreviation, a full-width space, then the name; flexChargeShow
                // compares the first character of this text with placename.
                this.comboPlaceA.Items.Add(inif.IniReadValue("Place", Convert.ToString(i)).Split(',')[0] + "　" + inif.IniReadValue("Place", Convert.ToString(i)).Split(',')[1]);
            }
            comboPlaceA.SelectedIndex = 0;


            // The lower grid starts in charge mode, and both filter combos stay hidden until their
            // check boxes are ticked.
            radioCharge.Checked = true;
            checkKamoku.Checked = false;
            checkCharge.Checked = false;
            comboKamoku.Visible = false;
            comboCharge.Visible = false;

        }




        /**************************************************************************
        * セットタイムテーブル
        **************************************************************************/
        private void setTimeTable()
        {
            // 時間割セット
            int thissno = findTimeTable();
            // Removing the entry and appending a new one keeps one entry per key but moves it to
            // the end of the list, so list order is not key order; the display queries sort for
            // that reason. If no entry matches, nothing is stored.
            if (thissno > -1)
            {
                timetable.RemoveAt(thissno);
                timetable.Add(new TimeTableClass()
                {
                    kurasu = classNow,
                    weekday = weekNow,
                    hours = hourNow,
                    chargeName = chargeNow,
                    subjectName = subjectNow,
                    placename = placeNow
                });
            }
        }
        /**************************************************************************
        * FindTemeTable
        **************************************************************************/
        private int findTimeTable()
        {
            // Scans the list in order and returns the position of the first entry whose class,
            // weekday and period equal the current statics, or -1.
            foreach (var item in timetable)
            {
                var tm = (TimeTableClass)item;
                if (tm.kurasu == classNow &
                    tm.weekday == weekNow &
                    tm.hours == hourNow)
                {
                    return timetable.IndexOf(item);
                }
            }

            return -1;
        }
        /**************************************************************************
        * タイムテーブル表示（曜日指定）
        **************************************************************************/
        private void flexWeekShow()
        {
            // Takes the entries for the chosen weekday, sorted by class and then period, so class
            // j period k lands at index j*7+k. For example, class 2 period 3 is index 17 and goes
            // to row 3, column 4. This needs exactly seven entries per class for that weekday.
            string[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                              where tm.weekday == comboWeekday.SelectedIndex
                              orderby tm.kurasu, tm.hours
                              select tm.disp()).ToArray();
            for (int j = 0; j < Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1; j++)
            {
                for (int k = 0; k < 7; k++)
                {
                    flexWeek[j + 1, k + 1] = work1[j * 7 + k];
                }
            }
            flexWeek.Refresh();
        }

        /**************************************************************************
        * タイムテーブル表示（曜日指定）
        **************************************************************************/
        private void flexWeekShow(int i, int k)
        {
            // Single-cell variant: selects the entry at class i, period k of the chosen weekday
            // and writes the query result into row i+1, column k+1.
            string[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                              where tm.kurasu == i
                                  & tm.hours == k
                                  & tm.weekday == comboWeekday.SelectedIndex
                              select tm.disp()).ToArray();

            flexWeek[i + 1, k + 1] = work1;
            flexWeek.Refresh();
        }
        /**************************************************************************
        * タイムテーブル表示（クラス指定）
        **************************************************************************/
        private void flexClassShow()
        {
            // Takes the entries of the chosen class, sorted by period and then weekday, so period
            // i weekday j sits at index i*6+j. For example, period 2 weekday 4 is index 16 and
            // goes to row 3, column 5.
            string[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                              where tm.kurasu == comboKurasu.SelectedIndex
                              orderby tm.hours, tm.weekday
                              select tm.disp()).ToArray();
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    flexClass[i + 1, j + 1] = work1[i * 6 + j];
                }
            }
            flexClass.Refresh();
        }
        /**************************************************************************
        * タイムテーブル表示（クラス指定）
        **************************************************************************/
        private void flexClassShow(int i, int k)
        {
            // Single-cell variant for period i, weekday k of the chosen class, written at row i+1,
            // column k+1.
            string[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                              where tm.hours == i
                              & tm.weekday == k
                              & tm.kurasu == comboKurasu.SelectedIndex
                              select tm.disp()).ToArray();
            flexClass[i + 1, k + 1] = work1;
            flexClass.Refresh();
        }

        /**************************************************************************
        * 文字列配列→整数配列
        **************************************************************************/
        private int[] stringToInt_Array(string[] p)
        {
            // Each element goes through Convert.ToInt32, so an empty or non-numeric piece throws;
            // e.g. {"2","3"} gives {2,3}.
            int uu = p.Length;
            int[] tt = new int[uu];
            for (int i = 0; i < uu; i++)
            {
                tt[i] = Convert.ToInt32(p[i]);
            }
            return tt;
        }
        /**************************************************************************
        * 終了
        **************************************************************************/
        private void buttonQuit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void checkKamoku_CheckedChanged(object sender, EventArgs e)
        {
            // The flags are cleared on every toggle; they are rebuilt only when a subject is
            // committed in comboKamoku or after an edit.
            timetableKamoku_Init();
            if (checkKamoku.Checked)
            {
                comboKamoku.Visible = true;
                // No subject is preselected, so ticking the box shows no highlight until one is
                // chosen.
                comboKamoku.SelectedIndex = -1;
            }
            else
            {
                comboKamoku.Visible = false;
                comboKamoku.SelectedIndex = -1;

                timetableKamoku_Init();
                // Unticking also clears the charge flags when the charge filter is off as well.
                if (!checkCharge.Checked) timetableCharge_Init();
            }
        }

        private void checkCharge_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors checkKamoku_CheckedChanged for the charge filter, then redraws both grids so
            // the cleared flags show at once.
            timetableCharge_Init();
            if (checkCharge.Checked)
            {
                comboCharge.Visible = true;
                comboCharge.SelectedIndex = -1;
            }
            else
            {
                comboCharge.Visible = false;
                comboCharge.SelectedIndex = -1;

                if (!checkKamoku.Checked) timetableKamoku_Init();
                timetableCharge_Init();
            }
            flexWeek.Refresh();
            flexClass.Refresh();
        }

        /**************************************************************************
        * ＤＯＵＢＬＥＣＬＩＣＫ（ｆｌｅｘＷｅｅｋ）
        **************************************************************************/
        private void flexWeek_DoubleClick(object sender, EventArgs e)
        {
            // The weekday comes from comboWeekday; the clicked row is the class plus 1 and the
            // column is the period plus 1.
            flexPos = 0;
            weekNow = comboWeekday.SelectedIndex;
            classNow = flexWeek.Row - 1;
            hourNow = flexWeek.Col - 1;

            // After the dialog closes, chargeNow, subjectNow and placeNow are read as the new
            // content of the cell.
            KomaDialog formKoma = new KomaDialog();
            if (formKoma.ShowDialog(this) == DialogResult.OK)
            {
                // If the same charge is already placed in another class at this weekday and
                // period, the user is asked to confirm, with No as the default; No leaves the
                // timetable unchanged.
                if (checkChargeDouble())
                {
                    DialogResult dialogR = MessageBox.Show("担当者が重複しています。登録しますか？",
                        "担当者重複", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2);
                    if (dialogR == DialogResult.No)
                    {
                        formKoma.Dispose();
                        return;
                    }
                }
                // The dash marker in subjectNow means nothing is stored: it is reset to the
                // three-space blank and the method returns.
                if (subjectNow == "－－－")
                {
                    subjectNow = "　　　";
                    formKoma.Dispose();
                    return;
                }

            }
            // The marker check and the store below also run when the dialog did not return OK;
            // setTimeTable then writes whatever the statics hold.
            formKoma.Dispose();
            if (subjectNow == "－－－")
            {
                subjectNow = "　　　";
                return;
            }
            setTimeTable();

            // 選択済科目がセットされていたらＯＮ
            if (checkKamoku.Checked & comboKamoku.SelectedIndex > -1)
            {
                // After the store, the subject flags are rebuilt over the whole list so the
                // changed cell gains or loses its red text; the charge flags are rebuilt the same
                // way below.
                timetableKamoku_Init();
                TimeTableClass[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                                          select tm).ToArray();
                foreach (TimeTableClass tm in work1)
                {
                    if (tm.subjectName == comboKamoku.SelectedItem.ToString())
                    {
                        this.timetableKamoku.SetValue(true, tm.kurasu, tm.weekday, tm.hours);
                    }
                }
            }

            if (checkCharge.Checked & comboCharge.SelectedIndex > -1)
            {
                timetableCharge_Init();
                TimeTableClass[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                                          select tm).ToArray();
                foreach (TimeTableClass tm in work1)
                {
                    if (tm.chargeName == comboCharge.SelectedItem.ToString())
                    {
                        this.timetableCharge.SetValue(true, tm.kurasu, tm.weekday, tm.hours);
                    }
                }
            }


            // Redraws both grids, the lower grid and SubClass1.
            flexAllShow();

        }
        /**************************************************************************
        * ＤＯＵＢＬＥＣＬＩＣＫ（ｆｌｅｘＣｌａｓｓ）
        **************************************************************************/
        private void flexClass_DoubleClick(object sender, EventArgs e)
        {
            // Class-grid variant: the weekday comes from the column, the class from comboKurasu
            // and the period from the row; the rest of the flow matches flexWeek_DoubleClick.
            flexPos = 1;
            weekNow = flexClass.Col - 1;
            classNow = comboKurasu.SelectedIndex;
            hourNow = flexClass.Row - 1;

            KomaDialog formKoma = new KomaDialog();
            if (formKoma.ShowDialog(this) == DialogResult.OK)
            {
                if (checkChargeDouble())
                {
                    DialogResult dialogR = MessageBox.Show("担当者が重複しています。登録しますか？",
                        "担当者重複", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2);
                    if (dialogR == DialogResult.No)
                    {
                        formKoma.Dispose();
                        return;
                    }
                }
                if (subjectNow == "－－－")
                {
                    subjectNow = "　　　";
                    formKoma.Dispose();
                    return;
                }

            }
            formKoma.Dispose();
            if (subjectNow == "－－－")
            {
                subjectNow = "　　　";
                return;
            }
            setTimeTable();

            // 選択済科目がセットされていたらＯＮ
            if (checkKamoku.Checked & comboKamoku.SelectedIndex > -1)
            {
                timetableKamoku_Init();
                TimeTableClass[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                                          select tm).ToArray();
                foreach (TimeTableClass tm in work1)
                {
                    if (tm.subjectName == comboKamoku.SelectedItem.ToString())
                    {
                        this.timetableKamoku.SetValue(true, tm.kurasu, tm.weekday, tm.hours);
                    }
                }
            }

            if (checkCharge.Checked & comboCharge.SelectedIndex > -1)
            {
                timetableCharge_Init();
                TimeTableClass[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                                          select tm).ToArray();
                foreach (TimeTableClass tm in work1)
                {
                    if (tm.chargeName == comboCharge.SelectedItem.ToString())
                    {
                        this.timetableCharge.SetValue(true, tm.kurasu, tm.weekday, tm.hours);
                    }
                }
            }


            flexAllShow();

        }

        private void radioCharge_CheckedChanged(object sender, EventArgs e)
        {


            // Only hides or shows the place combo; the charge combo and the balance label are
            // toggled in radioPlace_CheckedChanged, which also fires when the pair switches.
            if (radioCharge.Checked)
            {
                comboPlaceA.Visible = false;
            }
            else
            {
                comboPlaceA.Visible = true;
            }
        }

        private void radioPlace_CheckedChanged(object sender, EventArgs e)
        {

            // Runs both when checked and when unchecked, so every switch between charge and place
            // mode ends with the lower grid redrawn.
            if (radioPlace.Checked)
            {
                comboChargeA.Visible = false;
                labelChargeBal.Visible = false;
            }
            else
            {
                comboChargeA.Visible = true;
                labelChargeBal.Visible = true;
            }
            // ここで場所初期化
            timetablePlace_Init();
            flexChargeShow();
        }
        /// <summary>
        /// The reset loops cover Num+1 classes × 6 weekdays × 7 periods, matching the sizes
        /// allocated in Form1_Load.
        /// </summary>
        private void timetableKamoku_Init()
        {
            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    for (int k = 0; k < 7; k++)
                    {
                        this.timetableKamoku.SetValue(false, i, j, k);

                    }
                }
            }
        }
        private void timetablePlace_Init()
        {
            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    for (int k = 0; k < 7; k++)
                    {
                        this.timetablePlace.SetValue(0, i, j, k);

                    }
                }
            }
        }
        private void timetableCharge_Init()
        {
            for (int i = 0; i < Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    for (int k = 0; k < 7; k++)
                    {
                        this.timetableCharge.SetValue(false, i, j, k);

                    }
                }
            }
        }



        /**************************************************************************
        * Styles定義
        **************************************************************************/
        private void styles_Init()
        {
            // The owner-draw handlers look up these style names. Each main grid has four styles,
            // for none, subject, charge and both (boolValue 0 to 3); red text marks a subject
            // match and a light blue background marks a charge match.
            flexWeek.Styles.Add("StyleBaseWeek");
            flexWeek.Styles["StyleBaseWeek"].BackColor = Color.White;
            flexWeek.Styles["StyleBaseWeek"].ForeColor = Color.Black;
            flexWeek.Styles.Add("StyleKamokuWeek");
            flexWeek.Styles["StyleKamokuWeek"].BackColor = Color.White;
            flexWeek.Styles["StyleKamokuWeek"].ForeColor = Color.Red;
            flexWeek.Styles.Add("StyleChargeWeek");
            flexWeek.Styles["StyleChargeWeek"].BackColor = Color.LightBlue;
            flexWeek.Styles["StyleChargeWeek"].ForeColor = Color.Black;
            flexWeek.Styles.Add("StyleBothWeek");
            flexWeek.Styles["StyleBothWeek"].BackColor = Color.LightBlue;
            flexWeek.Styles["StyleBothWeek"].ForeColor = Color.Red;

            flexClass.Styles.Add("StyleBaseClass");
            flexClass.Styles["StyleBaseClass"].BackColor = Color.White;
            flexClass.Styles["StyleBaseClass"].ForeColor = Color.Black;
            flexClass.Styles.Add("StyleKamokuClass");
            flexClass.Styles["StyleKamokuClass"].BackColor = Color.White;
            flexClass.Styles["StyleKamokuClass"].ForeColor = Color.Red;
            flexClass.Styles.Add("StyleChargeClass");
            flexClass.Styles["StyleChargeClass"].BackColor = Color.LightBlue;
            flexClass.Styles["StyleChargeClass"].ForeColor = Color.Black;
            flexClass.Styles.Add("StyleBothClass");
            flexClass.Styles["StyleBothClass"].BackColor = Color.LightBlue;
            flexClass.Styles["StyleBothClass"].ForeColor = Color.Red;

            // Red text for a charge placed more than once at one weekday and period, black
            // otherwise.
            flexCharge.Styles.Add("StyleDblCharge");
            flexCharge.Styles["StyleDblCharge"].ForeColor = Color.Red;
            flexCharge.Styles.Add("StyleSglCharge");
            flexCharge.Styles["StyleSglCharge"].ForeColor = Color.Black;

        }

        /**************************************************************************
        * 時間割設定ファイルセーブ
        **************************************************************************/

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Trial mode blocks saving only; loading still works.
            if (trialMode)
            {
                MessageBox.Show("ＴｒｉａｌＭｏｄｅでは登録が出来ません");
                return;

            }

                saveFileDialog1.InitialDirectory = GetAppPath();
            this.saveFileDialog1.Filter = "TIM file (*.TIM) |*.TIM";
            this.saveFileDialog1.Title = "時間割ファイルセーブ";
            this.saveFileDialog1.FilterIndex = 1;
            this.saveFileDialog1.RestoreDirectory = true;
            // FileMode.Create overwrites an existing file. The whole timetable list is written as
            // one object graph; a SerializationException is shown and rethrown, and the stream is
            // closed either way.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // ファイル・ストリームの作成
                FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.Create);
                // バイナリ・フォーマッタの作成
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                try
                {
                    // 直列化して保存する
                    f.Serialize(fs, timetable);
                }
                catch (SerializationException exc)
                {
                    MessageBox.Show("エラーが発生しました(timetable)　　" + exc.Message);
                    throw;
                }
                finally
                {
                    fs.Close();
                }
            }

        }
        /**************************************************************************
        * 時間割設定ファイルロード
        **************************************************************************/

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            // A new dialog is built here, while saving uses the designer's saveFileDialog1.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = GetAppPath();
            ofd.Filter = "TIM file (*.TIM) |*.TIM";
            ofd.Title = "時間割ファイルロード";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // ファイル・ストリームの作成
                FileStream fs = new FileStream(ofd.FileName, FileMode.Open);
                // バイナリ・フォーマッタの作成
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder limits the types the stream may name, as set out in TimeTableBinder.
                f.Binder = new TimeTableBinder();
                // The loaded list replaces timetable outright; the display code then expects one
                // entry for each class, weekday and period of the class count in the current ini.
                try
                {
                    // 直列化された内容を元に戻す
                    timetable = (ArrayList)f.Deserialize(fs);
                }
                catch (SerializationException exc)
                {
                    MessageBox.Show("エラーが発生しました(timetable)　　" + exc.Message);
                    // Rethrown after the message; the assignment never ran, so the previous list
                    // stays in place.
                    throw;
                }
                finally
                {
                    fs.Close();
                }


                // Reached only after a successful load.
                flexAllShow();
            }
        }

        /// <summary>
        /// Full redraw. SubClass1 must exist, so this can run only after loadGamen.
        /// </summary>
        private void flexAllShow()
        {
            flexWeekShow();
            flexClassShow();
            flexChargeShow();
            SubClass1.flexSubjClassShow();

        }

        /**************************************************************************
        * 科目クラスを別ウインドウで表示
        **************************************************************************/
        private void button2_Click(object sender, EventArgs e)
        {
            if (subMode == false)
            {
                SubClass1.Show();
                subMode = true;
            }
            else
            {
                SubClass1.Hide();
                subMode = false;
            }
        }


        /**************************************************************************
        *担当者別持ち時間表示
        **************************************************************************/
        private void flexChargeShow()
        {
            if (initFlag) return;
            // Charge mode: each cell (row = period+1, column = weekday+1) shows the class name,
            // subject and place of the entry whose charge equals comboChargeA's item. When several
            // classes match, the last one in list order is shown.
            if (radioCharge.Checked)
            {
                for (int j = 0; j < 7; j++)
                {
                    for (int k = 0; k < 6; k++)
                    {
                        flexCharge[j + 1, k + 1] = "　　　　\n　　　　";
                        TimeTableClass[] work1 = (from tm1 in timetable.Cast<TimeTableClass>()
                                                  where tm1.hours == j
                                                    & tm1.weekday == k
                                              & tm1.chargeName == (string)comboChargeA.SelectedItem
                                                  select tm1).ToArray();
                        foreach (TimeTableClass tm in work1)
                        {
                            KurasuClass[] clsnm = (from kc in kurasu.Cast<KurasuClass>()
                                                   where kc.serial == tm.kurasu
                                                   select kc).ToArray();
                            foreach (KurasuClass kls in clsnm)
                            {
                                flexCharge[j + 1, k + 1] = kls.name + "\n" + tm.disp1();
                            }
                        }
                    }
                }
                // serial equals the combo index, so this picks the maxhours of the selected
                // charge. For example, 5 entries with that charge and maxhours "18" show "5/18".
                ChargeClass[] cc = (from chrgs in charge.Cast<ChargeClass>()
                                    where chrgs.serial == comboChargeA.SelectedIndex
                                    select chrgs).ToArray();
                foreach (ChargeClass chg in cc)
                {
                    chours = chg.maxhours;
                }
                int Hours;
                // The count spans all weekdays and periods.
                TimeTableClass[] tcr = (from tm1 in timetable.Cast<TimeTableClass>()
                                        where tm1.chargeName == comboChargeA.SelectedItem.ToString()
                                        select tm1).ToArray();
                Hours = tcr.Count();
                labelChargeBal.Text = Hours.ToString() + "/" + chours;

            }
            else
            {
                // Place mode: each cell shows how many entries use the place at that weekday and
                // period, comparing placename with the first character of the comboPlaceA item;
                // e.g. an item starting with "A" matches placename "A".
                for (int j = 0; j < 7; j++)
                {
                    for (int k = 0; k < 6; k++)
                    {
                        int hours;
                        TimeTableClass[] tcr = (from tm1 in timetable.Cast<TimeTableClass>()
                                                where tm1.hours == j
                                                    & tm1.weekday == k
                                                    & tm1.placename == Convert.ToString(comboPlaceA.SelectedItem).Substring(0, 1)
                                                select tm1).ToArray();
                        hours = tcr.Count();
                        flexCharge[j + 1, k + 1] = hours.ToString();
                    }
                }
            }
            flexCharge.Refresh();
        }
        /**************************************************************************
        * 印刷ボタン(曜日指定)
        **************************************************************************/
        private void buttonFlex1_Click(object sender, EventArgs e)
        {
            // Prints the weekday grid fitted to the page width, headed with the chosen weekday.
            this.flexWeek.PrintGrid("曜日指定　時間割", C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth, comboWeekday.SelectedItem + "　時間割", "");
        }

        /**************************************************************************
        * 印刷ボタン（クラス指定）
        **************************************************************************/
        private void buttonPrintFlex_Click(object sender, EventArgs e)
        {
            this.flexClass.PrintGrid("クラス指定　時間割", C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth, comboKurasu.SelectedItem + "　時間割", "");

        }

        /**************************************************************************
        * 印刷ボタン（担当場所指定）
        **************************************************************************/
        private void buttonPrintFlex2_Click(object sender, EventArgs e)
        {
            // The print header follows the mode; in charge mode it adds the hours balance from
            // labelChargeBal.
            if (radioCharge.Checked)
            {
                this.flexCharge.PrintGrid("担当指定　時間割", C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth, comboWeekday.SelectedItem + "担当指定　時間割　" + labelChargeBal.Text, "");
            }
            else
            {
                this.flexCharge.PrintGrid("場所指定　時間割", C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth, comboPlaceA.SelectedItem + "場所指定　時間割", "");
            }
        }

        /**************************************************************************
        * 担当者重複チェック　重複ならtrue
        **************************************************************************/
        private bool checkChargeDouble()
        {
            // Trim removes the full-width spaces of the blank charge, so an empty cell never
            // counts as a duplicate.
            if (chargeNow.Trim() == "")
            {
                return false;
            }
            else
            {
                // Looks for the same weekday, period and charge in any other class; the current
                // class's own entry is excluded so that saving a cell again does not count as a
                // duplicate.
                TimeTableClass[] tm1 = (from tm in timetable.Cast<TimeTableClass>()
                                        where tm.weekday == weekNow
                                      & tm.hours == hourNow
                                      & tm.chargeName == chargeNow
                                      & tm.kurasu != classNow
                                        select tm).ToArray();
                if (tm1.Count() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /**************************************************************************
        * リフレッシュ（担当者別持ち時間）ためし
        **************************************************************************/
        private void flexCharge_Click(object sender, EventArgs e)
        {
            // Redraws the lower grid.
            flexChargeShow();
        }
        /**************************************************************************
        * 全削除
        **************************************************************************/
        private void button1_Click(object sender, EventArgs e)
        {
            // Rebuilds the same 6 × 7 × (Num+1) blank entries as loadClass without asking for
            // confirmation, then redraws all views; the highlight flags are left as they were.
            timetable.Clear();

            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    // 時間割全部初期化
                    for (int k = 0; k < Convert.ToInt32(inif.IniReadValue("Class", "Num")) + 1; k++)
                    {
                        timetable.Add(new TimeTableClass()
                        {
                            kurasu = k,
                            weekday = i,
                            hours = j,
                            chargeName = "　　　　",
                            subjectName = "　　　",
                            placename = "　",
                        });
                    }
                }
            }
            flexWeekShow();
            flexClassShow();
            flexChargeShow();
            SubClass1.flexSubjClassShow();

        }

        /// <summary>
        /// For each filter that is ticked and has a selection, rebuilds its flag array from the
        /// whole list, then repaints; comboCharge_SelectionChangeCommitted runs the same steps, so
        /// a change in either filter keeps both sets of flags current.
        /// </summary>
        private void comboKamoku_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // 選択済科目がセットされていたらＯＮ
            if (checkKamoku.Checked & comboKamoku.SelectedIndex > -1)
            {
                timetableKamoku_Init();
                TimeTableClass[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                                          select tm).ToArray();
                foreach (TimeTableClass tm in work1)
                {
                    if (tm.subjectName == comboKamoku.SelectedItem.ToString())
                    {
                        this.timetableKamoku.SetValue(true, tm.kurasu, tm.weekday, tm.hours);
                    }
                }
            }

            if (checkCharge.Checked & comboCharge.SelectedIndex > -1)
            {
                timetableCharge_Init();
                TimeTableClass[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                                          select tm).ToArray();
                foreach (TimeTableClass tm in work1)
                {
                    if (tm.chargeName == comboCharge.SelectedItem.ToString())
                    {
                        this.timetableCharge.SetValue(true, tm.kurasu, tm.weekday, tm.hours);
                    }
                }
            }
            flexClass.Refresh();
            flexWeek.Refresh();
        }

        private void comboCharge_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // 選択済科目がセットされていたらＯＮ
            if (checkKamoku.Checked & comboKamoku.SelectedIndex > -1)
            {
                timetableKamoku_Init();
                TimeTableClass[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                                          select tm).ToArray();
                foreach (TimeTableClass tm in work1)
                {
                    if (tm.subjectName == comboKamoku.SelectedItem.ToString())
                    {
                        this.timetableKamoku.SetValue(true, tm.kurasu, tm.weekday, tm.hours);
                    }
                }
            }

            if (checkCharge.Checked & comboCharge.SelectedIndex > -1)
            {
                timetableCharge_Init();
                TimeTableClass[] work1 = (from tm in timetable.Cast<TimeTableClass>()
                                          select tm).ToArray();
                foreach (TimeTableClass tm in work1)
                {
                    if (tm.chargeName == comboCharge.SelectedItem.ToString())
                    {
                        this.timetableCharge.SetValue(true, tm.kurasu, tm.weekday, tm.hours);
                    }
                }
            }
            flexClass.Refresh();
            flexWeek.Refresh();
        }

        /// <summary>
        /// Redraws the lower grid for the new charge.
        /// </summary>
        private void comboChargeA_SelectionChangeCommitted(object sender, EventArgs e)
        {
            flexChargeShow();
        }

        private void comboPlaceA_SelectionChangeCommitted(object sender, EventArgs e)
        {
            flexChargeShow();
        }



        /// <summary>
        /// A click clears the combo's selection, so when the list opens nothing is chosen and
        /// picking any item, even the one shown before, counts as a new selection.
        /// </summary>
        private void comboKamoku_Click(object sender, EventArgs e)
        {
            comboKamoku.SelectedIndex = -1;
        }

        private void comboCharge_Click(object sender, EventArgs e)
        {
            comboCharge.SelectedIndex = -1;
        }

        private void comboChargeA_Click(object sender, EventArgs e)
        {
            comboChargeA.SelectedIndex = -1;
        }

        private void comboPlaceA_Click(object sender, EventArgs e)
        {
            comboPlaceA.SelectedIndex = -1;
        }

        private bool checkPass()
        {

            // Both SetUp values must match for true; & evaluates both reads.
            if (inif.IniReadValue("SetUp", "A") == "264" & inif.IniReadValue("SetUp", "C") == "19")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private string inputAnswer(string qest, string mes, string def)
        // パスワード用のダイアログ呼び出し　入力があればＯＫを返す
        {
            // ImeMode.Off keeps the Japanese input method from composing the typed text. The
            // answer is returned only on OK; any other result gives "".
            inputDialog indlg = new inputDialog();
            indlg.imm = ImeMode.Off;
            indlg.Text = mes;
            indlg.labelstring = qest;
            indlg.def = def;
            if (indlg.ShowDialog(this) == DialogResult.OK)
            {
                string ret = indlg.answerstring;
                indlg.Dispose();
                return ret;
            }
            else
            {
                indlg.Dispose();
                return "";
            }
        }
        /// <summary>
        /// Charge of the last Shift-clicked cell; it keeps its value between clicks.
        /// </summary>
        public string tempstr;

        private void flexWeek_Click(object sender, EventArgs e)
        {
            weekNow = comboWeekday.SelectedIndex;
            classNow = flexWeek.Row - 1;
            hourNow = flexWeek.Col - 1;

            // Shift+click copies the clicked cell's charge into tempstr, switches the lower grid
            // to charge mode, selects that charge and shows its schedule; the sync step below is
            // skipped.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                IEnumerable<TimeTableClass> ww = timetable.Cast<TimeTableClass>()
                    .Where(tm => tm.weekday == weekNow 
                        & tm.kurasu == classNow 
                        & tm.hours == hourNow);
                foreach (TimeTableClass tm in ww)
                {
                    tempstr = tm.chargeName;
                }

                radioCharge.Checked = true;
                comboChargeA.SelectedItem = tempstr;
                flexChargeShow();
                return;
            }

            // Sync moves the class grid to the clicked class, whose SelectedIndexChanged already
            // redraws it, and selects row hourNow+1, column weekNow+1 there.
            if (checkSync.Checked)
            {
                comboKurasu.SelectedIndex = classNow;
                flexClassShow();

                var w = flexClass.GetCellRange(hourNow + 1, weekNow + 1);
                flexClass.Select(w, false);
                flexClass.Refresh();
            }
        }

        private void flexClass_Click(object sender, EventArgs e)
        {
            // The mapping matches flexClass_DoubleClick: weekday from the column, period from the
            // row.
            weekNow = flexClass.Col - 1;
            classNow = comboKurasu.SelectedIndex;
            hourNow = flexClass.Row - 1;


            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                IEnumerable<TimeTableClass> ww = timetable.Cast<TimeTableClass>()
                                       .Where(tm => tm.weekday == weekNow
                                           & tm.kurasu == classNow
                                           & tm.hours == hourNow);
                foreach (TimeTableClass tm in ww)
                {
                    tempstr = tm.chargeName;
                }

                radioCharge.Checked = true;
                comboChargeA.SelectedItem = tempstr;
                flexChargeShow();
                return;
            }

            if (checkSync.Checked)
            {
                // Reverse sync: the weekday grid switches to the clicked weekday and selects row
                // classNow+1, column hourNow+1.
                comboWeekday.SelectedIndex = weekNow;
                flexWeekShow();

                var w = flexWeek.GetCellRange(classNow + 1, hourNow + 1);
                flexWeek.Select(w, false);
                flexWeek.Refresh();
            }
        }


        //	１：担当者
        //	２：科目
        //	３：両方


        private void flexWeek_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // The header row and column keep their default style. A data cell at row r, column c
            // reads flags [r-1, chosen weekday, c-1], and boolValue turns them into 0 to 3; e.g. a
            // subject match alone gives 2 and StyleKamokuWeek.
            int rr = e.Row;
            int cc = e.Col;
            if (rr == 0 || cc == 0) return;

                int ii = boolValue((bool)this.timetableKamoku.GetValue(rr - 1,
                comboWeekday.SelectedIndex, cc - 1),
                (bool)this.timetableCharge.GetValue(rr - 1,
                comboWeekday.SelectedIndex, cc - 1));

            switch (ii)
            {
                case 3:
                    e.Style = this.flexWeek.Styles["StyleBothWeek"];
                    break;
                case 2:
                    e.Style = this.flexWeek.Styles["StyleKamokuWeek"];
                    break;
                case 1:
                    e.Style = this.flexWeek.Styles["StyleChargeWeek"];
                    break;
                case 0:
                    e.Style = this.flexWeek.Styles["StyleBaseWeek"];
                    break;
                default:
                    break;
            }

        }

        private void flexClass_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // The indices swap here: class from comboKurasu, weekday from the column, period from
            // the row.
            int rr = e.Row;
            int cc = e.Col;
            if (rr == 0 || cc == 0) return;

                int ii = boolValue((bool)this.timetableKamoku.GetValue(comboKurasu.SelectedIndex,
                cc - 1,
                rr - 1),
                (bool)this.timetableCharge.GetValue(comboKurasu.SelectedIndex,
                cc - 1,
                rr - 1));
            switch (ii)
            {
                case 3:
                    e.Style = this.flexClass.Styles["StyleBothClass"];
                    break;
                case 2:
                    e.Style = this.flexClass.Styles["StyleKamokuClass"];
                    break;
                case 1:
                    e.Style = this.flexClass.Styles["StyleChargeClass"];
                    break;
                case 0:
                    e.Style = this.flexClass.Styles["StyleBaseClass"];
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 担当者設定を2桁へ
        /// </summary>
        /// <param name="p2">科目一致</param>
        /// <param name="p1">担当者一致</param>
        /// <returns>整数</returns>
        private int boolValue(bool p2, bool p1)
        {
            // A subject match adds 2 and a charge match adds 1, so both give 3 and neither gives
            // 0.
            int rint = 0;
            if (p2)
            {
                rint = rint + 2;
            }
            if (p1)
            {
                rint = rint + 1;
            }
            return rint;
        }

        /// <summary>
        /// Redraws the weekday grid; this also fires when loadClass or flexClass_Click set the
        /// index.
        /// </summary>
        private void comboWeekday_SelectedIndexChanged(object sender, EventArgs e)
        {
            flexWeekShow();
        }

        private void comboKurasu_SelectedIndexChanged(object sender, EventArgs e)
        {
            flexClassShow();
        }

        private void flexCharge_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // Place mode keeps the default style. Charge mode counts the entries for the selected
            // charge at the cell's period (row-1) and weekday (column-1), and a count above one
            // turns the text red.
            if (radioPlace.Checked) return;
                int rr = e.Row;
                int cc = e.Col;
                if (rr == 0 || cc == 0) return;
                int ii;
                TimeTableClass[] tm1 = (from tm in timetable.Cast<TimeTableClass>()
                                        where tm.hours == rr-1
                                      & tm.weekday == cc-1
                                      & tm.chargeName == (string)comboChargeA.SelectedItem
                                        select tm).ToArray();
                ii = tm1.Count();
                if (ii > 1)
                {
                    e.Style = this.flexCharge.Styles["StyleDblCharge"];
                }
                else
                {
                    e.Style = this.flexCharge.Styles["StyleSglCharge"];
                }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Only records the tick in the static chargeFlag.
            if (checkBox1.Checked)
            {
                chargeFlag = true;
            }
            else
            {
                chargeFlag = false;
            }
        }
    }
}
