/*
 * Reads measurement records from fixed-width text files in a data folder for each model, shows
 * them in a grid filtered by model, stage, judgement and date range, and exports the grid as CSV
 * or text. Main_Load fills the model list and loads the field widths, then calls Display. Each
 * filter change or search calls Display again, which rebuilds the shared table from nothing.
 * Display finds the newest file in the date range, has readLastFile build the columns and the
 * USL/LSL limit rows from that file's header, then has viewData append matching records from every
 * file in range. When a file is found, grid rows 0 and 1 are the limits, and row numbering,
 * coloring, navigation and export all count from row 2.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ResultView
{
    public partial class Main : Form
    {
        /// <summary>
        /// Replaced on every Display call. Columns 0 to 3 are time, tube barcode, shaft barcode and
        /// judgement, and columns from 4 on hold one measurement each. Rows 0 and 1 are USL and
        /// LSL, added before any record rows.
        /// </summary>
        private DataTable table;

        /// <summary>
        /// Holds one subfolder per model. Each subfolder's data folder holds the *.ALL result
        /// files.
        /// </summary>
        private string DirModel;

        private string Model;
        private string fromDate;
        private string toDate;
        private string Decision;
        /// <summary>
        /// Also used as the loop variable while Display scans the files, so after a scan it holds
        /// the name of the last file it looked at.
        /// </summary>
        private string FileName;

        /// <summary>
        /// Number of measurement items, read from the newest file's header. viewData uses it to
        /// find the record fields, Display uses it to size columns, and CellFormatting uses it to
        /// check limits. It keeps its old value when no file matches.
        /// </summary>
        private int cntItem;
        private int currentRow;

        /// <summary>
        /// Column offsets and widths of the fixed-width record lines, loaded once in Main_Load. The
        /// trailing fields of a record line sit one after another after the measurement block.
        /// </summary>
        private int startPosition;
        private int itemWidth;
        private int timeWidth;
        private int operatorWidth;
        private int BarcodeT_Width;
        private int BarcodeS_Width;
        private int Decision_Width;

        /// <summary>
        /// Filled by readLastFile from the limit lines. float.Parse throws if a limit is not
        /// numeric, and that aborts the load.
        /// </summary>
        private float[] fLSL;
        private float[] fUSL;

        public Main()
        {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // Each subfolder name is added below by cutting off this prefix and the path separator
            // that follows it.
            DirModel = Application.StartupPath + "\\Product";
            // The handler is detached so that filling the list and setting Text cannot save the
            // model setting or call Display before the widths below are loaded.
            cboModel.SelectedIndexChanged -= new EventHandler(cboModel_SelectedIndexChanged);
            foreach (String fullPath in Directory.GetDirectories(DirModel))
            {
                String folder = fullPath.Substring(DirModel.Length + 1);
                cboModel.Items.Add(folder);
            }
            // Restores the model saved by cboModel_SelectedIndexChanged through
            // PubFunc.Setinivalue under the same section and key.
            Model = PubFunc.Getinivalue("Model", "Curr_Model");
            cboModel.Text = Model;
            cboModel.SelectedIndexChanged += new EventHandler(cboModel_SelectedIndexChanged);

            // The stage and judgement defaults are set with their handlers detached for the same
            // reason: Display must not run while the widths are still zero.
            cboStage.SelectedIndexChanged -= new EventHandler(cboStage_SelectedIndexChanged);
            cboStage.SelectedIndex = 1;
            cboStage.SelectedIndexChanged += new EventHandler(cboStage_SelectedIndexChanged);

            cboDecision.SelectedIndexChanged -= new EventHandler(cboDecision_SelectedIndexChanged);
            cboDecision.SelectedIndex = 1;
            cboDecision.SelectedIndexChanged += new EventHandler(cboDecision_SelectedIndexChanged);

            // int.Parse throws if a value is missing or not numeric, so the form cannot load
            // without every position setting.
            startPosition = int.Parse(PubFunc.Getinivalue("Position", "Start_Position"));
            itemWidth = int.Parse(PubFunc.Getinivalue("Position", "Item_Width"));
            timeWidth = int.Parse(PubFunc.Getinivalue("Position", "Time_Width"));
            operatorWidth = int.Parse(PubFunc.Getinivalue("Position", "Operator_Width"));
            BarcodeT_Width = int.Parse(PubFunc.Getinivalue("Position", "BarcodeT_Width"));
            BarcodeS_Width = int.Parse(PubFunc.Getinivalue("Position", "BarcodeS_Width"));
            Decision_Width = int.Parse(PubFunc.Getinivalue("Position", "Decision_Width"));

            // The first load happens only here, after every filter default and width is in place.
            Display();
        }

        private void Display()
        {
            Model = cboModel.Text;

            Decision = cboDecision.Text;

            // Only the date part is kept, so a file whose name carries the end date still counts
            // as in range whatever time dtpTo shows.
            fromDate = dtpFrom.Value.ToShortDateString();
            toDate = dtpTo.Value.ToShortDateString();

            string tmpDir = DirModel + "\\" + Model + "\\data";

            // Sentinel meaning that no file has been found yet. A file dated on or before the
            // sentinel can never be chosen.
            string maxFileName = "2000-01-01";

            try
            {
                // The first pass finds the newest file dated within the range. The date comes from
                // the first ten characters of the file name, so a shorter or unparseable name
                // throws, and the general catch below reports it.
                foreach (string fullPath in Directory.GetFiles(tmpDir, "*.ALL", SearchOption.TopDirectoryOnly))
                {
                    FileName = Path.GetFileNameWithoutExtension(fullPath);
                    if (DateTime.Parse(FileName.Substring(0, 10)) >= DateTime.Parse(fromDate) && DateTime.Parse(FileName.Substring(0, 10)) <= DateTime.Parse(toDate) && DateTime.Parse(FileName.Substring(0, 10)) > DateTime.Parse(maxFileName.Substring(0, 10)))
                    {
                        maxFileName = FileName;
                    }
                }
                // A new table is needed because readLastFile adds columns. Adding the same column
                // names to a reused table would throw DuplicateNameException.
                table = new DataTable();
                if (maxFileName != "2000-01-01")
                {
                    // The newest file decides the columns and limits, so every file in range is
                    // read with its layout and item count.
                    readLastFile(tmpDir + "\\" + maxFileName + ".ALL");
                    // The second pass appends records from every file in range. The order of the
                    // files does not matter, because the rows are sorted afterwards.
                    foreach (string fullPath in Directory.GetFiles(tmpDir, "*.ALL", SearchOption.TopDirectoryOnly))
                    {
                        FileName = Path.GetFileNameWithoutExtension(fullPath);
                        if (DateTime.Parse(FileName.Substring(0, 10)) >= DateTime.Parse(fromDate) && DateTime.Parse(FileName.Substring(0, 10)) <= DateTime.Parse(toDate))
                        {
                            viewData(tmpDir + "\\" + FileName + ".ALL", Decision);
                        }
                    }
                }
                // More than two rows means at least one record follows the two limit rows.
                if (table.Rows.Count > 2)
                {
                    DataView dv = table.DefaultView;
                    // The limit rows have no 일시 value, and empty values sort ahead of strings in
                    // ascending order, so they stay at rows 0 and 1 for the labels below. Times
                    // are compared as text.
                    dv.Sort = "일시 ASC";

                    dtgResult.DataSource = dv.ToTable();
                    dtgResult.Rows[0].HeaderCell.Value = "USL";
                    dtgResult.Rows[1].HeaderCell.Value = "LSL";

                    // Freezing row 1 also freezes row 0, so both limit rows stay in view while the
                    // records scroll.
                    dtgResult.Rows[1].Frozen = true;
                    dtgResult.Rows[1].DividerHeight = 2;
                    dtgResult.Columns[0].Frozen = true;

                    // Selects the first record row, not a limit row.
                    dtgResult.CurrentCell = dtgResult[0, 2];

                    dtgResult.Columns[0].Width = 200;
                    dtgResult.Columns[1].Width = 160;
                    dtgResult.Columns[2].Width = 160;
                    dtgResult.Columns[3].Width = 50;
                    for (int i = 0; i < cntItem; i++)
                    {
                        dtgResult.Columns[i + 4].Width = 100;
                    }

                    // Sorting by column header is turned off, because a header sort would move the
                    // limit rows away from the top.
                    for (int i = 0; i < cntItem + 4; i++)
                    {
                        dtgResult.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    // Stage 0 shows all four of columns 4 to 7, stage 1 shows only 4 and 5, and
                    // stage 2 shows only 6 and 7. This needs at least four measurement columns, or
                    // the index throws and the general catch below reports it.
                    if (cboStage.SelectedIndex == 0)
                    {
                        dtgResult.Columns[4].Visible = true;
                        dtgResult.Columns[5].Visible = true;
                        dtgResult.Columns[6].Visible = true;
                        dtgResult.Columns[7].Visible = true;
                    }
                    else if (cboStage.SelectedIndex == 1)
                    {
                        dtgResult.Columns[4].Visible = true;
                        dtgResult.Columns[5].Visible = true;
                        dtgResult.Columns[6].Visible = false;
                        dtgResult.Columns[7].Visible = false;
                    }
                    else if (cboStage.SelectedIndex == 2)
                    {
                        dtgResult.Columns[4].Visible = false;
                        dtgResult.Columns[5].Visible = false;
                        dtgResult.Columns[6].Visible = true;
                        dtgResult.Columns[7].Visible = true;
                    }
                }
                else
                {
                    dtgResult.DataSource = table;
                    // Two rows means a file was found but no record passed the filters, so only
                    // the limit rows are labelled. When no file was found, the table has no
                    // columns and the grid is empty.
                    if (dtgResult.Rows.Count == 2)
                    {
                        dtgResult.Rows[0].HeaderCell.Value = "USL";
                        dtgResult.Rows[1].HeaderCell.Value = "LSL";
                    }
                    MessageBox.Show("데이터가 없습니다."); 
                }
            }
            catch (DirectoryNotFoundException)
            {
                // Reached when the chosen model has no folder or no data folder.
                MessageBox.Show("모델을 다시 선택하십시오.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.GetBaseException().ToString());
            }
        }

        /// <summary>
        /// Builds the table columns and the two limit rows from a file's header lines. It needs an
        /// empty table and ends with reading the LSL line. The reader is closed in finally, and
        /// exceptions go back to Display.
        /// </summary>
        private void readLastFile(string maxFileName)
        {
            // The last argument lets the reader switch encoding when the file starts with a byte
            // order mark. Otherwise the system default code page is used.
            StreamReader sr = new StreamReader(maxFileName, Encoding.Default, true);

            try
            {
                DataRow row;
                // Room for 20 columns, so a header that declares more than 16 items throws
                // IndexOutOfRangeException below.
                string[] cols = new String[20];

                string buff;

                sr.ReadLine();

                buff = sr.ReadLine();
                // The item count is the text in characters 9 to 12 of the second line.
                cntItem = Int32.Parse(buff.Substring(9, 4).Trim());

                fUSL = new float[cntItem];
                fLSL = new float[cntItem];

                cols[0] = "일시";
                cols[1] = "튜브 바코드";
                cols[2] = "샤프트 바코드";
                cols[3] = "판정";
                buff = sr.ReadLine();
                for (int i = 0; i < cntItem; i++)
                {
                    // Item names come from the third line, item i at startPosition + i *
                    // itemWidth, trimmed, with underscores shown as spaces. Two identical names
                    // would make Columns.Add throw.
                    cols[4 + i] = (PubFunc.SubStringB(buff, (startPosition + i * itemWidth), itemWidth)).Trim().Replace("_", " ");
                }
                for (int i = 0; i < 4 + cntItem; i++)
                {
                    table.Columns.Add(cols[i], typeof(string));
                }
                sr.ReadLine();
                sr.ReadLine();

                // The USL line uses a fixed layout of 15 characters per item with 14 read. For
                // example, item 0 is read from characters 9 to 22 and item 1 from 24 to 37. This
                // does not depend on the configured widths.
                buff = sr.ReadLine();
                row = table.NewRow();
                for (int i = 0; i < cntItem; i++)
                {
                    row[4 + i] = buff.Substring(9 + i * 15, 14).Trim();
                    fUSL[i] = float.Parse(buff.Substring(9 + i * 15, 14).Trim());
                }
                table.Rows.Add(row);

                // The LSL line is read at the configured offsets with no +1 shift, unlike the
                // record lines in viewData.
                buff = sr.ReadLine();
                row = table.NewRow();
                for (int i = 0; i < cntItem; i++)
                {
                    row[4 + i] = buff.Substring(startPosition + i * itemWidth, itemWidth).Trim();
                    fLSL[i] = float.Parse(buff.Substring(startPosition + i * itemWidth, itemWidth).Trim());
                }
                table.Rows.Add(row);
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Appends each record line of one file that passes the stage and judgement filters. The
        /// parameter hides the field of the same name, and Display passes in the same value.
        /// </summary>
        private void viewData(string filename, string Decision)
        {
            DataRow row;
            StreamReader sr;

            sr = new StreamReader(filename);
            try
            {
                string buff;
                string d;

                // Skips the seven header lines that readLastFile reads: two count lines, the names
                // line, two unused lines, USL and LSL.
                sr.ReadLine();
                sr.ReadLine();
                sr.ReadLine();
                sr.ReadLine();
                sr.ReadLine();
                sr.ReadLine();
                sr.ReadLine();

                while (!sr.EndOfStream)
                {
                    buff = sr.ReadLine();
                    // Blank lines are skipped. A shorter line still throws at Substring, and that
                    // ends the whole load in Display's catch.
                    if (buff.Length > 0)
                    {
                        row = table.NewRow();
                        // The time starts one character after the measurement block. For example,
                        // with startPosition 10, itemWidth 10 and cntItem 4, it begins at 51. The
                        // operator field after it is skipped by adding operatorWidth to the later
                        // offsets.
                        row[0] = buff.Substring(startPosition + cntItem * itemWidth + 1, timeWidth).Trim();
                        row[1] = buff.Substring(startPosition + cntItem * itemWidth + timeWidth + operatorWidth + 1, BarcodeT_Width).Trim();
                        row[2] = buff.Substring(startPosition + cntItem * itemWidth + timeWidth + operatorWidth + BarcodeT_Width + 1, BarcodeS_Width).Trim();

                        d = buff.Substring(startPosition + cntItem * itemWidth + timeWidth + operatorWidth + BarcodeT_Width + BarcodeS_Width + 1, Decision_Width).Trim();
                        row[3] = d;
                        for (int i = 0; i < cntItem; i++)
                        {
                            // Measurement i is read at startPosition + i * itemWidth + 1, one
                            // character to the right of where its name sits in the header.
                            row[4 + i] = buff.Substring(startPosition + i * itemWidth + 1, itemWidth).Trim();
                        }

                        // A stage index other than 0, 1 or 2 adds no rows. Within a stage, the
                        // judgement filter keeps every row for ALL and only exact OK or NG matches
                        // otherwise, so any other typed text keeps nothing.
                        if (cboStage.SelectedIndex == 0)
                        {
                            if (Decision == "ALL")
                            {
                                table.Rows.Add(row);
                            }
                            else if (Decision == "OK")
                            {
                                if (d == "OK")
                                {
                                    table.Rows.Add(row);
                                }
                            }
                            else if (Decision == "NG")
                            {
                                if (d == "NG")
                                {
                                    table.Rows.Add(row);
                                }
                            }
                        }
                        else if (cboStage.SelectedIndex == 1)
                        {
                            // The left stage keeps a row when column 4 or 5 differs from the exact
                            // text 0.00. A value written as 0 or 0.0 therefore counts as measured.
                            if (row[4].ToString() != "0.00" || row[5].ToString() != "0.00")
                            {
                                if (Decision == "ALL")
                                {
                                    table.Rows.Add(row);
                                }
                                else if (Decision == "OK")
                                {
                                    if (d == "OK")
                                    {
                                        table.Rows.Add(row);
                                    }
                                }
                                else if (Decision == "NG")
                                {
                                    if (d == "NG")
                                    {
                                        table.Rows.Add(row);
                                    }
                                }
                            }
                        }
                        else if (cboStage.SelectedIndex == 2)
                        {
                            // The right stage applies the same test to columns 6 and 7.
                            if (row[6].ToString() != "0.00" || row[7].ToString() != "0.00")
                            {
                                if (Decision == "ALL")
                                {
                                    table.Rows.Add(row);
                                }
                                else if (Decision == "OK")
                                {
                                    if (d == "OK")
                                    {
                                        table.Rows.Add(row);
                                    }
                                }
                                else if (Decision == "NG")
                                {
                                    if (d == "NG")
                                    {
                                        table.Rows.Add(row);
                                    }
                                }
                            }
                        }
                    
                    }
                }
            }
            finally
            {
                sr.Close();
            }
        }

        private void cboModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the choice first, so Main_Load restores it next time even if Display fails.
            PubFunc.Setinivalue("Model", "Curr_Model", cboModel.Text);

            Display();
        }

        private void cboStage_SelectedIndexChanged(object sender, EventArgs e)
        {
            Display();
        }

        private void cboDecision_SelectedIndexChanged(object sender, EventArgs e)
        {
            Display();
        }

        /// <summary>
        /// This fires on every date change, and each change scans and reads all the files again.
        /// </summary>
        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            Display();
        }

        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            Display();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Display();
        }

        private void btnTop_Click(object sender, EventArgs e)
        {
            // Row 2 is the first record, so the grid needs at least three rows.
            dtgResult.CurrentCell = dtgResult[0, 2];
        }

        private void btnBottom_Click(object sender, EventArgs e)
        {
            // With only the limit rows, this selects the LSL row.
            dtgResult.CurrentCell = dtgResult[0, dtgResult.Rows.Count - 1];
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so the grid must hold rows here.
            currentRow = dtgResult.CurrentRow.Index;

            // Jumps back 23 rows but never above row 2. For example, from 30 it goes to 7, and
            // from 24 it goes to 2, because 24 - 23 would land on the LSL row.
            if (currentRow < 25) dtgResult.CurrentCell = dtgResult[0, 2];
            else dtgResult.CurrentCell = dtgResult[0, currentRow - 23];
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            currentRow = dtgResult.CurrentRow.Index;

            // Jumps forward 23 rows, or to the last row when that would pass the end. With 100
            // rows, 76 moves to 99 and 77 also ends on 99.
            if (currentRow < dtgResult.Rows.Count - 23) dtgResult.CurrentCell = dtgResult[0, currentRow + 23];
            else dtgResult.CurrentCell = dtgResult[0, dtgResult.Rows.Count - 1];
        }

        private void btnSaveCsv_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = @"C:\Result Files\";
            saveFileDialog1.FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            saveFileDialog1.DefaultExt = "csv";
            saveFileDialog1.Filter = "csv Files (*.csv)|*.csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Existing files are overwritten, and the system default code page is used.
                StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false, Encoding.Default);

                // An empty first header cell lines up with the USL, LSL or record-number label
                // written at the start of every row.
                sw.Write(",");
                // Hidden stage columns are exported too, because Visible is not checked here.
                for (int iCnt = 0; iCnt < dtgResult.Columns.Count; iCnt++)
                {
                    sw.Write(dtgResult.Columns[iCnt].HeaderText);

                    if (iCnt != dtgResult.Columns.Count - 1)
                        sw.Write(",");

                }
                sw.Write(sw.NewLine);
                int intCnt = 0;
                // The grid has no new-row placeholder (AllowUserToAddRows is off in the designer),
                // so every row listed holds data. Values are written unquoted.
                foreach (DataGridViewRow r in this.dtgResult.Rows)
                {
                    intCnt++;
                    if (intCnt == 1)
                    {
                        sw.Write("USL");
                    }
                    else if (intCnt == 2)
                    {
                        sw.Write("LSL");
                    }
                    else
                    {
                        // Record numbers start at 1 on the third row, the same numbers
                        // RowPostPaint shows.
                        sw.Write(intCnt - 2);
                    }
                    sw.Write(",");
                    for (int i = 0; i < dtgResult.Columns.Count; i++)
                    {
                        sw.Write(r.Cells[i].Value.ToString());

                        if (i != dtgResult.Columns.Count - 1)
                            sw.Write(",");
                    }
                    sw.Write(sw.NewLine);
                }
                sw.Close();
            }
        }

        private void btnSaveTxt_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = @"C:\Result Files\";
            saveFileDialog1.FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            saveFileDialog1.DefaultExt = "txt";
            saveFileDialog1.Filter = "txt Files (*.txt)|*.txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false, Encoding.Default);

                // Same layout as the CSV export with two-space separators. Values are not padded,
                // so the columns line up only when the widths match.
                sw.Write("  ");
                for (int iCnt = 0; iCnt < dtgResult.Columns.Count; iCnt++)
                {
                    sw.Write(dtgResult.Columns[iCnt].HeaderText);

                    if (iCnt != dtgResult.Columns.Count - 1)
                        sw.Write("  ");

                }
                sw.Write(sw.NewLine);
                int intCnt = 0;
                foreach (DataGridViewRow r in this.dtgResult.Rows)
                {
                    intCnt++;
                    if (intCnt == 1)
                    {
                        sw.Write("USL");
                    }
                    else if (intCnt == 2)
                    {
                        sw.Write("LSL");
                    }
                    else
                    {
                        sw.Write(intCnt - 2);
                    }
                    sw.Write("  ");
                    for (int i = 0; i < dtgResult.Columns.Count; i++)
                    {
                        sw.Write(r.Cells[i].Value.ToString());
                        if (i != dtgResult.Columns.Count - 1)
                            sw.Write("  ");
                    }
                    sw.Write(sw.NewLine);
                }
                sw.Close();
            }
        }

        /// <summary>
        /// Numbers the record rows in the row header: grid row 2 shows 1. Rows 0 and 1 keep the USL
        /// and LSL header values set in Display.
        /// </summary>
        private void dtgResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The box stops 4 pixels short of the header width, so the right-aligned numbers keep
            // a small margin from the cells.
            Rectangle r = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, this.dtgResult.RowHeadersWidth - 4, e.RowBounds.Height);
            if (e.RowIndex > 1)
                TextRenderer.DrawText(e.Graphics, (e.RowIndex - 1).ToString(), this.dtgResult.RowHeadersDefaultCellStyle.Font, r, this.dtgResult.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// Colors a record row red where the judgement is NG or a measurement is outside its
        /// limits. Every measurement of the row is checked each time any of its cells is formatted.
        /// </summary>
        private void dtgResult_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex > 1)
            {
                
                if (dtgResult[3, e.RowIndex].Value.ToString() == "NG")
                {
                    // This sets the cell's own style, so the red stays. Rows are rebuilt on each
                    // Display, so no color carries over to new data.
                    dtgResult[3, e.RowIndex].Style.ForeColor = Color.Red;
                }

                for (int i = 0; i < cntItem; i++)
                {
                    // The limits are parsed again from grid rows 0 and 1 for each check, so every
                    // cell in those columns must hold a number.
                    float USL = float.Parse(dtgResult[4 + i, 0].Value.ToString());
                    float LSL = float.Parse(dtgResult[4 + i, 1].Value.ToString());
                    float data = float.Parse(dtgResult[4 + i, e.RowIndex].Value.ToString());

                    // Both limits are inclusive. For example, with USL 5.0 and LSL 1.0, a value of
                    // 5.0 stays uncolored and 5.01 turns red.
                    if (data > USL || data < LSL)
                    {
                        dtgResult[4 + i, e.RowIndex].Style.ForeColor = Color.Red;
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer turns the control box off, so this button is the form's on-screen way
            // to close.
            this.Close();
        }

        protected override void WndProc(ref Message m)
        {
            // RegisterWindowMessage returns the same id to every process that registers the same
            // string, so another program can raise this message by name.
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                // get our current "TopMost" value (ours will always be false though)
                bool top = TopMost;
                // make our form jump to the top of everything
                TopMost = true;
                // set it back to whatever it was
                TopMost = top;
            }
            // Always passed on, so default handling still runs for WM_SHOWME and for every other
            // message.
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// Win32 helpers shared with whatever posts WM_SHOWME. PostMessage to HWND_BROADCAST delivers a
    /// message to every top-level window.
    /// </summary>
    class NativeMethods
    {
        public const int HWND_BROADCAST = 0xffff;
        // Find Message
        [System.Runtime.InteropServices.DllImport("user32")] public static extern int RegisterWindowMessage(string message);
        [System.Runtime.InteropServices.DllImport("user32")] public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
        /// <summary>
        /// Set when the class is first used, from the same string the sender registers.
        /// </summary>
        public static int WM_SHOWME = RegisterWindowMessage("WM_SHOWME");
    }
}
