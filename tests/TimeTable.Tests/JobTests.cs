using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TimeTable;
using Xunit;
using static Ui;

/// <summary>
/// ../shared/JOBS.md の仕事ごとのテスト（timetable.ini は同梱のもの）
/// </summary>
public class JobTests
{
    const string Blank = "　　　　\n　　　　";

    /// <summary>グリッドが描いたセルの書式を (列, 行) ごとに集める</summary>
    static Dictionary<Point, CellStyle> Drawn(C1FlexGrid grid)
    {
        var drawn = new Dictionary<Point, CellStyle>();
        grid.OwnerDrawCell += (s, e) => drawn[new Point(e.Col, e.Row)] = e.Style;
        return drawn;
    }

    [Fact]
    public void Job01_Start_TrialNoticesThenGridsFromIni()
    {
        Run(f =>
        {
            Assert.Equal(2, Messages.Count);
            Assert.StartsWith("パスワードが違うので", Messages[0]);
            Assert.Contains("購入希望者", Messages[1]);
            var week = Grid(f, "flexWeek");
            Assert.Equal(5, week.Rows.Count);
            Assert.Equal(8, week.Cols.Count);
            Assert.Equal("１時限", week[0, 1]);
            Assert.Equal("７時限", week[0, 7]);
            Assert.Equal("1年1組\n田中", week[1, 0]);
            Assert.Equal("2年2組\n高橋", week[4, 0]);
            Assert.Equal(Blank, week[4, 7]);
            var cls = Grid(f, "flexClass");
            Assert.Equal("月", cls[0, 1]);
            Assert.Equal("土", cls[0, 6]);
            Assert.Equal("７時限", cls[7, 0]);
            Assert.Equal("火", Grid(f, "flexCharge")[0, 2]);
            Assert.Equal("時間割設定支援プログラム", Find<Label>(f, "label1").Text);
            Assert.Equal("設定は timetable.ini で変更", Find<Label>(f, "label4").Text);
        });
    }

    [Fact]
    public void Job02_WeekdayView_ShowsThatDay()
    {
        Run(f =>
        {
            Find<ComboBox>(f, "comboKurasu").SelectedIndex = 1;
            Answer(Koma("理科", "理", "高橋"));
            DoubleClick(Grid(f, "flexClass"), 3, 2);
            var weekday = Find<ComboBox>(f, "comboWeekday");
            weekday.SelectedIndex = 0;
            Assert.Equal(Blank, Grid(f, "flexWeek")[2, 3]);
            weekday.SelectedIndex = 1;
            Assert.Equal("理科理\n高橋", Grid(f, "flexWeek")[2, 3]);
        });
    }

    [Fact]
    public void Job03_ClassView_LastClassCanBeShownAndEdited()
    {
        Run(f =>
        {
            Find<ComboBox>(f, "comboKurasu").SelectedIndex = 3;
            Answer(Koma("英語", "視", "佐藤"));
            DoubleClick(Grid(f, "flexClass"), 2, 3);
            Assert.Equal("英語視\n佐藤", Grid(f, "flexClass")[2, 3]);
            Find<ComboBox>(f, "comboWeekday").SelectedIndex = 2;
            Assert.Equal("英語視\n佐藤", Grid(f, "flexWeek")[4, 2]);
        });
    }

    [Fact]
    public void Job04_EditPeriod_LandsInBothGrids_DuplicateNoAndCancelLeaveIt()
    {
        Run(f =>
        {
            var week = Grid(f, "flexWeek");
            var cls = Grid(f, "flexClass");
            Answer(Koma("数学", "普", "鈴木"));
            DoubleClick(week, 1, 1);
            Assert.Equal("数学普\n鈴木", week[1, 1]);
            Assert.Equal("数学普\n鈴木", cls[1, 1]);

            // 同じ曜日・時限の同じ担当者は確認され、「いいえ」なら入らない
            Answer(Koma("数学", "普", "鈴木"));
            Answer(d => Press(d, "No"));
            DoubleClick(week, 2, 1);
            Assert.Equal("担当者が重複しています。登録しますか？", Messages.Last());
            Assert.Equal(Blank, week[2, 1]);

            // キャンセルも、科目を選ばない OK もそのまま
            Answer(d => { Find<ComboBox>(d, "comboSubject").SelectedItem = "国語"; Press(d, "キャンセル"); });
            DoubleClick(cls, 1, 1);
            Answer(d => { Find<ComboBox>(d, "comboSubject").SelectedIndex = -1; Press(d, "OK"); });
            DoubleClick(cls, 1, 1);
            Assert.Equal("数学普\n鈴木", week[1, 1]);
            Assert.Equal("数学普\n鈴木", cls[1, 1]);
        });
    }

