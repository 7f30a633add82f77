/*
 * xUnit tests that drive a real Main form against copies of the sample data in the startup folder.
 * The constructor restores Setting.ini and the Product tree before each test. Run hosts the form
 * on its own STA thread with a timer that answers modal dialogs, recording message-box texts in
 * messages for the assertions made after Run returns. The tests cover loading, filters, model
 * change, paging, export, red marks, WM_SHOWME, ini access, byte substrings and error messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ResultView.Tests
{
    public class MainTests
    {
        /// <summary>
        /// This is the same folder where PubFunc looks for Setting.ini, so the tests edit the file
        /// the form reads.
        /// </summary>
        static readonly string Dir = Application.StartupPath;
        /// <summary>
        /// The format matches the day file names, which is how tests address today's .ALL file.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        /// <summary>
        /// Filled by the timer in the order the message boxes appear.
        /// </summary>
        private List<string> messages = new List<string>();
        /// <summary>
        /// Called for any modal form that is not a message box; only the export test sets it.
        /// </summary>
        private Action<Form> answerDialog;

        // The shipped Setting.ini and a Product folder of the samples: MODEL_A's older day file dated yesterday, the newest ones today
        public MainTests()
        {
            // Overwriting undoes the ini edits of an earlier test.
            File.Copy(Dir + "/sample/Setting.ini", Dir + "/Setting.ini", true);
            // Deleting the tree drops files appended to, replaced or deleted by an earlier test,
            // which also keeps the following File.Copy calls, which do not overwrite, from
            // clashing.
            if (Directory.Exists(Dir + "/Product")) Directory.Delete(Dir + "/Product", true);
            // Dating the older file yesterday lets a test pull it into the date range or leave it
            // out.
            Sample("MODEL_A", "2026-12-01", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
            Sample("MODEL_A", "2026-12-02", Today);
            Sample("MODEL_B", "2026-12-02", Today);
        }

        private static void Sample(string model, string day, string asDay)
        {
            Directory.CreateDirectory(Dir + "/Product/" + model + "/data");
            File.Copy(Dir + "/sample/Product/" + model + "/data/" + day + ".ALL", Dir + "/Product/" + model + "/data/" + asDay + ".ALL");
        }

        // Shows a real Main on a UI thread and runs the test on it; the top dialog is answered: a message box with OK, its text kept
        private void Run(Action<Main> test)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // A Forms timer ticks on this thread's message loop, which a modal dialog keeps
                // pumping, so it can answer the dialog that is blocking the test code.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // The last modal form in OpenForms is taken as the one currently on top.
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal);
                    if (f == null) return;
                    // A modal form whose type is named MessageBoxForm has its private msgbox_text
                    // read by reflection and is closed with OK.
                    if (f.GetType().Name != "MessageBoxForm") answerDialog(f);
                    else
                    {
                        messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                Main main = new Main();
                try
                {
                    main.Show();
                    test(main);
                }
                catch (Exception e)
                {
                    // The exception is kept here and rethrown on the test thread, with its
                    // original stack trace, once the thread has ended.
                    error = e;
                }
                // Stopping the timer and closing the form also runs after a failure, so the thread
                // ends and Join returns.
                timer.Stop();
                main.Close();
            });
            // WinForms controls and dialogs need a single-threaded apartment, set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        private static T Ctl<T>(Main main, string name) where T : Control
        {
            // Controls[name] searches only the form's direct children.
            return (T)main.Controls[name];
        }

        private static string[] Times(Main main)
        {
            DataGridView grid = Ctl<DataGridView>(main, "dtgResult");
            // Skip(2) passes over the USL and LSL limit rows at the top; cell 0 holds the time.
            return grid.Rows.Cast<DataGridViewRow>().Skip(2).Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        [Fact]
        public void Load_ListsModelsOpensCurrModelWithStageLDecisionOkSortedByTime()
        {
            Run(main =>
            {
                ComboBox model = Ctl<ComboBox>(main, "cboModel");
                DataGridView grid = Ctl<DataGridView>(main, "dtgResult");
                Assert.Equal(new[] { "MODEL_A", "MODEL_B" }, model.Items.Cast<string>().OrderBy(m => m));
                // The form opens on the Curr_Model that the shipped Setting.ini names.
                Assert.Equal("MODEL_A", model.Text);
                Assert.Equal(new[] { "USL", "LSL" }, new[] { grid.Rows[0].HeaderCell.Value, grid.Rows[1].HeaderCell.Value });
                Assert.Equal(new[] { "일시", "튜브 바코드", "샤프트 바코드", "판정", "하중 L", "Stroke L", "하중 R", "Stroke R" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // Column 4 is 하중 L, with its USL in row 0 and its LSL in row 1.
                Assert.Equal(new object[] { "52.00", "30.00" }, new[] { grid[4, 0].Value, grid[4, 1].Value });
                Assert.Equal(new[] { "2026-12-02 13:10:22", "2026-12-02 13:30:00" }, Times(main));
                Assert.Empty(messages);
            });
        }

        [Fact]
        public void Filters_StageAndDecisionChooseRowsAndColumnsAndDateRangeLeavesAFileOut()
        {
            Run(main =>
            {
                DataGridView grid = Ctl<DataGridView>(main, "dtgResult");
                // Moving the start to yesterday brings the older day file into range.
                Ctl<DateTimePicker>(main, "dtpFrom").Value = DateTime.Today.AddDays(-1);
                Ctl<ComboBox>(main, "cboStage").SelectedIndex = 0;
                Ctl<ComboBox>(main, "cboDecision").SelectedIndex = 0;
                // Index 0 on both filters lists all nine results of the two files and shows every
                // value column.
                Assert.Equal(9, Times(main).Length);
                Assert.True(grid.Columns[4].Visible && grid.Columns[5].Visible && grid.Columns[6].Visible && grid.Columns[7].Visible);

                // Index 2 on both leaves a single row, from yesterday's file, with the L columns
                // hidden.
                Ctl<ComboBox>(main, "cboStage").SelectedIndex = 2;
                Ctl<ComboBox>(main, "cboDecision").SelectedIndex = 2;
                Assert.Equal(new[] { "2026-12-01 08:05:31" }, Times(main));
                Assert.True(!grid.Columns[4].Visible && !grid.Columns[5].Visible && grid.Columns[6].Visible && grid.Columns[7].Visible);

                Ctl<ComboBox>(main, "cboDecision").SelectedIndex = 0;
                Assert.Equal(3, Times(main).Length);
                // With the start back at today, the older file drops out, taking the rows from
                // three to one.
                Ctl<DateTimePicker>(main, "dtpFrom").Value = DateTime.Today;
                Assert.Equal(new[] { "2026-12-02 14:20:10" }, Times(main));
                Assert.Empty(messages);
            });
        }

        [Fact]
        public void ModelChange_WritesCurrModelReloadsAndNextStartOpensOnIt()
        {
            Run(main =>
            {
                ComboBox model = Ctl<ComboBox>(main, "cboModel");
                // Setting SelectedIndex runs the change handler, which saves the model and
                // reloads.
                model.SelectedIndex = model.Items.IndexOf("MODEL_B");
                // The raw-line check relies on Setinivalue writing key=value with no spaces.
                Assert.Contains("Curr_Model=MODEL_B", File.ReadAllLines(Dir + "/Setting.ini"));
                // Headers follow the chosen model's files, so column 4 changes name.
                Assert.Equal("토크 L", Ctl<DataGridView>(main, "dtgResult").Columns[4].HeaderText);
                Assert.Equal(new[] { "2026-12-02 11:00:40" }, Times(main));
            });
            // A fresh Main reads Curr_Model on load and opens on MODEL_B.
            Run(main => Assert.Equal("MODEL_B", Ctl<ComboBox>(main, "cboModel").Text));
        }

        [Fact]
        public void Navigation_TopPageUpPageDownBottomMoveTheCurrentRow()
        {
            string file = Dir + "/Product/MODEL_A/data/" + Today + ".ALL";
            // Lines after the first seven are taken as result lines; nine more copies make ten of
            // each.
            string[] results = File.ReadAllLines(file).Skip(7).ToArray();
            for (int i = 0; i < 9; i++) File.AppendAllLines(file, results);
            Run(main =>
            {
                DataGridView grid = Ctl<DataGridView>(main, "dtgResult");
                Ctl<ComboBox>(main, "cboStage").SelectedIndex = 0;
                Ctl<ComboBox>(main, "cboDecision").SelectedIndex = 0;
                // 42 rows are the 2 limit rows plus 40 results, which puts the last index at 41.
                Assert.Equal(42, grid.Rows.Count);
                // The steps are 23 rows and clamp at each end: 41 − 23 = 18, and 18 − 23 stops at
                // row 2, so a limit row never becomes current.
                int[] expected = { 25, 41, 18, 2, 41, 2 };
                string[] buttons = { "btnDown", "btnDown", "btnUp", "btnUp", "btnBottom", "btnTop" };
                for (int i = 0; i < buttons.Length; i++)
                {
                    Ctl<Button>(main, buttons[i]).PerformClick();
                    // The button name is in both strings so a failure shows which click went
                    // wrong.
                    Assert.Equal(buttons[i] + " " + expected[i], buttons[i] + " " + grid.CurrentRow.Index);
                }
            });
        }

        [Fact]
        public void Export_CsvAndTxtWriteHeaderLimitsAndNumberedRows()
        {
            string target = null;
            answerDialog = f =>
            {
                // Types the target path into the dialog's one plain editable combo box.
                f.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = target;
                // BeginInvoke defers the accept click until the timer tick has returned.
                f.BeginInvoke((Action)((Button)f.AcceptButton).PerformClick);
            };
            // Pre-existing files show that the export replaces content rather than appending to
            // it.
            File.WriteAllText(Dir + "/export.csv", "old");
            File.WriteAllText(Dir + "/export.txt", "old");
            Run(main =>
            {
                target = Dir + "/export.csv";
                Ctl<Button>(main, "btnSaveCsv").PerformClick();
                target = Dir + "/export.txt";
                Ctl<Button>(main, "btnSaveTxt").PerformClick();
            });

            string[] csv = File.ReadAllLines(Dir + "/export.csv", Encoding.Default);
            // The leading empty cell is the row header column.
            Assert.Equal(",일시,튜브 바코드,샤프트 바코드,판정,하중 L,Stroke L,하중 R,Stroke R", csv[0]);
            Assert.Equal("USL,,,,,52.00,12.50,52.00,12.50", csv[1]);
            Assert.Equal("LSL,,,,,30.00,10.00,30.00,10.00", csv[2]);
            // Data rows start with a running number; limit rows leave the text columns empty.
            Assert.Equal("1,2026-12-02 13:10:22,T26120200024,S26120200024,OK,44.50,11.60,0.00,0.00", csv[3]);
            // Five lines are the header, two limits and the two default-filtered rows.
            Assert.Equal(5, csv.Length);

            string[] txt = File.ReadAllLines(Dir + "/export.txt", Encoding.Default);
            Assert.StartsWith("  일시  튜브 바코드  ", txt[0]);
            Assert.Equal("USL          52.00  12.50  52.00  12.50", txt[1]);
            Assert.StartsWith("2  2026-12-02 13:30:00  T26120200023  ", txt[4]);
        }

        [Fact]
        public void RedMarks_NgDecisionAndOutOfSpecValueAreRedInSpecValueIsNot()
        {
            Run(main =>
            {
                DataGridView grid = Ctl<DataGridView>(main, "dtgResult");
                // Index 2 of the decision filter leaves the row timed 13:05:48 first.
                Ctl<ComboBox>(main, "cboDecision").SelectedIndex = 2;
                Assert.Equal("2026-12-02 13:05:48", grid[0, 2].FormattedValue);
                // The decision cell and the out-of-spec value in column 5 are red, while column
                // 4's in-spec value is not.
                Assert.Equal(Color.Red, grid[3, 2].Style.ForeColor);
                Assert.NotEqual(Color.Red, grid[4, 2].Style.ForeColor);
                Assert.Equal(Color.Red, grid[5, 2].Style.ForeColor);
            });
        }

        [Fact]
        public void WmShowMe_RestoresAMinimizedMain()
        {
            // The constant is read by reflection from the application's assembly.
            int showMe = (int)typeof(Main).Assembly.GetType("ResultView.NativeMethods").GetField("WM_SHOWME").GetValue(null);
            using (Main main = new Main())
            {
                main.WindowState = FormWindowState.Minimized;
                // WndProc is invoked directly on a form that is never shown, so no UI thread is
                // needed.
                typeof(Main).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { Message.Create(IntPtr.Zero, showMe, IntPtr.Zero, IntPtr.Zero) });
                Assert.Equal(FormWindowState.Normal, main.WindowState);
            }
        }

        [Fact]
        public void Setinivalue_ChangesAKeyKeepsTheOthersAndAddsMissingKeysAndSections()
        {
            // This covers a key change, a new key in an existing section and a new section at the
            // file's end.
            PubFunc.Setinivalue("Position", "Item_Width", "16");
            PubFunc.Setinivalue("Position", "New_Key", "1");
            PubFunc.Setinivalue("New", "Key", "2");
            Assert.Equal("16", PubFunc.Getinivalue("Position", "Item_Width"));
            Assert.Equal("1", PubFunc.Getinivalue("Position", "New_Key"));
            Assert.Equal("2", PubFunc.Getinivalue("New", "Key"));
            // New_Key exists only under Position, so another section yields "".
            Assert.Equal("", PubFunc.Getinivalue("Model", "New_Key"));
            Assert.Equal("MODEL_A", PubFunc.Getinivalue("Model", "Curr_Model"));
            Assert.Equal("4", PubFunc.Getinivalue("Position", "Decision_Width"));
            // 14 lines are the shipped 11, plus one new key, plus the new section's header and
            // key.
            Assert.Equal(14, File.ReadAllLines(Dir + "/Setting.ini").Length);
        }

        [Fact]
        public void SubStringB_CutsHangulByBytes()
        {
            string names = "ITEM     하중_L       Stroke_L       ";
            // 9 and 24 are byte offsets under Encoding.Default; they differ from char offsets once
            // Hangul precedes them.
            Assert.Equal("하중_L", PubFunc.SubStringB(names, 9, 15).Trim());
            Assert.Equal("Stroke_L", PubFunc.SubStringB(names, 24, 15).Trim());
        }

        [Fact]
        public void Messages_MissingModelFolderNoFileInRangeAndBadFilesThatAreNotLeftOpen()
        {
            Run(main =>
            {
                ComboBox model = Ctl<ComboBox>(main, "cboModel");
                // The folder disappears after load, so choosing MODEL_B fails with the first
                // message.
                Directory.Delete(Dir + "/Product/MODEL_B", true);
                model.SelectedIndex = model.Items.IndexOf("MODEL_B");
                model.SelectedIndex = model.Items.IndexOf("MODEL_A");
                // An end date five days back leaves no day file in range, which brings the second
                // message.
                Ctl<DateTimePicker>(main, "dtpTo").Value = DateTime.Today.AddDays(-5);
            });
            Assert.Equal(new[] { "모델을 다시 선택하십시오.", "데이터가 없습니다." }, messages);

            // a short result line, then a bad item count: each error is shown and its file is not left open
            messages.Clear();
            string older = Dir + "/Product/MODEL_A/data/" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + ".ALL";
            string last = Dir + "/Product/MODEL_A/data/" + Today + ".ALL";
            // The appended line is shorter than a full result line.
            File.AppendAllText(older, "        9          41.20\r\n");
            Run(main =>
            {
                GC.Collect(); // collect now, so that no collection during the reads closes a reader left open
                Ctl<DateTimePicker>(main, "dtpFrom").Value = DateTime.Today.AddDays(-1);
                // FileShare.None throws if the form still holds the file open, so this proves the
                // reader was closed after the error.
                File.Open(older, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
                // A non-numeric item count makes today's file fail too.
                File.WriteAllText(last, "RESULT DATA\r\nITEM CNT    x\r\n");
                Ctl<Button>(main, "btnSearch").PerformClick();
                File.Open(last, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            });
            // One message for each bad file.
            Assert.Equal(2, messages.Count);
        }
    }
}
