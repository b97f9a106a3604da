/*
 * Holds the one shared set of loop filter inputs, results, tolerances and UI hooks, reached
 * through LFGlobals.Instance. The private constructor creates each numeric wrapper, but the
 * MetricDouble and ComboBoxMetricDouble ones start with no control attached. Forms must assign
 * each FormBox or FormComboBox, and the two check boxes, before values are read or written. Data
 * moves between wrappers and controls on demand: reading Value rereads the control text, and
 * CheckAll pushes cached numbers back out to the controls.
 */
using System;
using LoopFilterTool.Forms;
using System.Windows.Forms;

namespace LoopFilterTool.Classes
{
    public class LFGlobals
    {
        /// <summary>
        /// The static initializer builds the single instance on first access to the class. The
        /// constructor is private, so Instance is the only way to reach it.
        /// </summary>
        private static LFGlobals _Instance = new LFGlobals();
        public static LFGlobals Instance
        {
            get
            {
                return _Instance;
            }
        }

        public Constants Variables = new Constants();

        /// <summary>
        /// Constructed once together with the singleton, so every caller gets the same form object.
        /// </summary>
        public Forms.AboutBox AboutBox = new Forms.AboutBox();
        /// <summary>
        /// Twenty slots, one per chart window that Methods.mSChart allows, all null until a chart
        /// form is placed in them. Callers must check for null before using an entry.
        /// </summary>
        public Forms.chartForm[] Charts = new chartForm[20];

        /// <summary>
        /// The MetricDouble-based wrappers start with a cached value of 0 and a null control.
        /// Reading their Value or calling CheckValue before a control is assigned throws a
        /// NullReferenceException.
        /// </summary>
        private LFGlobals()
        {
            // CPCurrent, R3Value and C3Value use the combo box wrapper, so they are bound through
            // FormComboBox rather than FormBox, and a matching list entry is selected when their
            // text is set.
            CPCurrent = new ComboBoxMetricDouble();
            Kvco = new MetricDouble();
            LoopBandwidth = new MetricDouble();
            PFDSpurAtten = new MetricDouble();
            ThirdOrderPole = new MetricDouble();

            C1Value = new MetricDouble();
            R2Value = new MetricDouble();
            C2Value = new MetricDouble();
            R3Value = new ComboBoxMetricDouble();
            C3Value = new ComboBoxMetricDouble();

            RValue = new TextBoxDouble();
            NValue = new TextBoxDouble();
            PValue = new TextBoxDouble();
            MValue = new TextBoxDouble();

            GammaOptimizationParam = new MetricDouble();

            T3toT1 = new TextBoxDouble();

            PhaseMargin = new TextBoxDouble();

            CPCurrentTolerance = new TextBoxDouble();
            KvcoTolerance = new TextBoxDouble();
            C1Tolerance = new TextBoxDouble();
            R2Tolerance = new TextBoxDouble();
            C2Tolerance = new TextBoxDouble();
            R3Tolerance = new TextBoxDouble();
            C3Tolerance = new TextBoxDouble();

            FrequencyStart = new MetricDouble();
            FrequencyStop = new MetricDouble();

            AoValue = new MetricDouble();
            VCOFrequency = new MetricDouble();
            PFDFrequency = new MetricDouble();


            InHertz = new MetricDouble();
            OutHertz = new MetricDouble();

        }
        
        /// <summary>
        /// Like every wrapper property here, the setter swaps the whole object. The new object has
        /// no control link unless the caller set one, so replacing a wrapper after the forms have
        /// bound it means redoing the binding.
        /// </summary>
        private MetricDouble _FrequencyStart;
        public MetricDouble FrequencyStart
        {
            get { return _FrequencyStart; }
            set { _FrequencyStart = value; }
        }

        private MetricDouble _FrequencyStop;
        public MetricDouble FrequencyStop
        {
            get { return _FrequencyStop; }
            set { _FrequencyStop = value; }
        }

        private MetricDouble _AoValue;
        public MetricDouble AoValue
        {
            get { return _AoValue; }
            set { _AoValue = value; }
        }

