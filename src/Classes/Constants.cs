using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;



namespace LoopFilterTool.Classes
{
    /// <summary>
    /// Holds the chart and file state of one form instance; the static members are tables that
    /// every instance shares.
    /// </summary>
    public class Constants
    {
        public double chart_MaxY = 0;
        public double chart_MinY = 0; 
        public double chart_MinX = 0;
        public double chart_MaxX = 0;
        public int chart_X_GridLines = 0;
        public int chart_Y_GridLines = 0;
        public double chart_SingleGraphMin = 0;
        public double chart_SingleGraphMax = 0;
        public string chartScaleTypeX = "";
        public string chartScaleTypeY = "";

        /// <summary>
        /// Counts up from zero when the object is created.
        /// </summary>
        public int functionCurveNo = 0;
        
        public bool program_Initialized = false;

        //The name of the file that has been opened by the User
        public string fullFileName = "";

        //The variable tell whether the GUI has been modified (not saved) since the Feasion_GUI has been saved or loaded
        public bool guiModified = false;

        /****************************************************************/

        //Main title to appear when the program is in use
        public static string mainTitle = "Contoso PLL Loop Filter Simulator";

        //Dialog title to appear when the program is in use
        public static string dialogTitle = "Contoso PLL Loop Filter Simulator";

        /// <summary>
        /// Kept as text so it can be shown as it stands, not parsed.
        /// </summary>
        public static string version = "1.0.1";

        /**************************************************************************/
        // High Resolution Functions, used for plotting the Charts when Showing a Loop Response from pasivevalue pool.

        // Highest index of the signals/charts that are computed.
        // Changing this value can affect the results shown on Charts
        public static long chartArrayMaxSignalIndex = 9;
        //Enabling a bigger second number sets the chart resolution to be very fine mesh. But the program will be slower!!
        public static double ultaResolutionCharts = 0.01;

        //The variable determines which FDN estimation method will be used
        public static bool hS_Method = true;     // (True) Universal calculation method // (False) Method with no Target-Gain error

        /**************************************************************************/

        //These are matrixes with standard values for passive (and active) components
        //which could actually be used in the filter
        public static String[] standardValues_C = { "1.0p", "1.1p", "1.2p", "1.3p", "1.5p", "1.6p", "1.8p",
                                                     "2.0p", "2.2p", "2.4p", "2.7p", "3.0p", "3.3p", "3.6p",
                                                     "3.9p", "4.3p", "4.7p", "5.1p", "5.6p", "6.2p", "6.8p",
                                                     "7.5p", "8.2p", "9.1p", "10p", "11p", "12p", "13p", "15p", 
                                                     "16p", "18p", "20p", "22p", "24p", "27p", "30p", "33p", "36p", 
                                                     "39p", "43p", "47p", "51p", "56p", "62p", "68p", "75p", "82p", 
                                                     "91p", "100p", "110p", "120p", "130p", "150p", "160p", "180p", 
                                                     "200p", "220p", "240p", "270p", "300p", "330p", "360p", "390p", 
                                                     "430p", "470p", "510p", "560p", "620p", "680p", "750p", "820p", 
                                                     "910p", "1000p", "1100p", "1200p", "1300p", "1500p", "1600p", 
                                                     "1800p", "2000p", "2200p", "2400p", "2700p", "3000p", "3300p", 
                                                     "3600p", "3900p", "4300p", "4700p", "5100p", "5600p", "6200p", 
                                                     "6800p", "7500p", "8200p", "9100p", "0.010u", "0.015u", "0.022u", 
                                                     "0.033u", "0.047u", "0.068u", "0.10u", "0.15u", "0.22u", "0.33u", 
                                                     "0.47u", "0.68u", "1.0u", "1.5u", "2.2u", "3.3u", "4.7u", "6.8u", 
                                                     "10u", "15u", "22u", "33u", "47u", "68u", "100u", "150u", "220u", 
                                                     "330u", "470u", "680u", "1000u", "1500u", "2200u", "3300u", "4700u", 
                                                     "6800u", "10000u" };

