/*
 * Drives the CommText window end to end through the Window helper: each test opens a fresh window,
 * has COM1 receive a printout, presses buttons and then checks controls, grid cells, message box
 * texts or the written .xls. Data reaches the grid only in the order Start, receive, Convert,
 * because Convert stays disabled until text has arrived. The two sample printouts cover the plain
 * layout and the layout with window lines, and inline printouts cover totalizer exponents and
 * missing fields. Tests run one at a time because each one changes the working folder and runs the
 * meter process.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace CommText.Tests
{
    public class CommTextTests
    {
        /// <summary>
        /// Column headers of the grid at start, after Clear and after converting the window layout;
        /// the check boxes in boxes follow the same order.
        /// </summary>
        private static readonly string[] eleven = { "Time", "Work Status", "Window", "Flow Rate(m3)", "Velocity(m/s)", "POS Totalizer(m3)", "NEG Totalizer(m3)", "NET Totalizer(m3)", "Signal Strength", "Work Timer", "Today's total flow" };
        /// <summary>
        /// Headers after converting the plain layout: there is no Window column, and NET comes
        /// before POS and NEG, unlike in eleven.
        /// </summary>
        private static readonly string[] plainHeaders = { "Time", "Work Status", "Flow Rate(m3)", "Velocity(m/s)", "NET Totalizer(m3)", "POS Totalizer(m3)", "NEG Totalizer(m3)", "Signal Strength", "Work Timer", "Today's total flow" };
        /// <summary>
        /// Buttons that stay disabled until text has been received, and again after Clear.
        /// </summary>
        private static readonly string[] buttons = { "btnConvert", "btnExcel", "btnClearData" };
        private static readonly string[] boxes = { "checkTime", "checkSystemState", "checkCurrentWindow", "checkFlow", "checkVel", "checkPositiveCumulative", "checkNegativeCumulative", "checkCumulativeNetMeter", "checkSignalQuality", "checkWorkTime", "checkTodayCumulativeFlow" };

        /// <summary>
        /// Colour of the lamp picture sampled at pixel (8, 8) as ARGB: Gray while the port is
        /// closed, Crimson while it is open.
        /// </summary>
        private static int Lamp(Window w)
        {
            return ((Bitmap)w.Get<PictureBox>("pictureBox1").Image).GetPixel(8, 8).ToArgb();
        }

        private static string PortStatus(Window w)
        {
            // Text of the port status item on the status strip.
            return w.Get<StatusStrip>("statusStrip1").Items["toolStripStatusProtStatus"].Text;
        }

        [Fact]
        public void StartShowsSerialDefaultsElevenHeadersAndLockedButtons()
        {
            using (Window w = new Window())
            {
                // The five serial settings, compared by their shown text.
                string[] combos = { "comboBoxSelectPort", "comboBoxBaudRate", "comboBoxCheckBit", "comboBoxDataBit", "comboBoxStopBit" };
                Assert.Equal(new[] { "COM1", "9600", "NONE", "8", "1" }, combos.Select(n => w.Get<ComboBox>(n).Text));
                Assert.Equal(eleven, w.Headers());
                Assert.All(buttons, b => Assert.False(w.Get<Button>(b).Enabled));
                Assert.Equal(Color.Gray.ToArgb(), Lamp(w));
                Assert.Equal("Close", PortStatus(w));
            }
        }

        [Fact]
        public void StartOpensThePortAndCloseClosesIt()
        {
            using (Window w = new Window())
            {
                w.Click("btnOpenPort");
                Assert.Equal("Close", w.Get<Button>("btnOpenPort").Text);
                Assert.Equal(Color.Crimson.ToArgb(), Lamp(w));
                Assert.Equal("CLose", PortStatus(w));
                w.Click("btnOpenPort");
                Assert.Equal("Start", w.Get<Button>("btnOpenPort").Text);
                Assert.Equal(Color.Gray.ToArgb(), Lamp(w));
                Assert.Equal("Start", PortStatus(w));
                // Opening and closing an existing device must raise no message box.
                Assert.Empty(w.Messages);
            }
        }

        [Fact]
        public void StartOnAPortWithNoDeviceShowsSerialPortError()
        {
            using (Window w = new Window())
            {
                // Only COM1 exists as a device in the test folder, so opening COM4 fails and the
                // window must stay closed.
                w.Get<ComboBox>("comboBoxSelectPort").SelectedItem = "COM4";
                w.Click("btnOpenPort");
                Assert.Equal(new[] { "Serial Port Error!" }, w.Messages);
                Assert.Equal("Start", w.Get<Button>("btnOpenPort").Text);
                Assert.Equal(Color.Gray.ToArgb(), Lamp(w));
            }
        }

        [Fact]
        public void PrintedTextReachesHistoryDataAndUnlocksTheButtons()
        {
            using (Window w = new Window())
            {
                w.ReceiveFile(Window.Sample("sample-plain.txt"));
                // The text box shows each received LF as CR LF, so this expects a sample whose
                // lines end in a bare LF.
                Assert.Equal(File.ReadAllText(Window.Sample("sample-plain.txt")).Replace("\n", "\r\n"), w.Get<TextBox>("textBox1").Text);
                Assert.All(buttons, b => Assert.True(w.Get<Button>(b).Enabled));
                // Receiving alone fills no grid rows; rows appear only on Convert.
                Assert.Equal(0, w.Grid.RowCount);
            }
        }

        [Fact]
        public void ConvertSplitsThePlainLayout()
        {
            using (Window w = new Window())
            {
                w.ReceiveFile(Window.Sample("sample-plain.txt"));
                w.Click("btnConvert");
                Assert.Equal(plainHeaders, w.Headers());
                Assert.Equal(2, w.Grid.RowCount);
                // Cells keep leading blanks, as in "  1.234", so values are not trimmed, and they
                // follow the order of plainHeaders.
                Assert.Equal(new[] { "12-12-13 10:00:00", "*R", "  1.234", "  0.567", "123.45", "234.56", "-111.11", "UP:03.0,DN:03.0,Q=78", "TIM:00001234", "  12.3" }, w.Row(0));
                Assert.Equal(new[] { "12-12-13 10:01:00", "*I", "  2.5", "  0.9", "12346", "23460", "-11000", "UP:03.1,DN:03.0,Q=80", "TIM:00001235", "  13.0" }, w.Row(1));
                // The plain layout has no window line, so only its box is disabled.
                Assert.False(w.Get<CheckBox>("checkCurrentWindow").Enabled);
                Assert.All(boxes.Where(b => b != "checkCurrentWindow"), b => Assert.True(w.Get<CheckBox>(b).Enabled));
            }
        }

        [Fact]
        public void ConvertSplitsThePrintWindowLayout()
        {
            using (Window w = new Window())
            {
                w.ReceiveFile(Window.Sample("sample-window.txt"));
                w.Click("btnConvert");
                Assert.Equal(eleven, w.Headers());
                Assert.Equal(2, w.Grid.RowCount);
                // Here the Window column holds the printed window text, and the totalizers come in
                // POS, NEG, NET order, so 123.45, first of the three in the plain row, comes last
                // here.
                Assert.Equal(new[] { "12-12-13 10:00:00", "*R", "Flow 1.234m3/hNET x12345m3", "  1.234", "  0.567", "234.56", "-111.11", "123.45", "UP:03.0,DN:03.0,Q=78", "TIM:00001234", "  12.3" }, w.Row(0));
                Assert.Equal(new[] { "12-12-13 10:01:00", "*I", "Vel 0.9m/s", "  2.5", "  0.9", "23460", "-11000", "12346", "UP:03.1,DN:03.0,Q=80", "TIM:00001235", "  13.0" }, w.Row(1));
                Assert.All(boxes, b => Assert.True(w.Get<CheckBox>(b).Enabled));
            }
        }

        [Fact]
        public void ColumnSwitchHidesItsColumnAndShowsItAgain()
        {
            using (Window w = new Window())
            {
                w.ReceiveFile(Window.Sample("sample-window.txt"));
                w.Click("btnConvert");
                CheckBox neg = w.Get<CheckBox>("checkNegativeCumulative");
                Assert.Equal("NEG", neg.Text);
                // Unchecking a box hides exactly its column, found here by header text; checking
                // it again shows every column.
                neg.CheckState = CheckState.Unchecked;
                Assert.Equal(new[] { "NEG Totalizer(m3)" }, w.Grid.Columns.Cast<DataGridViewColumn>().Where(c => !c.Visible).Select(c => c.HeaderText));
                neg.CheckState = CheckState.Checked;
                Assert.All(w.Grid.Columns.Cast<DataGridViewColumn>(), c => Assert.True(c.Visible));
            }
        }

        [Fact]
        public void ClearBringsBackTheStartState()
        {
            using (Window w = new Window())
            {
                w.ReceiveFile(Window.Sample("sample-plain.txt"));
                w.Click("btnConvert");
                w.Get<CheckBox>("checkFlow").CheckState = CheckState.Unchecked;
                // Clear must also re-check the box unchecked above and show its column again.
                w.Click("btnClearData");
                Assert.Equal("", w.Get<TextBox>("textBox1").Text);
                Assert.Equal(0, w.Grid.RowCount);
                Assert.Equal(eleven, w.Headers());
                Assert.All(w.Grid.Columns.Cast<DataGridViewColumn>(), c => Assert.True(c.Visible));
                Assert.All(boxes, b => Assert.True(w.Get<CheckBox>(b).Enabled && w.Get<CheckBox>(b).Checked));
                Assert.All(buttons, b => Assert.False(w.Get<Button>(b).Enabled));
            }
        }

        [Fact]
        public void TotalizerSuffixesScaleTheMantissaAndAnUnknownOneLeavesTheCellEmpty()
        {
            using (Window w = new Window())
            {
                // Each totalizer is the mantissa times ten to the exponent after xE: 3xE4 gives 3
                // × 10^4 = 30000 and 5xE-4 gives 0.0005, while E5 is not accepted and leaves NEG
                // empty.
                w.Receive("12-12-13 10:00:00\nSYS:  *R\nNET:  1xE2\nPOS:  3xE4\nNEG:  -5xE-1\n\n12-12-13 10:01:00\nSYS:  *R\nNET:  5xE-3\nPOS:  5xE-4\nNEG:  5xE5\n");
                w.Click("btnConvert");
                // Only fields present in the printout get columns, five here, in the order of the
                // plain layout.
                Assert.Equal(new[] { "Time", "Work Status", "NET Totalizer(m3)", "POS Totalizer(m3)", "NEG Totalizer(m3)" }, w.Headers());
                Assert.Equal(new[] { "12-12-13 10:00:00", "*R", "100", "30000", "-0.5" }, w.Row(0));
                Assert.Equal(new[] { "12-12-13 10:01:00", "*R", "0.005", "0.0005", "" }, w.Row(1));
            }
        }

        [Fact]
        public void PlainDataWithoutPosDisablesTheBoxCaptionedPos()
        {
            using (Window w = new Window())
            {
                // There is no POS line, so the POS box is disabled, yet its caption stays.
                w.Receive("12-12-13 10:00:00\nSYS:  *R\nNET:  12345xE-2\nNEG:  -11111xE-2\n");
                w.Click("btnConvert");
                Assert.False(w.Get<CheckBox>("checkPositiveCumulative").Enabled);
                Assert.Equal("POS", w.Get<CheckBox>("checkPositiveCumulative").Text);
                Assert.True(w.Get<CheckBox>("checkNegativeCumulative").Enabled);
                Assert.True(w.Get<CheckBox>("checkCumulativeNetMeter").Enabled);
            }
        }

        [Fact]
        public void OutToExcelWritesTheVisibleColumnsToAnXls()
        {
            using (Window w = new Window())
            {
                w.ReceiveFile(Window.Sample("sample-plain.txt"));
                w.Click("btnConvert");
                // The hidden NEG column must be left out of the export.
                w.Get<CheckBox>("checkNegativeCumulative").CheckState = CheckState.Unchecked;
                string file = Path.Combine(w.Folder, "flow.xls");
                // The next dialog gets this answer, which types the path and presses its accept
                // button; without it the dialog would be cancelled.
                w.Answer(dialog => Window.SaveAs(dialog, file));
                w.Click("btnExcel");
                Assert.Equal(new[] { "Save File Success!" }, w.Messages);
                ISheet sheet;
                using (FileStream stream = File.OpenRead(file))
                {
                    sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                }
                // Reads the first ten cells of row r as strings, with a missing cell read as
                // empty.
                string[] Line(int r) => Enumerable.Range(0, 10).Select(c => sheet.GetRow(r).GetCell(c)?.StringCellValue ?? "").ToArray();
                // The hidden column keeps its place as an empty column, index 6, so the other
                // columns do not shift.
                Assert.Equal(plainHeaders.Select(h => h == "NEG Totalizer(m3)" ? "" : h), Line(0));
                Assert.Equal(w.Row(0).Select((v, c) => c == 6 ? "" : v), Line(1));
                Assert.Equal(w.Row(1).Select((v, c) => c == 6 ? "" : v), Line(2));
                // A header row plus two data rows, rows 0 to 2, and nothing after them.
                Assert.Equal(2, sheet.LastRowNum);
            }
        }

        [Fact]
        public void CancelInTheSaveDialogWritesNothingAndShowsNoMessage()
        {
            using (Window w = new Window())
            {
                w.ReceiveFile(Window.Sample("sample-plain.txt"));
                w.Click("btnConvert");
                // The queued Cancel closes the save dialog, so no file is written and no message
                // box appears.
                w.Answer(Window.Cancel);
                w.Click("btnExcel");
                Assert.Empty(w.Messages);
                Assert.Empty(Directory.GetFiles(w.Folder, "*.xls"));
            }
        }
    }
}