    [Fact]
    public void Job05_TeacherRestriction_OnlyTeachersOfTheSubjectUnlessReleased()
    {
        Run(f =>
        {
            string[] offered = null;
            Action<Form> look = d =>
            {
                Find<ComboBox>(d, "comboSubject").SelectedItem = "国語";
                offered = Find<ComboBox>(d, "comboCharge").Items.Cast<string>().ToArray();
                Press(d, "キャンセル");
            };
            Answer(look);
            DoubleClick(Grid(f, "flexWeek"), 1, 1);
            Assert.Equal(new[] { "田中", "伊藤" }, offered);
            Find<CheckBox>(f, "checkBox1").Checked = true;
            Answer(look);
            DoubleClick(Grid(f, "flexWeek"), 1, 1);
            Assert.Equal(new[] { "田中", "鈴木", "佐藤", "高橋", "伊藤", "渡辺" }, offered);
        });
    }

    [Fact]
    public void Job06_Highlight_SubjectRedTeacherBlueBoth()
    {
        Run(f =>
        {
            var week = Grid(f, "flexWeek");
            var cls = Grid(f, "flexClass");
            Answer(Koma("数学", "普", "鈴木"));
            DoubleClick(week, 1, 1);
            Answer(Koma("国語", "普", "田中"));
            DoubleClick(week, 1, 2);
            var weekDrawn = Drawn(week);
            var classDrawn = Drawn(cls);
            Find<CheckBox>(f, "checkKamoku").Checked = true;
            Choose(f, "comboKamoku", "数学");
            Find<CheckBox>(f, "checkCharge").Checked = true;
            Choose(f, "comboCharge", "鈴木");
            week.Refresh();
            cls.Refresh();
            Assert.Same(week.Styles["StyleBothWeek"], weekDrawn[new Point(1, 1)]);
            Assert.Same(week.Styles["StyleBaseWeek"], weekDrawn[new Point(2, 1)]);
            Assert.Same(cls.Styles["StyleBothClass"], classDrawn[new Point(1, 1)]);

            Choose(f, "comboCharge", "田中");
            week.Refresh();
            Assert.Same(week.Styles["StyleKamokuWeek"], weekDrawn[new Point(1, 1)]);
            Assert.Same(week.Styles["StyleChargeWeek"], weekDrawn[new Point(2, 1)]);
            Assert.Equal(Color.Red, week.Styles["StyleKamokuWeek"].ForeColor);
            Assert.Equal(Color.LightBlue, week.Styles["StyleChargeWeek"].BackColor);
        });
    }

    [Fact]
    public void Job07_TeacherView_WeekBalanceOfThatTeacherAndDoubleBookingRed()
    {
        Run(f =>
        {
            var week = Grid(f, "flexWeek");
            var charge = Grid(f, "flexCharge");
            var balance = Find<Label>(f, "labelChargeBal");
            Answer(Koma("数学", "普", "鈴木"));
            DoubleClick(week, 1, 1);
            Answer(Koma("国語", "普", "田中"));
            DoubleClick(week, 1, 2);
            Choose(f, "comboChargeA", "鈴木");
            Assert.Equal("1年1組\n数学普", charge[1, 1]);
            Assert.Equal("1/18", balance.Text);
            Choose(f, "comboChargeA", "田中");
            Assert.Equal("1年1組\n国語普", charge[2, 1]);
            Assert.Equal(Blank, charge[1, 1]);
            Assert.Equal("1/16", balance.Text);

            Answer(Koma("国語", "普", "田中"));
            Answer(d => Press(d, "Yes"));
            DoubleClick(week, 2, 2);
            Assert.Equal("2/16", balance.Text);
            var drawn = Drawn(charge);
            charge.Refresh();
            Assert.Same(charge.Styles["StyleDblCharge"], drawn[new Point(1, 2)]);
            Assert.Same(charge.Styles["StyleSglCharge"], drawn[new Point(1, 1)]);
        });
    }

    [Fact]
    public void Job08_PlaceView_CountsClassesInThatPlace()
    {
        Run(f =>
        {
            var week = Grid(f, "flexWeek");
            Answer(Koma("数学", "普", "鈴木"));
            DoubleClick(week, 1, 1);
            Answer(Koma("国語", "普", "田中"));
            DoubleClick(week, 2, 1);
            Answer(Koma("英語", "視", "佐藤"));
            DoubleClick(week, 3, 1);
            Find<RadioButton>(f, "radioPlace").Checked = true;
            Choose(f, "comboPlaceA", "普　普通教室");
            Assert.Equal("2", Grid(f, "flexCharge")[1, 1]);
            Choose(f, "comboPlaceA", "視　視聴覚室");
            Assert.Equal("1", Grid(f, "flexCharge")[1, 1]);
            Assert.Equal("0", Grid(f, "flexCharge")[1, 2]);
        });
    }