        /// <summary>
        /// Resistor values for one decade, 10.0 to 97.6, 96 entries with three significant digits.
        /// A resistor is snapped by picking one of these and scaling it by a power of ten.
        /// </summary>
        public static String[] standardValues_R = { "10.0", "10.2", "10.5", "10.7", "11.0", "11.3", "11.5", "11.8", "12.1", "12.4", "12.7", "13.0", "13.3", "13.7",
                                                     "14.0", "14.3", "14.7", "15.0", "15.4", "15.8", "16.2", "16.5", "16.9", "17.4", "17.8", "18.2", "18.7", "19.1",
                                                     "19.6", "20.0", "20.5", "21.0", "21.5", "22.1", "22.6", "23.2", "23.7", "24.3", "24.9", "25.5", "26.1", "26.7",
                                                     "27.4", "28.0", "28.7", "29.4", "30.1", "30.9", "31.6", "32.4", "33.2", "34.0", "34.8", "35.7", "36.5", "37.4",
                                                     "38.3", "39.2", "40.2", "41.2", "42.2", "43.2", "44.2", "45.3", "46.4", "47.5", "48.7", "49.9", "51.1", "52.3",
                                                     "53.6", "54.9", "56.2", "57.6", "59.0", "60.4", "61.9", "63.4", "64.9", "66.5", "68.1", "69.8", "71.5", "73.2",
                                                     "75.0", "76.8", "78.7", "80.6", "82.5", "84.5", "86.6", "88.7", "90.9", "93.1", "95.3", "97.6" };

        /// <summary>
        /// The decade below, 1.0 to 9.76, also 96 entries. Trailing zeros are dropped, so "1.1"
        /// rather than "1.10".
        /// </summary>
        public static String[] smallerValues_R = { "1.0", "1.02", "1.05", "1.07", "1.1", "1.13", "1.15", "1.18", "1.21", "1.24", "1.27", "1.3", "1.33", "1.37",
                                                    "1.4", "1.43", "1.47", "1.5", "1.54", "1.58", "1.62", "1.65", "1.69", "1.74", "1.78", "1.82", "1.87", "1.91", "1.96",
                                                    "2.0", "2.05", "2.1", "2.15", "2.21", "2.26", "2.32", "2.37", "2.43", "2.49", "2.55", "2.61", "2.67", "2.74", "2.8", "2.87",
                                                    "2.94", "3.01", "3.09", "3.16", "3.24", "3.32", "3.4", "3.48", "3.57", "3.65", "3.74", "3.83", "3.92", "4.02", "4.12",
                                                    "4.22", "4.32", "4.42", "4.53", "4.64", "4.75", "4.87", "4.99", "5.11", "5.23", "5.36", "5.49", "5.62", "5.76", "5.9",
                                                    "6.04", "6.19", "6.34", "6.49", "6.65", "6.81", "6.98", "7.15", "7.32", "7.5", "7.68", "7.87", "8.06", "8.25", "8.45",
                                                    "8.66", "8.87", "9.09", "9.31", "9.53", "9.76"};

        /// <summary>
        /// Whole-ohm values above the decade tables, 1.1M to 2.2M written out in full, with no
        /// suffix letter.
        /// </summary>
        public static String[] biggerValues_R = { "1100000", "1200000", "1300000", "1500000", "1600000", "1800000", "2000000", "2200000"};

        
        /// <summary>
        /// Axis labels, one per decade. Entry i stands for 10^i, so chartNotation[4] is "10k" =
        /// 10^4 and the last entry is 10^17.
        /// </summary>
        public static String[] chartNotation = { "1", "10", "100", "1k", "10k", "100k", "1M", "10M", "100M", "1G", "10G", "100G", "1T", "10T", "100T", "1P", "10P", "100P" };
        /// <summary>
        /// Labels below one, one per decade. Entry i stands for 10^-(i+1), so "100m" is 10^-1 and
        /// "1f" is 10^-15.
        /// </summary>
        public static String[] chartNotation2 = { "100m", "10m", "1m", "100u", "10u", "1u", "100n", "10n", "1n", "100p", "10p", "1p", "100f", "10f", "1f" };
        /*****************************************************************/

