/*
 * Static helpers behind the loop filter screens: they parse and format numbers with engineering
 * suffixes, read and write the key=value parameter file, search for the loop's 0 dB crossover and
 * phase margin, work backwards from target values to suggested R and C values, and fill and draw
 * the frequency-response charts. State is shared mainly through LFGlobals.Instance, whose value
 * objects are read through Value and written through Value or TextValue, and through the chart
 * arrays and flags in its Variables. Loading runs OpenSpecificFile, then TransferFileIntoGUI, then
 * GuiValidateTextBoxes to re-derive the linked frequencies; saving runs SaveFile into
 * SaveSpecificFile. A chart needs Calculate_LoopBW_PhaseMargin with a chart index, which calls
 * gatherChartPoints to fill the arrays and their flags, before mSChart builds a window from the
 * signals whose chartArrayShow flag is set. Most methods catch their own exceptions, report them
 * through UnHandleError and then return a fallback value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Linq;



namespace LoopFilterTool.Classes
{
    /// <summary>
    /// Every member is static and the class declares no fields, so results travel either as return
    /// values or through the shared LFGlobals.Instance object.
    /// </summary>
    class Methods
    {
        //--METHODS--//

        public static double GetNumericValue(string inputString) //takes a string and converts it into a double
        {
            // Reads a number that may end in one engineering suffix letter: k, M, G, T and P
            // multiply by 10^3 up to 10^15, and m, u, n, p and f multiply by 10^-3 down to 10^-15.
            // Matching is case-sensitive, so "m" means 10^-3 and "M" means 10^6. The string is
            // first passed through Common.Utilities.CheckForLocal, and every later step works on
            // what that call returns.
            inputString = Common.Utilities.CheckForLocal(inputString);//this is to account for local settings that are different due to some machines places decimial in differnet locacations.
            try
            {
                // If the adjusted string is empty, -1 comes back without any parsing. Text that
                // double.Parse rejects ends in the catch, which shows the error box and returns 0,
                // so callers cannot tell a failed parse from a real zero.
                if (inputString != null && inputString != "")
                {
                    string[] prefix = { "k", "M", "G", "T", "P" };
                    string[] multiplier = { "m", "u", "n", "p", "f" };

                    // Only the last character is tested as a suffix, and the rest of the string is
                    // parsed as the number. For "4.7k" that gives "k" and "4.7".
                    string checkString = inputString.Substring(inputString.Length - 1, 1);
                    string checkStringCopy = inputString.Substring(0, inputString.Length - 1);

                    // Index i in either array maps to an exponent of 3·(i+1). "4.7k" matches
                    // prefix[0] and gives 4.7·10^3 = 4700. "100p" matches multiplier[3] and gives
                    // 100·10^-12 = 1e-10.
                    for (int i = 0; i < 5; i++)
                    {
                        if (checkString == prefix[i])
                        {
                            return (double.Parse(checkStringCopy) * Math.Pow(10, (i + 1) * 3));
                        }
                        if (checkString == multiplier[i])
                        {
                            return (double.Parse(checkStringCopy) * Math.Pow(10, -(i + 1) * 3));
                        }
                    }
                    // When there is no recognised suffix, the whole string goes to double.Parse,
                    // which uses the current culture. Plain digits, a sign or exponent text such
                    // as "1E-09" are therefore read here, because their last character is not a
                    // suffix letter.
                    return double.Parse(inputString);
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex) { UnHandleError("GetNumericValue on converting " + inputString, ex.ToString()); return 0; }
        }
        /// <summary>
        /// Multiplies by 100 and formats with "0." followed by maxPrecision '#' placeholders.
        /// Because '#' drops trailing zeros, 0.123456 with maxPrecision 2 gives "12.35", and 0.5
        /// gives "50" without a decimal point. If formatting throws, the unscaled value's default
        /// ToString is returned.
        /// </summary>
        public static string GetPercentStringValue(long maxPrecision, double inputdouble)// covert a double to a string but converts a percent so it diplays it correctly
        {
            try
            {
                string temp = "";
                // A maxPrecision of zero or less leaves the loop empty, so no digits after the
                // point are allowed.
                for (int i = 0; i < maxPrecision; i++) { temp += "#"; }//this does the max precision// max number allowed calculations cannot suppot accurate displayed numbers over 8 displayed digits
                return (inputdouble * 100).ToString("0." + temp);
            }
            catch (Exception ex) { UnHandleError("GetPercentStringValue", ex.ToString()); return inputdouble.ToString(); }
        }
        /// <summary>
        /// Formats a double with an engineering suffix and at most four digits after the point, the
        /// form that GetNumericValue reads back. For example, 4700 gives "4.7k", 1.5e6 gives "1.5M"
        /// and 1e-7 gives "100n". The suffix tables are the same two arrays, in the same index
        /// order, as in GetNumericValue.
        /// </summary>
        public static string GetStringValue(double inputdouble) // covert a double to a string
        {
            try
            {
                string[] prefix = { "k", "M", "G", "T", "P" };
                string[] multiplier = { "m", "u", "n", "p", "f" };
                // Four '#' placeholders allow up to four digits after the point, and trailing
                // zeros are dropped. 159154.94 is shown as "159.1549k".
                string maxPrecision = "####"; //this does the max precision// max number allowed by GPD calculations cannot suppot accurate displayed numbers over 8 displayed digits

                // A magnitude below 1 is multiplied by 1000 up to five times, and the first step
                // that lifts it above 1 picks m, u, n, p or f. For 1e-7 the steps give 1e-4, then
                // 0.1, then 100, so the result is "100n".
                if (Math.Abs(inputdouble) < 1)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        inputdouble = inputdouble * 1000;
                        if (Math.Abs(inputdouble) > 1)
                        {
                            return inputdouble.ToString("0." + maxPrecision) + multiplier[i];
                        }
                    }
                    // Below 1f the value is now in f units.
                    if (inputdouble != 0) return inputdouble.ToString("0." + maxPrecision) + multiplier[4];
                }
                // Zero passes through the small-value loop unchanged and is formatted here as "0".
                // Magnitudes above 999 are divided by 1000 up to five times until they drop under
                // 999. After one step 2.2e4 becomes 22, which gives "22k".
                if (Math.Abs(inputdouble) > 999)

                {
                    for (int i = 0; i < 5; i++)
                    {
                        inputdouble = inputdouble / 1000;
                        if (Math.Abs(inputdouble) < 999)
                            return inputdouble.ToString("0." + maxPrecision) + prefix[i];
                    }
                }
                return inputdouble.ToString("0." + maxPrecision);
            }
            catch (Exception ex) { UnHandleError("DisplaySingle", ex.ToString()); return inputdouble.ToString(); }
        }
        /// <summary>
        /// All error reporting goes through this method. It shows a modal box with the method name,
        /// "()" and the exception text, and returns once the user presses OK. The caller then
        /// carries on with its own fallback value.
        /// </summary>
        public static void UnHandleError(string errorMethod, string errorDescription) // a centrall place to handle errors
        {
            MessageBox.Show(errorMethod + "()" + "\r\n" + errorDescription + "\r\n", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Writes the computed chart curves to a UTF-8 CSV file without a byte-order mark. The
        /// header is the X heading and then, for each signal whose chartCalculated flag is set, two
        /// commas and that signal's Y heading. Each row holds one X value and, for each calculated
        /// signal, two commas and its Y value, for rows 0 to chartArrayMaxIndex. The doubled commas
        /// leave an empty column between values.
        /// </summary>
        public static void ExportChartArray(SaveFileDialog saveDialog)
        {//exports the open charts data to a csv file
            try
            {
                // "*.csv" is only the name the dialog starts with, and the filter lists only files
                // whose names end in .csv.
                saveDialog.FileName = "*.csv";
                saveDialog.Filter = "*.csv|*.CSV";                         
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {                    
                    // An existing file is deleted first because the stream below opens with
                    // FileMode.CreateNew, which throws if the file is already there.
                    if (File.Exists(saveDialog.FileName)) File.Delete(saveDialog.FileName);
                    UTF8Encoding encoding = new UTF8Encoding(false);
                    FileStream stream = new FileStream(saveDialog.FileName, FileMode.CreateNew, FileAccess.Write);
                    StreamWriter streamWriter = new StreamWriter(stream, encoding);
                    // Column 0 of the header always carries the X heading, even when no signal has
                    // been calculated.
                    string heading = Constants.chartArrayX_Heading[0];
                    // firstChartIndex stays 0 if no chartCalculated flag is set. The header is
                    // then the X heading alone, and each row holds only the X value from column 0.
                    int firstChartIndex = 0;
                    bool isfirst=true;
                    for (int j = 0; j <= Constants.chartArrayMaxSignalIndex; j++)
                    {
                        if (LFGlobals.Instance.Variables.chartCalculated[j])
                        {
                            if(isfirst)
                            {
                                firstChartIndex = j;
                                isfirst = false;
                            }
                            heading=heading+",,"+Constants.chartArrayY_Heading[j];
                        }
                    }
                    streamWriter.WriteLine(heading);
                    for (int i = 0; i <= LFGlobals.Instance.Variables.chartArrayMaxIndex; i++)
                    {
                        // All curves share one X column, taken from the first calculated signal.
                        // This relies on every calculated signal having been sampled at the same
                        // frequencies with the same number of rows.
                        heading = LFGlobals.Instance.Variables.chartArrayX[i, firstChartIndex].ToString();
                        for (int j = 0; j <= Constants.chartArrayMaxSignalIndex; j++)
                        {
                            if (LFGlobals.Instance.Variables.chartCalculated[j])
                                heading = heading + ",," + LFGlobals.Instance.Variables.chartArrayY[i, j].ToString();
                        }
                        streamWriter.WriteLine(heading);
                    }
                    // Closing the writer flushes the buffered rows to the file.
                    streamWriter.Close();
                    stream.Close();

                }
            }
            catch (Exception ex) { UnHandleError("ExportChartArray", ex.ToString()); }
        }
        /// <summary>
        /// Shows the open dialog, filtered to .tps files, and passes the chosen path to
        /// OpenSpecificFile. Only when that load succeeds is the same path copied into the save
        /// dialog, so a later Save As starts from the file just opened.
        /// </summary>
        public static void OpenFile(OpenFileDialog openDialog, SaveFileDialog saveDialog)//opens a dialog the then calls another method which does the actual file opening
        {
            try
            {
                openDialog.Filter = "*.tps|*.TPS";//what to display on the file save dialog box// limits what files are show
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    // OpenSpecificFile reports its own errors in a message box, so a false return
                    // only means the save dialog keeps its old name.
                    if (OpenSpecificFile(openDialog.FileName))
                    {
                        saveDialog.FileName = openDialog.FileName;// if we open a file not by using the file save dialog use that name as the default save loacation 
                    }
                }
            }
            catch (Exception ex) { UnHandleError("OpenFile", ex.ToString()); }
        }
        /// <summary>
        /// Reads a parameter file line by line. KEY=value lines fill a 28-slot string table, an
        /// optional IMPORT_GRAPH section holds x,y point pairs, and a line reading END stops
        /// reading. Each value is checked by the validator for its field before it is stored. An
        /// unknown key, a rejected value or an unexpected line stops the loop and shows the line
        /// that caused it. Only a read without error pushes the values into the GUI, records the
        /// file name and clears the modified flag.
        /// </summary>
        public static bool OpenSpecificFile(string fileName)//uses the .net stream reader to read the file for loop filter data
        {
            // The reader is declared outside the try so that the catch can close it when reading
            // throws part way through.
            StreamReader sr = null;
            try
            {
                bool fileControlReaderError = false;
                long chart_long = 0;
                List<double> chart_x = new List<double>();
                List<double> chart_y = new List<double>();
                // Slot order matches TransferFileIntoGUI: 0 to 4 are C1, C2, R2, R3 and C3; 5 to 7
                // are FREF, ICP and KVCO; 8 to 11 are PM, LOOPBW, ATTEN and the third-order
                // bandwidth; 12 to 15 are the N, R, P and M dividers; 16 and 17 are the start and
                // stop frequency; 18 to 24 are the tolerances; 25 to 27 are Gamma, T31 and Ao. A
                // key that is missing from the file leaves its slot null.
                string[] values = new string[28];

                string sreadout = "";
                String data_name = "";
                String data = "";
                int idx = 0;
                // Once IMPORT_GRAPH has been seen, the loop stops parsing keys and parses point
                // pairs instead, and it never switches back.
                bool read_3rd_data = false;

                // The reader is created with byte-order-mark detection on, so a file that starts
                // with a BOM is decoded in that encoding.
                FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(stream, true);
                if (fileName != "")
                {
                    do
                    {
                        // The END line is required. Without it ReadLine returns null at end of
                        // file and the next IndexOf throws, which ends in the catch below, where
                        // the file is closed.
                        sreadout = sr.ReadLine();
                        if (!read_3rd_data)
                        {
                            // The key is everything before the first '=' and must match a case
                            // label exactly, spaces and capitals included, as in "3Rd Order BW".
                            // The value is everything after that '='.
                            idx = sreadout.IndexOf("=");
                            if (idx != -1)
                            {
                                data_name = sreadout.Substring(0, idx);                                
                                data = sreadout.Substring(idx + 1, sreadout.Length - (idx + 1));
                                // A repeated key overwrites its slot, so the last occurrence in
                                // the file wins.
                                switch (data_name)
                                {
                                    // CheckNumericPrefixValue accepts digits with at most one
                                    // point and an optional trailing suffix letter, such as "10n"
                                    // or "4.7k". It also accepts an empty value, which is then
                                    // stored as "".
                                    case "C1": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[0] = data;
                                        break;
                                    case "C2": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[1] = data;
                                        break;
                                    case "R2": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[2] = data;
                                        break;
                                    case "R3": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[3] = data;
                                        break;
                                    case "C3": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[4] = data;
                                        break;
                                    case "FREF": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[5] = data;
                                        break;
                                    case "ICP": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[6] = data;
                                        break;
                                    case "KVCO": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[7] = data;
                                        break;
                                    // PM and the dividers go through CheckNumericValue, which
                                    // takes no suffix, and the tolerances through
                                    // CheckSignedNumericIntegerValue, as in their boxes; the other
                                    // keys may carry one.
                                    case "PM": if (!CheckNumericValue(data)) fileControlReaderError = true; else values[8] = data;
                                        break;
                                    case "LOOPBW": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[9] = data;
                                        break;
                                    case "ATTEN": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[10] = data;
                                        break;
                                    case "3Rd Order BW": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[11] = data;
                                        break;
                                    case "NDIVIDER": if (!CheckNumericValue(data)) fileControlReaderError = true; else values[12] = data;
                                        break;
                                    case "RDIVIDER": if (!CheckNumericValue(data)) fileControlReaderError = true; else values[13] = data;
                                        break;
                                    case "PDIVIDER": if (!CheckNumericValue(data)) fileControlReaderError = true; else values[14] = data;
                                        break;
                                    case "MDIVIDER": if (!CheckNumericValue(data)) fileControlReaderError = true; else values[15] = data;
                                        break;
                                    case "STARTFREQ": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[16] = data;
                                        break;
                                    case "STOPFREQ": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[17] = data;
                                        break;

                                    // A tolerance must be a whole number with an optional leading
                                    // minus, such as "-5". Unlike the other validators, this check
                                    // rejects an empty value, so "CPTOL=" stops the read.
                                    case "CPTOL": if (!CheckSignedNumericIntegerValue(data)) fileControlReaderError = true; else values[18] = data;
                                        break;
                                    case "KVTOL": if (!CheckSignedNumericIntegerValue(data)) fileControlReaderError = true; else values[19] = data;
                                        break;
                                    case "C1TOL": if (!CheckSignedNumericIntegerValue(data)) fileControlReaderError = true; else values[20] = data;
                                        break;
                                    case "C2TOL": if (!CheckSignedNumericIntegerValue(data)) fileControlReaderError = true; else values[21] = data;
                                        break;
                                    case "C3TOL": if (!CheckSignedNumericIntegerValue(data)) fileControlReaderError = true; else values[22] = data;
                                        break;
                                    case "R2TOL": if (!CheckSignedNumericIntegerValue(data)) fileControlReaderError = true; else values[23] = data;
                                        break;
                                    case "R3TOL": if (!CheckSignedNumericIntegerValue(data)) fileControlReaderError = true; else values[24] = data;
                                        break;
                                    case "Gamma": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[25] = data;
                                        break;
                                    case "T31": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[26] = data;
                                        break;
                                    case "Ao": if (!CheckNumericPrefixValue(data)) fileControlReaderError = true; else values[27] = data;
                                        break;
                                    // Any other key, including a known key spelt with different
                                    // capitals, marks the file as bad and ends the loop after this
                                    // line.
                                    default:
                                        fileControlReaderError = true;
                                        break;
                                }
                            }
                            else if (sreadout.Length >= Constants.mainTitle.Length)
                            {
                                // A line without '=' is accepted without effect if it starts with
                                // Constants.mainTitle, as the header written by SaveSpecificFile
                                // does, or if it is END. IMPORT_GRAPH switches to the point
                                // section, and any other line marks the file as bad.
                                if (sreadout.Substring(0, Constants.mainTitle.Length) != Constants.mainTitle && sreadout != "END")
                                {
                                    if (sreadout == "IMPORT_GRAPH") read_3rd_data = true;
                                    else fileControlReaderError = true;
                                }
                            }
                            else
                            {
                                // A line shorter than the title cannot carry it, so only END and
                                // IMPORT_GRAPH are allowed here, and any other short line marks
                                // the file as bad.
                                if (sreadout != "END")
                                {
                                    if (sreadout == "IMPORT_GRAPH") read_3rd_data = true;
                                    else fileControlReaderError = true;
                                }
                            }
                        }
                        else
                        {
                            // In the point section, each line is split at its first comma into x
                            // and y. A line with no comma is skipped: it is neither stored nor
                            // counted, and it does not mark the file as bad.
                            if (sreadout != "END")
                            {
                                idx = sreadout.IndexOf(",");
                                if (idx != -1)
                                {
                                    // Points parse through GetNumericValue, so suffixes such as
                                    // "10k" work in the graph section too. A point may carry a
                                    // minus sign, as the dB curves that SaveSpecificFile writes do.
                                    if (CheckNumericPrefixValue(sreadout.Substring(0, idx).TrimStart('-'))) chart_x.Add(GetNumericValue(sreadout.Substring(0, idx)));
                                    else fileControlReaderError = true;
                                    // y is everything after the first comma, so "1k,2,3" fails
                                    // validation on "2,3". The minus sign is trimmed only for
                                    // validation, and the full text, sign included, goes to
                                    // GetNumericValue.
                                    if (CheckNumericPrefixValue(sreadout.Substring(idx + 1, sreadout.Length - (idx + 1)).TrimStart('-'))) chart_y.Add(GetNumericValue(sreadout.Substring(idx + 1, sreadout.Length - (idx + 1))));
                                    else fileControlReaderError = true;
                                    // chart_long counts each comma line that was checked. A failed
                                    // check still counts, but the loop ends before another line is
                                    // read.
                                    chart_long = chart_long + 1;
                                }
                            }
                        }
                        // END ends reading in either section, and any lines after it are never
                        // read.
                        if (sreadout == "END") break;
                    } while (!fileControlReaderError);
                }
                sr.Close();
                stream.Close();
                if (fileControlReaderError)
                {
                    // The message shows the last line read, which is the one that stopped the
                    // loop.
                    MessageBox.Show("File error (" + sreadout + ")", Constants.dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    LFGlobals.Instance.Variables.fullFileName = fileName;// now that the file has been read without error save its name in a global variable
                    // Moves the 28 strings and the point lists into the GUI objects, then records
                    // whether a graph section was present.
                    TransferFileIntoGUI(values, chart_x, chart_y, chart_long);//This function moves the values that hoolds the file data into the Gui
                    // This is true whenever IMPORT_GRAPH appeared, even with no point lines after
                    // it. SaveSpecificFile also checks the point count before it writes a graph
                    // section again.
                    LFGlobals.Instance.Loaded3rdCurve = read_3rd_data;
                    LFGlobals.Instance.Variables.guiModified = false;
                    GuiModifiedUpdate(LFGlobals.Instance.Variables.guiModified);
                }

                // The result is true only when the whole file up to END was accepted.
                return !fileControlReaderError;            
            }
            catch (Exception ex) { if (sr != null) sr.Close(); UnHandleError("OpenSpecificFile", ex.ToString()); return false; }
        }
        /// <summary>
        /// Assigns each stored string to the TextValue of its GUI value object in
        /// OpenSpecificFile's slot order. The exception is Ao, which is parsed with GetNumericValue
        /// and set through Value. It then replaces the imported point lists and count, and
        /// re-derives the linked frequency fields.
        /// </summary>
        public static void TransferFileIntoGUI(string[] values, List<double> chart_x, List<double> chart_y, long chart_long) //moves the values of the tempurary table of values into the GUI using GuiValueUnit objects this also formats the values for a correct dispaly in the GUI
        {
            try
            {
                LFGlobals.Instance.C1Value.TextValue = values[0];

                LFGlobals.Instance.C2Value.TextValue = values[1];

                LFGlobals.Instance.R2Value.TextValue = values[2];

                LFGlobals.Instance.R3Value.TextValue = values[3];

                LFGlobals.Instance.C3Value.TextValue = values[4];

                LFGlobals.Instance.InHertz.TextValue = values[5];

                LFGlobals.Instance.CPCurrent.TextValue = values[6];

                LFGlobals.Instance.Kvco.TextValue = values[7];

                LFGlobals.Instance.PhaseMargin.TextValue = values[8];

                LFGlobals.Instance.LoopBandwidth.TextValue = values[9];

                LFGlobals.Instance.PFDSpurAtten.TextValue = values[10];

                LFGlobals.Instance.ThirdOrderPole.TextValue = values[11];

                LFGlobals.Instance.NValue.TextValue = values[12];

                LFGlobals.Instance.RValue.TextValue = values[13];

                LFGlobals.Instance.PValue.TextValue = values[14];

                LFGlobals.Instance.MValue.TextValue = values[15];

                LFGlobals.Instance.FrequencyStart.TextValue = values[16];

                LFGlobals.Instance.FrequencyStop.TextValue = values[17];

                LFGlobals.Instance.CPCurrentTolerance.TextValue = values[18];

                LFGlobals.Instance.KvcoTolerance.TextValue = values[19];

                LFGlobals.Instance.C1Tolerance.TextValue = values[20];

                LFGlobals.Instance.C2Tolerance.TextValue = values[21];

                LFGlobals.Instance.C3Tolerance.TextValue = values[22];

                LFGlobals.Instance.R2Tolerance.TextValue = values[23];

                LFGlobals.Instance.R3Tolerance.TextValue = values[24];

                LFGlobals.Instance.GammaOptimizationParam.TextValue = values[25];

                LFGlobals.Instance.T3toT1.TextValue = values[26];

                // Ao is set as a number rather than as text, so the suffix parsing in
                // GetNumericValue happens here, not in a GUI object.
                LFGlobals.Instance.AoValue.Value = Methods.GetNumericValue(values[27]);
                LFGlobals.Instance.Variables.thirdGraph_X.Clear();
                LFGlobals.Instance.Variables.thirdGraph_Y.Clear();
                // The old lists are emptied and then replaced by new lists holding copies of the
                // points that were read.
                LFGlobals.Instance.Variables.thirdGraph_X = new List<double>(chart_x);
                LFGlobals.Instance.Variables.thirdGraph_Y = new List<double>(chart_y);
                // thirdChartLenght takes the number of point lines the reader counted, and mSChart
                // plots that many pairs from the two lists.
                LFGlobals.Instance.Variables.thirdChartLenght = chart_long;
                // Passing "refFreq_TextBox" recomputes the PFD, VCO and output frequency fields
                // from the loaded reference frequency and dividers.
                Methods.GuiValidateTextBoxes("refFreq_TextBox");
            }
            catch (Exception ex) { UnHandleError("TransferFileIntoGUI", ex.ToString()); }
        }
        /// <summary>
        /// Chooses the target path and then calls SaveSpecificFile. With saveAs set, the dialog
        /// always appears; otherwise it appears only while no file name is stored. If the dialog is
        /// cancelled, fullFileName keeps its previous value, and the save below still runs whenever
        /// that value is not empty.
        /// </summary>
        public static void SaveFile(OpenFileDialog openDialog, SaveFileDialog saveDialog, bool saveAs)
        { //This fuctions Saves a file in two different ways on way if you want it to save a specific file name without asking the user the other by allowing the user to name the file
          //this just creates the openDialog.FileName, saveDialog.FileName, and LFGlobals.Instance.Variables.fullFileName and the calls system that does the file save
            try
            {
                if (saveAs) // always ask the user what the file name will be
                {
                    // The filter's label reads "*.isf" while its pattern is "*.TPS", so the dialog
                    // lists files matching *.TPS under that label.
                    saveDialog.Filter = "*.isf|*.TPS";//what to display on the file save dialog box// limits what files are show
                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The open dialog is given the same name, so the next open starts at the
                        // file just saved.
                        openDialog.FileName = saveDialog.FileName;
                        LFGlobals.Instance.Variables.fullFileName = saveDialog.FileName;
                    }
                }
                else
                {
                    if (LFGlobals.Instance.Variables.fullFileName == "") // you will not ask what the file name if it is already given one
                    {
                        saveDialog.Filter = "*.isf|*.TPS";//what to display on the file save dialog box// limits what files are show
                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            openDialog.FileName = saveDialog.FileName;
                            LFGlobals.Instance.Variables.fullFileName = saveDialog.FileName;
                        }
                    }
                }
                // An empty name means no path has been chosen yet, and in that case nothing is
                // written.
                if (LFGlobals.Instance.Variables.fullFileName != "")
                {                     
                    SaveSpecificFile(LFGlobals.Instance.Variables.fullFileName);
                }
            }
            catch (Exception ex) { UnHandleError("SaveFile", ex.ToString());
                // After any exception, the file at fullFileName is deleted if it exists.
                if (File.Exists(LFGlobals.Instance.Variables.fullFileName)) File.Delete(LFGlobals.Instance.Variables.fullFileName);
            }
        }
        /// <summary>
        /// Writes the title line, one KEY=value line per parameter using the key spelling
        /// OpenSpecificFile expects, an optional IMPORT_GRAPH block and a closing END. Components,
        /// charge-pump current, dividers and tolerances are written from their numeric Value
        /// through decimal. Frequencies, Kvco, bandwidth, phase margin, attenuation, gamma, T31 and
        /// Ao are written as their displayed TextValue, suffix included, for example "10M".
        /// </summary>
        public static bool SaveSpecificFile(string fileName)
        {//uses the .net file stream reader to save the file for loop filter data
            StreamWriter sw = null;
            try
            {
                // The file is deleted first because the stream opens with FileMode.CreateNew.
                if (File.Exists(fileName)) File.Delete(fileName);

                UTF8Encoding encoding = new UTF8Encoding(false);
                FileStream stream = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                sw = new StreamWriter(stream, encoding);
                // The title line begins with Constants.mainTitle, which is how the reader
                // recognises the line and skips it.
                sw.WriteLine(Constants.mainTitle + "Ver. " + Constants.version);
                // Round-tripping through decimal turns exponent text into plain digits, so a C1 of
                // 1E-09 is written as "C1=0.000000001". The reader accepts only digits, one point
                // and an optional suffix. A value beyond decimal's range throws OverflowException,
                // which ends in the catch: it closes and removes the half-written file and
                // returns false.
                sw.WriteLine("C1=" + (decimal.Parse(LFGlobals.Instance.C1Value.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("C2=" + (decimal.Parse(LFGlobals.Instance.C2Value.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("R2=" + (decimal.Parse(LFGlobals.Instance.R2Value.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("R3=" + (decimal.Parse(LFGlobals.Instance.R3Value.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("C3=" + (decimal.Parse(LFGlobals.Instance.C3Value.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                // FREF is written as its display text, such as "10M", which the reader's suffix
                // check accepts.
                sw.WriteLine("FREF=" + LFGlobals.Instance.InHertz.TextValue);
                sw.WriteLine("ICP=" + (decimal.Parse(LFGlobals.Instance.CPCurrent.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("KVCO=" + LFGlobals.Instance.Kvco.TextValue);
                sw.WriteLine("LOOPBW=" + LFGlobals.Instance.LoopBandwidth.TextValue);
                sw.WriteLine("PM=" + LFGlobals.Instance.PhaseMargin.TextValue);
                sw.WriteLine("ATTEN=" + LFGlobals.Instance.PFDSpurAtten.TextValue);
                sw.WriteLine("3Rd Order BW=" + LFGlobals.Instance.ThirdOrderPole.TextValue);
                // R is written before N here. The reader matches keys by name, so line order does
                // not matter to it.
                sw.WriteLine("RDIVIDER=" + (decimal.Parse(LFGlobals.Instance.RValue.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("NDIVIDER=" + (decimal.Parse(LFGlobals.Instance.NValue.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("PDIVIDER=" + (decimal.Parse(LFGlobals.Instance.PValue.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("MDIVIDER=" + (decimal.Parse(LFGlobals.Instance.MValue.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("STARTFREQ=" + LFGlobals.Instance.FrequencyStart.TextValue);
                sw.WriteLine("STOPFREQ=" + LFGlobals.Instance.FrequencyStop.TextValue);
                sw.WriteLine("CPTOL=" + (decimal.Parse(LFGlobals.Instance.CPCurrentTolerance.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("KVTOL=" + (decimal.Parse(LFGlobals.Instance.KvcoTolerance.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("C1TOL=" + (decimal.Parse(LFGlobals.Instance.C1Tolerance.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("C2TOL=" + (decimal.Parse(LFGlobals.Instance.C2Tolerance.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("C3TOL=" + (decimal.Parse(LFGlobals.Instance.C3Tolerance.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("R2TOL=" + (decimal.Parse(LFGlobals.Instance.R2Tolerance.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("R3TOL=" + (decimal.Parse(LFGlobals.Instance.R3Tolerance.Value.ToString(), System.Globalization.NumberStyles.Any)).ToString());
                sw.WriteLine("Gamma=" + LFGlobals.Instance.GammaOptimizationParam.TextValue);
                sw.WriteLine("T31=" + LFGlobals.Instance.T3toT1.TextValue);
                sw.WriteLine("Ao=" + LFGlobals.Instance.AoValue.TextValue);
                // The graph block is written only for a loaded curve with points. It pairs
                // thirdGraph_X[i] with thirdGraph_Y[i], so both lists must be the same length.
                // Points go through decimal too, so that none is written with an exponent.
                if (LFGlobals.Instance.Loaded3rdCurve && LFGlobals.Instance.Variables.thirdChartLenght > 0)
                {
                    sw.WriteLine("IMPORT_GRAPH");
                    for (int i = 0; i < LFGlobals.Instance.Variables.thirdGraph_X.Count; i++) sw.WriteLine(decimal.Parse(LFGlobals.Instance.Variables.thirdGraph_X[i].ToString(), System.Globalization.NumberStyles.Any).ToString() + "," +
                        decimal.Parse(LFGlobals.Instance.Variables.thirdGraph_Y[i].ToString(), System.Globalization.NumberStyles.Any).ToString());
                }
                // END must be the last line, because it is what stops the reader without an error.
                sw.WriteLine("END");
                // This clears the unsaved-changes flag that GuiFileModifiedUpdate checks before
                // asking the user to save.
                LFGlobals.Instance.Variables.guiModified = false;
                GuiModifiedUpdate(LFGlobals.Instance.Variables.guiModified);
                // Closing the writer flushes all buffered lines to the file.
                sw.Close();
                stream.Close();

                return true;
            }
            catch (Exception ex) { if (sw != null) { sw.Close(); File.Delete(fileName); } UnHandleError("SaveSpecificFile", ex.ToString()); return false; }
        }

        /// <summary>
        /// Finds the loop's 0 dB crossover by bisection between 10 Hz and 10 MHz and reads the
        /// phase margin from the gain at that point. It then derives two time constants, gamma, the
        /// T3/T1 ratio and the third-order pole. With chartIndex 0 to 9 these feed
        /// gatherChartPoints to fill a chart; with -1 they are written back to the GUI fields
        /// instead. Each component value, Kvco and the charge-pump current is first scaled by its
        /// percentage tolerance.
        /// </summary>
        public static bool Calculate_LoopBW_PhaseMargin(bool isActive, int chartIndex)//calculates the Loop Bandwidth and Phase Margin from the given values
        {
            try
            {
                // Component tolerances are checked too (RCs = true), since every part enters A0 to
                // A2 below.
                if (!ValidateTolerances(true)) return false;
                // Tolerances are in percent. C1 = 10n with a tolerance of +5 gives 10.5n, and a
                // tolerance of -5 gives 9.5n.
                double c1WithTol = LFGlobals.Instance.C1Value.Value + (LFGlobals.Instance.C1Value.Value * LFGlobals.Instance.C1Tolerance.Value / 100);
                double c2WithTol = LFGlobals.Instance.C2Value.Value + (LFGlobals.Instance.C2Value.Value * LFGlobals.Instance.C2Tolerance.Value / 100);
                double c3WithTol = LFGlobals.Instance.C3Value.Value + (LFGlobals.Instance.C3Value.Value * LFGlobals.Instance.C3Tolerance.Value / 100);
                double r2WithTol = LFGlobals.Instance.R2Value.Value + (LFGlobals.Instance.R2Value.Value * LFGlobals.Instance.R2Tolerance.Value / 100);
                double r3WithTol = LFGlobals.Instance.R3Value.Value + (LFGlobals.Instance.R3Value.Value * LFGlobals.Instance.R3Tolerance.Value / 100);
                // Kvco and Icp are scaled the same way. ValidateTolerances has already rejected
                // any case where a scaled value is zero or negative.
                double kvcoval = LFGlobals.Instance.Kvco.Value + (LFGlobals.Instance.KvcoTolerance.Value / 100) * LFGlobals.Instance.Kvco.Value;
                double iCP = LFGlobals.Instance.CPCurrent.Value + (LFGlobals.Instance.CPCurrentTolerance.Value / 100) * LFGlobals.Instance.CPCurrent.Value;
                double Ndivider = LFGlobals.Instance.NValue.Value;
                double Pdivider = LFGlobals.Instance.PValue.Value;
                // The loop gain divides by N times P, the product of the two dividers.
                double ndivpdiv = Ndivider * Pdivider;
                double A0, A1, A2;
                // A0, A1 and A2 are the coefficients of the filter impedance denominator s·(A2·s²
                // + A1·s + A0). returnTransferFunction takes them in reverse order, as a2, a1 and
                // a0. In the passive set the constant term is the total capacitance; the active
                // set leaves C3 out of it.
                if (isActive)//Active Calculations
                {
                    A0 = c1WithTol + c2WithTol;
                    A1 = c1WithTol * c2WithTol * r2WithTol + (c1WithTol + c2WithTol) * c3WithTol * r3WithTol;
                    A2 = c1WithTol * c2WithTol * c3WithTol * r2WithTol * r3WithTol;
                }
                else //Passive Calculations
                {
                    A0 = c1WithTol + c2WithTol + c3WithTol;
                    A1 = c2WithTol * c3WithTol * r2WithTol + c1WithTol * c2WithTol * r2WithTol + c1WithTol * c3WithTol * r3WithTol + c2WithTol * c3WithTol * r3WithTol;
                    A2 = c1WithTol * c2WithTol * r2WithTol * c3WithTol * r3WithTol;

                }
                Complex G;//The Loop Gain Funtion
                          //find the root of the Transfer Function
                Complex s = new Complex(0, 0);
                // dStep is the dB band around 0 dB that counts as the crossover. A gain within
                // ±0.01 dB ends the search.
                double dStep = 0.01;
                double dLowFreq = 10;
                double dHighFreq = 10000000;
                double dOmega = 0;
                double dPhaseMargin = 0;
                // sUp starts at j·2π·10 and sDown at j·2π·10^7. The search assumes the gain is
                // above 0 dB at the low end and below 0 dB at the high end, so that the crossover
                // lies between them.
                Complex sUp = new Complex(0, dLowFreq * 2 * Math.PI);
                Complex sDown = new Complex(0, dHighFreq * 2 * Math.PI);
                bool rootFound = false;
                Complex sX = new Complex(0, 0);
                Complex sPrev;
                double gAbs;
                // Each pass tests the midpoint and moves one end to it, which halves the interval.
                while (!rootFound)//this find the loops root
                {
                    sPrev = sX;
                    sX = (sDown + sUp) / 2;
                    // The loop also stops when the previous midpoint, the new midpoint and both
                    // ends are all equal. In that case dOmega and dPhaseMargin keep their starting
                    // value of 0.
                    if ((sPrev == sX && sPrev == sDown) && sPrev == sUp)
                    {
                        break;
                    }
                    sX = (sDown + sUp) / 2;
                    // This is the filter impedance at sX, multiplied by Ao for the active filter.
                    s = returnTransferFunction(isActive, c2WithTol, r2WithTol, A2, A1, A0, sX);
                    // Open-loop gain: Kvco·Icp·Z(s) / (N·P·s).
                    G = kvcoval * iCP * s / (ndivpdiv * sX);
                    // The gain is converted to dB, so a magnitude of 1 gives 0 dB and a magnitude
                    // of 10 gives 20 dB.
                    gAbs = 20 * Math.Log10(Complex.Abs(G));
                    if (gAbs > 0 + dStep)
                    {
                        sUp = sX;
                    }
                    else if (gAbs < 0 - dStep)
                    {
                        sDown = sX;
                    }
                    else
                    {
                        // sX is j·2πf, so its imaginary part divided by 2π is the crossover
                        // frequency in Hz.
                        dOmega = sX.img / (2 * Math.PI);
                        // The phase margin is the gain's angle less 180: 230 degrees gives 50.
                        dPhaseMargin = Complex.AngleDegrees(G) - 180;
                        rootFound = true;
                    }
                }

                // T is the zero time constant R2·C2. It is used in gamma, and it is passed as t2
                // to gatherChartPoints.
                double T = r2WithTol * c2WithTol;
                double b = A2 / A0;
                double b1 = A1 / A0;
                double roots, roots2, Gamma;
                if (isActive)
                {
                    // For the active filter, the two time constants are R3·C3 and R2 times the
                    // series value of C1 and C2, C1·C2/(C1+C2). For example, R2 = 1k with C1 = C2
                    // = 10n gives 5 µs.
                    roots = r3WithTol * c3WithTol;
                    roots2 = r2WithTol * (c1WithTol * c2WithTol / (c1WithTol + c2WithTol));
                    // Gamma = T · ωc² · (roots + roots2), with ωc in rad/s. It is written to
                    // GammaOptimizationParam, the field both suggestion routines read gamma from.
                    Gamma = T * Math.Pow((dOmega * (2 * Math.PI)), 2) * (roots2 + roots);
                }
                else
                {
                    // For the passive filter the two pole time constants are the roots of x² −
                    // b1·x + b, with b1 = A1/A0 and b = A2/A0. The minus sign gives the smaller
                    // root. roots2 = b / roots gives the larger one, because the product of the
                    // roots is b. A negative discriminant makes Math.Sqrt return NaN, which then
                    // flows into every value shown below.
                    roots = (b1 - Math.Sqrt(b1 * b1 - 4 * b)) / 2;
                    roots2 = b / roots;
                    Gamma = T * Math.Pow((dOmega * (2 * Math.PI)), 2) * (roots2 + roots);
                }
                // In the passive case this is the smaller time constant divided by the larger. In
                // the active case it is R3·C3 divided by R2·C1C2/(C1+C2). It is stored in T3toT1
                // multiplied by 100, as a percentage.
                double T31 = roots / roots2;//this is the ratio of the 3rd order time constant to the loop time constant trans formed into a percentage
                // gatherChartPoints returns false and changes nothing when chartIndex is -1.
                // Otherwise it samples the response using A0 to A2 and the GUI values.
                gatherChartPoints(chartIndex, isActive, roots2, T, roots, A0, A1, A2);//gahter the chart points
                if (chartIndex == -1)//in the case that the charts are not open update the values in the GUI with new calculated values
                {
                    // The third-order pole in Hz is 1/(2π·roots). roots = 1 µs gives 159154.9 Hz,
                    // shown as "159.1549k".
                    LFGlobals.Instance.ThirdOrderPole.TextValue = GetStringValue(1 / (roots * 2 * Math.PI));
                    LFGlobals.Instance.T3toT1.Value = T31 * 100;
                    LFGlobals.Instance.PhaseMargin.TextValue = Methods.GetStringValue(dPhaseMargin);
                    // LoopBandwidth receives the crossover frequency in Hz found by the search.
                    LFGlobals.Instance.LoopBandwidth.Value = dOmega;
                    LFGlobals.Instance.GammaOptimizationParam.TextValue = GetStringValue(Gamma);
                    // The PFD spur attenuation in dB is 20·log10(sqrt(1 + (2π·fPFD·R3·C3)²)), the
                    // attenuation of a single RC low-pass at the PFD frequency. It uses R3 and C3
                    // without tolerance. When 2π·fPFD·R3·C3 = 1, it comes to about 3.01 dB.
                    LFGlobals.Instance.PFDSpurAtten.TextValue = GetStringValue(-20 * Math.Log10(1 / Math.Sqrt(Math.Pow(2 * Math.PI * LFGlobals.Instance.PFDFrequency.Value * LFGlobals.Instance.R3Value.Value * LFGlobals.Instance.C3Value.Value, 2) + 1)));
                }
                return true;
            }
            catch (Exception ex) { UnHandleError("Calculate_LoopBW_PhaseMargin", ex.ToString());
                // A new array of ten clears every chartCalculated flag, so ExportChartArray would
                // then write no signal columns.
                LFGlobals.Instance.Variables.chartCalculated = new bool[10];
                LFGlobals.Instance.ExportGraphItem.Enabled = false;//when this actino fails export of chart data may not  be available so disables this option
                return false; }


        }
        /// <summary>
        /// Returns (1 + s·C2·R2) / (s·(a2·s² + a1·s + a0)), and for the active filter multiplies it
        /// by Ao from the GUI. Callers pass A2, A1 and A0 in that order, and s is j·2πf. The method
        /// has no try block, so an exception goes to the caller's catch.
        /// </summary>
        public static Complex returnTransferFunction(bool isActive, double c2, double r2, double a2, double a1, double a0, Complex s)//the return th Loopes Transfer Function
        {
            Complex F = new Complex();
            double AoVal = LFGlobals.Instance.AoValue.Value;
            if (isActive)
                F = (1 + (s * c2 * r2)) / (s * ((a2 * s * s) + (a1 * s) + a0)) * AoVal;

            else
                F = (1 + (s * c2 * r2)) / (s * ((a2 * s * s) + (a1 * s) + a0));
            return F;
        }
        /// <summary>
        /// Works the loop design backwards. From the wanted bandwidth, phase margin, gamma and
        /// T3/T1 it finds T1 by bisection, derives the zero time constant and the total capacitance
        /// A0, and solves for C1, C3, C2, R2 and R3. It then optionally snaps C1, C2 and R2 to
        /// table values, writes the parts to the GUI, and refreshes the third-order pole and spur
        /// attenuation. The method has no try block, so an exception goes to the caller.
        /// </summary>
        public static void SuggestRCs_Passive()//a process to derive the best values for Passive ST Loop Filter
        {
            double kVCOVal = LFGlobals.Instance.Kvco.Value + (LFGlobals.Instance.KvcoTolerance.Value / 100) * LFGlobals.Instance.Kvco.Value;//gets the kvco value with the tolerance apply
            double w1 = kVCOVal * 2 * Math.PI;//makes a output freqentcy conversion
            double A0Value = LFGlobals.Instance.AoValue.Value;//gets the meaures A0 value
            double phaseMargin = LFGlobals.Instance.PhaseMargin.Value;//gets the desired phase margin
            double loopBandwidth = LFGlobals.Instance.LoopBandwidth.Value;//gets the desired loop bandwidth
            double w = 2 * Math.PI * loopBandwidth;//makes a frequencuy conversion for loop bandwidth
            double Gamma = LFGlobals.Instance.GammaOptimizationParam.Value;//gets the gamma value
            double Ndivider = LFGlobals.Instance.NValue.Value;//gets the N value
            double Pdivider = LFGlobals.Instance.PValue.Value;//gets the p value
            double ipump = LFGlobals.Instance.CPCurrent.Value + (LFGlobals.Instance.CPCurrentTolerance.Value / 100) * LFGlobals.Instance.CPCurrent.Value;//gets the charge pump current with toerance applied
            // T3toT1 is held in percent, so 20 becomes 0.2.
            double T31 = LFGlobals.Instance.T3toT1.Value / 100;//gets the T3 to T1 value

            // FindRootT1_Passive bisects for the T1 at which the phase built from gamma, ω, T1 and
            // T31 equals the target margin.
            double T1 = FindRootT1_Passive(Gamma, w, T31, phaseMargin);//does a bisection search to find T1

            // T2 is T31 times T1. T1 = 4 µs with T31 = 0.25 gives T2 = 1 µs, so T1 + T2 = 5 µs.
            double T2 = T1 * T31;
            // The zero time constant R2·C2 that gamma calls for is γ / (ω²·(T1 + T2)). With γ = 1,
            // a 10 kHz bandwidth (ω ≈ 62 832 rad/s) and T1 + T2 = 5 µs it comes to about 50.7
            // µs.
            double zeroTimeConstant = (Gamma / (Math.Pow(w, 2) * (T1 + T2)));//these concepts were taken from the guide book
            double kPhaseDetector = (ipump) / (2 * Math.PI);
            // A0 is the total capacitance C1 + C2 + C3. It is sized from the phase detector gain
            // Icp/2π, 2π·Kvco, Ao, N·P and ω², times the magnitude ratio of the zero and the two
            // poles at ω.
            double A0 = kPhaseDetector * w1 * A0Value / (Ndivider * Pdivider * Math.Pow(w, 2)) * Math.Sqrt((1 + Math.Pow(w, 2) * Math.Pow(zeroTimeConstant, 2)) / ((1 + Math.Pow(w, 2) * Math.Pow(T1, 2)) * (1 + Math.Pow(w, 2) * Math.Pow(T2, 2))));
            // A1 and A2 are total capacitance times (T1 + T2) and times T1·T2. These are the
            // first- and second-order denominator coefficients, as A1 and A2 in
            // Calculate_LoopBW_PhaseMargin.
            double A1 = A0 * (T1 + T2);
            double A2 = A0 * T1 * T2;

            double c1 = 0;
            double c2 = 0;
            double c3 = 0;
            double r2 = 0;
            double r3 = 0;

            #region solve_for_largest_values
            // C1 is found first, because C3 is then expressed through C1, C2 through C1 and C3,
            // and both resistors through them.
            c1 = A2 / (zeroTimeConstant * zeroTimeConstant) * (A2 + Math.Sqrt(1 + (zeroTimeConstant / A2 * (zeroTimeConstant * A0 - A1))));
            c3 = (-zeroTimeConstant * zeroTimeConstant * c1 * c1 + zeroTimeConstant * A1 * c1 - A2 * A0) / (zeroTimeConstant * zeroTimeConstant * c1 - A2);
            // The three capacitors share the total, so c2 is whatever c1 and c3 leave. If c1 + c3
            // exceeds A0, c2 turns negative and r2 with it.
            c2 = A0 - c1 - c3;
            // R2 follows from the zero time constant R2·C2, so R2·C2 equals zeroTimeConstant
            // before any snapping.
            r2 = zeroTimeConstant / c2;
            // R3 is chosen so that C1·C3·R3·zeroTimeConstant equals A2.
            r3 = A2 / (c1 * c3 * zeroTimeConstant);
            // Only C1, C2 and R2 are snapped here. C3 and R3 go through the bounding steps that
            // follow instead.
            if (LFGlobals.Instance.UseStandardValues)// adjust the RC values to attend to the avaliable stocked values of RCs
            {
                c1 = adjustCapacitorToStandardValue(c1);
                c2 = adjustCapacitorToStandardValue(c2);
                r2 = adjustResistorToStandardValue(r2);
            }
            LFGlobals.Instance.C1Value.Value = c1;
            LFGlobals.Instance.C2Value.Value = c2;
            LFGlobals.Instance.R2Value.Value = r2;
            #endregion
            #region solve for standard values
            // These are eight resistor values and eight capacitor values, both in ascending order.
            // The bounds below use their first and last entries: 10 and 4010 ohms, and 35p and
            // 562.5p.
            List<double> resistorList = new List<double>() { 10, 30, 60, 100, 530, 1050, 2080, 4010 };
            List<double> capacitorList = new List<double>() { Methods.GetNumericValue("35p"), Methods.GetNumericValue("112.5p"), Methods.GetNumericValue("177.5p"), Methods.GetNumericValue("242.5p"), Methods.GetNumericValue("310p"), Methods.GetNumericValue("377.5p"), Methods.GetNumericValue("445p"), Methods.GetNumericValue("562.5p") };
            double rLow = 0;
            double rHigh = 0;
            double cLow = 0;
            double cHigh = 0;
            #region bounding Resistor and Capacitor values
            // Above the top resistor, c3 is rescaled by r3/4010 and r3 set to 4010, so that 4010 ·
            // c3 equals the original r3 · c3; r3 = 8020 with c3 = 100p gives c3 = 200p. The
            // 10-ohm floor works the same way, and so do the capacitor bounds with the roles
            // swapped.
            if (r3 > 4010)
            {
                rLow = 4010;
                rHigh = 4010;
                c3 = (c3 / 4010) * r3;
                r3 = 4010;
            }
            else if (r3 < 10)
            {
                rLow = 10;
                rHigh = 10;
                c3 = (c3 / 10) * r3;
                r3 = 10;
            }
            else
            {
                // Inside the range, rLow is the largest entry not above r3 and rHigh is the
                // smallest entry above it. For r3 = 200 that gives 100 and 530.
                rLow = resistorList.LastOrDefault(x => x <= r3);
                rHigh = resistorList.FirstOrDefault(x => x > r3);
            }

            // The capacitor bound keeps the R3·C3 product. c3 is clamped to 562.5p or 35p, and r3
            // is rescaled by the same factor. For example, c3 = 1n with r3 = 1000 becomes 562.5p
            // with r3 ≈ 1777.8.
            if (c3 > 5.625e-10)
            {
                cLow = 5.625e-10;
                cHigh = 5.625e-10;
                r3 = (r3 / 5.625e-10) * c3;
                c3 = 5.625e-10;
            }
            else if (c3 < 3.5e-11)
            {
                cLow = 3.5e-11;
                cHigh = 3.5e-11;
                r3 = (r3 / 3.5e-11) * c3;
                c3 = 3.5e-11;
            }
            else
            {
                // The same neighbour lookup is done in the capacitor list. For c3 = 200p that
                // gives 177.5p and 242.5p.
                cLow = capacitorList.LastOrDefault(x => x <= c3);
                cHigh = capacitorList.FirstOrDefault(x => x > c3);
            }
            #endregion
            #region find closest match
            double r3c = r3 * c3;
            double e1 = Math.Abs(cLow * rLow - r3c);
            double e2 = Math.Abs(cLow * rHigh - r3c);
            double e3 = Math.Abs(cHigh * rLow - r3c);
            double e4 = Math.Abs(cHigh * rHigh - r3c);
            if (e1 < e2 && e1 < e4 && e1 < e3)
            { LFGlobals.Instance.C3Value.Value = cLow; LFGlobals.Instance.R3Value.Value = rLow; }
            else if (e2 < e3 && e2 < e4)
            { LFGlobals.Instance.C3Value.Value = cLow; LFGlobals.Instance.R3Value.Value = rHigh; }
            else if (e3 < e4)
            { LFGlobals.Instance.C3Value.Value = cHigh; LFGlobals.Instance.R3Value.Value = rLow; }
            else { LFGlobals.Instance.C3Value.Value = cHigh; LFGlobals.Instance.R3Value.Value = rHigh; }
            #endregion
            #endregion
            LFGlobals.Instance.C3Value.Value = c3; ///copys the adjusted R3 & C3 to the globals;
            LFGlobals.Instance.R3Value.Value = r3;
            // The third-order pole in Hz is 1/(2π·R3·C3), read back from the GUI values just set.
            // R3 = 1k with C3 = 159p gives about 1.00097 MHz, shown as "1.001M".
            LFGlobals.Instance.ThirdOrderPole.TextValue = Methods.GetStringValue(1 / (2 * Math.PI * LFGlobals.Instance.R3Value.Value * LFGlobals.Instance.C3Value.Value));//sets 3rd Order BW
            LFGlobals.Instance.PFDSpurAtten.TextValue = Methods.GetStringValue(-20 * Math.Log10(1 / Math.Sqrt(Math.Pow(2 * Math.PI * LFGlobals.Instance.PFDFrequency.Value * LFGlobals.Instance.R3Value.Value * LFGlobals.Instance.C3Value.Value, 2) + 1)));//calculated and displays PFD Spur Atten
        }
        /// <summary>
        /// Returns the entry of the eight-value capacitor list nearest to current, with ties going
        /// to the upper neighbour. Below the first entry cLow is 0, so the first entry comes back;
        /// above the last, cHigh is 0, so the last comes back. 200p lies 22.5p from 177.5p and 42.5p
        /// from 242.5p, so 177.5p is returned.
        /// </summary>
        public static double PickClosestC3Value(double current)//used if a C3 value is not avaliable in the capacitorsList as decribed in the app note.
                                                               //WARNING THIS IS A SPECIAL CASE SOLUTION AND SHOULD NOT BE USED IN ANY OTHER PARTS OF THE APP
        {
            // The list is built on each call from the same eight values that SuggestRCs_Passive
            // uses.
            List<double> capacitorList = new List<double>() { Methods.GetNumericValue("35p"), Methods.GetNumericValue("112.5p"), Methods.GetNumericValue("177.5p"), Methods.GetNumericValue("242.5p"), Methods.GetNumericValue("310p"), Methods.GetNumericValue("377.5p"), Methods.GetNumericValue("445p"), Methods.GetNumericValue("562.5p") };
            double cLow = capacitorList.LastOrDefault(x => x <= current);
            double cHigh = capacitorList.FirstOrDefault(x => x > current);
            if (cLow != 0 && Math.Abs(cLow - current) < Math.Abs(cHigh - current))
            {
                return cLow;
            }
            else if (cHigh == 0)
            {
                return cLow;
            }
            else
                return cHigh;

        }
        /// <summary>
        /// Returns the entry of the eight-value resistor list nearest to current, clamped to 10 and
        /// 4010 at the ends. On a tie the upper neighbour wins. For 300, the distances are 200 to
        /// 100 and 230 to 530, so 100 is returned.
        /// </summary>
        public static double PickClosestR3Value(double current)//used if a R3 value is not avaliable in the resistorList as decribed in the app note.
                                                               //WARNING THIS IS A SPECIAL CASE SOLUTION AND SHOULD NOT BE USED IN ANY OTHER PARTS OF THE APP
        {
            List<double> resistorList = new List<double>() { 10, 30, 60, 100, 530, 1050, 2080, 4010 };
            if (current >= 4010) return 4010;
            else if (current <= 10) return 10;
            else
            {
                // Inside the open range (10, 4010) both neighbours exist, so neither of the zero
                // tests below comes into play.
                double rLow = resistorList.LastOrDefault(x => x <= current);
                double rHigh = resistorList.FirstOrDefault(x => x > current);
                if (rLow != 0 && Math.Abs(rLow - current) < Math.Abs(rHigh - current))
                {
                    return rLow;
                }
                else if (rHigh == 0)
                {
                    return rLow;
                }
                else
                    return rHigh;
            }
        }
        /// <summary>
        /// Bisects T1 over [1e-21, 1000] to find where atan(γ/(ωc·T1·(1+T31))) − atan(ωc·T1) −
        /// atan(ωc·T1·T31), converted to degrees, equals the target phase margin. At each step, the
        /// sign of the error at the centre is compared with the sign at the bottom end, and the
        /// half in which the sign changes is kept. The method has no try block, so an exception
        /// goes to the caller.
        /// </summary>
        public static double FindRootT1_Passive(double gamma, double wc, double t31, double phaseMargin)//this function calculates T1 using a bijion method with a value of T1 is how close the phase margin is to the desired value
        {
            double bottom = 0.000000000000000000001;
            double top = 1000;
            double center = 0;

            bool notFound = false;
            while (!notFound)
            {

                center = (bottom + top) / 2;
                double phaseMarginCenter = Math.Atan(gamma / (wc * center * (1 + t31))) - Math.Atan(wc * center) - Math.Atan(wc * center * t31);
                phaseMarginCenter = phaseMarginCenter * 180 / Math.PI - phaseMargin;
                double phaseMarginBottom = Math.Atan(gamma / (wc * bottom * (1 + t31))) - Math.Atan(wc * bottom) - Math.Atan(wc * bottom * t31);
                phaseMarginBottom = phaseMarginBottom * 180 / Math.PI - phaseMargin;
                // The loop ends with the centre within 1e-10 degrees of the target or, where the
                // range holds no such point, once the centre equals an end.
                if (Math.Abs(phaseMarginCenter) <= 0.0000000001 || center == bottom || center == top)//acceptabloe error rate
                {
                    break;
                }
                // The non-short-circuit & binds more tightly than |, so this reads as both errors
                // positive or both negative. A shared sign means the root lies above the centre,
                // so bottom moves up; otherwise top moves down.
                if (phaseMarginCenter > 0 & phaseMarginBottom > 0 | phaseMarginCenter < 0 & phaseMarginBottom < 0)
                {
                    bottom = center;
                }
                else
                {
                    top = center;
                }
            }
            return center;
        }
        /// <summary>
        /// Follows the same backward design as the passive routine, with T1 from FindRootT1_Active
        /// and a closed form for the active network. C1 and C2 split the total A0, R2 sets the
        /// zero, and R3 sets T2 against the C3 already in the GUI, using 20p if that C3 is 0. With
        /// UseStandardValues set, all five parts are snapped to table values before they are
        /// written.
        /// </summary>
        public static bool SuggestRCs_Active()//a process to derive the best values for Active ST Loop Filter
        {
            try
            {
                double kVCOVal = LFGlobals.Instance.Kvco.Value + (LFGlobals.Instance.KvcoTolerance.Value / 100) * LFGlobals.Instance.Kvco.Value;
                double loopBandwidth = LFGlobals.Instance.LoopBandwidth.Value;
                double Ndivider = LFGlobals.Instance.NValue.Value;
                double Pdivider = LFGlobals.Instance.PValue.Value;
                double ipump = LFGlobals.Instance.CPCurrent.Value + (LFGlobals.Instance.CPCurrentTolerance.Value / 100) * LFGlobals.Instance.CPCurrent.Value;
                double Gamma = LFGlobals.Instance.GammaOptimizationParam.Value;
                double A0Value = LFGlobals.Instance.AoValue.Value;
                // This is the wanted bandwidth in rad/s. A bandwidth of 10k gives about 62832.
                double w = 2 * Math.PI * loopBandwidth;

                // FindRootT1_Active reads the phase margin, bandwidth, gamma and T3toT1 from the
                // GUI itself rather than taking them as arguments.
                double T1 = FindRootT1_Active();//finds the root of the method above to gather T1
                double T31 = LFGlobals.Instance.T3toT1.Value / 100;
                double T2 = T1 * T31;
                // This uses the same zero time constant formula as the passive routine,
                // γ/(ω²·(T1+T2)).
                double zeroTimeConstant = (Gamma / (Math.Pow(w, 2) * (T1 + T2)));
                double kPhaseDetector = (ipump) / (2 * Math.PI);
                double w1 = kVCOVal * 2 * Math.PI;
                // Here A0 is the total C1 + C2, computed with the same expression as in
                // SuggestRCs_Passive.
                double A0 = kPhaseDetector * w1 * A0Value / (Ndivider * Pdivider * Math.Pow(w, 2)) * Math.Sqrt((1 + Math.Pow(w, 2) * Math.Pow(zeroTimeConstant, 2)) / ((1 + Math.Pow(w, 2) * Math.Pow(T1, 2)) * (1 + Math.Pow(w, 2) * Math.Pow(T2, 2))));
                // c1 + c2 equals A0 by construction: c1 takes the fraction T1/zeroTimeConstant of
                // the total and c2 the rest. With T1 = 10 µs, zeroTimeConstant = 50 µs and a 10n
                // total, c1 = 2n and c2 = 8n. If T1 exceeds zeroTimeConstant, c2 turns negative.
                double c1 = A0 * T1 / zeroTimeConstant;//these concepts were taken from the guide book
                double c2 = A0 * (1 - T1 / zeroTimeConstant);
                // A C3 of zero would make R3 = T2 / c3 infinite, so the GUI text is set to "20p"
                // and then read back through Value.
                if (LFGlobals.Instance.C3Value.Value == 0)
                    LFGlobals.Instance.C3Value.TextValue = "20p";
                double c3 = LFGlobals.Instance.C3Value.Value;
                // R2·C2 equals zeroTimeConstant, and R3·C3 equals T2. T2 = 1 µs with C3
                // = 20p gives R3 = 50k.
                double r2 = zeroTimeConstant / c2;
                double r3 = T2 / c3;

                if (LFGlobals.Instance.UseStandardValues)// adjust the RC values to attend to the avaliable stocked values of RCs
                {
                    c1 = Methods.adjustCapacitorToStandardValue(c1);
                    c2 = Methods.adjustCapacitorToStandardValue(c2);
                    c3 = Methods.adjustCapacitorToStandardValue(c3);

                    r2 = Methods.adjustResistorToStandardValue(r2);
                    r3 = Methods.adjustResistorToStandardValue(r3);
                }
                LFGlobals.Instance.C1Value.Value = c1;
                LFGlobals.Instance.C2Value.Value = c2;
                LFGlobals.Instance.C3Value.Value = c3;
                LFGlobals.Instance.R2Value.Value = r2;
                LFGlobals.Instance.R3Value.Value = r3;
                // The pole and the spur attenuation are computed from the values just written, so
                // any snapping to table values is reflected in them.
                LFGlobals.Instance.ThirdOrderPole.TextValue = Methods.GetStringValue(1 / (2 * Math.PI * LFGlobals.Instance.R3Value.Value * LFGlobals.Instance.C3Value.Value));//sets 3rd Order BW
                LFGlobals.Instance.PFDSpurAtten.TextValue = Methods.GetStringValue(-20 * Math.Log10(1 / Math.Sqrt(Math.Pow(2 * Math.PI * LFGlobals.Instance.PFDFrequency.Value * LFGlobals.Instance.R3Value.Value * LFGlobals.Instance.C3Value.Value, 2) + 1)));//calculated and displays PFD Spur Atten
                return true;
            }
            catch (Exception ex) { UnHandleError("SuggestRCs", ex.ToString()); return false; }
        }
        /// <summary>
        /// Finds T1 in three stages and returns 0 if an exception occurs. First t1 grows from 10 by
        /// factors of ten while the error is negative. Then it steps back down by factors of ten
        /// until the error changes sign between two neighbouring decades. Finally it bisects
        /// between those two. The error is the target margin in radians minus
        /// atan(γ/(ω·t1·(1+T31))), plus atan(ω·t1), plus atan(ω·t1·T31).
        /// </summary>
        public static double FindRootT1_Active()//this function calculates T1 using a bijion method with a value of T1 is how close the phase margin is to the desired value
        {
            try
            {
                double phaseMargin = LFGlobals.Instance.PhaseMargin.Value;
                double loopBandwidth = LFGlobals.Instance.LoopBandwidth.Value;
                double w = 2 * Math.PI * loopBandwidth;
                double Gamma = LFGlobals.Instance.GammaOptimizationParam.Value;

                double T31 = LFGlobals.Instance.T3toT1.Value / 100;
                double t1 = 1;
                double PhaseMargin = 0;
                double PhaseMarginPrev = 0;
                double t1Prev = 0;
                do
                {
                    // The multiplication comes before the first test, so the first value tried is
                    // 10, not 1.
                    t1 = t1 * 10;
                    PhaseMargin = ((phaseMargin * Math.PI / 180) - Math.Atan(Gamma / (w * t1 * (1 + T31))) + Math.Atan(w * t1) + Math.Atan(w * t1 * T31));
                } while (PhaseMargin < 0);

                // This loop stops at the first step down where the new error is at or below zero
                // and the previous one is at or above zero. t1 and t1Prev then bracket the sign
                // change.
                do
                {
                    t1Prev = t1;
                    t1 = t1 / 10;
                    PhaseMarginPrev = PhaseMargin;
                    PhaseMargin = ((phaseMargin * Math.PI / 180) - Math.Atan(Gamma / (w * t1 * (1 + T31))) + Math.Atan(w * t1) + Math.Atan(w * t1 * T31));
                } while (PhaseMargin > 0 || PhaseMarginPrev < 0);

                double min = t1;
                double max = t1Prev;
                // During bisection the error stays at or below zero at min and above zero at max:
                // a midpoint with a non-positive error becomes the new min.
                double t1Current = min + (max - min) / 2;
                bool rootFound = false;
                while (!rootFound)
                {
                    // The loop stops once the midpoint equals one of the ends, meaning the
                    // interval can no longer be split in double precision.
                    if (t1Current == min || t1Current == max)
                    {
                        break;
                    }
                    PhaseMargin = ((phaseMargin * Math.PI / 180) - Math.Atan(Gamma / (w * t1Current * (1 + T31))) + Math.Atan(w * t1Current) + Math.Atan(w * t1Current * T31));
                    if (PhaseMargin <= 0)
                        min = t1Current;
                    else
                        max = t1Current;
                    t1Current = min + (max - min) / 2;
                }
                return t1Current;
            }
            catch (Exception ex) { UnHandleError("FindRoot", ex.ToString()); return 0; }
        }

        /// <summary>
        /// Rounds a resistor to a table value. The loops need smallerValues_R with at least 96
        /// ascending entries, standardValues_R with at least 96 and biggerValues_R with at least 8.
        /// Ties go to the lower value. A NaN input fails every comparison and returns 0, and the
        /// suggestion routines store that 0 as the component value.
        /// </summary>
        public static double adjustResistorToStandardValue(double resistorValue)//used to adjust the derived resistors values to standard resistor values
        {
            try
            {
                int pwrTen = 0;
                // Any value at or below the first standard entry returns the first entry of the
                // small-value table.
                if (resistorValue <= GetNumericValue(Constants.standardValues_R[0]))
                {
                    return GetNumericValue(Constants.smallerValues_R[0]);
                }
                // First pass: look for the nearest neighbour between adjacent entries of
                // smallerValues_R, checking pairs 0 to 95.
                for (int i = 0; i < 95; i++)
                {
                    if (resistorValue > GetNumericValue(Constants.smallerValues_R[i]) && resistorValue <= GetNumericValue(Constants.smallerValues_R[i + 1]))
                    {
                        if ((resistorValue - GetNumericValue(Constants.smallerValues_R[i])) <= (GetNumericValue(Constants.smallerValues_R[i + 1]) - resistorValue))
                        {
                            return GetNumericValue(Constants.smallerValues_R[i]);
                        }
                        else if ((resistorValue - GetNumericValue(Constants.smallerValues_R[i])) > (GetNumericValue(Constants.smallerValues_R[i + 1]) - resistorValue))
                        {
                            return GetNumericValue(Constants.smallerValues_R[i + 1]);
                        }
                    }
                }
                // Values in (10, 1e6] that the first table did not match are scaled to at most 100
                // and looked up in standardValues_R, then scaled back. 4720 becomes 47.2 with
                // pwrTen = 2, and the nearest entry is multiplied by 100.
                if (resistorValue <= 1000000 && resistorValue > 10)
                {
                    if (resistorValue > 100)
                    {
                        do
                        {
                            resistorValue = resistorValue / 10;
                            pwrTen++;
                        } while (resistorValue > 100);
                    }
                    // After scaling the value is at most 100, and anything above 97.6 is pulled
                    // down to 97.6 before the lookup.
                    if (resistorValue > 97.6) resistorValue = 97.6;
                    for (int i = 0; i < 95; i++)
                    {
                        if (resistorValue > GetNumericValue(Constants.standardValues_R[i]) && resistorValue <= GetNumericValue(Constants.standardValues_R[i + 1]))
                        {
                            if ((resistorValue - GetNumericValue(Constants.standardValues_R[i])) <= (GetNumericValue(Constants.standardValues_R[i + 1]) - resistorValue))
                            {
                                return GetNumericValue(Constants.standardValues_R[i]) * Math.Pow(10, pwrTen);
                            }
                            else if ((resistorValue - GetNumericValue(Constants.standardValues_R[i])) > (GetNumericValue(Constants.standardValues_R[i + 1]) - resistorValue))
                            {
                                return GetNumericValue(Constants.standardValues_R[i + 1]) * Math.Pow(10, pwrTen);
                            }
                        }
                    }
                }
                // Above 1 MΩ, values up to 1.05M return 1M and values up to 1.1M return 1.1M.
                // Anything larger goes to a nearest-neighbour search among the eight
                // biggerValues_R entries, with ties going to the lower value.
                if (resistorValue > 1000000)
                {
                    if (resistorValue <= 1050000) return 1000000;
                    if (resistorValue <= 1100000) return 1100000;
                    for (int i = 0; i < 7; i++)
                    {
                        if (resistorValue > GetNumericValue(Constants.biggerValues_R[i]) && resistorValue <= GetNumericValue(Constants.biggerValues_R[i + 1]))
                        {
                            if ((resistorValue - GetNumericValue(Constants.biggerValues_R[i])) <= (GetNumericValue(Constants.biggerValues_R[i + 1]) - resistorValue))
                            {
                                return GetNumericValue(Constants.biggerValues_R[i]);
                            }
                            else if ((resistorValue - GetNumericValue(Constants.biggerValues_R[i])) > (GetNumericValue(Constants.biggerValues_R[i + 1]) - resistorValue))
                            {
                                return GetNumericValue(Constants.biggerValues_R[i + 1]);
                            }
                        }
                    }
                }
                // Anything beyond the last big entry returns that last entry.
                if (resistorValue > GetNumericValue(Constants.biggerValues_R[7])) return GetNumericValue(Constants.biggerValues_R[7]);
                return 0;
            }
            catch (Exception ex) { UnHandleError("adjustResistorToStandardValue", ex.ToString()); return 0; }
        }
        /// <summary>
        /// Rounds a capacitor to the nearest entry of standardValues_C, which must hold at least
        /// 133 ascending entries. Values at or below the first entry return the first, and values
        /// above the last return the last. A value exactly midway between two entries goes to the
        /// lower one. The table strings are parsed with GetNumericValue on every comparison, so
        /// they may carry suffix letters. A NaN input matches no test and returns 0.
        /// </summary>
        public static double adjustCapacitorToStandardValue(double capacitorValue)//used to adjust the derived capcitor values to standard capacitor values
        {
            try
            {
                if (capacitorValue <= GetNumericValue(Constants.standardValues_C[0]))
                {
                    return GetNumericValue(Constants.standardValues_C[0]);
                }
                for (int i = 0; i < 132; i++)
                {
                    if (capacitorValue > GetNumericValue(Constants.standardValues_C[i]) && capacitorValue <= GetNumericValue(Constants.standardValues_C[i + 1]))
                    {
                        if ((capacitorValue - GetNumericValue(Constants.standardValues_C[i])) <= (GetNumericValue(Constants.standardValues_C[i + 1]) - capacitorValue))
                        {
                            return GetNumericValue(Constants.standardValues_C[i]);
                        }
                        else if ((capacitorValue - GetNumericValue(Constants.standardValues_C[i])) > (GetNumericValue(Constants.standardValues_C[i + 1]) - capacitorValue))
                        {
                            return GetNumericValue(Constants.standardValues_C[i + 1]);
                        }
                    }
                }
                if (capacitorValue > GetNumericValue(Constants.standardValues_C[132]))
                {
                    return GetNumericValue(Constants.standardValues_C[132]);
                }
            return 0; }
            catch (Exception ex) { UnHandleError("adjustCapacitorToStandardValue", ex.ToString()); return 0; }
        }
        /// <summary>
        /// Normalises a number string for display and keeps its suffix letter. Empty input becomes
        /// "1", a zero becomes "1" unless tolerance is set, a leading point gets a 0 in front, a
        /// trailing point is dropped, leading zeros are stripped and trailing zeros after the point
        /// are trimmed. For example, "007.500k" becomes "7.5k" and ".50" becomes "0.5".
        /// </summary>
        public static string AdjustNumericFormat(string inputString, bool tolerance)//checks the string passed before converting it to a double
        {
            try
            {
                string number = inputString;
                char suffix = '\0';
                // Empty input becomes "1" before any character is indexed.
                if (number == "") number = "1";
                // With tolerance set, a zero is kept; for other fields it is replaced with 1.
                if (GetNumericValue(number) == 0 && !tolerance) number = "1";

                // One trailing suffix letter is removed and saved in suffix, so the clean-up below
                // works on the digits alone.
                if (number[number.Length - 1] == 'k' || number[number.Length - 1] == 'M' || number[number.Length - 1] == 'G' || number[number.Length - 1] == 'T' || number[number.Length - 1] == 'P')
                {
                    number = inputString.Substring(0, inputString.Length - 1);
                    suffix = inputString[inputString.Length - 1];
                }
                if (number[number.Length - 1] == 'm' || number[number.Length - 1] == 'u' || number[number.Length - 1] == 'n' || number[number.Length - 1] == 'p' || number[number.Length - 1] == 'f')
                {
                    number = inputString.Substring(0, inputString.Length - 1);
                    suffix = inputString[inputString.Length - 1];
                }
                if (number[0] == '.') number = "0" + number;
                if (number[number.Length - 1] == '.') number = number.Substring(0, number.Length - 1);

                if (number.Length > 1)
                {
                    for (int i = 0; i < number.Length; i++)
                    {

                        // While the first two characters are both zeros, the first is removed; i--
                        // keeps the loop running for the next pair. "007.5" becomes "07.5" here.
                        if (number[0] == '0' && number[1] == '0')
                        {
                            number = number.Substring(1, number.Length - 1);
                            i--;
                        }
                        else
                        {
                            // A single leading zero is kept only when a point follows it, so "0.5"
                            // stays as it is and "05" becomes "5".
                            if (number[0] == '0' && number[1] != '.')
                            {
                                number = number.Substring(1, number.Length - 1);
                            }
                            break;
                        }
                    }
                }
                if (number.IndexOf('.') != -1)
                {
                    for (int i = number.Length - 1; i >= 0; i--)
                    {
                        // After the two adjustments above a dot is never first or last, so any
                        // number reaching here has at least three characters and Length - 2 is a
                        // valid index.
                        if (number[number.Length - 1] == '0' && number[number.Length - 2] == '0')
                        {
                            // Zeros are removed from the end one at a time. When the last zero
                            // sits directly after the point, the point goes with it, so "3.0"
                            // becomes "3" and "2.50" becomes "2.5".
                            number = number.Substring(0, number.Length - 1);
                        }
                        else
                        {
                            if (number[number.Length - 1] == '0')
                            {
                                if (number[number.Length - 2] == '.')
                                {
                                    number = number.Substring(0, number.Length - 2);
                                }
                                else
                                {
                                    number = number.Substring(0, number.Length - 1);
                                }
                            }
                            break;
                        }
                    }
                }

                // The suffix removed earlier is appended again, so "7.5" becomes "7.5k".
                if (suffix != '\0') number = number + suffix;
                return number;
            }
            catch (Exception ex) { UnHandleError("AdjustNumericFormat", ex.ToString()); return "1"; }
        }
        /// <summary>
        /// Accepts only the ASCII digits 0 to 9. The empty string counts as valid, and any sign,
        /// point or space makes it fail.
        /// </summary>
        public static bool CheckNumericIntegerValue(string inputString)//checks if the string is an integer worth something
        {
            try
            {
                string data = inputString;

                if (data == "") return true;

                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] != '0' &&
                        data[i] != '1' &&
                        data[i] != '2' &&
                        data[i] != '3' &&
                        data[i] != '4' &&
                        data[i] != '5' &&
                        data[i] != '6' &&
                        data[i] != '7' &&
                        data[i] != '8' &&
                        data[i] != '9' 
                    )
                    {
                        return false;
                    }


                }

                return true;
            }
            catch (Exception ex) { UnHandleError("CheckNumericIntegerValue", ex.ToString()); return false; }
        }
        /// <summary>
        /// Like CheckNumericIntegerValue, but allows one leading minus and rejects both the empty
        /// string and a lone "-". "-15" passes, while "--1" and "+5" fail.
        /// </summary>
        public static bool CheckSignedNumericIntegerValue(string inputString)//checks if the string is an integer worth something and may have a negetive value on it
        {
            try
            {
                string data = inputString;

                if (data == "") return false;
                if (data[0] == '-')
                {
                    data = data.Substring(1, data.Length - 1);
                }

                if (data == "") return false;

                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] != '0' &&
                        data[i] != '1' &&
                        data[i] != '2' &&
                        data[i] != '3' &&
                        data[i] != '4' &&
                        data[i] != '5' &&
                        data[i] != '6' &&
                        data[i] != '7' &&
                        data[i] != '8' &&
                        data[i] != '9' 
                    )
                    {
                        return false;
                    }


                }

                return true;
            }
            catch (Exception ex) { UnHandleError("CheckSignedNumericIntegerValue", ex.ToString()); return false; }
        }
        /// <summary>
        /// Accepts digits with at most one decimal point and no sign or suffix. Empty input passes,
        /// but a lone "." fails. Only the first point is removed before the digit test, so "1.2.3"
        /// fails on the second point.
        /// </summary>
        public static bool CheckNumericValue(string inputString)//checks if the string has no letters with a possble .
        {
            try
            {
                string data = inputString;

                if (data == "") return true;

                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] == '.')
                    {
                        data = data.Substring(0, i) + data.Substring(i + 1, data.Length - (i + 1));
                        break;
                    }
                }
                if (data == "") return false;

                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] != '0' &&
                        data[i] != '1' &&
                        data[i] != '2' &&
                        data[i] != '3' &&
                        data[i] != '4' &&
                        data[i] != '5' &&
                        data[i] != '6' &&
                        data[i] != '7' &&
                        data[i] != '8' &&
                        data[i] != '9' 
                    )
                    {
                        return false;
                    }


                }
                return true;
            }
            catch (Exception ex) { UnHandleError("CheckNumericValue", ex.ToString()); return false; }
        }
        /// <summary>
        /// Like CheckNumericValue, but first drops one trailing suffix letter: k, M, G, T, P, m, u,
        /// n, p or f. Empty input passes. "4.7k" and "100" pass, while "1e-9" fails on 'e' and "-3"
        /// fails on '-'.
        /// </summary>
        public static bool CheckNumericPrefixValue(string inputString)//checks if the string has no letters with a possble . but with the possble dimension sufix for filters such as k, M, p, u, ect...
        {
            try
            {
                string data = "";
                if (inputString == "") return true;
                if (inputString.Substring(inputString.Length - 1, 1) == "k" ||
                    inputString.Substring(inputString.Length - 1, 1) == "M" ||
                        inputString.Substring(inputString.Length - 1, 1) == "G" ||
                            inputString.Substring(inputString.Length - 1, 1) == "T" ||
                                inputString.Substring(inputString.Length - 1, 1) == "P" ||
                                    inputString.Substring(inputString.Length - 1, 1) == "m" ||
                                        inputString.Substring(inputString.Length - 1, 1) == "u" ||
                                            inputString.Substring(inputString.Length - 1, 1) == "n" ||
                                                inputString.Substring(inputString.Length - 1, 1) == "p" ||
                                                    inputString.Substring(inputString.Length - 1, 1) == "f"
                                        )
                    data = inputString.Substring(0, inputString.Length - 1);
                else
                    data = inputString;
                // A bare suffix letter leaves nothing to check and is rejected.
                if (data == "") return false;
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] == '.')
                    {
                        data = data.Substring(0, i) + data.Substring(i + 1, data.Length - (i + 1));
                        break;
                    }
                }
                if (data == "") return false;
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] != '0' &&
                        data[i] != '1' &&
                        data[i] != '2' &&
                        data[i] != '3' &&
                        data[i] != '4' &&
                        data[i] != '5' &&
                        data[i] != '6' &&
                        data[i] != '7' &&
                        data[i] != '8' &&
                        data[i] != '9' 
                    )
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex) { UnHandleError("CheckNumericPrefixValue", ex.ToString()); return false; }
        }
        public static void GuiModifiedUpdate(bool booleanInput)
        {
            try
            {
                if (LFGlobals.Instance.Variables.fullFileName != "")
                {
                }
                else
                {
                }
            }
            catch (Exception ex) { UnHandleError("GuiModifiedUpdate", ex.ToString()); }
        }
        /// <summary>
        /// Asks only while guiModified is set. On Yes it saves to Resources\ini_.tps under the
        /// application's startup folder and makes that path the current file name, replacing any
        /// earlier one.
        /// </summary>
        public static void GuiFileModifiedUpdate()//asks the user whether unsaved work should be saved
        {
            try
            {
                if (LFGlobals.Instance.Variables.guiModified)
                {
                    if (MessageBox.Show("Do you want to save your Work?", Constants.dialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        LFGlobals.Instance.Variables.fullFileName = Application.StartupPath + @"\Resources\ini_.tps";
                        SaveSpecificFile(LFGlobals.Instance.Variables.fullFileName);
                    }
                }
            }
            catch (Exception ex) { UnHandleError("GuiFileModifiedUpdate", ex.ToString()); }
        }
        /// <summary>
        /// Keeps linked GUI fields consistent after one field changes, chosen by the text box name.
        /// The frequency group ties the reference, PFD, VCO and output frequencies together through
        /// R, N, P and M. Other cases clamp the bandwidth, phase margin and tolerances, or refresh
        /// the third-order pole and spur attenuation from R3 and C3. A name with no case does
        /// nothing.
        /// </summary>
        public static void GuiValidateTextBoxes(string textBoxName)//a gigantic funtion that responds to differnt changes in the Gui. It mainly updates other fields in the GUI to maintain consistency with edits made by the user manull or imorted from a file.
        {
            try
            {
                switch (textBoxName)
                {
                    case "refFreq_TextBox":
                    case "r_TextBox":
                    case "n_TextBox":
                    case "p_TextBox":
                    case "m_TextBox":
                        // From the reference frequency: PFD = ref/R and VCO = ref·N·P/R. A 10M
                        // reference with R = 10 gives a PFD of 1M; with N = 100 and P = 2 the VCO
                        // is 200M.
                        LFGlobals.Instance.PFDFrequency.TextValue = GetStringValue(LFGlobals.Instance.InHertz.Value / LFGlobals.Instance.RValue.Value);
                        LFGlobals.Instance.VCOFrequency.TextValue = GetStringValue((LFGlobals.Instance.InHertz.Value * LFGlobals.Instance.NValue.Value * LFGlobals.Instance.PValue.Value / (LFGlobals.Instance.RValue.Value)));
                        // The output is the VCO frequency divided by P and M, so P cancels to give
                        // ref·N/(R·M). With the numbers above and M = 4, that is 25M.
                        LFGlobals.Instance.OutHertz.TextValue = GetStringValue(LFGlobals.Instance.InHertz.Value * LFGlobals.Instance.NValue.Value / LFGlobals.Instance.RValue.Value / LFGlobals.Instance.MValue.Value);
                        break;
                    case "pFDFreq_TextBox":
                        // The spur attenuation is refreshed only when R3, C3 and the PFD frequency
                        // are all non-zero.
                        if (LFGlobals.Instance.R3Value.Value != 0 && LFGlobals.Instance.C3Value.Value != 0 && LFGlobals.Instance.PFDFrequency.Value != 0)
                            LFGlobals.Instance.PFDSpurAtten.TextValue = GetStringValue(-20 * Math.Log10(1 / Math.Sqrt(Math.Pow(2 * Math.PI * LFGlobals.Instance.PFDFrequency.Value * LFGlobals.Instance.R3Value.Value * LFGlobals.Instance.C3Value.Value, 2) + 1)));
                        // Working back from the PFD frequency: ref = PFD·R, VCO = PFD·N·P and
                        // output = PFD·N/M.
                        LFGlobals.Instance.InHertz.TextValue = GetStringValue(LFGlobals.Instance.PFDFrequency.Value * LFGlobals.Instance.RValue.Value);
                        LFGlobals.Instance.VCOFrequency.TextValue = GetStringValue((LFGlobals.Instance.PFDFrequency.Value * LFGlobals.Instance.NValue.Value * LFGlobals.Instance.PValue.Value));
                        LFGlobals.Instance.OutHertz.TextValue = GetStringValue(LFGlobals.Instance.PFDFrequency.Value * LFGlobals.Instance.NValue.Value / LFGlobals.Instance.MValue.Value);
                        // These derived-field cases clear guiModified, while the reference and
                        // divider group above leaves it unchanged.
                        LFGlobals.Instance.Variables.guiModified = false;
                        GuiModifiedUpdate(LFGlobals.Instance.Variables.guiModified);
                        break;
                    case "vCOFreq_TextBox":
                        // From the VCO frequency: ref = VCO·R/(N·P), PFD = VCO/(N·P) and output =
                        // VCO/(P·M).
                        LFGlobals.Instance.InHertz.TextValue = GetStringValue(LFGlobals.Instance.VCOFrequency.Value * LFGlobals.Instance.RValue.Value / LFGlobals.Instance.NValue.Value / LFGlobals.Instance.PValue.Value);
                        LFGlobals.Instance.PFDFrequency.TextValue = GetStringValue(LFGlobals.Instance.VCOFrequency.Value / LFGlobals.Instance.NValue.Value / LFGlobals.Instance.PValue.Value);
                        LFGlobals.Instance.OutHertz.TextValue = GetStringValue(LFGlobals.Instance.VCOFrequency.Value / LFGlobals.Instance.PValue.Value / LFGlobals.Instance.MValue.Value);
                        LFGlobals.Instance.Variables.guiModified = false;
                        GuiModifiedUpdate(LFGlobals.Instance.Variables.guiModified);
                        break;
                    case "outFreq_TextBox":
                        // From the output frequency: ref = out·R·M/N, PFD = out·M/N and VCO =
                        // out·P·M.
                        LFGlobals.Instance.InHertz.TextValue = GetStringValue(LFGlobals.Instance.OutHertz.Value * LFGlobals.Instance.RValue.Value * LFGlobals.Instance.MValue.Value / LFGlobals.Instance.NValue.Value);
                        LFGlobals.Instance.PFDFrequency.TextValue = GetStringValue(LFGlobals.Instance.OutHertz.Value * LFGlobals.Instance.MValue.Value / (LFGlobals.Instance.NValue.Value));
                        LFGlobals.Instance.VCOFrequency.TextValue = GetStringValue(LFGlobals.Instance.OutHertz.Value * LFGlobals.Instance.PValue.Value * LFGlobals.Instance.MValue.Value);
                        LFGlobals.Instance.Variables.guiModified = false;
                        GuiModifiedUpdate(LFGlobals.Instance.Variables.guiModified);
                        break;
                    case "loopBW_TextBox":
                        // The bandwidth is capped at one fifth of the third-order pole, rounded
                        // up. A 100k pole caps it at 20000 Hz, so any entry of 20k or more is set
                        // back to 20000. There is no cap while the pole is 0 or negative.
                        if (LFGlobals.Instance.ThirdOrderPole.Value > 0)
                        {
                            if (LFGlobals.Instance.LoopBandwidth.Value >= LFGlobals.Instance.ThirdOrderPole.Value / 5)
                                LFGlobals.Instance.LoopBandwidth.Value = Math.Ceiling(LFGlobals.Instance.ThirdOrderPole.Value / 5);
                        }
                        break;
                    case "phaseMargin_TextBox":
                        {
                            if (LFGlobals.Instance.PhaseMargin.Value > 90) LFGlobals.Instance.PhaseMargin.Value = 90;//cannot have a phase margin higher than 90
                            if (LFGlobals.Instance.PhaseMargin.Value <= 0) LFGlobals.Instance.PhaseMargin.Value = 1;//cannot have a phase margin lower than or equal to 0
                        }
                        break;
                    case "currentCPMargin_TextBox":
                        {
                            // Each tolerance case clamps its field to the range -100 to +100
                            // percent.
                            if (LFGlobals.Instance.CPCurrentTolerance.Value > 100) LFGlobals.Instance.CPCurrentTolerance.Value = 100;//cannot have a tolerance higher tan 100
                            if (LFGlobals.Instance.CPCurrentTolerance.Value < -100) LFGlobals.Instance.CPCurrentTolerance.Value = -100;//cannot have a tolerance lower than -100
                        }
                        break;
                    case "kVCOMargin_TextBox":
                        {
                            if (LFGlobals.Instance.KvcoTolerance.Value > 100) LFGlobals.Instance.KvcoTolerance.Value = 100;//cannot have a tolerance higher tan 100
                            if (LFGlobals.Instance.KvcoTolerance.Value < -100) LFGlobals.Instance.KvcoTolerance.Value = -100;//cannot have a tolerance lower than -100
                        }
                        break;
                    case "c1Tol_TextBox":
                        {
                            if (LFGlobals.Instance.C1Tolerance.Value > 100) LFGlobals.Instance.C1Tolerance.Value = 100;//cannot have a tolerance higher tan 100
                            if (LFGlobals.Instance.C1Tolerance.Value < -100) LFGlobals.Instance.C1Tolerance.Value = -100;//cannot have a tolerance lower than -100
                        }
                        break;
                    case "r2Tol_TextBox":
                        {
                            if (LFGlobals.Instance.R2Tolerance.Value > 100) LFGlobals.Instance.R2Tolerance.Value = 100;//cannot have a tolerance higher tan 100
                            if (LFGlobals.Instance.R2Tolerance.Value < -100) LFGlobals.Instance.R2Tolerance.Value = -100;//cannot have a tolerance lower than -100
                        }
                        break;
                    case "c2Tol_TextBox":
                        {
                            if (LFGlobals.Instance.C2Tolerance.Value > 100) LFGlobals.Instance.C2Tolerance.Value = 100;//cannot have a tolerance higher tan 100
                            if (LFGlobals.Instance.C2Tolerance.Value < -100) LFGlobals.Instance.C2Tolerance.Value = -100;//cannot have a tolerance lower than -100
                        }
                        break;
                    case "r3Tol_TextBox":
                        {
                            if (LFGlobals.Instance.R3Tolerance.Value > 100) LFGlobals.Instance.R3Tolerance.Value = 100;//cannot have a tolerance higher tan 100
                            if (LFGlobals.Instance.R3Tolerance.Value < -100) LFGlobals.Instance.R3Tolerance.Value = -100;//cannot have a tolerance lower than -100
                        }
                        break;
                    case "c3Tol_TextBox":
                        {
                            if (LFGlobals.Instance.C3Tolerance.Value > 100) LFGlobals.Instance.C3Tolerance.Value = 100;//cannot have a tolerance higher tan 100
                            if (LFGlobals.Instance.C3Tolerance.Value < -100) LFGlobals.Instance.C3Tolerance.Value = -100;//cannot have a tolerance lower than -100
                        }
                        break;
                    case "r3_TextBox":
                    case "c3_TextBox":
                        LFGlobals.Instance.ThirdOrderPole.TextValue = GetStringValue(1 / (2 * Math.PI * LFGlobals.Instance.R3Value.Value * LFGlobals.Instance.C3Value.Value));//update the third order pole to what the R3 and C3 values are
                        LFGlobals.Instance.PFDSpurAtten.TextValue = GetStringValue(-20 * Math.Log10(1 / Math.Sqrt(Math.Pow(2 * Math.PI * LFGlobals.Instance.PFDFrequency.Value * LFGlobals.Instance.R3Value.Value * LFGlobals.Instance.C3Value.Value, 2) + 1)));//update theh PFD Spur Atteb to the Current R3 and C3 values 
                        break;
                }
            }
            catch (Exception ex) { UnHandleError("GuiValidateTextBoxes", ex.ToString()); }
        }

        /// <summary>
        /// Checks that each value times (1 + tolerance/100) stays above zero: first the charge-pump
        /// current and Kvco, then, with RCs set, C1, R2, C2, R3 and C3. The first failing value
        /// shows a message with its formula and returns false, so the later checks are skipped. For
        /// example, Icp = 1m with a tolerance of -100 gives 0 and fails.
        /// </summary>
        public static bool ValidateTolerances(bool RCs)//checks if any of the values in the GUI are 0 or below and otherwise displays a Message
        {
            try
            {
                // Charge Pump Current Tolerance
                double cpCurrentWithTol = LFGlobals.Instance.CPCurrent.Value * (1 + LFGlobals.Instance.CPCurrentTolerance.Value / 100);
                if (cpCurrentWithTol <= 0)
                {
                    MessageBox.Show("CP Current is not valid:" + "\r\n[" + LFGlobals.Instance.CPCurrent.Value + " + (" + LFGlobals.Instance.CPCurrent.Value + " * " + LFGlobals.Instance.CPCurrentTolerance.Value + " / 100 )] = " + cpCurrentWithTol.ToString() + " <= 0" + "\r\n" , "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // KVCOMargin Tolerance
                double kvcoWithTol = LFGlobals.Instance.Kvco.Value * (1 + LFGlobals.Instance.KvcoTolerance.Value / 100);
                if (kvcoWithTol <= 0)
                {
                    MessageBox.Show("KVCO (Hz / V) is not valid:" + "\r\n[" + LFGlobals.Instance.Kvco.TextValue + " + (" + LFGlobals.Instance.Kvco.TextValue + " * " + LFGlobals.Instance.KvcoTolerance.Value + " / 100 )] = " + kvcoWithTol.ToString() + " <= 0" + "\r\n", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                
                if (RCs)
                {
                    double c1WithTol = LFGlobals.Instance.C1Value.Value * (1 + LFGlobals.Instance.C1Tolerance.Value / 100);
                    double r2WithTol = LFGlobals.Instance.R2Value.Value * (1 + LFGlobals.Instance.R2Tolerance.Value / 100);
                    double c2WithTol = LFGlobals.Instance.C2Value.Value * (1 + LFGlobals.Instance.C2Tolerance.Value / 100);
                    double r3WithTol = LFGlobals.Instance.R3Value.Value * (1 + LFGlobals.Instance.R3Tolerance.Value / 100);
                    double c3WithTol = LFGlobals.Instance.C3Value.Value * (1 + LFGlobals.Instance.C3Tolerance.Value / 100);

                    if (c1WithTol <= 0)
                    {
                        MessageBox.Show("C1 is not valid:" + "\r\n[" + LFGlobals.Instance.C1Value.Value + " + (" + LFGlobals.Instance.C1Value.Value + " * " + LFGlobals.Instance.C1Tolerance.Value + " / 100 )] = " + c1WithTol.ToString() + " <= 0" + "\r\n", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (r2WithTol <= 0)
                    {
                        MessageBox.Show("R2 is not valid:" + "\r\n[" + LFGlobals.Instance.R2Value.Value + " + (" + LFGlobals.Instance.R2Value.Value + " * " + LFGlobals.Instance.R2Tolerance.Value + " / 100 )] = " + r2WithTol.ToString() + " <= 0" + "\r\n", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (c2WithTol <= 0)
                    {
                        MessageBox.Show("C2 Current is not valid:" + "\r\n[" + LFGlobals.Instance.C2Value.Value + " + (" + LFGlobals.Instance.C2Value.Value + " * " + LFGlobals.Instance.C2Tolerance.Value + " / 100 )] = " + c2WithTol.ToString() + " <= 0" + "\r\n", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (r3WithTol <= 0)
                    {
                        MessageBox.Show("R3 Current is not valid:" + "\r\n[" + LFGlobals.Instance.R3Value.Value + " + (" + LFGlobals.Instance.R3Value.Value + " * " + LFGlobals.Instance.R3Tolerance.Value + " / 100 )] = " + r3WithTol.ToString() + " <= 0" + "\r\n", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (c3WithTol <= 0)
                    {
                        MessageBox.Show("C3 Current is not valid:" + "\r\n[" + LFGlobals.Instance.C3Value.Value + " + (" + LFGlobals.Instance.C3Value.Value + " * " + LFGlobals.Instance.C3Tolerance.Value + " / 100 )] = " + c3WithTol.ToString() + " <= 0" + "\r\n", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                }
                return true;
            }
            catch (Exception ex) { UnHandleError("ValidateTolerances", ex.ToString()); return false; }
        }

        /// <summary>
        /// Samples the loop on a logarithmic frequency grid from FrequencyStart to FrequencyStop,
        /// stepping Constants.ultaResolutionCharts in log10 units. It writes the X frequencies and
        /// the Y curve for chartIndex into the shared chart arrays, and index 3 fills columns 3 to
        /// 8 together. It sets chartCalculated for the filled columns, enables export and sets
        /// chartArrayMaxIndex to the last row written. A chartIndex of -1 returns false without
        /// touching anything. The t1, t2 and t3 arguments are accepted but not read.
        /// </summary>
        public static bool gatherChartPoints(int chartIndex, bool isActive, double t1, double t2, double t3, double A0, double A1, double A2)//Calculates arrays with the X and Y values to be presenting at a given freqency range to gather a the Charts
        {
            try
            {
                if (chartIndex != -1)//if chartIndex is -1 then just calculate Loop Bandwidth and Phase Margin as descibed throughout this document.
                {
                    // Each part is scaled by its tolerance the same way as in
                    // Calculate_LoopBW_PhaseMargin, so the chart matches the crossover found
                    // there.
                    double c1WithTol = LFGlobals.Instance.C1Value.Value + (LFGlobals.Instance.C1Value.Value * LFGlobals.Instance.C1Tolerance.Value / 100);
                    double c2WithTol = LFGlobals.Instance.C2Value.Value + (LFGlobals.Instance.C2Value.Value * LFGlobals.Instance.C2Tolerance.Value / 100);
                    double c3WithTol = LFGlobals.Instance.C3Value.Value + (LFGlobals.Instance.C3Value.Value * LFGlobals.Instance.C3Tolerance.Value / 100);
                    double r2WithTol = LFGlobals.Instance.R2Value.Value + (LFGlobals.Instance.R2Value.Value * LFGlobals.Instance.R2Tolerance.Value / 100);
                    double r3WithTol = LFGlobals.Instance.R3Value.Value + (LFGlobals.Instance.R3Value.Value * LFGlobals.Instance.R3Tolerance.Value / 100);
                    double kVCOVal = LFGlobals.Instance.Kvco.Value + (LFGlobals.Instance.KvcoTolerance.Value / 100) * LFGlobals.Instance.Kvco.Value;
                    double iCP = LFGlobals.Instance.CPCurrent.Value + (LFGlobals.Instance.CPCurrentTolerance.Value / 100) * LFGlobals.Instance.CPCurrent.Value;
                    double w1 = kVCOVal * 2 * Math.PI;
                    double kPhaseDetector = iCP / (2 * Math.PI);
                    double Pdivider = LFGlobals.Instance.PValue.Value;
                    double mDivider = LFGlobals.Instance.MValue.Value;
                    double rDivider = LFGlobals.Instance.RValue.Value;
                    double nDivider = LFGlobals.Instance.NValue.Value;
                    double A0Value = LFGlobals.Instance.AoValue.Value;
                    LFGlobals.Instance.Variables.chartCalculated[chartIndex] = true;
                    if (chartIndex == 3)//Phase Noise will allways show the other curves so keep this in mind when you are updating the code and making new files
                    {
                        LFGlobals.Instance.Variables.chartCalculated[4] = true;
                        LFGlobals.Instance.Variables.chartCalculated[5] = true;
                        LFGlobals.Instance.Variables.chartCalculated[6] = true;
                        LFGlobals.Instance.Variables.chartCalculated[7] = true;
                        LFGlobals.Instance.Variables.chartCalculated[8] = true;
                    }
                    LFGlobals.Instance.ExportGraphItem.Enabled = true;
                    int index = 0;
                    double chartResolution = Constants.ultaResolutionCharts;
                    // These are the divider reciprocals: dVCO = 1/M, dPFD = 1/P and dRef = 1/N.
                    double dVCO = 1 / mDivider;
                    double dPFD = 1 / Pdivider;
                    double dRef = 1 / nDivider;
                    Complex refComplex = new Complex(dRef, 0);
                    Complex TF = new Complex(0, 0);
                    Complex Z = new Complex(0, 0);
                    Complex TFOL = new Complex(0, 0);
                    Complex TFCL = new Complex(0, 0);
                    Complex TFER = new Complex(0, 0);
                    Complex TFE = new Complex(0, 0);
                    Complex TFDP = new Complex(0, 0);
                    Complex TFREF = new Complex(0, 0);
                    Complex TFN = new Complex(0, 0);
                    Complex TFVCO = new Complex(0, 0);
                    Complex TFINV = new Complex(0, 0);
                    Complex TFOUT = new Complex(0, 0);
                    Complex TFEOUT = new Complex(0, 0);
                    Complex s;
                    double f;
                    // i runs in log10(Hz). With a start of 1k, a stop of 1M and a step of 0.1,
                    // that is about 31 points.
                    for (double i = Math.Log10(LFGlobals.Instance.FrequencyStart.Value); i <= Math.Log10(LFGlobals.Instance.FrequencyStop.Value); i = i + chartResolution)
                    {
                        f = Math.Pow(10, i);
                        LFGlobals.Instance.Variables.chartArrayX[index, chartIndex] = f;
                        if (chartIndex == 3)
                        {
                            LFGlobals.Instance.Variables.chartArrayX[index, 4] = f;
                            LFGlobals.Instance.Variables.chartArrayX[index, 5] = f;
                            LFGlobals.Instance.Variables.chartArrayX[index, 6] = f;
                            LFGlobals.Instance.Variables.chartArrayX[index, 7] = f;
                            LFGlobals.Instance.Variables.chartArrayX[index, 8] = f;
                        }
                        // From here on f is an angular frequency in rad/s.
                        f = f * 2 * Math.PI;
                        s = new Complex(0, f);//creates an imaginary number on the complex plane
                        TF = returnTransferFunction(isActive, c2WithTol, r2WithTol, A2, A1, A0, s);
                        // Z is the VCO's 2π·Kvco/s integration term.
                        Z = new Complex(w1, 0) / new Complex(0, f);
                        // The forward gain is Kφ·F(s)·(2π·Kvco/s)·(1/P), where Kφ = Icp/2π and F
                        // is the filter impedance.
                        TFOL = new Complex(kPhaseDetector, 0) * TF * Z * new Complex(dPFD, 0);
                        // TFCL is the forward gain multiplied by 1/N.
                        TFCL = TFOL * refComplex;
                        // TFDP and the transfers after it use 1 + TFCL; the switch below turns
                        // them into curves.
                        TFDP = TFOL * (new Complex(1, 0) + TFCL);
                        TFER = TFCL / (new Complex(1, 0) + TFCL);
                        TFE = (new Complex(dVCO, 0)) / (new Complex(1, 0) + TFCL);
                        TFREF = (TFE) * (new Complex(dPFD, 0));
                        TFVCO = (TFOL) * new Complex(dVCO, 0) / (new Complex(1, 0) + TFCL);
                        TFN = (TFVCO) / new Complex(rDivider, 0);
                        TFINV = new Complex(-1, 0) * TFVCO;
                        TFOUT = TFVCO;
                        TFEOUT = new Complex(dVCO, 0) / (new Complex(1, 0) + TFCL);
                        // Each chart index stores one curve in its own column. Index 0 is the
                        // impedance magnitude, 1 is 20·log10|TFCL/(1+TFCL)|, 2 is 180 plus TFCL's
                        // angle in degrees, 3 covers six dB curves in columns 3 to 8, and 9 is
                        // 20·log10|TFCL|.
                        switch (chartIndex)
                        {
                            case 0: LFGlobals.Instance.Variables.chartArrayY[index, 0] = Complex.Abs(TF);
                                break;
                            case 1:
                                LFGlobals.Instance.Variables.chartArrayY[index, 1] = 20 * Math.Log10(Complex.Abs(TFER));
                                break;
                            case 2:
                                // Arg is converted from radians to degrees and 180 is added, so
                                // -130° gives 50.
                                LFGlobals.Instance.Variables.chartArrayY[index, 2] = 180 + (((180 / Math.PI)) * (Complex.Arg(TFCL)));
                                break;
                            case 3:
                                LFGlobals.Instance.Variables.chartArrayY[index, 3] = 20 * Math.Log10(Complex.Abs(TFREF));
                                LFGlobals.Instance.Variables.chartArrayY[index, 4] = 20 * Math.Log10(Complex.Abs(TFVCO));
                                LFGlobals.Instance.Variables.chartArrayY[index, 5] = 20 * Math.Log10(Complex.Abs(TFOUT));
                                LFGlobals.Instance.Variables.chartArrayY[index, 6] = 20 * Math.Log10(Complex.Abs(TFN));
                                LFGlobals.Instance.Variables.chartArrayY[index, 7] = 20 * Math.Log10(Complex.Abs(TFINV));
                                LFGlobals.Instance.Variables.chartArrayY[index, 8] = 20 * Math.Log10(Complex.Abs(TFEOUT));
                                break;
                            case 9: LFGlobals.Instance.Variables.chartArrayY[index, 9] = 20 * Math.Log10(Complex.Abs(TFCL));
                                break;
                        }
                        index++;
                    }
                    // chartArrayMaxIndex is a single value shared by all signals, so it holds the
                    // row count of the last chart sampled.
                    LFGlobals.Instance.Variables.chartArrayMaxIndex = index - 1;//the max index that the Charts will recognize
                    return true;
                } return false;
            }
            catch (Exception ex) { UnHandleError("gatherChartPoints", ex.ToString()); return false; }
        }


        /// <summary>
        /// Turns on legend slot LegendNo, from 1 to 6, of the chart window at chartIndex, in the
        /// actual group or, when actual is false, the previous group. It shows the slot's radio
        /// button, check box, colour panel and label, ticks the box, colours the panel with the
        /// curve's colour and labels it with the curve's Y heading. Any other LegendNo does
        /// nothing.
        /// </summary>
        public static void InitSelectedLegend(int LegendNo, int curveNo, bool actual, int chartIndex)//Initializes the chart legend for each free Legend in a given chart
        {
            try
            {
                Forms.chartForm curInstance = LFGlobals.Instance.Charts[chartIndex];
                if (actual)
                {
                    switch (LegendNo)
                    {
                        case 1:
                            curInstance.actual_RadioButton1.Visible = true;
                            curInstance.actual_CheckBox1.Visible = true;
                            curInstance.actual_CheckBox1.Checked = true;
                            curInstance.actual_Panel1.Visible = true;
                            curInstance.actual_Panel1.BackColor = Constants.chartColors[curveNo];
                            curInstance.actual_Label1.Visible = true;
                            curInstance.actual_Label1.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                        case 2:
                            curInstance.actual_RadioButton2.Visible = true;
                            curInstance.actual_CheckBox2.Visible = true;
                            curInstance.actual_CheckBox2.Checked = true;
                            curInstance.actual_Panel2.Visible = true;
                            curInstance.actual_Panel2.BackColor = Constants.chartColors[curveNo];
                            curInstance.actual_Label2.Visible = true;
                            curInstance.actual_Label2.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                        case 3:
                            curInstance.actual_RadioButton3.Visible = true;
                            curInstance.actual_CheckBox3.Visible = true;
                            curInstance.actual_CheckBox3.Checked = true;
                            curInstance.actual_Panel3.Visible = true;
                            curInstance.actual_Panel3.BackColor = Constants.chartColors[curveNo];
                            curInstance.actual_Label3.Visible = true;
                            curInstance.actual_Label3.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                        case 4:
                            curInstance.actual_RadioButton4.Visible = true;
                            curInstance.actual_CheckBox4.Visible = true;
                            curInstance.actual_CheckBox4.Checked = true;
                            curInstance.actual_Panel4.Visible = true;
                            curInstance.actual_Panel4.BackColor = Constants.chartColors[curveNo];
                            curInstance.actual_Label4.Visible = true;
                            curInstance.actual_Label4.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                        case 5:
                            curInstance.actual_RadioButton5.Visible = true;
                            curInstance.actual_CheckBox5.Visible = true;
                            curInstance.actual_CheckBox5.Checked = true;
                            curInstance.actual_Panel5.Visible = true;
                            curInstance.actual_Panel5.BackColor = Constants.chartColors[curveNo];
                            curInstance.actual_Label5.Visible = true;
                            curInstance.actual_Label5.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                        case 6:
                            curInstance.actual_RadioButton6.Visible = true;
                            curInstance.actual_CheckBox6.Visible = true;
                            curInstance.actual_CheckBox6.Checked = true;
                            curInstance.actual_Panel6.Visible = true;
                            curInstance.actual_Panel6.BackColor = Constants.chartColors[curveNo];
                            curInstance.actual_Label6.Visible = true;
                            curInstance.actual_Label6.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                    }
                }
                else
                {
                    switch (LegendNo)
                    {
                        case 1:
                            curInstance.previous_RadioButton1.Visible = true;
                            curInstance.previous_CheckBox1.Visible = true;
                            curInstance.previous_CheckBox1.Checked = true;
                            curInstance.previous_Panel1.Visible = true;
                            // The previous group takes its colour from chartColors_previous, with
                            // the same curve index.
                            curInstance.previous_Panel1.BackColor = Constants.chartColors_previous[curveNo];
                            curInstance.previous_Label1.Visible = true;
                            curInstance.previous_Label1.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                        case 2:
                            curInstance.previous_RadioButton2.Visible = true;
                            curInstance.previous_CheckBox2.Visible = true;
                            curInstance.previous_CheckBox2.Checked = true;
                            curInstance.previous_Panel2.Visible = true;
                            curInstance.previous_Panel2.BackColor = Constants.chartColors_previous[curveNo];
                            curInstance.previous_Label2.Visible = true;
                            curInstance.previous_Label2.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                        case 3:
                            curInstance.previous_RadioButton3.Visible = true;
                            curInstance.previous_CheckBox3.Visible = true;
                            curInstance.previous_CheckBox3.Checked = true;
                            curInstance.previous_Panel3.Visible = true;
                            curInstance.previous_Panel3.BackColor = Constants.chartColors_previous[curveNo];
                            curInstance.previous_Label3.Visible = true;
                            curInstance.previous_Label3.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                        case 4:
                            curInstance.previous_RadioButton4.Visible = true;
                            curInstance.previous_CheckBox4.Visible = true;
                            curInstance.previous_CheckBox4.Checked = true;
                            curInstance.previous_Panel4.Visible = true;
                            curInstance.previous_Panel4.BackColor = Constants.chartColors_previous[curveNo];
                            curInstance.previous_Label4.Visible = true;
                            curInstance.previous_Label4.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                        case 5:
                            curInstance.previous_RadioButton5.Visible = true;
                            curInstance.previous_CheckBox5.Visible = true;
                            curInstance.previous_CheckBox5.Checked = true;
                            curInstance.previous_Panel5.Visible = true;
                            curInstance.previous_Panel5.BackColor = Constants.chartColors_previous[curveNo];
                            curInstance.previous_Label5.Visible = true;
                            curInstance.previous_Label5.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                        case 6:
                            curInstance.previous_RadioButton6.Visible = true;
                            curInstance.previous_CheckBox6.Visible = true;
                            curInstance.previous_CheckBox6.Checked = true;
                            curInstance.previous_Panel6.Visible = true;
                            curInstance.previous_Panel6.BackColor = Constants.chartColors_previous[curveNo];
                            curInstance.previous_Label6.Visible = true;
                            curInstance.previous_Label6.Text = Constants.chartArrayY_Heading[curveNo];
                            break;
                    }
                }
            }
            catch (Exception ex) { UnHandleError("InitSelectedLegend", ex.ToString()); }
        }
        /// <summary>
        /// Fills legend slot 1 with functionIndex. For curve 3 it also fills slots 2 to 6 with
        /// curves 4 to 8, matching the six columns that gatherChartPoints writes for that index.
        /// </summary>
        public static void InitLegend(bool actual, int chartIndex, int functionIndex)//initializes all the function curves of a chart with automaically as well as the phase noise
        {
            try
            {
                InitSelectedLegend(1, functionIndex, actual, chartIndex);
                if (functionIndex == 3)
                {
                    InitSelectedLegend(2, 4, actual, chartIndex);
                    InitSelectedLegend(3, 5, actual, chartIndex);
                    InitSelectedLegend(4, 6, actual, chartIndex);
                    InitSelectedLegend(5, 7, actual, chartIndex);
                    InitSelectedLegend(6, 8, actual, chartIndex);
                }
            }
            catch (Exception ex) { UnHandleError("InitLegend", ex.ToString()); }
        }
        /// <summary>
        /// Assigns legend slots in order to each signal whose chartArrayShow flag is set. If
        /// signals 1 and 9 are shown, slot 1 gets 1 and slot 2 gets 9. InitSelectedLegend handles
        /// six slots, so a seventh shown signal gets no legend.
        /// </summary>
        public static void InitLegend_load(bool actual, int chartIndex)//initializes the lengends on the added chart depednding on the what values were gathered
        {
            try
            {
                int position = 1;
                for (int i = 0; i <= Constants.chartArrayMaxSignalIndex; i++)
                {
                    if (LFGlobals.Instance.Variables.chartArrayShow[i])
                    {
                        InitSelectedLegend(position, i, actual, chartIndex);
                        position++;
                    }
                }
            }
            catch (Exception ex) { UnHandleError("InitLegend_load", ex.ToString()); }
        }
        /// <summary>
        /// Scans the rows of each shown signal for the overall X and Y minimum and maximum, and
        /// stores them in chart_MinX, chart_MaxX, chart_MinY and chart_MaxY. The starting values
        /// are taken from row 0 of the first shown signal.
        /// </summary>
        public static void chartMinMax()//finds on each chart the maximum ploted freqeny and amplitude
        {
            try
            {
                int j = 0;
                // Finds the index of the first signal whose chartArrayShow flag is set.
                do
                {
                    if (LFGlobals.Instance.Variables.chartArrayShow[j])
                    {
                        break;
                    }
                    j++;
                } while (!(j > Constants.chartArrayMaxSignalIndex));
                LFGlobals.Instance.Variables.chart_MinY = LFGlobals.Instance.Variables.chartArrayY[0, j];
                LFGlobals.Instance.Variables.chart_MaxY = LFGlobals.Instance.Variables.chart_MinY;
                LFGlobals.Instance.Variables.chart_MinX = LFGlobals.Instance.Variables.chartArrayX[0, j];
                LFGlobals.Instance.Variables.chart_MaxX = LFGlobals.Instance.Variables.chart_MinX;
                for (int i = 0; i <= Constants.chartArrayMaxSignalIndex; i++)
                {
                    if (LFGlobals.Instance.Variables.chartArrayShow[i]) //look for Minimum and Maximum values on chart that will be showned
                    {
                        for (int j1 = 0; j1 < LFGlobals.Instance.Variables.chartArrayMaxIndex; j1++)
                        {
                            if (LFGlobals.Instance.Variables.chartArrayY[j1, i] > LFGlobals.Instance.Variables.chart_MaxY) LFGlobals.Instance.Variables.chart_MaxY = LFGlobals.Instance.Variables.chartArrayY[j1, i];
                            if (LFGlobals.Instance.Variables.chartArrayY[j1, i] < LFGlobals.Instance.Variables.chart_MinY) LFGlobals.Instance.Variables.chart_MinY = LFGlobals.Instance.Variables.chartArrayY[j1, i];
                            if (LFGlobals.Instance.Variables.chartArrayX[j1, i] > LFGlobals.Instance.Variables.chart_MaxX) LFGlobals.Instance.Variables.chart_MaxX = LFGlobals.Instance.Variables.chartArrayX[j1, i];
                            if (LFGlobals.Instance.Variables.chartArrayX[j1, i] < LFGlobals.Instance.Variables.chart_MinX) LFGlobals.Instance.Variables.chart_MinX = LFGlobals.Instance.Variables.chartArrayX[j1, i];
                        }
                    }
                }
            }
            catch (Exception ex) { UnHandleError("chartMinMax", ex.ToString()); }
        }
        /// <summary>
        /// Sets the X axis of the window at Charts[chartCounter], the most recently created one. A
        /// linear axis runs from min rounded down to max rounded up, both to multiples of the
        /// grid-line count, with the span divided by that count as the interval. A logarithmic axis
        /// gets whole-decade bounds mapped through the chartNotation tables and label format
        /// "#0.0E0".
        /// </summary>
        public static void SetX_Axis(double min, double max, string ScaleType, int NumberOfLinearGridLines)//sets the X value access and grid lines for a given chart
        {
            try
            {
                if (ScaleType == "lin")//for a linear axis
                {
                    // With 10 grid lines, min 3 and max 47 give an axis from 0 to 50 with an
                    // interval of 5.
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum = (int)(min / NumberOfLinearGridLines) * NumberOfLinearGridLines;
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum = (int)(max / NumberOfLinearGridLines + 1) * NumberOfLinearGridLines;
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Interval = (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum - LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum) / NumberOfLinearGridLines;
                    LFGlobals.Instance.Variables.chart_X_GridLines = NumberOfLinearGridLines;
                }
                else //for a logarithimic axis
                {

                    // Decade bounds: min 2000 gives (int)log10 = 3, and max 2e6 gives (int)(6.3 +
                    // 1) = 7.
                    if (min == 0) LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum = 0;
                    else LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum = (int)Math.Log10(min);
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum = (int)(Math.Log10(max) + 1);
                    // Exponents 0 to 15 index chartNotation, and exponents -1 to -15 index
                    // chartNotation2 by their magnitude. Each entry is parsed with GetNumericValue
                    // to get the axis value.
                    if (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum >= 0 && LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum <= 15)
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum = GetNumericValue(Constants.chartNotation[(int)LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum]);
                    }
                    else if (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum >= -15)
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum = GetNumericValue(Constants.chartNotation2[-(int)LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum]);
                    }
                    else
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum = Math.Pow(10, GetNumericValue(LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum.ToString()));
                    }
                    if (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum >= 0 && LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum <= 15)
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum = GetNumericValue(Constants.chartNotation[(int)LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum]);
                    }
                    else if (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum >= -15)
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum = GetNumericValue(Constants.chartNotation2[-(int)LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum]);
                    }
                    else
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum = Math.Pow(10, GetNumericValue(LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum.ToString()));
                    }
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = true;
                    LFGlobals.Instance.Variables.chart_X_GridLines = (int)(LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Maximum - LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Minimum);
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.LabelStyle.Format = "#0.0E0";
                }
            }
            catch (Exception ex) { UnHandleError("SetX_Axis", ex.ToString()); }
        }
        /// <summary>
        /// Sets the Y axis of the window at Charts[chartCounter]. A linear axis starts from bounds
        /// that are multiples of 10·gridLines; the maximum is then lowered and the minimum raised
        /// one interval at a time while the data still fits, and each step removes one grid line. A
        /// logarithmic axis uses the same decade mapping as SetX_Axis. The raw min and max are kept
        /// in chart_SingleGraphMin and chart_SingleGraphMax for the statistics boxes.
        /// </summary>
        public static void SetY_Axis(double min, double max, string ScaleType, int NumberOfLinearGridLines)//sets the Y value access and grid lines for a given chart
        {
            try
            {
                double interval;
                double min2 = min;
                double max2 = max;
                LFGlobals.Instance.Variables.chart_SingleGraphMin = min;
                LFGlobals.Instance.Variables.chart_SingleGraphMax = max;

                if (ScaleType == "lin")//for a linear axis display
                {

                    // With 10 grid lines the rounding step is 100, so a min of -37 gives -100 and
                    // a max of 12 gives 100.
                    if (min < 0) LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum = (int)(Math.Sign(min) * Math.Ceiling(Math.Abs(min) / (10 * NumberOfLinearGridLines))) * (10 * NumberOfLinearGridLines);
                    else LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum = (int)(min / (10 * NumberOfLinearGridLines)) * (10 * NumberOfLinearGridLines);
                    // The interval assignment at the end of this line runs for both branches and
                    // sets the span over the grid-line count. In the example that is 200/10 = 20.
                    if (max < 0) LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum = (int)(Math.Sign(max) * (Math.Ceiling(Math.Abs(max) / (10 * NumberOfLinearGridLines)) + 1)) * (10 * NumberOfLinearGridLines);
                    else LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum = (int)(max / (10 * NumberOfLinearGridLines) + 1) * (10 * NumberOfLinearGridLines); interval = (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum - LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum) / NumberOfLinearGridLines;
                    // Continuing the example, the maximum steps down from 100 to 20 and the
                    // minimum steps up from -100 to -40, which leaves 3 grid lines at an interval
                    // of 20.
                    while ((max2 < (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum - interval)))
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum = LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum - interval; NumberOfLinearGridLines--;
                    }
                    while ((min2 > (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum + interval)))
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum = LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum + interval; NumberOfLinearGridLines--;
                    }
                    bool adjustedOnce = false;
                    // In the example 3·2 = 6 is at most 36, so the lines become 6 and the interval
                    // 10. The second block then recomputes from the new interval: 10·(10/10) stays
                    // 10 and 6/1 stays 6, giving an axis from -40 to 20 in steps of 10.
                    if (NumberOfLinearGridLines * (interval / 10) <= 36)
                    {
                        NumberOfLinearGridLines = NumberOfLinearGridLines * (int)(interval / 10);
                        interval = interval / (interval / 10);
                        adjustedOnce = true;
                    }
                    if (adjustedOnce)
                    {
                        interval = interval * (interval / 10);
                        NumberOfLinearGridLines = NumberOfLinearGridLines / (int)(interval / 10);
                    }
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Interval = interval;
                    LFGlobals.Instance.Variables.chart_Y_GridLines = NumberOfLinearGridLines;
                }
                else//for a logarithmic display
                {
                    // The log Y axis uses the same decade mapping as SetX_Axis, without its
                    // special case for a zero minimum.
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum = (int)Math.Log10(min);
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum = (int)(Math.Log10(max) + 1);
                    if (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum >= 0 && LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum <= 15)
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum = GetNumericValue(Constants.chartNotation[(int)LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum]);
                    }
                    else if (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum >= -15)
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum = GetNumericValue(Constants.chartNotation2[-(int)LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum]);
                    }
                    else
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Pow(10, GetNumericValue(LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum.ToString()));
                    }
                    if (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum >= 0 && LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum <= 15)
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum = GetNumericValue(Constants.chartNotation[(int)LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum]);
                    }
                    else if (LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum >= -15)
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum = GetNumericValue(Constants.chartNotation2[-(int)LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum]);
                    }
                    else
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Pow(10, GetNumericValue(LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum.ToString()));
                    }
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.IsLogarithmic = true;
                    LFGlobals.Instance.Variables.chart_Y_GridLines = (int)LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Maximum - (int)LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Minimum;
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.LabelStyle.Format = "#0.0E0";
                }
            }
            catch (Exception ex) { UnHandleError("SetY_Axis", ex.ToString()); }
        }

        /// <summary>
        /// Clears every chartArrayShow flag. After this, mSChart, chartMinMax and the legend
        /// routines handle only the signals whose flags are set again.
        /// </summary>
        public static void UnShowAllGraphs()//used to change all open calculations to false they default is true and used in conjuction with the functions below
        {
            try
            {
                for (int i = 0; i <= Constants.chartArrayMaxSignalIndex; i++) LFGlobals.Instance.Variables.chartArrayShow[i] = false;
            }
            catch (Exception ex) { UnHandleError("UnShowAllGraphs", ex.ToString()); }
        }
        /// <summary>
        /// Creates a chart window in the next chartCounter slot and fills it from the shared
        /// arrays: legends for the shown signals, axis ranges from chartMinMax, the imported curve
        /// on series 20, each shown signal on series i and its previous run on series i + 10.
        /// chartMinMax must run before the axes are set, and the counter is raised first because
        /// SetX_Axis and SetY_Axis act on Charts[chartCounter].
        /// </summary>
        public static void mSChart(string ScaleTypeX, string ScaleTypeY, string strGraphY_Units, string strGraphName)//this is the main chart function that is not called by the app dialog allow for the generation of charts with the settings avaliable int he Options in the main gui
        {
            try
            {
                // A counter of 19 or more blocks new windows; otherwise the new window goes in
                // slot chartCounter + 1.
                if (LFGlobals.Instance.Variables.chartCounter >= 19)
                {
                    MessageBox.Show("Only 20 Charts allowed.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                LFGlobals.Instance.Variables.chartCounter++;//we will increment the number of charts to allow for the chart to be in a proper place
                // The window is created and stored before the legends and axes are set, because
                // those helpers reach it through Charts[chartCounter].
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter] = new Forms.chartForm();
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].chartWindowIndex = LFGlobals.Instance.Variables.chartCounter;//keeping track of what chart we must be working on
                InitLegend_load(true, LFGlobals.Instance.Variables.chartCounter);
                chartMinMax();
                // Both axes start with 10 grid lines, and SetY_Axis may lower the Y count.
                LFGlobals.Instance.Variables.chart_X_GridLines = 10;
                LFGlobals.Instance.Variables.chart_Y_GridLines = 10;

                SetX_Axis(LFGlobals.Instance.Variables.chart_MinX, LFGlobals.Instance.Variables.chart_MaxX, ScaleTypeX, LFGlobals.Instance.Variables.chart_X_GridLines);//sets up the x axis for the chart
                SetY_Axis(LFGlobals.Instance.Variables.chart_MinY, LFGlobals.Instance.Variables.chart_MaxY, ScaleTypeY, LFGlobals.Instance.Variables.chart_Y_GridLines);//sets up the y axis for the chart
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].ScaleTypeX = ScaleTypeX;//maintain for expot purpsoes the axis scale
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].ScaleTypeY = ScaleTypeY;
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].MinX = LFGlobals.Instance.Variables.chart_MinX.ToString();
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].MaxX = LFGlobals.Instance.Variables.chart_MaxX.ToString();
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].MinY = LFGlobals.Instance.Variables.chart_MinY.ToString();
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].MaxY = LFGlobals.Instance.Variables.chart_MaxY.ToString();
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].Text = strGraphName;
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Titles["Title"].Text = strGraphName;
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].statistics_GroupBox.Text = "Statistics (" + strGraphName + ")";
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.Title = "Frequency (Hz)";
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.Title = strGraphY_Units;
                LFGlobals.Instance.GraphLimitsItem.Enabled = false;//disbles GraphItem menu item after creating a chart since the forms will edit the scales
                LFGlobals.Instance.Variables.chartScaleTypeX = ScaleTypeX;
                LFGlobals.Instance.Variables.chartScaleTypeY = ScaleTypeY;
                int i = 0;
                int shownSignals = 0;
                // Series 20 holds the imported curve from the file's IMPORT_GRAPH section, and it
                // is cleared on every new window.
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[20].Points.Clear();
                if (LFGlobals.Instance.Loaded3rdCurve)//this is done if the users imports a ruller through the GUI and the curves must be displayed within the charts
                {
                    // Plots thirdChartLenght pairs, so both point lists must hold at least that
                    // many entries.
                    for (int j = 0; j < LFGlobals.Instance.Variables.thirdChartLenght; j++) LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[20].Points.AddXY(LFGlobals.Instance.Variables.thirdGraph_X[j], LFGlobals.Instance.Variables.thirdGraph_Y[j]);
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].curve3_CheckBox.Visible = true;
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[20].Enabled = true;
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].curve3_CheckBox.Checked = true;
                }
                else
                {
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[20].Enabled = false;
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].curve3_CheckBox.Checked = false;
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].curve3_CheckBox.Visible = false;
                }
                for (int i1 = 0; i1 <= Constants.chartArrayMaxSignalIndex; i1++)//Main loop function that prints in the tempural arrays specific values of a curve
                {
                    if (LFGlobals.Instance.Variables.chartArrayShow[i1])
                    {
                        // A signal not marked as first gets its stored previous run, from
                        // chartArrayX_Prev and chartArrayY_Prev, drawn on series i1 + 10. That
                        // series is enabled only if previosChartStoredInMemory is set for the
                        // signal.
                        if (LFGlobals.Instance.Variables.thisIsTheFirstChart[i1] == false)
                        {
                            LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1 + 10].Points.Clear();
                            i = 0;
                            // Rows 0 to chartArrayMaxIndex are added, and as a do-while the loop
                            // adds row 0 even if the max index is below 0.
                            do
                            {
                                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1 + 10].Points.AddXY(LFGlobals.Instance.Variables.chartArrayX_Prev[i, i1], LFGlobals.Instance.Variables.chartArrayY_Prev[i, i1]);
                                i++;
                            } while (!(i > LFGlobals.Instance.Variables.chartArrayMaxIndex));
                            LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].previousGroupBox.Visible = true;
                            // The previous-group legend is rebuilt for all shown signals each time
                            // a shown signal has a previous run.
                            InitLegend_load(false, LFGlobals.Instance.Variables.chartCounter);
                            LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1 + 10].Name = Constants.chartArrayY_Heading[i1] + "Prev";
                            if (LFGlobals.Instance.Variables.previosChartStoredInMemory[i1]) LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1 + 10].Enabled = true;
                            else LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1 + 10].Enabled = false;
                        }
                        else
                        {
                            LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1 + 10].Enabled = false;
                            LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1 + 10].Points.Clear();
                        }
                        // The current run of each shown signal goes on series i1, which is cleared
                        // first so that only this data appears.
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1].Enabled = true;
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1].Points.Clear();
                        i = 0;
                        do
                        {
                            if (!LFGlobals.Instance.Variables.chartArrayShow[i1]) break;
                            LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1].Points.AddXY(LFGlobals.Instance.Variables.chartArrayX[i, i1], LFGlobals.Instance.Variables.chartArrayY[i, i1]);
                            i++;
                        } while (!(i > LFGlobals.Instance.Variables.chartArrayMaxIndex));
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1].Name = Constants.chartArrayY_Heading[i1];
                        shownSignals++;
                    }
                    else //just make sure that nothing is on if the Chart Class is not showning it and make sure the values are erased
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1].Enabled = false;
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1].Points.Clear();
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1 + 10].Enabled = false;
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Series[i1 + 10].Points.Clear();
                    }
                }
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].numSignals = shownSignals.ToString();
                // The min and max statistics boxes are filled only when a single curve is shown,
                // from the raw extremes passed to SetY_Axis. They are formatted with suffixes on a
                // log Y axis and as plain numbers otherwise.
                if (shownSignals == 1)//show the max and min fields only if one curve is on the chart
                {
                    if (LFGlobals.Instance.Variables.chartScaleTypeY == "log")
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].max_TextBox.Text = GetStringValue(LFGlobals.Instance.Variables.chart_SingleGraphMax);
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].min_TextBox.Text = GetStringValue(LFGlobals.Instance.Variables.chart_SingleGraphMin);
                    }
                    else
                    {
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].max_TextBox.Text = LFGlobals.Instance.Variables.chart_SingleGraphMax.ToString();
                        LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].min_TextBox.Text = LFGlobals.Instance.Variables.chart_SingleGraphMin.ToString();
                    }
                }
                else
                {
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].min_TextBox.Visible = false;
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].max_TextBox.Visible = false;
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].statistics_Label4.Visible = false;
                    LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].statistics_Label5.Visible = false;
                }
                // Zooming and cursor auto-scrolling are turned off for charts built here.
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisX.ScaleView.Zoomable = false;//disable Zooming for charts genearated via the dialog
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].AxisY.ScaleView.Zoomable = false;
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].CursorX.AutoScroll = false;
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.ChartAreas["ChartArea"].CursorY.AutoScroll = false;
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].mSChart.Invalidate();
                // Show opens the window modelessly, so this method returns while the chart stays
                // open.
                LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter].Show();
            }
            catch (Exception ex) { UnHandleError("mSChart", ex.ToString()); }
        }




    }
}