    static void Xdotool(string command)
    {
        Process.Start("xdotool", command).WaitForExit();
    }

    [Fact]
    public void Job09_ShiftClick_JumpsToThatTeacher()
    {
        Run(f =>
            {
                Answer(Koma("数学", "普", "鈴木"));
                DoubleClick(Grid(f, "flexWeek"), 1, 1);
            },
            // 実際のマウスとキーボードで Shift＋クリック（１時限の列・１行目のセルの中ほど）
            f =>
            {
                Point p = Grid(f, "flexWeek").PointToScreen(new Point(97, 36));
                Xdotool("mousemove " + p.X + " " + p.Y + " keydown shift");
            },
            f => Xdotool("click 1"),
            f => Xdotool("keyup shift"),
            f =>
            {
                Assert.Equal("鈴木", Find<ComboBox>(f, "comboChargeA").SelectedItem);
                Assert.Equal("1年1組\n数学普", Grid(f, "flexCharge")[1, 1]);
                Assert.Equal("1/18", Find<Label>(f, "labelChargeBal").Text);
            });
    }

    [Fact]
    public void Job10_Sync_OtherGridFollowsTheClickedCell()
    {
        Run(f =>
        {
            var week = Grid(f, "flexWeek");
            var cls = Grid(f, "flexClass");
            Answer(Koma("社会", "視", "伊藤"));
            DoubleClick(week, 3, 2);
            Click(week, 3, 2);
            Assert.Equal(2, Find<ComboBox>(f, "comboKurasu").SelectedIndex);
            Assert.Equal("社会視\n伊藤", cls[2, 1]);
            Assert.Equal(new Point(1, 2), new Point(cls.Col, cls.Row));
            Click(cls, 4, 5);
            Assert.Equal(4, Find<ComboBox>(f, "comboWeekday").SelectedIndex);
            Assert.Equal(new Point(4, 3), new Point(week.Col, week.Row));
        });
    }

    [Fact]
    public void Job11_SubjectClassWindow_CountsFollowEditsAndClear()
    {
        Run(f =>
        {
            Press(f, "button2");
            var sub = f.OwnedForms.OfType<SubClass>().Single();
            Assert.True(sub.Visible);
            var grid = Grid(sub, "flexSubjClass");
            Assert.Equal("数学", grid[0, 2]);
            Assert.Equal("2年2組", grid[4, 0]);
            Assert.Equal("0/4", grid[1, 2]);
            Answer(Koma("数学", "普", "鈴木"));
            DoubleClick(Grid(f, "flexWeek"), 1, 1);
            Assert.Equal("1/4", grid[1, 2]);
            Press(f, "button1");
            Assert.Equal("0/4", grid[1, 2]);
            Press(f, "button2");
            Assert.False(sub.Visible);
            // 閉じるボタンでは隠れるだけで、button2 でまた出る
            Press(f, "button2");
            sub.Close();
            Assert.False(sub.IsDisposed || sub.Visible);
            Press(f, "button2");
            Assert.True(sub.Visible);
        });
    }

    [Fact]
    public void Job12_ClearAll_BlanksEveryGrid()
    {
        Run(f =>
        {
            Find<ComboBox>(f, "comboKurasu").SelectedIndex = 3;
            Answer(Koma("体育", "体", "渡辺"));
            DoubleClick(Grid(f, "flexClass"), 7, 1);
            Choose(f, "comboChargeA", "渡辺");
            Assert.Equal("体育体\n渡辺", Grid(f, "flexWeek")[4, 7]);
            Press(f, "button1");
            Assert.Equal(Blank, Grid(f, "flexWeek")[4, 7]);
            Assert.Equal(Blank, Grid(f, "flexClass")[7, 1]);
            Assert.Equal(Blank, Grid(f, "flexCharge")[7, 1]);
            Assert.Equal("0/10", Find<Label>(f, "labelChargeBal").Text);
        });
    }

    [Fact]
    public void Job13_SaveInTrialMode_OnlyTheNotice()
    {
        // 保存のダイアログが開けば「予期しない画面」で失敗する
        Run(f =>
        {
            Answer(d => Press(d, "OK"));
            Press(f, "buttonSave");
            Assert.Equal("ＴｒｉａｌＭｏｄｅでは登録が出来ません", Messages.Last());
        });
    }

