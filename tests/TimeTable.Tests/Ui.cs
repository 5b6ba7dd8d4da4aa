/*
 * Drives the TimeTable program in tests and plays the user's part. Run starts the program's entry
 * point on an STA thread with two WinForms timers on that thread. One timer answers each newly
 * shown modal form with the next queued answer. The other runs one step per tick once the startup
 * answers are used up and Form1 has loaded, then closes the main form. The first error from an
 * answer, a step or a thread exception closes the forms and is rethrown by Run once the thread
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TimeTable;

/// <summary>
/// テスト用の操作: Program.Main のとおりプログラムを起動し、
/// モーダル画面（パスワード、メッセージ、コマ設定、ファイル選択）には利用者のように答える
/// </summary>
static class Ui
{
    /// <summary>
    /// Answers are used in first-in, first-out order, one per distinct modal form, so Answer must
    /// be called in the order the dialogs will open; a modal form with none left queued is an
    /// error.
    /// </summary>
    static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();

    /// <summary>表示されたメッセージボックスの文</summary>
    public static readonly List<string> Messages = new List<string>();

    /// <summary>次に開くモーダル画面への答え</summary>
    public static void Answer(Action<Form> answer)
    {
        answers.Enqueue(answer);
    }

    /// <summary>
    /// 起動して（パスワードは違う答え → Trial Mode のお知らせ 2 つ）、
    /// 手順をタイマーの 1 回ごとに 1 つ実行し、最後に閉じる
    /// </summary>
    public static void Run(params Action<Form1>[] steps)
    {
        answers.Clear();
        Messages.Clear();
        // These three answers match startup: the password dialog gets a wrong answer, then two
        // message boxes are closed with OK.
        Answer(d => { Find<TextBox>(d, "textAnswer").Text = "wrong"; Press(d, "OK"); });
        Answer(d => Press(d, "OK"));
        Answer(d => Press(d, "OK"));
        Exception error = null;
        int next = 0;
        var thread = new Thread(() =>
        {
            // Mono のタイマーは Tick の処理中には再び鳴らないので、答える係と手順の係を分ける
            Form answered = null;
            bool started = false;
            var answerTimer = new System.Windows.Forms.Timer { Interval = 100 };
            answerTimer.Tick += (s, e) =>
            {
                // LastOrDefault takes the most recently opened visible modal form, which is the
                // topmost dialog.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (error != null)
                {
                    // 失敗したら上の画面から閉じる
                    (dialog ?? Application.OpenForms.OfType<Form1>().FirstOrDefault())?.Close();
                }
                else if (dialog != null && dialog != answered)
                {
                    // Remembering the answered form stops a dialog that stays open across ticks
                    // from taking a second answer.
                    answered = dialog;
                    // Mono の MessageBox は文を msgbox_text に持つ
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Only message boxes have this field, so other dialogs add no text.
                    if (text != null) Messages.Add((string)text.GetValue(dialog));
                    Catch(() =>
                    {
                        if (answers.Count == 0) throw new InvalidOperationException("予期しない画面: " + dialog.GetType().Name + " " + Messages.LastOrDefault());
                        answers.Dequeue()(dialog);
                    }, ref error);
                }
            };
            var stepTimer = new System.Windows.Forms.Timer { Interval = 100 };
            stepTimer.Tick += (s, e) =>
            {
                Form1 main = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                // A step never runs while any modal form is visible, so it cannot act underneath a
                // dialog.
                if (error != null || main == null || Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible)) return;
                // 起動時の答えを使い切り、Form1_Load が済んでから始める
                started = started || (answers.Count == 0 && !main.initFlag);
                if (!started) return;
                // next is increased before the step runs, so a step that throws still counts as
                // executed.
                if (next < steps.Length) Catch(() => steps[next++](main), ref error);
                else main.Close();
            };
            answerTimer.Start();
            stepTimer.Start();
            ThreadExceptionEventHandler unhandled = (s, e) => error = error ?? e.Exception;
            Application.ThreadException += unhandled;
            // The entry point starts the message loop and blocks until the main form closes; both
            // timers tick inside that loop.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            Application.ThreadException -= unhandled;
            answerTimer.Dispose();
            stepTimer.Dispose();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // On timeout the thread is left running and only this exception reports it.
        if (!thread.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException("画面が閉じない");
        if (error != null) throw new Exception(error.Message, error);
        if (next < steps.Length) throw new Exception("手順を最後まで実行しなかった");
        if (answers.Count > 0) throw new Exception("開かなかった画面がある: 残り " + answers.Count);
    }

    static void Catch(Action action, ref Exception error)
    {
        try
        {
            action();
        }
        catch (Exception ex)
        {
            // Only the first exception is kept and later ones are dropped.
            error = error ?? ex;
        }
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        // Searches all descendants; Single throws if the name matches no control or more than one.
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>ボタンを名前か表示文字（&amp; は除く）で押す</summary>
    public static void Press(Control parent, string nameOrText)
    {
        // Matches by name come before matches by text, and a button shown as "&OK" matches "OK";
        // First throws when nothing matches.
        parent.Controls.Find(nameOrText, true).OfType<Button>()
            .Concat(All(parent).OfType<Button>().Where(b => b.Text.Replace("&", "") == nameOrText))
            .First().PerformClick();
    }

    static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    /// <summary>利用者の操作で起きるイベント（SelectionChangeCommitted など）を起こす</summary>
    public static void Raise(Control control, string eventName)
    {
        // Calls the protected On<event>(EventArgs) method by reflection, so the handlers run as if
        // the user had acted.
        control.GetType().GetMethod("On" + eventName, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null)
            .Invoke(control, new object[] { EventArgs.Empty });
    }

    /// <summary>コンボボックスで項目を選ぶ</summary>
    public static void Choose(Form form, string combo, string item)
    {
        var box = Find<ComboBox>(form, combo);
        box.SelectedItem = item;
        Raise(box, "SelectionChangeCommitted");
    }

    public static void Click(C1FlexGrid grid, int row, int col)
    {
        // The cell is selected first so that the handlers read it as the current cell.
        grid.Select(grid.GetCellRange(row, col), false);
        Raise(grid, "Click");
    }

    public static void DoubleClick(C1FlexGrid grid, int row, int col)
    {
        grid.Select(grid.GetCellRange(row, col), false);
        Raise(grid, "DoubleClick");
    }

    /// <summary>コマ設定ダイアログで科目・場所・担当を選んで OK</summary>
    public static Action<Form> Koma(string subject, string place, string charge)
    {
        // The returned action is meant to be passed to Answer for the cell-setting dialog.
        return d =>
        {
            Find<ComboBox>(d, "comboSubject").SelectedItem = subject;
            Find<ComboBox>(d, "comboPlace").SelectedItem = place;
            Find<ComboBox>(d, "comboCharge").SelectedItem = charge;
            Press(d, "OK");
        };
    }

    public static C1FlexGrid Grid(Form form, string name)
    {
        return Find<C1FlexGrid>(form, name);
    }
}