        //Definition of title strings which later are to be used as chart headings
        public static string[] chartArrayY_Heading = { "Filter Transfer", "PLL Closed Loop Response", "PLL Phase Margin", "20 Log Gvco", "20 Log GRef", 
                                                        "20 Log Gdet", "20 Log Gin", "20 Log Gfdn", "20 Log Gfdp", "PLL Open Loop Response" };

        //Definition of title strings which later are to be used as X axis titles
        public static string[] chartArrayX_Heading = { "Frequency (Hz)", "Frequency (Hz)", "Frequency (Hz)", "Frequency (Hz)", "Frequency (Hz)",
                                                        "Frequency (Hz)", "Frequency (Hz)", "Frequency (Hz)", "Frequency (Hz)", "Frequency (Hz)" };

        /*****************************************************************************/

        public int chartCounter = -1;                                             //How many new signals are displayed on the chart thus far
        public long chartArrayMaxIndex = 0;                                     //The amount of datapoints inside a single signal/graph
        /// <summary>
        /// The first index is the point number and the second is the signal number, 0 to 9. The 10
        /// signals match the ten headings, the ten colours and chartArrayMaxSignalIndex = 9. Each
        /// signal holds at most 1999 points, so chartArrayMaxIndex must stay at or below 1999.
        /// </summary>
        public double[,] chartArrayX = new double[1999, 10];              //Array of x datapoints for the new signals
        public double[,] chartArrayY = new double[1999, 10];              //Array of Y datapoints for the new signals

        /// <summary>
        /// Has the same shape as the current arrays, so a signal can be copied here index for index
        /// and drawn next to its new version.
        /// </summary>
        public double[,] chartArrayX_Prev = new double[1999, 10];         //Array of x datapoints for the Old signals
        public double[,] chartArrayY_Prev = new double[1999, 10];         //Array of Y datapoints for the Old signals

        /// <summary>
        /// One flag per signal index. All ten start true, so the first chart drawn for each signal
        /// is treated as the first.
        /// </summary>
        public bool[] thisIsTheFirstChart = new bool[]{ true, true, true, true, true, true, true, true, true, true };  //When deleteing chart, don't show legend label for the first chart

        /// <summary>
        /// Every entry starts false, so nothing counts as calculated until it has been computed.
        /// </summary>
        public bool[] chartCalculated = new bool[10];     //Flag which indicates whether the new data for the new signals is already generated

        public bool[] chartArrayShow = new bool[10];      //Flag which indicates whether new signal should be generated/re-calculated
        

        /*************************************************************/

        // These are the colours which later are going to be used to plot charts
        public static Color[] chartColors = { Color.YellowGreen, Color.SeaGreen, Color.CadetBlue, Color.RoyalBlue, Color.DarkViolet, Color.Crimson,
                                               Color.Goldenrod, Color.Maroon, Color.DarkBlue, Color.OrangeRed };

        /// <summary>
        /// Lighter colour paired by index with chartColors. Signal i uses chartColors[i] for new
        /// data and chartColors_previous[i] for the stored data, so both arrays must keep the same
        /// length and order.
        /// </summary>
        public static Color[] chartColors_previous = { Color.GreenYellow, Color.DarkSeaGreen, Color.PowderBlue, Color.LightSteelBlue, Color.Thistle, 
                                                         Color.PaleVioletRed, Color.Khaki, Color.IndianRed, Color.SlateBlue, Color.LightSalmon };





        // Third Chart Dialog Window Datapoints Container
        public long thirdChartLenght = 0;
        /// <summary>
        /// Lists, not fixed arrays, so the third chart has no 1999-point limit. Keep the X and Y
        /// lists the same length, because their points pair by index.
        /// </summary>
        public List<double> thirdGraph_X = new List<double>();
        public List<double> thirdGraph_Y = new List<double>();

        // This array tells whether information in the Chart is obsolote and the data needs to be freshen up. 
        // It can be a longer round trip to do it.
        public bool[] previosChartStoredInMemory = new bool[10];
    }

}