    static string WriteTim(string name, ArrayList content)
    {
        string path = Path.Combine(Path.GetTempPath(), name);
        using (var fs = new FileStream(path, FileMode.Create))
        {
            new BinaryFormatter().Serialize(fs, content);
        }
        return path;
    }

    /// <summary>ファイルを開くダイアログでファイル名を入れて「開く」</summary>
    static Action<Form> OpenFile(string path)
    {
        return d =>
        {
            d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Press(d, "Open");
        };
    }

    [Fact]
    public void Job14_Load_ShowsTheFile_RefusesOtherTypes()
    {
        var table = new ArrayList();
        for (int i = 0; i < 6; i++)
            for (int j = 0; j < 7; j++)
                for (int k = 0; k < 4; k++)
                    table.Add(new Form1.TimeTableClass { kurasu = k, weekday = i, hours = j, chargeName = "　　　　", subjectName = "　　　", placename = "　" });
        table[(1 * 7 + 2) * 4 + 3] = new Form1.TimeTableClass { kurasu = 3, weekday = 1, hours = 2, chargeName = "高橋", subjectName = "理科", placename = "理" };
        string good = WriteTim("good.TIM", table);
        string bad = WriteTim("bad.TIM", new ArrayList { new Version(1, 0) });
        // 型の違うファイルはエラー表示ののち例外のまま上へ出る（Mono ではそこでプログラムが終わる）
        var refused = Assert.Throws<Exception>(() => Run(f =>
        {
            Find<ComboBox>(f, "comboWeekday").SelectedIndex = 1;
            Find<ComboBox>(f, "comboKurasu").SelectedIndex = 3;
            Answer(OpenFile(good));
            Press(f, "buttonLoad");
            Assert.Equal("理科理\n高橋", Grid(f, "flexWeek")[4, 3]);
            Assert.Equal("理科理\n高橋", Grid(f, "flexClass")[3, 2]);

            Answer(OpenFile(bad));
            Answer(d => Press(d, "OK"));
            Press(f, "buttonLoad");
        }));
        Assert.IsType<SerializationException>(refused.InnerException);
        Assert.StartsWith("エラーが発生しました(timetable)　　許可されていない型です: System.Version", Messages.Last());
    }

    [Fact]
    public void Job15_Print_EachButtonLeavesItsPage()
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        string[] pages = { "曜日指定　時間割.png", "クラス指定　時間割.png", "担当指定　時間割.png", "場所指定　時間割.png" };
        foreach (string page in pages) File.Delete(Path.Combine(folder, page));
        Run(f =>
        {
            Press(f, "buttonFlex1");
            Press(f, "buttonPrintFlex");
            Press(f, "buttonPrintFlex2");
            Find<RadioButton>(f, "radioPlace").Checked = true;
            Press(f, "buttonPrintFlex2");
        });
        foreach (string page in pages)
        {
            using (var png = new Bitmap(Path.Combine(folder, page)))
            {
                // 見出しの帯に文字がある
                bool header = false;
                for (int x = 40; x < 400 && !header; x++)
                    for (int y = 40; y < 60 && !header; y++)
                        header = png.GetPixel(x, y).GetBrightness() < 0.5;
                Assert.True(header, page);
            }
        }
    }

    [Fact]
    public void Job16_Quit_EndsTheProgram()
    {
        Run(f =>
        {
            Press(f, "buttonQuit");
            Assert.True(f.IsDisposed);
        });
    }

    [Fact]
    public void IniFile_ReadsMissingAsEmptyAndWritesInPlace()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "[Class]\nNum=1\n\n[Label]\n0=a=b\n");
        var ini = new IniFile(path);
        Assert.Equal("", ini.IniReadValue("Class", "0"));
        Assert.Equal("", ini.IniReadValue("Test", "Num"));
        Assert.Equal("a=b", ini.IniReadValue("Label", "0"));
        ini.IniWriteValue("Class", "Num", "3");
        ini.IniWriteValue("Class", "0", "1年1組");
        ini.IniWriteValue("Test", "A", "x");
        ini = new IniFile(path);
        Assert.Equal("3", ini.IniReadValue("Class", "Num"));
        Assert.Equal("1年1組", ini.IniReadValue("Class", "0"));
        Assert.Equal("a=b", ini.IniReadValue("Label", "0"));
        Assert.Equal("x", ini.IniReadValue("Test", "A"));
        Assert.Equal("", ini.IniReadValue("Label", "Num"));
    }
}