        private TextBoxDouble _RValue;
        public TextBoxDouble RValue
        {
            get { return _RValue; }
            set { _RValue = value; }
        }

        private TextBoxDouble _NValue;
        public TextBoxDouble NValue
        {
            get { return _NValue; }
            set { _NValue = value; }
        }

        private TextBoxDouble _PValue;
        public TextBoxDouble PValue
        {
            get { return _PValue; }
            set { _PValue = value; }
        }

        private TextBoxDouble _MValue;
        public TextBoxDouble MValue
        {
            get { return _MValue; }
            set { _MValue = value; }
        }

        private MetricDouble _GammaOptimizationParam;
        public MetricDouble GammaOptimizationParam
        {
            get { return _GammaOptimizationParam; }
            set { _GammaOptimizationParam = value; }
        }

        private TextBoxDouble _T3toT1;
        public TextBoxDouble T3toT1
        {
            get { return _T3toT1; }
            set { _T3toT1 = value; }
        }

        private TextBoxDouble _PhaseMargin;
        public TextBoxDouble PhaseMargin
        {
            get { return _PhaseMargin; }
            set { _PhaseMargin = value; }
        }

        private MetricDouble _InHertz;
        public MetricDouble InHertz
        {
            get { return _InHertz; }
            set { _InHertz = value; }
        }

        private MetricDouble _VCOFrequency;
        public MetricDouble VCOFrequency
        {
            get { return _VCOFrequency; }
            set { _VCOFrequency = value; }
        }

        private MetricDouble _PFDFrequency;
        public MetricDouble PFDFrequency
        {
            get { return _PFDFrequency; }
            set { _PFDFrequency = value; }
        }

        private MetricDouble _OutHertz;
        public MetricDouble OutHertz
        {
            get { return _OutHertz; }
            set { _OutHertz = value; }
        }


        private ComboBoxMetricDouble _CPCurrent;//CP Current
        public ComboBoxMetricDouble CPCurrent
        {
            get { return _CPCurrent; }
            set { _CPCurrent = value; }
        }

        private MetricDouble _Kvco; //Kvco
        public MetricDouble Kvco
        {
            get { return _Kvco; }
            set { _Kvco = value; }
        }
        private MetricDouble _LoopBandwidth;//Loop_BW
        public MetricDouble LoopBandwidth
        {
            get { return _LoopBandwidth; }
            set { _LoopBandwidth = value; }
        }
        private MetricDouble _PFDSpurAtten;
        public MetricDouble PFDSpurAtten
        {
            get { return _PFDSpurAtten; }
            set { _PFDSpurAtten = value; }
        }
        private MetricDouble _ThirdOrderPole;//3rd Order Pole
        public MetricDouble ThirdOrderPole
        {
            get { return _ThirdOrderPole; }
            set { _ThirdOrderPole = value; }
        }

        private MetricDouble _C1Value;//C1 Value
        public MetricDouble C1Value
        {
            get { return _C1Value; }
            set { _C1Value = value; }
        }

        private MetricDouble _R2Value;//R2Value
        public MetricDouble R2Value
        {
            get { return _R2Value; }
            set { _R2Value = value; }
        }

        private MetricDouble _C2Value;//C2Value
        public MetricDouble C2Value
        {
            get { return _C2Value; }
            set { _C2Value = value; }
        }

        private ComboBoxMetricDouble _R3Value;//R3Value
        public ComboBoxMetricDouble R3Value
        {
            get { return _R3Value; }
            set { _R3Value = value; }
        }

        private ComboBoxMetricDouble _C3Value;//C3Value
        public ComboBoxMetricDouble C3Value
        {
            get { return _C3Value; }
            set { _C3Value = value; }
        }

        /// <summary>
        /// UseStandardValues has no cached copy and reads and writes the check box directly.
        /// StandardValuesBox must be assigned before either accessor is used, and setting the flag
        /// fires CheckedChanged on the control when the state changes.
        /// </summary>
        public CheckBox StandardValuesBox;
        public bool UseStandardValues
        {
            get { return StandardValuesBox.Checked; }
            set { StandardValuesBox.Checked = value; }
        }

