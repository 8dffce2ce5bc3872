/*
 * Reads serial text through the MSComm ActiveX control and turns it into a table. Each receive
 * event appends to strData and starts a one-second timer, which enables Convert, Excel and Clear
 * once the input buffer is empty and the grid holds no rows. Convert splits strData into lines,
 * picks columns from the tags it finds, puts them in a fixed order and fills dtData, the grid's
 * source; text holding two blank lines in a row takes a print-window path that ends in AddData.
 * Check boxes hide grid columns, Excel export copies the visible ones, and Clear resets the data
 * and check boxes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
namespace CommText
{
    /// <summary>
    /// All parsing state lives in fields of the form and is shared by the button, timer and check
    /// box handlers. The one rule that ties them together is that dataGVData is generated from
    /// dtData, so a grid column and a table column with the same index are the same column.
    /// </summary>
    public class CommText :System.Windows.Forms.Form
    {
        #region 初始化变量
        /// <summary>
        /// Column names for dtData. The same strings serve as switch labels in the row builders, as
        /// keys for dtData.Columns.IndexOf in the check box handlers, and as grid headers that the
        /// Excel export copies, so a change here changes all three; the check box captions are set
        /// separately in InitializeComponent.
        /// </summary>
        const string time = "Time";//时间
        const string state = "Work Status";//工作状态
        const string window = "Window";//当前窗口
        const string flowrate = "Flow Rate(m3)";//流量
        const string velocity = "Velocity(m/s)";//流速m/s
        const string POS = "POS Totalizer(m3)";//正累积计量值m3
        const string NEG = "NEG Totalizer(m3)";//负累积计量值m3
        const string NET = "NET Totalizer(m3)";//净累积计量值m3
        const string signalstrength = "Signal Strength";//信号品质%
        const string worktimer = "Work Timer";//工作定时器
        const string todaytotalflow = "Today's total flow";//当日总量m3
        /// <summary>
        /// Compared with axMSComm1.CommEvent in axMSComm1_OnComm; every other event code falls
        /// through the switch without any action.
        /// </summary>
        private const short comEvReceive = 2;//收到数据事件
        /// <summary>
        /// Grows with every receive event and is emptied only by Clear. Convert parses a copy, so
        /// converting again after more input re-parses everything received so far.
        /// </summary>
        private string strData = "";//保存数据
        /// <summary>
        /// One entry per line of the last converted text. The row builders overwrite entries in
        /// place as they strip tags and units, so after a conversion the list no longer matches the
        /// raw text; Convert recreates it each time.
        /// </summary>
        private ArrayList strArrayList = new ArrayList();//保存原始的数据
        /// <summary>
        /// Column names found in the last conversion, first in the order they were discovered, then
        /// replaced by the same names in the fixed column order before the table columns are built.
        /// </summary>
        private ArrayList arrayMeterName = new ArrayList();//整理初始数据之后保存的参数名称
        /// <summary>
        /// Source of dataGVData. Columns are added by name alone, which makes them string columns,
        /// so every cell holds text or DBNull.
        /// </summary>
        DataTable dtData = new DataTable();
        #endregion
        /// <summary>
        /// InitializeComponent must run first because the next two calls read and set its controls.
        /// InitFlowControllerTableHead reads the check boxes, which InitializeComponent leaves
        /// checked, so the table starts with all eleven columns.
        /// </summary>
        public CommText()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            InitFormControl();
            InitFlowControllerTableHead();
        }

        #region 拆分数据
        /// <summary>
        /// Raw result of splitting the converted text on line ends; Convert fills it and copies
        /// from it into strArrayList, and Clear resets it.
        /// </summary>
        private string[] strRecordArray = null;//保存拆分数据
        /// <summary>
        /// Set by each Convert when the text holds two blank lines in a row; it selects between the
        /// print-window path and the plain path.
        /// </summary>
        private bool bIsPrintWindow = false;
        /// <summary>
        /// Sets the port combo boxes to their defaults and shows the port state in the status
        /// strip. It runs from the constructor, before the port can have been opened from this
        /// form.
        /// </summary>
        private void InitFormControl()
        {
            // With the item lists from InitializeComponent these indexes give COM1, 9600 baud,
            // parity NONE, 8 data bits and 1 stop bit; reordering the items changes the defaults.
            comboBoxSelectPort.SelectedIndex = 0;
            comboBoxBaudRate.SelectedIndex = 2;
            comboBoxCheckBit.SelectedIndex = 0;
            comboBoxDataBit.SelectedIndex = 0;
            comboBoxStopBit.SelectedIndex = 0;

            // Reports PortOpen at start-up; btnOpenPort_Click updates the same label afterwards.
            if (axMSComm1.PortOpen == true)
            {
                toolStripStatusProtStatus.Text = "Start";
            }
            else
            {
                toolStripStatusProtStatus.Text = "Close";
            }
        }
        /// <summary>
        /// Runs for each MSComm event, but only the receive event does anything. The whole
        /// accumulated text is written into textBox1 on each receive, not just the new part, so the
        /// cost of each event grows with the amount received.
        /// </summary>
        private void axMSComm1_OnComm(object sender, EventArgs e)
        {
            switch (axMSComm1.CommEvent)
            {
                //收到数据
                case comEvReceive:
                    // Appending joins the pieces of one line that arrive in separate receive
                    // events, so a line split across events is whole again in strData.
                    strData += axMSComm1.Input;
                    textBox1.Text = strData;
                    // Starts the polling in timer1_Tick, which enables the action buttons once no
                    // more input is waiting; the timer stays on until that happens.
                    timer1.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Builds the port number and the Settings string from the combo boxes; btnOpenPort_Click
        /// calls it only while the port is closed, just before opening.
        /// </summary>
        private void InitMSCommProperties()
        {
            // Drops the first three characters of the port item, so 'COM3' gives '3' and then
            // CommPort 3. Convert.ToInt16 throws FormatException when what remains is not a
            // number.
            String strSelectPortValue = comboBoxSelectPort.Text.Trim().Remove(0, 3);
            String strBaudRateValue = comboBoxBaudRate.Text.Trim();
            String strCheckBitValue = comboBoxCheckBit.Text.Trim().Remove(1);
            String strDataBitValue = comboBoxDataBit.Text.Trim();
            String strStopBitValue = comboBoxStopBit.Text.Trim();
            axMSComm1.CommPort = Convert.ToInt16(strSelectPortValue);
            // Comma separated baud, parity letter, data bits and stop bits, the form MSComm
            // Settings takes; with the defaults the string is '9600,N,8,1'.
            axMSComm1.Settings = strBaudRateValue + "," + strCheckBitValue + "," + strDataBitValue + "," + strStopBitValue;
        }
        /// <summary>
        /// Parses strData into dtData. It resets the lists and the table, splits the text into
        /// lines, finds a start entry after the first blank line, scans the lines for known tags to
        /// choose columns, orders them, rebinds the grid, disables check boxes of missing columns
        /// and fills rows. Print-window text first merges each record's window lines into one entry
        /// and hands row filling to AddData; plain text fills rows in the loop at the end of this
        /// method.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {

            //清空保存数据集合
            strArrayList = new ArrayList();//保存原始的数据
            // New lists rather than Clear, so nothing from an earlier conversion survives.
            arrayMeterName = new ArrayList();//整理初始数据之后保存的参数名称
            // Receives the found names in the fixed column order, then replaces the contents of
            // arrayMeterName.
            ArrayList orderedArrayMeterName = new ArrayList();
            strRecordArray = null;
            // Both columns and rows go, because the column set is chosen afresh from the text.
            dtData.Columns.Clear();
            dtData.Rows.Clear();
            // A local copy: the string replacements below change creData only, and strData keeps
            // the raw text for the next conversion.
            string creData = strData;
            #region 数据拆分
            //判断是不是打印窗口
            bIsPrintWindow = false;
            // Index of the first merged window entry in strArrayList, set only on the print-window
            // path. It stays 0 on the plain path, where the tag tests that check it then skip
            // entry 0, which only matters when the scan starts at 0.
            int nIndex = 0;//记录数据窗口的位置，用于累积正负量时的处理
            int nBeginIndex = 0;//记录数据开始位置
            int nEndIndex = 0;//记录数据结束位置
            // Three line ends in a row mean two empty lines; any such run anywhere in the buffer
            // sends the whole text down the print-window path.
            if (creData.Contains("\r\n\r\n\r\n"))//首先判断是不是打印窗口
            {
                bIsPrintWindow = true;
            }
            if (bIsPrintWindow == true)
            {
                // Each run of three line ends becomes line end, PRN, line end, so the two blank
                // lines turn into one marker entry that the merge loop below stops at. For example
                // A, three CRLF pairs, B splits below into A, PRN, B rather than A, two empty
                // entries, B.
                creData = creData.Replace("\r\n\r\n\r\n", "\r\nPRN\r\n");
                // Line ends are turned into '!' and split on that, so any '!' already in the data
                // also ends an entry, and a lone CR or LF stays inside its entry.
                creData = creData.Replace("\r\n", "!");
                strRecordArray = creData.Split('!');
                //把数据按照一定的顺序插入到strArrayList中
                for (int i = 0; i < strRecordArray.Length; i++)
                {
                    // An entry counts as a time stamp when it has '-' and ':' but no 'E' and is
                    // not a merged 'PRN:' entry; the 'E' test keeps entries such as NET: or NEG:
                    // lines out even when they hold both characters.
                    if (strRecordArray[i].Contains("-") == true && strRecordArray[i].Contains("E") == false && strRecordArray[i].Contains(":") == true && strRecordArray[i].Contains("PRN:") == false)
                    {
                        strArrayList.Add(strRecordArray[i]);
                        // Moves on to the line right after the time stamp; that line is added
                        // either here as the state line or by the copy at the bottom of the loop.
                        i++;
                        if (strRecordArray[i].Contains("SYS:"))
                        {
                            strArrayList.Add(strRecordArray[i]);
                            //把数据重新拼接起来
                            string str = "";
                            i++;
                            // Joins every entry up to the next one containing PRN into one string,
                            // with nothing between the parts. For time stamp, 'SYS: R', 'Flow 1',
                            // 'Vel: 2', PRN, X the loop leaves i on X and the joined text is 'Flow
                            // 1Vel: 2'. i moves with j, so the outer loop resumes after the
                            // marker.
                            for (int j = i; j < strRecordArray.Length; j++)
                            {
                                if (strRecordArray[j].Contains("PRN"))
                                {
                                    // The marker itself is never added; this step puts i on the
                                    // entry after it.
                                    i++;
                                    break;
                                }
                                else
                                {
                                    str += strRecordArray[j];
                                    i++;
                                }
                            }
                            // The prefix lets later steps find the merged text by its 'PRN:' tag,
                            // which the time stamp test above excludes.
                            str = "PRN:" + str;
                            strArrayList.Add(str);
                        }
                    }
                    // i reaches Length when the merge ran to the end without finding a marker, and
                    // nothing is left to copy.
                    if (i == strRecordArray.Length)
                    {
                        break;
                    }
                    // Every entry not taken above is copied unchanged: ordinary lines, the line
                    // after a time stamp that has no SYS: line, and the entry right after a PRN
                    // marker, which is not itself tested as a time stamp.
                    strArrayList.Add(strRecordArray[i]);
                }
                //记录开始索引位置
                if (strArrayList[0].ToString().Contains("-") == true && strArrayList[0].ToString().Contains("E") == false && strArrayList[0].ToString().Contains(":") == true)
                {
                    // When the list opens straight with a time stamp, a blank entry is put in
                    // front so the data starts at index 1, the same layout as text that opens with
                    // a separator line.
                    strArrayList.Insert(0, "");
                    nBeginIndex = 1;
                }
                else
                {
                    // A first entry holding 'AT' is blanked, so it acts as the separator and the
                    // data starts right after it.
                    if (strArrayList[0].ToString().Contains("AT") == true)
                    {
                        strArrayList[0] = "";
                    }
                    // The start is the entry after the first blank one; with no blank entry
                    // nBeginIndex stays 0 and the scan covers the whole list.
                    for (int i = 0; i < strArrayList.Count; i++)
                    {
                        if (strArrayList[i].ToString() == "")
                        {
                            nBeginIndex = i + 1;
                            break;
                        }
                    }
                }
                //记录结束索引位置
                for (int i = nBeginIndex; i < strArrayList.Count; i++)
                {
                    // First blank entry at or after the start, left at 0 when there is none.
                    if (strArrayList[i].ToString() == "")
                    {
                        nEndIndex = i;
                        break;
                    }
                }
                if (strArrayList.Count > nEndIndex - nBeginIndex)
                {
                    //获取参数名称
                    for (int i = nBeginIndex; i < strArrayList.Count; i++)
                    {
                        // The last entry is never scanned; text ending in a line end splits with
                        // an empty last entry, so in that case nothing with a tag is skipped.
                        if (i == strArrayList.Count - 1)//截取动作时strArrayList[i - 1]已经添加因此此处判断已到集合最后一位时跳出循环
                        {
                            break;
                        }
                        // Each tag adds its column name the first time it is seen, and the
                        // Contains test on arrayMeterName keeps later matches from adding it
                        // twice.
                        if (strArrayList[i].ToString().Contains("-") == true && strArrayList[i].ToString().Contains("E") == false && strArrayList[i].ToString().Contains(":") == true && strArrayList[i].ToString().Contains("PRN:") == false && arrayMeterName.Contains(time) == false)
                        {
                            arrayMeterName.Add(time);
                        }
                        // State comes from any entry containing 'SYS:' anywhere in it, not only at
                        // its start.
                        if (strArrayList[i].ToString().Contains("SYS:") && arrayMeterName.Contains(state) == false)
                        {
                            arrayMeterName.Add(state);
                        }
                        // The first merged window entry adds the Window column and its index goes
                        // into nIndex; the tests below skip that entry, so the tags inside its
                        // merged text do not add columns. Later merged entries are not skipped.
                        if (strArrayList[i].ToString().Contains("PRN:") && arrayMeterName.Contains(window) == false)
                        {
                            arrayMeterName.Add(window);
                            nIndex = i;
                        }
                        // Substring tests, case sensitive: 'Flow' matches anywhere in the entry,
                        // and one entry can add several columns when it holds several tags.
                        if (strArrayList[i].ToString().Contains("Flow") && arrayMeterName.Contains(flowrate) == false && i != nIndex)
                        {
                            arrayMeterName.Add(flowrate);
                        }
                        if (strArrayList[i].ToString().Contains("Vel:") && arrayMeterName.Contains(velocity) == false && i != nIndex)
                        {
                            arrayMeterName.Add(velocity);
                        }
                        if (strArrayList[i].ToString().Contains("NET:") && arrayMeterName.Contains(NET) == false && i != nIndex)
                        {
                            arrayMeterName.Add(NET);
                        }
                        if (strArrayList[i].ToString().Contains("POS:") && arrayMeterName.Contains(POS) == false && i != nIndex)
                        {
                            arrayMeterName.Add(POS);
                        }
                        if (strArrayList[i].ToString().Contains("NEG:") && arrayMeterName.Contains(NEG) == false && i != nIndex)
                        {
                            arrayMeterName.Add(NEG);
                        }
                        // 'UP', 'TIM' and 'TODAY' are also plain substrings, so any entry holding
                        // those letters adds Signal Strength, Work Timer or Today's total flow.
                        if (strArrayList[i].ToString().Contains("UP") && arrayMeterName.Contains(signalstrength) == false && i != nIndex)
                        {
                            arrayMeterName.Add(signalstrength);
                        }
                        if (strArrayList[i].ToString().Contains("TIM") && arrayMeterName.Contains(worktimer) == false && i != nIndex)
                        {
                            arrayMeterName.Add(worktimer);
                        }
                        if (strArrayList[i].ToString().Contains("TODAY") && arrayMeterName.Contains(todaytotalflow) == false && i != nIndex)
                        {
                            arrayMeterName.Add(todaytotalflow);
                        }
                    }//顺序记录所瓤拦参数，用于初始化列表时实现表头的顺序不变
                }
                // These loops copy the found names into a fixed order: Time, Work Status, Window,
                // Flow Rate, Velocity, POS, NEG, NET, Signal Strength, Work Timer, Today's total
                // flow. The row builder matches lines to columns in this order, so it has to
                // follow the order of lines within a record. Found in the order Flow, Time, SYS,
                // the result is Time, Work Status, Flow Rate.
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == time)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == state)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == window)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == flowrate)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == velocity)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == POS)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == NEG)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == NET)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == signalstrength)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == worktimer)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == todaytotalflow)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                // arrayMeterName now holds only the found names, in fixed order.
                arrayMeterName.Clear();
                for (int i = 0; i < orderedArrayMeterName.Count; i++)
                {
                    arrayMeterName.Add(orderedArrayMeterName[i].ToString());
                }
                // Columns.Add throws DuplicateNameException on a name already present, so the
                // columns are cleared before they are added again.
                dtData.Columns.Clear();
                //该段代码用于根据参数数量初始化列表
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    dtData.Columns.Add(arrayMeterName[i].ToString());
                }
                // Setting the source to null first makes the grid drop its old columns and
                // generate new ones from the new schema; the new grid columns are all visible,
                // whatever the check boxes show.
                dataGVData.DataSource = null;
                dataGVData.DataSource = dtData;
                //////////////////////////////////////////
                //添加菜单显示参数
                //////////////////////////////////////////
                if (dtData.Columns.IndexOf(time) == -1)
                {
                    // Check boxes of absent columns are disabled, so the user cannot toggle a box
                    // whose handler would look up a column that is not there; only Clear enables
                    // them again. After these checks, AddData fills the rows starting at
                    // nBeginIndex.
                    checkTime.Enabled = false;
                }
                if (dtData.Columns.IndexOf(state) == -1)
                {
                    checkSystemState.Enabled = false;
                }
                if (dtData.Columns.IndexOf(window) == -1)
                {
                    checkCurrentWindow.Enabled = false;
                }
                if (dtData.Columns.IndexOf(flowrate) == -1)
                {
                    checkFlow.Enabled = false;
                }
                if (dtData.Columns.IndexOf(velocity) == -1)
                {
                    checkVel.Enabled = false;
                }
                if (dtData.Columns.IndexOf(POS) == -1)
                {
                    checkPositiveCumulative.Enabled = false;
                }
                if (dtData.Columns.IndexOf(NEG) == -1)
                {
                    checkNegativeCumulative.Enabled = false;
                }
                if (dtData.Columns.IndexOf(NET) == -1)
                {
                    checkCumulativeNetMeter.Enabled = false;
                }
                if (dtData.Columns.IndexOf(signalstrength) == -1)
                {
                    checkSignalQuality.Enabled = false;
                }
                if (dtData.Columns.IndexOf(worktimer) == -1)
                {
                    checkWorkTime.Enabled = false;
                }
                if (dtData.Columns.IndexOf(todaytotalflow) == -1)
                {
                    checkTodayCumulativeFlow.Enabled = false;
                }
                /////////////////////////////////////////
                AddData(nBeginIndex);
            }
            #endregion
            #region 不是打印窗口时
            else
            {
                // Without the marker step, every line is kept in place, blank lines included, and
                // blank entries act as the record separators the row loop passes over.
                creData = creData.Replace("\r\n", "!");
                strRecordArray = creData.Split('!');
                // A straight copy, so strArrayList and strRecordArray hold the same entries in the
                // same order until the row loop rewrites strArrayList.
                for (int i = 0; i < strRecordArray.Length; i++)
                {
                    strArrayList.Add(strRecordArray[i]);
                }
                //记录开始索引位置
                if (strArrayList[0].ToString().Contains("-") == true && strArrayList[0].ToString().Contains("E") == false && strArrayList[0].ToString().Contains(":") == true)
                {
                    // Same start rule as the print-window path: a leading time stamp gets a blank
                    // put in front, otherwise the data starts after the first blank entry.
                    strArrayList.Insert(0, "");
                    nBeginIndex = 1;
                }
                else
                {
                    if (strArrayList[0].ToString().Contains("AT") == true)
                    {
                        strArrayList[0] = "";
                    }
                    for (int i = 0; i < strArrayList.Count; i++)
                    {
                        if (strArrayList[i].ToString() == "")
                        {
                            nBeginIndex = i + 1;
                            break;
                        }
                    }
                }
                //记录结束索引位置
                for (int i = nBeginIndex; i < strArrayList.Count; i++)
                {
                    if (strArrayList[i].ToString() == "")
                    {
                        nEndIndex = i;
                        break;
                    }
                }
                // Same tag scan as the print-window path but without the PRN: test, so plain text
                // never gets a Window column.
                if (strArrayList.Count > nEndIndex - nBeginIndex)
                {
                    //获取参数名称
                    for (int i = nBeginIndex; i < strArrayList.Count; i++)
                    {
                        if (i == strArrayList.Count - 1)//截取动作时strArrayList[i-1]已经添加因此此处判断已到集合最后一位时跳出循环
                        {
                            break;
                        }
                        if (strArrayList[i].ToString().Contains("-") == true && strArrayList[i].ToString().Contains("E") == false && strArrayList[i].ToString().Contains(":") == true && strArrayList[i].ToString().Contains("PRN:") == false && arrayMeterName.Contains(time) == false)
                        {
                            arrayMeterName.Add(time);
                        }
                        if (strArrayList[i].ToString().Contains("SYS:") && arrayMeterName.Contains(state) == false)
                        {
                            arrayMeterName.Add(state);
                        }
                        // nIndex is still 0 here, so the i != nIndex guards only skip entry 0, and
                        // only when the scan started there.
                        if (strArrayList[i].ToString().Contains("Flow") && arrayMeterName.Contains(flowrate) == false && i != nIndex)
                        {
                            arrayMeterName.Add(flowrate);
                        }
                        if (strArrayList[i].ToString().Contains("Vel:") && arrayMeterName.Contains(velocity) == false && i != nIndex)
                        {
                            arrayMeterName.Add(velocity);
                        }
                        if (strArrayList[i].ToString().Contains("NET:") && arrayMeterName.Contains(NET) == false && i != nIndex)
                        {
                            arrayMeterName.Add(NET);
                        }
                        if (strArrayList[i].ToString().Contains("POS:") && arrayMeterName.Contains(POS) == false && i != nIndex)
                        {
                            arrayMeterName.Add(POS);
                        }
                        if (strArrayList[i].ToString().Contains("NEG:") && arrayMeterName.Contains(NEG) == false && i != nIndex)
                        {
                            arrayMeterName.Add(NEG);
                        }
                        if (strArrayList[i].ToString().Contains("UP") && arrayMeterName.Contains(signalstrength) == false && i != nIndex)
                        {
                            arrayMeterName.Add(signalstrength);
                        }
                        if (strArrayList[i].ToString().Contains("TIM") && arrayMeterName.Contains(worktimer) == false && i != nIndex)
                        {
                            arrayMeterName.Add(worktimer);
                        }
                        if (strArrayList[i].ToString().Contains("TODAY") && arrayMeterName.Contains(todaytotalflow) == false && i != nIndex)
                        {
                            arrayMeterName.Add(todaytotalflow);
                        }
                    }//顺序记录所瓤拦参数，用于初始化列表时实现表头的顺序不变
                }
                // Plain-path order differs from the print-window path: there is no Window, and NET
                // comes before POS and NEG. As there, it must follow the order of lines in a
                // record.
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == time)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == state)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == flowrate)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == velocity)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == NET)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == POS)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == NEG)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == signalstrength)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == worktimer)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    if (arrayMeterName[i].ToString() == todaytotalflow)
                    {
                        orderedArrayMeterName.Add(arrayMeterName[i].ToString());
                        break;
                    }
                }
                arrayMeterName.Clear();
                for (int i = 0; i < orderedArrayMeterName.Count; i++)
                {
                    arrayMeterName.Add(orderedArrayMeterName[i].ToString());
                }
                // Cleared before the names are added, as in the print-window path.
                this.dtData.Columns.Clear();
                /////////////////////////////////////////////
                //根据参数个数初始化参数列表
                /////////////////////////////////////////////
                for (int i = 0; i < arrayMeterName.Count; i++)
                {
                    dtData.Columns.Add(arrayMeterName[i].ToString());
                }
                // Rebinding regenerates the grid columns, all visible.
                dataGVData.DataSource = null;
                dataGVData.DataSource = dtData;
                ///////////////////////////////////////////
                //添加菜单显示参数
                ///////////////////////////////////////////
                if (this.dtData.Columns.IndexOf(time) == -1)
                {
                    // Same disabling as in the print-window path; Clear is the only place that
                    // enables these boxes again.
                    checkTime.Enabled = false;
                }
                if (this.dtData.Columns.IndexOf(state) == -1)
                {
                    checkSystemState.Enabled = false;
                }
                if (this.dtData.Columns.IndexOf(window) == -1)
                {
                    // Window is never a column on this path, so its check box is always disabled
                    // after a plain conversion.
                    checkCurrentWindow.Enabled = false;
                }
                if (this.dtData.Columns.IndexOf(flowrate) == -1)
                {
                    checkFlow.Enabled = false;
                }
                if (this.dtData.Columns.IndexOf(velocity) == -1)
                {
                    checkVel.Enabled = false;
                }
                if (this.dtData.Columns.IndexOf(NET) == -1)
                {
                    checkCumulativeNetMeter.Enabled = false;
                }
                if (this.dtData.Columns.IndexOf(POS) == -1)
                {
                    checkPositiveCumulative.Enabled = false;
                }
                if (this.dtData.Columns.IndexOf(NEG) == -1)
                {
                    checkNegativeCumulative.Enabled = false;
                }
                if (this.dtData.Columns.IndexOf(signalstrength) == -1)
                {
                    checkSignalQuality.Enabled = false;
                }
                if (this.dtData.Columns.IndexOf(worktimer) == -1)
                {
                    checkWorkTime.Enabled = false;
                }
                if (this.dtData.Columns.IndexOf(todaytotalflow) == -1)
                {
                    checkTodayCumulativeFlow.Enabled = false;
                }
                ///////////////////////////////////////////
                //按参数名称添加数据
                ///////////////////////////////////////////
                for (int j = nBeginIndex; j < strArrayList.Count; j++)
                {
                    // Each pass builds one row by walking the columns in order. A tagged column
                    // takes the current entry only when it carries the tag, stores the cleaned
                    // value and moves j on; otherwise it stores an empty string and leaves the
                    // entry for the next column. The loop's own j++ then passes one more entry.
                    // With columns Time, Work Status, Flow Rate and entries blank, T1, 'SYS:  R',
                    // 'Flow 5m3/h', blank, T2, the row gets T1, R and ' 5', and the next pass
                    // starts at T2.
                    DataRow dr = dtData.NewRow();
                    for (int i = 0; i < dtData.Columns.Count; i++)
                    {
                        // Checked before every column: once j reaches the last entry the method
                        // returns and the row in progress is dropped. A record whose columns are
                        // not all visited before j gets there is lost.
                        if (j == strArrayList.Count - 1)//截取动作时strArrayList[i-1]已经添加因此此处判断已到集合最后一位时跳出循环
                        {
                            return;
                        }
                        // Dispatches on the column name; Time, Signal Strength and Work Timer have
                        // no case and go to default, which takes whatever the current entry is.
                        switch (dtData.Columns[i].ColumnName)
                        {
                            case state:
                                if (strArrayList[j].ToString().Contains("SYS:"))
                                {
                                    // Removes the first six characters whatever they are, so the
                                    // tag must start the entry: 'SYS:  R' gives 'R'. An entry
                                    // shorter than six characters makes Remove throw
                                    // ArgumentOutOfRangeException.
                                    strArrayList[j] = strArrayList[j].ToString().Remove(0, 6);
                                    dr[i] = strArrayList[j].ToString();
                                    j++;
                                }
                                else
                                {
                                    // No tag: the cell gets an empty string and j stays put, so
                                    // this entry is tested again by the next column.
                                    dr[i] = "";
                                }
                                break;
                            case flowrate:
                                if (strArrayList[j].ToString().Contains("Flow"))
                                {
                                    // Removes the four letters of 'Flow' and then the 'm3/h' unit;
                                    // other text, such as the space after the tag, stays, so 'Flow
                                    // 12.5m3/h' gives ' 12.5'.
                                    strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                    strArrayList[j] = strArrayList[j].ToString().Replace("m3/h", "");
                                    dr[i] = strArrayList[j].ToString();
                                    j++;
                                }
                                else
                                {
                                    dr[i] = "";
                                }
                                break;
                            case velocity:
                                if (strArrayList[j].ToString().Contains("Vel:"))
                                {
                                    // Cuts 'Vel:' and every 'm/s', so 'Vel:0.80m/s' gives '0.80'.
                                    strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                    strArrayList[j] = strArrayList[j].ToString().Replace("m/s", "");
                                    dr[i] = strArrayList[j].ToString();
                                    j++;
                                }
                                else
                                {
                                    dr[i] = "";
                                }
                                break;
                            case NET:
                                if (strArrayList[j].ToString().Contains("NET:"))
                                {
                                    // Cuts 'NET:' and then every lowercase 'm' anywhere in the
                                    // entry, units included.
                                    strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                    strArrayList[j] = strArrayList[j].ToString().Replace("m", "");
                                    // The text after the first 'x', spaces removed, names the
                                    // power of ten. With no 'x', IndexOf gives -1 and the whole
                                    // entry becomes the suffix, which then normally matches no
                                    // case.
                                    int nXIndex = strArrayList[j].ToString().IndexOf("x");
                                    int nLength = strArrayList[j].ToString().Length;
                                    string strTemp = strArrayList[j].ToString().Substring(nXIndex + 1, nLength - 1 - nXIndex);
                                    strTemp = strTemp.Replace(" ", "");
                                    // Known suffixes are none, E1 to E4 and E-1 to E-4. For any
                                    // other, no case runs, the cell stays DBNull, and the entry is
                                    // still consumed below.
                                    switch (strTemp)
                                    {
                                        case ("")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            string zerostr = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            // Convert.ToInt32 needs a whole number: a decimal
                                            // point or an empty string throws FormatException, and
                                            // a value beyond the int range throws
                                            // OverflowException. A leading minus sign is accepted.
                                            int zeroi = Convert.ToInt32(zerostr);
                                            // Math.Pow(10, 0) is 1, so this case stores the
                                            // integer as it stands: 'NET: 500x' gives '500'.
                                            double zerof = zeroi * Math.Pow(10, 0);
                                            // Convert.ToString formats the double with the current
                                            // culture, so a fraction may be shown with a comma as
                                            // decimal separator.
                                            dr[i] = Convert.ToString(zerof);
                                            break;
                                        // E1 to E4 multiply by 10 up to 10000: 'NET: 12x E2' keeps
                                        // '12' after the x, spaces and suffix are removed and
                                        // stores '1200'.
                                        case ("E1")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E1", "");
                                            string numstrE = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE = Convert.ToInt32(numstrE);
                                            double numfE = numiE * Math.Pow(10, 1);
                                            dr[i] = Convert.ToString(numfE);
                                            break;
                                        case ("E2")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E2", "");
                                            string numstrE2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE2 = Convert.ToInt32(numstrE2);
                                            double numfE2 = numiE2 * Math.Pow(10, 2);
                                            dr[i] = Convert.ToString(numfE2);
                                            break;
                                        case ("E3")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E3", "");
                                            string numstrE3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE3 = Convert.ToInt32(numstrE3);
                                            double numfE3 = numiE3 * Math.Pow(10, 3);
                                            dr[i] = Convert.ToString(numfE3);
                                            break;
                                        case ("E4")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E4", "");
                                            string numstrE4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE4 = Convert.ToInt32(numstrE4);
                                            double numfE4 = numiE4 * Math.Pow(10, 4);
                                            dr[i] = Convert.ToString(numfE4);
                                            break;
                                        // Negative suffixes divide: 'NET:  1234x E-1' gives 1234
                                        // times 0.1, stored as '123.4'.
                                        case ("E-1")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-1", "");
                                            string numstrE_1 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_1 = Convert.ToInt32(numstrE_1);
                                            double numfE_1 = numiE_1 * Math.Pow(10, -1);
                                            dr[i] = Convert.ToString(numfE_1);
                                            break;
                                        case ("E-2")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-2", "");
                                            string numstrE_2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_2 = Convert.ToInt32(numstrE_2);
                                            double numfE_2 = numiE_2 * Math.Pow(10, -2);
                                            dr[i] = Convert.ToString(numfE_2);
                                            break;
                                        case ("E-3")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-3", "");
                                            string numstrE_3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_3 = Convert.ToInt32(numstrE_3);
                                            double numfE_3 = numiE_3 * Math.Pow(10, -3);
                                            dr[i] = Convert.ToString(numfE_3);
                                            break;
                                        case ("E-4")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-4", "");
                                            string numstrE_4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_4 = Convert.ToInt32(numstrE_4);
                                            double numfE_4 = numiE_4 * Math.Pow(10, -4);
                                            dr[i] = Convert.ToString(numfE_4);
                                            break;
                                    }
                                    // The entry is consumed whether or not a suffix case matched.
                                    j++;
                                }
                                else
                                {
                                    dr[i] = "";
                                }
                                break;
                            // POS lines are decoded exactly like NET lines, with their own
                            // four-character tag removed first.
                            case POS:
                                if (strArrayList[j].ToString().Contains("POS:"))
                                {
                                    strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                    strArrayList[j] = strArrayList[j].ToString().Replace("m", "");
                                    int nXIndex = strArrayList[j].ToString().IndexOf("x");
                                    int nLength = strArrayList[j].ToString().Length;
                                    string strTemp = strArrayList[j].ToString().Substring(nXIndex + 1, nLength - 1 - nXIndex);
                                    strTemp = strTemp.Replace(" ", "");
                                    switch (strTemp)
                                    {
                                        case ("")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            string zerostr = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int zeroi = Convert.ToInt32(zerostr);
                                            double zerof = zeroi * Math.Pow(10, 0);
                                            dr[i] = Convert.ToString(zerof);
                                            break;
                                        case ("E1")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E1", "");
                                            string numstrE = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE = Convert.ToInt32(numstrE);
                                            double numfE = numiE * Math.Pow(10, 1);
                                            dr[i] = Convert.ToString(numfE);
                                            break;
                                        case ("E2")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E2", "");
                                            string numstrE2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE2 = Convert.ToInt32(numstrE2);
                                            double numfE2 = numiE2 * Math.Pow(10, 2);
                                            dr[i] = Convert.ToString(numfE2);
                                            break;
                                        case ("E3")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E3", "");
                                            string numstrE3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE3 = Convert.ToInt32(numstrE3);
                                            double numfE3 = numiE3 * Math.Pow(10, 3);
                                            dr[i] = Convert.ToString(numfE3);
                                            break;
                                        case ("E4")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E4", "");
                                            string numstrE4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE4 = Convert.ToInt32(numstrE4);
                                            double numfE4 = numiE4 * Math.Pow(10, 4);
                                            dr[i] = Convert.ToString(numfE4);
                                            break;
                                        case ("E-1")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-1", "");
                                            string numstrE_1 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_1 = Convert.ToInt32(numstrE_1);
                                            double numfE_1 = numiE_1 * Math.Pow(10, -1);
                                            dr[i] = Convert.ToString(numfE_1);
                                            break;
                                        case ("E-2")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-2", "");
                                            string numstrE_2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_2 = Convert.ToInt32(numstrE_2);
                                            double numfE_2 = numiE_2 * Math.Pow(10, -2);
                                            dr[i] = Convert.ToString(numfE_2);
                                            break;
                                        case ("E-3")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-3", "");
                                            string numstrE_3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_3 = Convert.ToInt32(numstrE_3);
                                            double numfE_3 = numiE_3 * Math.Pow(10, -3);
                                            dr[i] = Convert.ToString(numfE_3);
                                            break;
                                        case ("E-4")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-4", "");
                                            string numstrE_4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_4 = Convert.ToInt32(numstrE_4);
                                            double numfE_4 = numiE_4 * Math.Pow(10, -4);
                                            dr[i] = Convert.ToString(numfE_4);
                                            break;
                                    }
                                    j++;
                                }
                                else
                                {
                                    dr[i] = "";
                                }
                                break;
                            // NEG lines follow the same decoding; a minus sign before the digits
                            // carries into the stored value.
                            case NEG:
                                if (strArrayList[j].ToString().Contains("NEG:"))
                                {
                                    strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                    strArrayList[j] = strArrayList[j].ToString().Replace("m", "");
                                    int nXIndex = strArrayList[j].ToString().IndexOf("x");
                                    int nLength = strArrayList[j].ToString().Length;
                                    string strTemp = strArrayList[j].ToString().Substring(nXIndex + 1, nLength - 1 - nXIndex);
                                    strTemp = strTemp.Replace(" ", "");
                                    switch (strTemp)
                                    {
                                        case ("")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            string zerostr = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int zeroi = Convert.ToInt32(zerostr);
                                            double zerof = zeroi * Math.Pow(10, 0);
                                            dr[i] = Convert.ToString(zerof);
                                            break;
                                        case ("E1")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E1", "");
                                            string numstrE = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE = Convert.ToInt32(numstrE);
                                            double numfE = numiE * Math.Pow(10, 1);
                                            dr[i] = Convert.ToString(numfE);
                                            break;
                                        case ("E2")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E2", "");
                                            string numstrE2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE2 = Convert.ToInt32(numstrE2);
                                            double numfE2 = numiE2 * Math.Pow(10, 2);
                                            dr[i] = Convert.ToString(numfE2);
                                            break;
                                        case ("E3")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E3", "");
                                            string numstrE3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE3 = Convert.ToInt32(numstrE3);
                                            double numfE3 = numiE3 * Math.Pow(10, 3);
                                            dr[i] = Convert.ToString(numfE3);
                                            break;
                                        case ("E4")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E4", "");
                                            string numstrE4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE4 = Convert.ToInt32(numstrE4);
                                            double numfE4 = numiE4 * Math.Pow(10, 4);
                                            dr[i] = Convert.ToString(numfE4);
                                            break;
                                        case ("E-1")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-1", "");
                                            string numstrE_1 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_1 = Convert.ToInt32(numstrE_1);
                                            double numfE_1 = numiE_1 * Math.Pow(10, -1);
                                            dr[i] = Convert.ToString(numfE_1);
                                            break;
                                        case ("E-2")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-2", "");
                                            string numstrE_2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_2 = Convert.ToInt32(numstrE_2);
                                            double numfE_2 = numiE_2 * Math.Pow(10, -2);
                                            dr[i] = Convert.ToString(numfE_2);
                                            break;
                                        case ("E-3")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-3", "");
                                            string numstrE_3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_3 = Convert.ToInt32(numstrE_3);
                                            double numfE_3 = numiE_3 * Math.Pow(10, -3);
                                            dr[i] = Convert.ToString(numfE_3);
                                            break;
                                        case ("E-4")://如果x23格式时
                                            strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                            strArrayList[j] = strArrayList[j].ToString().Replace("E-4", "");
                                            string numstrE_4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                            int numiE_4 = Convert.ToInt32(numstrE_4);
                                            double numfE_4 = numiE_4 * Math.Pow(10, -4);
                                            dr[i] = Convert.ToString(numfE_4);
                                            break;
                                    }
                                    j++;
                                }
                                else
                                {
                                    dr[i] = "";
                                }
                                break;
                            // Cuts five characters for 'TODAY' and every 'm3': 'TODAY 3.2m3' gives
                            // ' 3.2'.
                            case todaytotalflow:
                                if (strArrayList[j].ToString().Contains("TODAY"))
                                {
                                    strArrayList[j] = strArrayList[j].ToString().Remove(0, 5);
                                    strArrayList[j] = strArrayList[j].ToString().Replace("m3", "");
                                    dr[i] = strArrayList[j].ToString();
                                    j++;
                                }
                                else
                                {
                                    dr[i] = "";
                                }
                                break;
                            // Time, Signal Strength and Work Timer take the current entry
                            // unchanged and always move j on, whether or not the entry is the line
                            // expected for that column.
                            default:
                                dr[i] = strArrayList[j].ToString();
                                j++;
                                break;
                        }
                    }
                    // The row is added after all its columns; the outer j++ then passes over one
                    // entry, so records are expected to be separated by exactly one entry.
                    dtData.Rows.Add(dr);
                    dataGVData.DataSource = dtData;
                }
            }
            #endregion
        }//拆分数据
        /// <summary>
        /// Writes the grid's visible columns to the first sheet of a new Excel workbook through COM
        /// automation and saves a copy under the name picked in a save dialog. fileName only
        /// presets the dialog and prefixes the success message.
        /// </summary>
        private void ExportExcel(string fileName, DataGridView myDGV) //导出为Execel文件
        {
            string saveFileName = "";
            SaveFileDialog saveDialog = new SaveFileDialog();
            // The extension and filter only shape the dialog; the workbook is written by
            // SaveCopyAs under whatever name comes back.
            saveDialog.DefaultExt = "xls";
            saveDialog.Filter = "Excel|*.xls";
            saveDialog.FileName = fileName;
            saveDialog.ShowDialog();
            saveFileName = saveDialog.FileName;
            // A chosen file always has a full, rooted path. Cancel leaves the preset name, which
            // is empty from the Excel button, so the method returns here.
            if (!Path.IsPathRooted(saveFileName)) return; //被点了取消
            // Starts a separate Excel instance through COM interop; both the error path and the
            // success path below call Quit on it.
            Excel.Application xlApp = new Excel.Application();
            if (xlApp == null)
            {
                MessageBox.Show("Can't Create Excel File!Please Check Your Computer Have EXCEL");
                return;
            }
            Excel.Workbooks workbooks = xlApp.Workbooks;
            // The xlWBATWorksheet template gives a workbook with a single sheet; Excel collections
            // count from 1, so Worksheets[1] is that sheet.
            Excel.Workbook workbook = workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];//取得sheet1
            //写入标题
            for (int i = 0; i < myDGV.ColumnCount; i++)
            {
                if (myDGV.Columns[i].Visible == true)
                {
                    // Sets centring on every column of the sheet, not only column i + 1, and is
                    // set again for each visible column.
                    worksheet.Columns.EntireColumn.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;//把单元格水平对齐方式设为居中
                    // Headers go to row 1 at column i + 1, the grid index plus one, so a hidden
                    // grid column leaves an empty sheet column instead of moving the others left.
                    worksheet.Cells[1, i + 1] = myDGV.Columns[i].HeaderText;
                }
            }
            //写入数值
            // Convert and Clear rebuild the grid's rows, so they are locked while the rows are read.
            btnConvert.Enabled = false;
            btnClearData.Enabled = false;
            for (int r = 0; r < myDGV.Rows.Count; r++)
            {
                for (int i = 0; i < myDGV.ColumnCount; i++)
                {
                    if (myDGV.Columns[i].Visible == true)
                    {
                        // Grid row r goes to sheet row r + 2, below the header row, so grid row 0
                        // lands in sheet row 2; cell columns follow the same i + 1 rule as the
                        // headers.
                        worksheet.Cells[r + 2, i + 1] = myDGV.Rows[r].Cells[i].Value;
                    }
                }
                // The COM cell writes are slow. Pumping messages after each row keeps the window
                // responsive, but it also lets other events, such as incoming serial data or
                // other clicks, run in the middle of the export.
                System.Windows.Forms.Application.DoEvents();
            }
            btnConvert.Enabled = true;
            btnClearData.Enabled = true;
            // AutoFit runs after all values are in, so the widths fit the longest value in each
            // column.
            worksheet.Columns.EntireColumn.AutoFit();//列宽自适应
            if (saveFileName != "")
            {
                try
                {
                    // Marking the workbook saved keeps Excel from asking to save it when Quit
                    // runs; the file itself comes from SaveCopyAs.
                    workbook.Saved = true;
                    // SaveCopyAs writes a copy under the chosen name and leaves the open workbook
                    // unsaved, which is why Saved was set first.
                    workbook.SaveCopyAs(saveFileName);
                }
                catch (Exception ex)
                {
                    // Reached, for example, when the target file is held open by another program;
                    // Excel is quit before returning, so this path leaves no instance running.
                    MessageBox.Show("Error！This File Have Been Open\n" + ex.Message);
                    xlApp.Quit();
                    return;
                }
            }
            xlApp.Quit();
            GC.Collect();//强行销毁
            // fileName is the preset passed in, not the chosen path, so from the Excel button,
            // which passes an empty string, the message shows no file name.
            MessageBox.Show(fileName + "Save File Success!", "Title", MessageBoxButtons.OK);
        }
        #endregion

        /// <summary>
        /// Toggles the port. The button text is the state: 'Close' means the port is open and a
        /// click closes it; any other text opens it with the current combo box settings. The final
        /// check sets the open look from PortOpen, so a failed open leaves the button at 'Start'.
        /// </summary>
        private void btnOpenPort_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnOpenPort.Text == "Close")
                {
                    // Closing does not stop timer1 or clear strData; the received text stays for
                    // Convert.
                    axMSComm1.PortOpen = false;
                    btnOpenPort.Text = "Start";
                    pictureBox1.Image = Properties.Resources.GRAPHITE;
                    toolStripStatusProtStatus.Text = "Start";
                }
                else
                {
                    if (axMSComm1.PortOpen == false)
                    {
                        // Settings are applied while the port is still closed, before PortOpen is
                        // set, so a change in the combo boxes takes effect only at the next open.
                        this.InitMSCommProperties();
                        axMSComm1.PortOpen = true;
                    }
                    else
                    {
                        MessageBox.Show("Serial Port Is Open!");
                    }
                }
            }
            catch (COMException)
            {
                MessageBox.Show("Serial Port Error!");
            }

            // Runs after either branch and after a caught error, so the button, picture and status
            // follow the real port state whenever the port is open.
            if (axMSComm1.PortOpen == true)
            {
                btnOpenPort.Text = "Close";
                pictureBox1.Image = Properties.Resources.CRIMSON;
                toolStripStatusProtStatus.Text = "CLose";
            }
        }
        /// <summary>
        /// Exports whatever dataGVData currently shows; the timer enables this button together with
        /// Convert, so it can run before any conversion and then writes only the headers.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            ExportExcel("", dataGVData);
        }
        /// <summary>
        /// Adds one column per checked box, in the same order the print-window path uses, then
        /// rebinds the grid. Callers must have emptied dtData.Columns first, because adding a name
        /// that exists throws DuplicateNameException. It runs at construction and from Clear, both
        /// times with every box checked, so the table gets all eleven columns.
        /// </summary>
        private void InitFlowControllerTableHead()
        {
            if (checkTime.Checked == true)
            {
                dtData.Columns.Add(time);
            }
            if (checkSystemState.Checked == true)
            {
                dtData.Columns.Add(state);
            }
            if (checkCurrentWindow.Checked == true)
            {
                dtData.Columns.Add(window);
            }
            if (checkFlow.Checked == true)
            {
                dtData.Columns.Add(flowrate);
            }
            if (checkVel.Checked == true)
            {
                dtData.Columns.Add(velocity);
            }
            if (checkPositiveCumulative.Checked == true)
            {
                dtData.Columns.Add(POS);
            }
            if (checkNegativeCumulative.Checked == true)
            {
                dtData.Columns.Add(NEG);
            }
            if (checkCumulativeNetMeter.Checked == true)
            {
                dtData.Columns.Add(NET);
            }
            if (checkSignalQuality.Checked == true)
            {
                dtData.Columns.Add(signalstrength);
            }
            if (checkWorkTime.Checked == true)
            {
                dtData.Columns.Add(worktimer);
            }
            if (checkTodayCumulativeFlow.Checked == true)
            {
                dtData.Columns.Add(todaytotalflow);
            }
            // Unbind, then bind, so the grid regenerates its columns from the new set.
            dataGVData.DataSource = null;
            dataGVData.DataSource = dtData;
        }
        /// <summary>
        /// Each of these handlers shows or hides one grid column. It finds the column's index in
        /// dtData and uses the same index in dataGVData.Columns, which holds because the grid
        /// generates its columns from dtData. If the column is absent, IndexOf returns -1 and the
        /// indexer throws; Convert disables the boxes of absent columns, so a user click cannot
        /// reach that case.
        /// </summary>
        private void checkTime_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkTime.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(time);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(time);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// Work Status column, found by name with the same index mapping as the Time handler.
        /// </summary>
        private void checkSystemState_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkSystemState.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(state);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(state);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// Window column, present after construction, after Clear and after a print-window
        /// conversion; a plain conversion disables this box.
        /// </summary>
        private void checkCurrentWindow_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkCurrentWindow.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(window);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(window);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// Flow Rate column, looked up by name like the others.
        /// </summary>
        private void checkFlow_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkFlow.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(flowrate);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(flowrate);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// Velocity column; its index depends on which columns the last conversion found.
        /// </summary>
        private void checkVel_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkVel.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(velocity);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(velocity);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// POS column; it sits before NEG and NET after a print-window conversion and after them
        /// after a plain one, and the lookup by name handles both.
        /// </summary>
        private void checkPositiveCumulative_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkPositiveCumulative.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(POS);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(POS);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// NEG column, same lookup by name.
        /// </summary>
        private void checkNegativeCumulative_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkNegativeCumulative.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(NEG);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(NEG);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// NET column, same lookup by name.
        /// </summary>
        private void checkCumulativeNetMeter_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkCumulativeNetMeter.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(NET);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(NET);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// Signal Strength column, same lookup by name.
        /// </summary>
        private void checkSignalQuality_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkSignalQuality.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(signalstrength);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(signalstrength);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// Work Timer column, same lookup by name.
        /// </summary>
        private void checkWorkTime_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkWorkTime.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(worktimer);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(worktimer);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// Today's total flow column, same lookup by name.
        /// </summary>
        private void checkTodayCumulativeFlow_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkTodayCumulativeFlow.Checked == false)
            {
                int nIndex = dtData.Columns.IndexOf(todaytotalflow);
                dataGVData.Columns[nIndex].Visible = false;
            }
            else
            {
                int nIndex = dtData.Columns.IndexOf(todaytotalflow);
                dataGVData.Columns[nIndex].Visible = true;
            }
        }

        /// <summary>
        /// Returns the form to its start-up state while leaving the port as it is: every box
        /// enabled and checked, received text and parsed data emptied, the table rebuilt with all
        /// columns. The three action buttons are turned off; only timer1_Tick turns them back on,
        /// after the next receive event has started the timer.
        /// </summary>
        private void btnClearData_Click(object sender, EventArgs e)
        {
            checkTime.Enabled = true;
            // Setting Checked raises CheckStateChanged for a box that was unchecked, so its
            // handler runs here against the columns still in dtData, before they are cleared
            // below.
            this.checkTime.Checked = true;
            checkSystemState.Enabled = true;
            this.checkSystemState.Checked = true;
            checkCurrentWindow.Enabled = true;
            this.checkCurrentWindow.Checked = true;
            checkFlow.Enabled = true;
            this.checkFlow.Checked = true;
            checkVel.Enabled = true;
            this.checkVel.Checked = true;
            checkPositiveCumulative.Enabled = true;
            this.checkPositiveCumulative.Checked = true;
            checkNegativeCumulative.Enabled = true;
            this.checkNegativeCumulative.Checked = true;
            checkCumulativeNetMeter.Enabled = true;
            this.checkCumulativeNetMeter.Checked = true;
            checkSignalQuality.Enabled = true;
            this.checkSignalQuality.Checked = true;
            checkWorkTime.Enabled = true;
            this.checkWorkTime.Checked = true;
            checkTodayCumulativeFlow.Enabled = true;
            this.checkTodayCumulativeFlow.Checked = true;
            // Dropping strData means the next Convert sees only text received after this point.
            strData = "";
            strArrayList = new ArrayList();
            arrayMeterName = new ArrayList();
            strRecordArray = null;
            textBox1.Text = "";
            // Columns must be gone before InitFlowControllerTableHead adds them again.
            dtData.Columns.Clear();
            dtData.Rows.Clear();
            InitFlowControllerTableHead();
            btnConvert.Enabled = false;
            btnExcel.Enabled = false;
            this.btnClearData.Enabled = false;
        }

        /// <summary>
        /// Polled once a second while enabled. It enables Convert, Excel and Clear and stops itself
        /// once the control's receive buffer is empty and the grid has no rows. After Convert has
        /// filled the grid, the row test keeps failing until Clear empties it, so the timer keeps
        /// ticking without touching the buttons.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (axMSComm1.InBufferCount == 0 && dataGVData.RowCount == 0)
            {
                timer1.Enabled = false;
                btnConvert.Enabled = true;
                btnExcel.Enabled = true;
                btnClearData.Enabled = true;
            }
        }
        /// <summary>
        /// This builds rows for the print-window text, using the same walking rule as the row loop
        /// in btnConvert_Click. The current line is consumed only when it carries the column's
        /// tag, and the loop's j++ skips the separator after each record. nBeginIndex is the first
        /// entry after the leading blank.
        /// </summary>
        private void AddData(int nBeginIndex)
        {
            // When a record was merged, its time stamp, SYS: line and 'PRN:' entry sit next to
            // each other, matching the first three columns of the print-window order; the entries
            // copied after the merge are then tested against the remaining columns.
            for (int j = nBeginIndex; j < strArrayList.Count; j++)
            {
                DataRow dr = dtData.NewRow();
                for (int i = 0; i < dtData.Columns.Count; i++)
                {
                    // Same end rule as the plain path: reaching the last entry abandons the row
                    // being built and ends the whole conversion, since AddData is the last step of
                    // Convert.
                    if (j == strArrayList.Count - 1)//截取动作时strArrayList[i-1]已经添加因此此处判断已到集合最后一位时跳出循环
                    {
                        return;
                    }
                    // Unlike the plain-path switch, this one has a Window case; Time, Signal
                    // Strength and Work Timer still use default.
                    switch (dtData.Columns[i].ColumnName)
                    {
                        case state:
                            if (strArrayList[j].ToString().Contains("SYS:"))
                            {
                                // The SYS: line must be at least six characters long, or Remove
                                // throws.
                                strArrayList[j] = strArrayList[j].ToString().Remove(0, 6);
                                dr[i] = strArrayList[j].ToString();
                                j++;
                            }
                            else
                            {
                                dr[i] = "";
                            }
                            break;
                        case flowrate:
                            if (strArrayList[j].ToString().Contains("Flow"))
                            {
                                strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                // The unit text 'm3/h' is removed wherever it occurs in the value.
                                strArrayList[j] = strArrayList[j].ToString().Replace("m3/h", "");
                                dr[i] = strArrayList[j].ToString();
                                j++;
                            }
                            else
                            {
                                dr[i] = "";
                            }
                            break;
                        case velocity:
                            if (strArrayList[j].ToString().Contains("Vel:"))
                            {
                                strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                strArrayList[j] = strArrayList[j].ToString().Replace("m/s", "");
                                dr[i] = strArrayList[j].ToString();
                                j++;
                            }
                            else
                            {
                                dr[i] = "";
                            }
                            break;
                        case POS:
                            // POS, NEG and NET values are decoded here as on the plain path:
                            // digits, an 'x', then an optional power-of-ten suffix, with every
                            // lowercase 'm' dropped first.
                            if (strArrayList[j].ToString().Contains("POS:"))
                            {
                                strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                strArrayList[j] = strArrayList[j].ToString().Replace("m", "");
                                // This nIndex is a local of the case block, unrelated to the one
                                // in btnConvert_Click.
                                int nIndex = strArrayList[j].ToString().IndexOf("x");
                                int nLength = strArrayList[j].ToString().Length;
                                string strTemp = strArrayList[j].ToString().Substring(nIndex + 1, nLength - 1 - nIndex);
                                strTemp = strTemp.Replace(" ", "");
                                // An unknown suffix leaves the cell DBNull; the entry still counts
                                // as used.
                                switch (strTemp)
                                {
                                    case ("")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        string zerostr = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        // The empty suffix is the plain integer case: 'POS: 42x'
                                        // stores '42'.
                                        int zeroi = Convert.ToInt32(zerostr);
                                        double zerof = zeroi * Math.Pow(10, 0);
                                        dr[i] = Convert.ToString(zerof);
                                        break;
                                    case ("E1")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E1", "");
                                        string numstrE = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE = Convert.ToInt32(numstrE);
                                        double numfE = numiE * Math.Pow(10, 1);
                                        dr[i] = Convert.ToString(numfE);
                                        break;
                                    case ("E2")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E2", "");
                                        string numstrE2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE2 = Convert.ToInt32(numstrE2);
                                        double numfE2 = numiE2 * Math.Pow(10, 2);
                                        dr[i] = Convert.ToString(numfE2);
                                        break;
                                    case ("E3")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E3", "");
                                        string numstrE3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE3 = Convert.ToInt32(numstrE3);
                                        double numfE3 = numiE3 * Math.Pow(10, 3);
                                        dr[i] = Convert.ToString(numfE3);
                                        break;
                                    case ("E4")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E4", "");
                                        string numstrE4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE4 = Convert.ToInt32(numstrE4);
                                        double numfE4 = numiE4 * Math.Pow(10, 4);
                                        dr[i] = Convert.ToString(numfE4);
                                        break;
                                    case ("E-1")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-1", "");
                                        string numstrE_1 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_1 = Convert.ToInt32(numstrE_1);
                                        // 'POS: 5x E-1' stores '0.5'; the text before 'x' must be
                                        // a whole number for Convert.ToInt32.
                                        double numfE_1 = numiE_1 * Math.Pow(10, -1);
                                        dr[i] = Convert.ToString(numfE_1);
                                        break;
                                    case ("E-2")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-2", "");
                                        string numstrE_2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_2 = Convert.ToInt32(numstrE_2);
                                        double numfE_2 = numiE_2 * Math.Pow(10, -2);
                                        dr[i] = Convert.ToString(numfE_2);
                                        break;
                                    case ("E-3")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-3", "");
                                        string numstrE_3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_3 = Convert.ToInt32(numstrE_3);
                                        double numfE_3 = numiE_3 * Math.Pow(10, -3);
                                        dr[i] = Convert.ToString(numfE_3);
                                        break;
                                    case ("E-4")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-4", "");
                                        string numstrE_4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_4 = Convert.ToInt32(numstrE_4);
                                        double numfE_4 = numiE_4 * Math.Pow(10, -4);
                                        dr[i] = Convert.ToString(numfE_4);
                                        break;
                                }
                                j++;
                            }
                            else
                            {
                                dr[i] = "";
                            }
                            break;
                        case NEG:
                            // Same decoding for NEG lines: 'NEG: -30x E1' keeps '-30' and stores
                            // '-300'.
                            if (strArrayList[j].ToString().Contains("NEG:"))
                            {
                                strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                strArrayList[j] = strArrayList[j].ToString().Replace("m", "");
                                int nIndex = strArrayList[j].ToString().IndexOf("x");
                                int nLength = strArrayList[j].ToString().Length;
                                string strTemp = strArrayList[j].ToString().Substring(nIndex + 1, nLength - 1 - nIndex);
                                strTemp = strTemp.Replace(" ", "");
                                switch (strTemp)
                                {
                                    case ("")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        string zerostr = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int zeroi = Convert.ToInt32(zerostr);
                                        double zerof = zeroi * Math.Pow(10, 0);
                                        dr[i] = Convert.ToString(zerof);
                                        break;
                                    case ("E1")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E1", "");
                                        string numstrE = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE = Convert.ToInt32(numstrE);
                                        double numfE = numiE * Math.Pow(10, 1);
                                        dr[i] = Convert.ToString(numfE);
                                        break;
                                    case ("E2")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E2", "");
                                        string numstrE2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE2 = Convert.ToInt32(numstrE2);
                                        double numfE2 = numiE2 * Math.Pow(10, 2);
                                        dr[i] = Convert.ToString(numfE2);
                                        break;
                                    case ("E3")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E3", "");
                                        string numstrE3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE3 = Convert.ToInt32(numstrE3);
                                        double numfE3 = numiE3 * Math.Pow(10, 3);
                                        dr[i] = Convert.ToString(numfE3);
                                        break;
                                    case ("E4")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E4", "");
                                        string numstrE4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE4 = Convert.ToInt32(numstrE4);
                                        double numfE4 = numiE4 * Math.Pow(10, 4);
                                        dr[i] = Convert.ToString(numfE4);
                                        break;
                                    case ("E-1")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-1", "");
                                        string numstrE_1 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_1 = Convert.ToInt32(numstrE_1);
                                        double numfE_1 = numiE_1 * Math.Pow(10, -1);
                                        dr[i] = Convert.ToString(numfE_1);
                                        break;
                                    case ("E-2")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-2", "");
                                        string numstrE_2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_2 = Convert.ToInt32(numstrE_2);
                                        double numfE_2 = numiE_2 * Math.Pow(10, -2);
                                        dr[i] = Convert.ToString(numfE_2);
                                        break;
                                    case ("E-3")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-3", "");
                                        string numstrE_3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_3 = Convert.ToInt32(numstrE_3);
                                        double numfE_3 = numiE_3 * Math.Pow(10, -3);
                                        dr[i] = Convert.ToString(numfE_3);
                                        break;
                                    case ("E-4")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-4", "");
                                        string numstrE_4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_4 = Convert.ToInt32(numstrE_4);
                                        double numfE_4 = numiE_4 * Math.Pow(10, -4);
                                        dr[i] = Convert.ToString(numfE_4);
                                        break;
                                }
                                j++;
                            }
                            else
                            {
                                dr[i] = "";
                            }
                            break;
                        case NET:
                            if (strArrayList[j].ToString().Contains("NET:"))
                            {
                                strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                strArrayList[j] = strArrayList[j].ToString().Replace("m", "");
                                int nIndex = strArrayList[j].ToString().IndexOf("x");
                                int nLength = strArrayList[j].ToString().Length;
                                string strTemp = strArrayList[j].ToString().Substring(nIndex + 1, nLength - 1 - nIndex);
                                strTemp = strTemp.Replace(" ", "");
                                switch (strTemp)
                                {
                                    case ("")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        string zerostr = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int zeroi = Convert.ToInt32(zerostr);
                                        double zerof = zeroi * Math.Pow(10, 0);
                                        dr[i] = Convert.ToString(zerof);
                                        break;
                                    case ("E1")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E1", "");
                                        string numstrE = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE = Convert.ToInt32(numstrE);
                                        double numfE = numiE * Math.Pow(10, 1);
                                        dr[i] = Convert.ToString(numfE);
                                        break;
                                    case ("E2")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E2", "");
                                        string numstrE2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE2 = Convert.ToInt32(numstrE2);
                                        double numfE2 = numiE2 * Math.Pow(10, 2);
                                        dr[i] = Convert.ToString(numfE2);
                                        break;
                                    case ("E3")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E3", "");
                                        string numstrE3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE3 = Convert.ToInt32(numstrE3);
                                        double numfE3 = numiE3 * Math.Pow(10, 3);
                                        dr[i] = Convert.ToString(numfE3);
                                        break;
                                    case ("E4")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E4", "");
                                        string numstrE4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE4 = Convert.ToInt32(numstrE4);
                                        double numfE4 = numiE4 * Math.Pow(10, 4);
                                        dr[i] = Convert.ToString(numfE4);
                                        break;
                                    case ("E-1")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-1", "");
                                        string numstrE_1 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_1 = Convert.ToInt32(numstrE_1);
                                        double numfE_1 = numiE_1 * Math.Pow(10, -1);
                                        dr[i] = Convert.ToString(numfE_1);
                                        break;
                                    case ("E-2")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-2", "");
                                        string numstrE_2 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_2 = Convert.ToInt32(numstrE_2);
                                        double numfE_2 = numiE_2 * Math.Pow(10, -2);
                                        dr[i] = Convert.ToString(numfE_2);
                                        break;
                                    case ("E-3")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-3", "");
                                        string numstrE_3 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_3 = Convert.ToInt32(numstrE_3);
                                        double numfE_3 = numiE_3 * Math.Pow(10, -3);
                                        dr[i] = Convert.ToString(numfE_3);
                                        break;
                                    case ("E-4")://如果x23格式时
                                        strArrayList[j] = strArrayList[j].ToString().Replace("x", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace(" ", "");
                                        strArrayList[j] = strArrayList[j].ToString().Replace("E-4", "");
                                        string numstrE_4 = strArrayList[j].ToString().Substring(0, strArrayList[j].ToString().Length);
                                        int numiE_4 = Convert.ToInt32(numstrE_4);
                                        double numfE_4 = numiE_4 * Math.Pow(10, -4);
                                        dr[i] = Convert.ToString(numfE_4);
                                        break;
                                }
                                j++;
                            }
                            else
                            {
                                dr[i] = "";
                            }
                            break;
                        case todaytotalflow:
                            if (strArrayList[j].ToString().Contains("TODAY"))
                            {
                                strArrayList[j] = strArrayList[j].ToString().Remove(0, 5);
                                strArrayList[j] = strArrayList[j].ToString().Replace("m3", "");
                                dr[i] = strArrayList[j].ToString();
                                j++;
                            }
                            else
                            {
                                dr[i] = "";
                            }
                            break;
                        // Window holds the merged text built in btnConvert_Click. Cutting four
                        // characters removes the 'PRN:' prefix put there, leaving the record's
                        // window lines joined end to end.
                        case window:
                            if (strArrayList[j].ToString().Contains("PRN:"))
                            {
                                strArrayList[j] = strArrayList[j].ToString().Remove(0, 4);
                                dr[i] = strArrayList[j].ToString();
                                j++;
                            }
                            else
                            {
                                dr[i] = "";
                            }
                            break;
                        // Time, Signal Strength and Work Timer take the current entry as it is and
                        // always move j on.
                        default:
                            dr[i] = strArrayList[j].ToString();
                            j++;
                            break;
                    }
                }
                // Rows go into the bound table one at a time, so the grid picks up each added row;
                // the outer j++ then passes the record separator.
                dtData.Rows.Add(dr);
                dataGVData.DataSource = dtData;
            }
        }

        private void checkFlow_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CommText_Load(object sender, EventArgs e)
        {
            this.Text = "TDS-100H Handhold Ultrasonic Flowmeter";
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing the form disposes the timer; axMSComm1 and the
            // other controls are disposed by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Container for the components without a window; timer1 is created in it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxSelectPort;
        /// <summary>
        /// The MSComm ActiveX control; its property state is restored from the form resources in
        /// InitializeComponent, and its OnComm event feeds axMSComm1_OnComm.
        /// </summary>
        private AxMSCommLib.AxMSComm axMSComm1;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxDataBit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxCheckBit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxStopBit;
        /// <summary>
        /// Read-only grid with user row adding turned off, so RowCount is the number of rows in
        /// dtData, the count timer1_Tick tests.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGVData;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOpenPort;
        /// <summary>
        /// Shows strData in full; it is rewritten on each receive and emptied by Clear, and the
        /// parser never reads from it.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkTodayCumulativeFlow;
        private System.Windows.Forms.CheckBox checkWorkTime;
        private System.Windows.Forms.CheckBox checkSignalQuality;
        private System.Windows.Forms.CheckBox checkCumulativeNetMeter;
        private System.Windows.Forms.CheckBox checkNegativeCumulative;
        private System.Windows.Forms.CheckBox checkPositiveCumulative;
        private System.Windows.Forms.CheckBox checkVel;
        private System.Windows.Forms.CheckBox checkFlow;
        private System.Windows.Forms.CheckBox checkCurrentWindow;
        private System.Windows.Forms.CheckBox checkSystemState;
        private System.Windows.Forms.CheckBox checkTime;
        private System.Windows.Forms.Button btnClearData;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPortStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusProt;
        /// <summary>
        /// Status label for the port state; InitFormControl and btnOpenPort_Click set its text.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusProtStatus;
        /// <summary>
        /// Interval 1000 ms; it stays off until the first receive event turns it on.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// InitFormControl relies on the combo item order set here for its SelectedIndex defaults.
        /// InitMSCommProperties relies on the port items having three letters before the number and
        /// on the first letters N, O and E of the parity items. The one-second timer and the OnComm
        /// handler are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommText));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOpenPort = new System.Windows.Forms.Button();
            this.comboBoxStopBit = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxDataBit = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxCheckBit = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxSelectPort = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConvert = new System.Windows.Forms.Button();
            this.dataGVData = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnExcel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkTodayCumulativeFlow = new System.Windows.Forms.CheckBox();
            this.checkWorkTime = new System.Windows.Forms.CheckBox();
            this.checkSignalQuality = new System.Windows.Forms.CheckBox();
            this.checkCumulativeNetMeter = new System.Windows.Forms.CheckBox();
            this.checkNegativeCumulative = new System.Windows.Forms.CheckBox();
            this.checkPositiveCumulative = new System.Windows.Forms.CheckBox();
            this.checkVel = new System.Windows.Forms.CheckBox();
            this.checkFlow = new System.Windows.Forms.CheckBox();
            this.checkCurrentWindow = new System.Windows.Forms.CheckBox();
            this.checkSystemState = new System.Windows.Forms.CheckBox();
            this.checkTime = new System.Windows.Forms.CheckBox();
            this.btnClearData = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusProt = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusProtStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusPortStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.axMSComm1 = new AxMSCommLib.AxMSComm();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGVData)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axMSComm1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.btnOpenPort);
            this.groupBox1.Controls.Add(this.comboBoxStopBit);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBoxDataBit);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBoxCheckBit);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBoxBaudRate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBoxSelectPort);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(448, 101);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SerialPortSet";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CommText.Properties.Resources.GRAPHITE;
            this.pictureBox1.Location = new System.Drawing.Point(310, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // btnOpenPort
            // 
            this.btnOpenPort.Location = new System.Drawing.Point(373, 44);
            this.btnOpenPort.Name = "btnOpenPort";
            this.btnOpenPort.Size = new System.Drawing.Size(64, 23);
            this.btnOpenPort.TabIndex = 10;
            this.btnOpenPort.Text = "Start";
            this.btnOpenPort.UseVisualStyleBackColor = true;
            this.btnOpenPort.Click += new System.EventHandler(this.btnOpenPort_Click);
            // 
            // comboBoxStopBit
            // 
            this.comboBoxStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBit.FormattingEnabled = true;
            this.comboBoxStopBit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBoxStopBit.Location = new System.Drawing.Point(228, 46);
            this.comboBoxStopBit.Name = "comboBoxStopBit";
            this.comboBoxStopBit.Size = new System.Drawing.Size(71, 20);
            this.comboBoxStopBit.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(164, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "Stop  Bit:";
            // 
            // comboBoxDataBit
            // 
            this.comboBoxDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataBit.FormattingEnabled = true;
            this.comboBoxDataBit.Items.AddRange(new object[] {
            "8",
            "7",
            "6"});
            this.comboBoxDataBit.Location = new System.Drawing.Point(73, 46);
            this.comboBoxDataBit.Name = "comboBoxDataBit";
            this.comboBoxDataBit.Size = new System.Drawing.Size(85, 20);
            this.comboBoxDataBit.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "Data   Bit:";
            // 
            // comboBoxCheckBit
            // 
            this.comboBoxCheckBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckBit.FormattingEnabled = true;
            this.comboBoxCheckBit.Items.AddRange(new object[] {
            "NONE",
            "ODD",
            "EVEN"});
            this.comboBoxCheckBit.Location = new System.Drawing.Point(373, 14);
            this.comboBoxCheckBit.Name = "comboBoxCheckBit";
            this.comboBoxCheckBit.Size = new System.Drawing.Size(64, 20);
            this.comboBoxCheckBit.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(305, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Parity Bit:";
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Items.AddRange(new object[] {
            "62500",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600"});
            this.comboBoxBaudRate.Location = new System.Drawing.Point(228, 14);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(71, 20);
            this.comboBoxBaudRate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(164, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Baud Rate:";
            // 
            // comboBoxSelectPort
            // 
            this.comboBoxSelectPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectPort.FormattingEnabled = true;
            this.comboBoxSelectPort.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
            this.comboBoxSelectPort.Location = new System.Drawing.Point(73, 14);
            this.comboBoxSelectPort.Name = "comboBoxSelectPort";
            this.comboBoxSelectPort.Size = new System.Drawing.Size(85, 20);
            this.comboBoxSelectPort.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "SelectPort:";
            // 
            // btnConvert
            // 
            this.btnConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConvert.Enabled = false;
            this.btnConvert.Location = new System.Drawing.Point(744, 457);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(71, 23);
            this.btnConvert.TabIndex = 2;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // dataGVData
            // 
            this.dataGVData.AllowUserToAddRows = false;
            this.dataGVData.AllowUserToResizeRows = false;
            this.dataGVData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGVData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGVData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGVData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGVData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGVData.Location = new System.Drawing.Point(3, 17);
            this.dataGVData.MultiSelect = false;
            this.dataGVData.Name = "dataGVData";
            this.dataGVData.ReadOnly = true;
            this.dataGVData.RowHeadersVisible = false;
            this.dataGVData.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGVData.RowTemplate.Height = 23;
            this.dataGVData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGVData.Size = new System.Drawing.Size(797, 306);
            this.dataGVData.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dataGVData);
            this.groupBox2.Location = new System.Drawing.Point(12, 119);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(803, 326);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Data Sheet";
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(3, 17);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(175, 413);
            this.textBox1.TabIndex = 6;
            // 
            // btnExcel
            // 
            this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcel.Enabled = false;
            this.btnExcel.Location = new System.Drawing.Point(824, 457);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(101, 23);
            this.btnExcel.TabIndex = 7;
            this.btnExcel.Text = "Out To Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Location = new System.Drawing.Point(821, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(181, 433);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "History Data";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkTodayCumulativeFlow);
            this.groupBox4.Controls.Add(this.checkWorkTime);
            this.groupBox4.Controls.Add(this.checkSignalQuality);
            this.groupBox4.Controls.Add(this.checkCumulativeNetMeter);
            this.groupBox4.Controls.Add(this.checkNegativeCumulative);
            this.groupBox4.Controls.Add(this.checkPositiveCumulative);
            this.groupBox4.Controls.Add(this.checkVel);
            this.groupBox4.Controls.Add(this.checkFlow);
            this.groupBox4.Controls.Add(this.checkCurrentWindow);
            this.groupBox4.Controls.Add(this.checkSystemState);
            this.groupBox4.Controls.Add(this.checkTime);
            this.groupBox4.Location = new System.Drawing.Point(466, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(349, 105);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Display Data Set";
            // 
            // checkTodayCumulativeFlow
            // 
            this.checkTodayCumulativeFlow.AutoSize = true;
            this.checkTodayCumulativeFlow.Checked = true;
            this.checkTodayCumulativeFlow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkTodayCumulativeFlow.Location = new System.Drawing.Point(178, 63);
            this.checkTodayCumulativeFlow.Name = "checkTodayCumulativeFlow";
            this.checkTodayCumulativeFlow.Size = new System.Drawing.Size(132, 16);
            this.checkTodayCumulativeFlow.TabIndex = 10;
            this.checkTodayCumulativeFlow.Text = "Today's total flow";
            this.checkTodayCumulativeFlow.UseVisualStyleBackColor = true;
            this.checkTodayCumulativeFlow.CheckStateChanged += new System.EventHandler(this.checkTodayCumulativeFlow_CheckStateChanged);
            // 
            // checkWorkTime
            // 
            this.checkWorkTime.AutoSize = true;
            this.checkWorkTime.Checked = true;
            this.checkWorkTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkWorkTime.Location = new System.Drawing.Point(8, 82);
            this.checkWorkTime.Name = "checkWorkTime";
            this.checkWorkTime.Size = new System.Drawing.Size(84, 16);
            this.checkWorkTime.TabIndex = 9;
            this.checkWorkTime.Text = "Work Timer";
            this.checkWorkTime.UseVisualStyleBackColor = true;
            this.checkWorkTime.CheckStateChanged += new System.EventHandler(this.checkWorkTime_CheckStateChanged);
            // 
            // checkSignalQuality
            // 
            this.checkSignalQuality.AutoSize = true;
            this.checkSignalQuality.Checked = true;
            this.checkSignalQuality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSignalQuality.Location = new System.Drawing.Point(8, 61);
            this.checkSignalQuality.Name = "checkSignalQuality";
            this.checkSignalQuality.Size = new System.Drawing.Size(114, 16);
            this.checkSignalQuality.TabIndex = 8;
            this.checkSignalQuality.Text = "Signal Strength";
            this.checkSignalQuality.UseVisualStyleBackColor = true;
            this.checkSignalQuality.CheckStateChanged += new System.EventHandler(this.checkSignalQuality_CheckStateChanged);
            // 
            // checkCumulativeNetMeter
            // 
            this.checkCumulativeNetMeter.AutoSize = true;
            this.checkCumulativeNetMeter.Checked = true;
            this.checkCumulativeNetMeter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkCumulativeNetMeter.Location = new System.Drawing.Point(262, 41);
            this.checkCumulativeNetMeter.Name = "checkCumulativeNetMeter";
            this.checkCumulativeNetMeter.Size = new System.Drawing.Size(42, 16);
            this.checkCumulativeNetMeter.TabIndex = 7;
            this.checkCumulativeNetMeter.Text = "NET";
            this.checkCumulativeNetMeter.UseVisualStyleBackColor = true;
            this.checkCumulativeNetMeter.CheckStateChanged += new System.EventHandler(this.checkCumulativeNetMeter_CheckStateChanged);
            // 
            // checkNegativeCumulative
            // 
            this.checkNegativeCumulative.AutoSize = true;
            this.checkNegativeCumulative.Checked = true;
            this.checkNegativeCumulative.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkNegativeCumulative.Location = new System.Drawing.Point(178, 41);
            this.checkNegativeCumulative.Name = "checkNegativeCumulative";
            this.checkNegativeCumulative.Size = new System.Drawing.Size(42, 16);
            this.checkNegativeCumulative.TabIndex = 6;
            this.checkNegativeCumulative.Text = "NEG";
            this.checkNegativeCumulative.UseVisualStyleBackColor = true;
            this.checkNegativeCumulative.CheckStateChanged += new System.EventHandler(this.checkNegativeCumulative_CheckStateChanged);
            // 
            // checkPositiveCumulative
            // 
            this.checkPositiveCumulative.AutoSize = true;
            this.checkPositiveCumulative.Checked = true;
            this.checkPositiveCumulative.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPositiveCumulative.Location = new System.Drawing.Point(93, 40);
            this.checkPositiveCumulative.Name = "checkPositiveCumulative";
            this.checkPositiveCumulative.Size = new System.Drawing.Size(42, 16);
            this.checkPositiveCumulative.TabIndex = 5;
            this.checkPositiveCumulative.Text = "POS";
            this.checkPositiveCumulative.UseVisualStyleBackColor = true;
            this.checkPositiveCumulative.CheckStateChanged += new System.EventHandler(this.checkPositiveCumulative_CheckStateChanged);
            // 
            // checkVel
            // 
            this.checkVel.AutoSize = true;
            this.checkVel.Checked = true;
            this.checkVel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkVel.Location = new System.Drawing.Point(8, 39);
            this.checkVel.Name = "checkVel";
            this.checkVel.Size = new System.Drawing.Size(72, 16);
            this.checkVel.TabIndex = 4;
            this.checkVel.Text = "Velocity";
            this.checkVel.UseVisualStyleBackColor = true;
            this.checkVel.CheckStateChanged += new System.EventHandler(this.checkVel_CheckStateChanged);
            // 
            // checkFlow
            // 
            this.checkFlow.AutoSize = true;
            this.checkFlow.Checked = true;
            this.checkFlow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFlow.Location = new System.Drawing.Point(262, 14);
            this.checkFlow.Name = "checkFlow";
            this.checkFlow.Size = new System.Drawing.Size(78, 16);
            this.checkFlow.TabIndex = 3;
            this.checkFlow.Text = "Flow Rate";
            this.checkFlow.UseVisualStyleBackColor = true;
            this.checkFlow.CheckedChanged += new System.EventHandler(this.checkFlow_CheckedChanged);
            this.checkFlow.CheckStateChanged += new System.EventHandler(this.checkFlow_CheckStateChanged);
            // 
            // checkCurrentWindow
            // 
            this.checkCurrentWindow.AutoSize = true;
            this.checkCurrentWindow.Checked = true;
            this.checkCurrentWindow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkCurrentWindow.Location = new System.Drawing.Point(178, 14);
            this.checkCurrentWindow.Name = "checkCurrentWindow";
            this.checkCurrentWindow.Size = new System.Drawing.Size(60, 16);
            this.checkCurrentWindow.TabIndex = 2;
            this.checkCurrentWindow.Text = "Window";
            this.checkCurrentWindow.UseVisualStyleBackColor = true;
            this.checkCurrentWindow.CheckStateChanged += new System.EventHandler(this.checkCurrentWindow_CheckStateChanged);
            // 
            // checkSystemState
            // 
            this.checkSystemState.AutoSize = true;
            this.checkSystemState.Checked = true;
            this.checkSystemState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSystemState.Location = new System.Drawing.Point(93, 16);
            this.checkSystemState.Name = "checkSystemState";
            this.checkSystemState.Size = new System.Drawing.Size(54, 16);
            this.checkSystemState.TabIndex = 1;
            this.checkSystemState.Text = "State";
            this.checkSystemState.UseVisualStyleBackColor = true;
            this.checkSystemState.CheckStateChanged += new System.EventHandler(this.checkSystemState_CheckStateChanged);
            // 
            // checkTime
            // 
            this.checkTime.AutoSize = true;
            this.checkTime.Checked = true;
            this.checkTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkTime.Location = new System.Drawing.Point(8, 15);
            this.checkTime.Name = "checkTime";
            this.checkTime.Size = new System.Drawing.Size(48, 16);
            this.checkTime.TabIndex = 0;
            this.checkTime.Text = "Time";
            this.checkTime.UseVisualStyleBackColor = true;
            this.checkTime.CheckStateChanged += new System.EventHandler(this.checkTime_CheckStateChanged);
            // 
            // btnClearData
            // 
            this.btnClearData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearData.Enabled = false;
            this.btnClearData.Location = new System.Drawing.Point(931, 457);
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.Size = new System.Drawing.Size(75, 23);
            this.btnClearData.TabIndex = 10;
            this.btnClearData.Text = "Clear";
            this.btnClearData.UseVisualStyleBackColor = true;
            this.btnClearData.Click += new System.EventHandler(this.btnClearData_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusProt,
            this.toolStripStatusProtStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 490);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1009, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusProt
            // 
            this.toolStripStatusProt.ForeColor = System.Drawing.Color.Maroon;
            this.toolStripStatusProt.Name = "toolStripStatusProt";
            this.toolStripStatusProt.Size = new System.Drawing.Size(97, 17);
            this.toolStripStatusProt.Text = "Serial Port State：";
            // 
            // toolStripStatusProtStatus
            // 
            this.toolStripStatusProtStatus.Name = "toolStripStatusProtStatus";
            this.toolStripStatusProtStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(65, 17);
            this.toolStripStatusLabel1.Text = "串口状态：";
            // 
            // toolStripStatusPortStatus
            // 
            this.toolStripStatusPortStatus.Name = "toolStripStatusPortStatus";
            this.toolStripStatusPortStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // axMSComm1
            // 
            this.axMSComm1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.axMSComm1.Enabled = true;
            this.axMSComm1.Location = new System.Drawing.Point(678, 448);
            this.axMSComm1.Name = "axMSComm1";
            this.axMSComm1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axMSComm1.OcxState")));
            this.axMSComm1.Size = new System.Drawing.Size(38, 38);
            this.axMSComm1.TabIndex = 1;
            this.axMSComm1.OnComm += new System.EventHandler(this.axMSComm1_OnComm);
            // 
            // CommText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 512);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnClearData);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.axMSComm1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CommText";
            this.Text = "TDS-100H Handhold Ultrasonic Flowmeter";
            this.Load += new System.EventHandler(this.CommText_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGVData)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axMSComm1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