        /// <summary>
        /// Same pattern as UseStandardValues: the flag lives only in Loaded3CurveBox.Checked.
        /// </summary>
        public CheckBox Loaded3CurveBox;
        public bool Loaded3rdCurve
        {
            get { return Loaded3CurveBox.Checked; }
            set { Loaded3CurveBox.Checked = value; }
        }

        /// <summary>
        /// These callbacks are null until some code assigns them, so they need a null check or
        /// ?.Invoke before being called.
        /// </summary>
        public System.Action OnApply;
        public System.Action RunPhaseNoise;

   
        private TextBoxDouble _CPCurrentTolerance;
        public TextBoxDouble CPCurrentTolerance
        {
            get { return _CPCurrentTolerance; }
            set { _CPCurrentTolerance = value; }
        }

        private TextBoxDouble _KvcoTolerance;
        public TextBoxDouble KvcoTolerance
        {
            get { return _KvcoTolerance; }
            set { _KvcoTolerance = value; }
        }

        private TextBoxDouble _C1Tolerance;
        public TextBoxDouble C1Tolerance
        {
            get { return _C1Tolerance; }
            set { _C1Tolerance = value; }
        }

        private TextBoxDouble _R2Tolerance;
        public TextBoxDouble R2Tolerance
        {
            get { return _R2Tolerance; }
            set { _R2Tolerance = value; }
        }

        private TextBoxDouble _C2Tolerance;
        public TextBoxDouble C2Tolerance
        {
            get { return _C2Tolerance; }
            set { _C2Tolerance = value; }
        }

        private TextBoxDouble _R3Tolerance;
        public TextBoxDouble R3Tolerance
        {
            get { return _R3Tolerance; }
            set { _R3Tolerance = value; }
        }

        private TextBoxDouble _C3Tolerance;
        public TextBoxDouble C3Tolerance
        {
            get { return _C3Tolerance; }
            set { _C3Tolerance = value; }
        }

        /// <summary>
        /// Menu items kept here so code outside their owning form can reach them; they are null
        /// until a form assigns them.
        /// </summary>
        private ToolStripMenuItem _ExportGraphItem;
        public ToolStripMenuItem ExportGraphItem
        {
            get { return _ExportGraphItem; }
            set { _ExportGraphItem = value; }
        }

        private ToolStripMenuItem _GraphLimitsItem;
        public ToolStripMenuItem GraphLimitsItem
        {
            get { return _GraphLimitsItem; }
            set { _GraphLimitsItem = value; }
        }

        /// <summary>
        /// Writes each listed wrapper's cached value back to its control. For MetricDouble and
        /// ComboBoxMetricDouble, CheckValue formats the cached number without rereading the
        /// control, so 4700 shows as "4.7k". Anything typed since Value was last read is replaced
        /// by the cached value, so read Value first to keep user edits. Kvco, LoopBandwidth,
        /// PFDSpurAtten, ThirdOrderPole, GammaOptimizationParam, RValue, NValue, PValue, MValue,
        /// T3toT1 and PhaseMargin are not refreshed here.
        /// </summary>
        public void CheckAll()
        {
            CPCurrent.CheckValue();
            C1Value.CheckValue();
            R2Value.CheckValue();
            C2Value.CheckValue();
            R3Value.CheckValue();
            C3Value.CheckValue();

            CPCurrentTolerance.CheckValue();
            KvcoTolerance.CheckValue();
            C1Tolerance.CheckValue();
            R2Tolerance.CheckValue();
            C2Tolerance.CheckValue();
            R3Tolerance.CheckValue();
            C3Tolerance.CheckValue();

            // Each wrapper reached here needs its control assigned. A null control throws partway
            // through and leaves the remaining boxes unrefreshed.
            FrequencyStart.CheckValue();
            FrequencyStop.CheckValue();

            AoValue.CheckValue();
            VCOFrequency.CheckValue();
            PFDFrequency.CheckValue();

            InHertz.CheckValue();
            OutHertz.CheckValue();
        }

    }
}
