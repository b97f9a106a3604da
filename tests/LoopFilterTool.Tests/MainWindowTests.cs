/*
 * Drives the main window the way a user would, through the Gui helpers. Each test gets a window
 * from Gui.Main or Gui.Start, types into boxes with Gui.Edit, and clicks buttons and menu items
 * inside Gui.RunAnswering. It then reads the boxes and the shared LFGlobals.Instance state inside
 * Gui.Run. RunAnswering returns a collection of texts, which many tests assert to be empty, and
 * takes an onDialog callback where a dialog needs a file name or edits. The expected figures rest
 * on the starting design each test begins from, such as its 10k loop bandwidth, 50 degree margin
 * and 6.4627n C1.
 */
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using LoopFilterTool.Classes;
using LoopFilterTool.Forms;
using Xunit;

namespace LoopFilterTool.Tests
{
    /// <summary>
    /// The main window's jobs, run through the window as a user runs them.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Reads the box's text through Methods.GetNumericValue, so prefixed text such as 10.5k can
        /// be range-checked as a number.
        /// </summary>
        private static double Number(Control box)
        {
            return Methods.GetNumericValue(box.Text);
        }

        [Fact]
        public void Start_LoadsTheStartupDesignIntoTheWindow()
        {
            // The shipped design, with FREF=10M changed to FREF=20M, is handed to Gui.Temp, and
            // the returned path goes to Gui.Start. The window can only have got its figures from
            // that file: the PFD box reads 2M, which is 20M divided by the R of 10 that r_TextBox
            // shows elsewhere.
            string design = Gui.Temp("start.tps", File.ReadAllText(Gui.ShippedDesign).Replace("FREF=10M", "FREF=20M"));
            mainForm main = Gui.Start(design);
            Gui.Run(() =>
            {
                Assert.Equal(Constants.mainTitle, main.Text);
                Assert.Equal("20M", main.refFreq_TextBox.Text);
                Assert.Equal("2M", main.pFDFreq_TextBox.Text);
                Assert.Equal("6.4627n", main.c1_TextBox.Text);
                Assert.Equal("4.0719k", main.r3_ComboBox.Text);
                Assert.Equal("562.5p", main.c3_ComboBox.Text);
                Assert.Equal("1m", main.cPCurrent_ComboBox.Text);
                Assert.Equal("100", main.graphLimits.startFreq_TextBox.Text);
                // Loading is not an edit, so guiModified stays false, and Export Graph is off
                // while no chart has been gathered.
                Assert.False(LFGlobals.Instance.Variables.guiModified);
                Assert.False(main.exportGraph_MenuItem.Enabled);
            });
        }

        [Fact]
        public void FrequencyPlan_AnEditedFrequencyOrDividerRecomputesTheOthers()
        {
            mainForm main = Gui.Main();
            // The asserted figures fit PFD = reference / R, VCO = PFD × N × P and output = PFD × N
            // / M, with R 10 and N 100. After P 2 and M 4 this gives 10M / 10 = 1M, then 1M × 100
            // × 2 = 200M and 1M × 100 / 4 = 25M.
            Gui.Edit(main.p_TextBox, "2");
            Gui.Edit(main.m_TextBox, "4");
            Gui.Run(() =>
            {
                Assert.Equal("1M", main.pFDFreq_TextBox.Text);
                Assert.Equal("200M", main.vCOFreq_TextBox.Text);
                Assert.Equal("25M", main.outFreq_TextBox.Text);
            });
            // Editing a result works backwards. An output of 50M needs a PFD of 2M and so a
            // reference of 20M. A VCO of 80M needs a PFD of 80M / (100 × 2) = 400k.
            Gui.Edit(main.outFreq_TextBox, "50M");
            Gui.Run(() => Assert.Equal("20M", main.refFreq_TextBox.Text));
            Gui.Edit(main.vCOFreq_TextBox, "80M");
            Gui.Run(() => Assert.Equal("400k", main.pFDFreq_TextBox.Text));
            // A PFD edit moves both ways at once: the reference becomes 500k × 10 = 5M, the VCO
            // 500k × 100 × 2 = 100M and the output 500k × 100 / 4 = 12.5M.
            Gui.Edit(main.pFDFreq_TextBox, "500k");
            Gui.Run(() =>
            {
                Assert.Equal("5M", main.refFreq_TextBox.Text);
                Assert.Equal("100M", main.vCOFreq_TextBox.Text);
                Assert.Equal("12.5M", main.outFreq_TextBox.Text);
                Assert.True(LFGlobals.Instance.Variables.guiModified);
            });
        }

        [Fact]
        public void LeavingABox_RefusesBadTextAndTidiesGoodText()
        {
            mainForm main = Gui.Main();
            // None of these four typed texts survives leaving its box. 4.7x has an unknown suffix,
            // 1.5 is not a whole N, 5.5 is not a whole tolerance and 50k is refused by the phase
            // margin box. With nothing accepted, guiModified stays false.
            Gui.Edit(main.c1_TextBox, "4.7x");
            Gui.Edit(main.n_TextBox, "1.5");
            Gui.Edit(main.c1Tol_TextBox, "5.5");
            Gui.Edit(main.phaseMargin_TextBox, "50k");
            Gui.Run(() =>
            {
                Assert.Equal("6.4627n", main.c1_TextBox.Text);
                Assert.Equal("100", main.n_TextBox.Text);
                Assert.Equal("0", main.c1Tol_TextBox.Text);
                Assert.Equal("50", main.phaseMargin_TextBox.Text);
                Assert.False(LFGlobals.Instance.Variables.guiModified);
            });
            // Accepted text is tidied before it is stored: 007.500n becomes 7.5n with C2Value
            // 7.5e-9, and the signed tolerance -05 becomes -5. Only now is guiModified set.
            Gui.Edit(main.c2_TextBox, "007.500n");
            Gui.Edit(main.r2Tol_TextBox, "-05");
            Gui.Run(() =>
            {
                Assert.Equal("7.5n", main.c2_TextBox.Text);
                Assert.Equal(7.5e-9, LFGlobals.Instance.C2Value.Value, 15);
                Assert.Equal(-5, LFGlobals.Instance.R2Tolerance.Value);
                Assert.True(LFGlobals.Instance.Variables.guiModified);
            });
        }

        [Fact]
        public void LeavingABox_ClampsAndFollowsR3AndC3()
        {
            mainForm main = Gui.Main();
            // Out-of-range entries are clamped, not refused. Phase margin 95 comes down to 90,
            // T3/T1 0 goes up to 1, and a tolerance or KVCO margin is held to ±100. The 20k loop
            // bandwidth is lowered to 13.898k.
            Gui.Edit(main.phaseMargin_TextBox, "95");
            Gui.Edit(main.t3T1_TextBox, "0");
            Gui.Edit(main.c1Tol_TextBox, "150");
            Gui.Edit(main.kVCOMargin_TextBox, "-150");
            Gui.Edit(main.loopBW_TextBox, "20k");
            Gui.Run(() =>
            {
                Assert.Equal("90", main.phaseMargin_TextBox.Text);
                Assert.Equal("1", main.t3T1_TextBox.Text);
                Assert.Equal("100", main.c1Tol_TextBox.Text);
                Assert.Equal("-100", main.kVCOMargin_TextBox.Text);
                Assert.Equal("13.898k", main.loopBW_TextBox.Text);
            });
            // A phase margin of 0 is raised to 1. Typing R3 1k and C3 100p into the combo boxes
            // moves the third-order pole to 1 / (2π × 1k × 100p), about 1.59 MHz, written through
            // GetStringValue, and the PFD spur attenuation changes with it.
            Gui.Edit(main.phaseMargin_TextBox, "0");
            Gui.Edit(main.r3_ComboBox, "1k");
            Gui.Edit(main.c3_ComboBox, "100p");
            Gui.Run(() =>
            {
                Assert.Equal("1", main.phaseMargin_TextBox.Text);
                Assert.Equal(Methods.GetStringValue(1 / (2 * System.Math.PI * 1e3 * 1e-10)), main.thirdOrderPole_TextBox.Text);
                Assert.Equal("1.4451", main.pFDSpurAtten_TextBox.Text);
            });
        }

        [Fact]
        public void Calculate_GivesTheLoopBandwidthAndPhaseMarginOfTheParts()
        {
            mainForm main = Gui.Main();
            // Calculate works from the part values rather than from the asked 10k and 50 degrees,
            // so the results land near 10.5k and 54 degrees.
            Assert.Empty(Gui.RunAnswering(() => main.calculate_Button.PerformClick()));
            Gui.Run(() =>
            {
                Assert.InRange(Number(main.loopBW_TextBox), 10.4e3, 10.6e3);
                Assert.InRange(Number(main.phaseMargin_TextBox), 53.5, 54.5);
                Assert.Equal("97.2804k", main.thirdOrderPole_TextBox.Text);
                // The active filter is switched on before the second click, and the same parts
                // still give a bandwidth within 10.5k to 10.6k.
                main.active_RadioButton.Checked = true;
            });
            Assert.Empty(Gui.RunAnswering(() => main.calculate_Button.PerformClick()));
            Gui.Run(() => Assert.InRange(Number(main.loopBW_TextBox), 10.5e3, 10.6e3));
            // A C2 this small puts the zero above the crossing: the loop's phase is past -180.
            Gui.Run(() => main.active_RadioButton.Checked = false);
            Gui.Edit(main.c2_TextBox, "10n");
            Assert.Empty(Gui.RunAnswering(() => main.calculate_Button.PerformClick()));
            Gui.Run(() => Assert.InRange(Number(main.phaseMargin_TextBox), -2.5, -1.5));
        }

        [Fact]
        public void Calculate_RefusesAPartThatItsToleranceTakesToZero()
        {
            mainForm main = Gui.Main();
            // C1 starts at exactly 6.46272824469133e-9, and a -100 percent tolerance scales it to
            // zero.
            Gui.Run(() => Assert.Equal(6.46272824469133e-9, LFGlobals.Instance.C1Value.Value));
            Gui.Edit(main.c1Tol_TextBox, "-100");
            // One text comes back and it names C1. The loop bandwidth box still shows its earlier
            // 10k, so no result was written.
            var messages = Gui.RunAnswering(() => main.calculate_Button.PerformClick());
            Assert.Single(messages);
            Assert.StartsWith("C1 is not valid:", messages[0]);
            Gui.Run(() => Assert.Equal("10k", main.loopBW_TextBox.Text));
        }

        [Fact]
        public void Suggest_FillsThePartsFromTheAskedLoop()
        {
            mainForm main = Gui.Main();
            // Suggest runs the other way from Calculate: it sets C1, R2 and C2 for the asked 5k
            // bandwidth.
            Gui.Edit(main.loopBW_TextBox, "5k");
            Assert.Empty(Gui.RunAnswering(() => main.suggest_Button.PerformClick()));
            Gui.Run(() =>
            {
                Assert.Equal("25.8509n", main.c1_TextBox.Text);
                Assert.Equal("168.0068", main.r2_TextBox.Text);
                Assert.Equal("525.3274n", main.c2_TextBox.Text);
                // With both the active filter and standard values on, the second suggestion lands
                // on table entries: 68n, 174 and 470n.
                main.active_RadioButton.Checked = true;
                main.standardValues_CheckBox.Checked = true;
            });
            Assert.Empty(Gui.RunAnswering(() => main.suggest_Button.PerformClick()));
            Gui.Run(() =>
            {
                Assert.Equal("68n", main.c1_TextBox.Text);
                Assert.Equal("174", main.r2_TextBox.Text);
                Assert.Equal("470n", main.c2_TextBox.Text);
                main.passive_RadioButton.Checked = true;
            });
            // A 90 degree margin with a small gamma has no root in the search range.
            Gui.Edit(main.phaseMargin_TextBox, "90");
            Gui.Edit(main.gamma_TextBox, "0.1");
            // The returned texts are not asserted, so this case passes as long as the click
            // returns without throwing.
            Gui.RunAnswering(() => main.suggest_Button.PerformClick());
        }

        [Fact]
        public void SuggestThenCalculate_GivesBackTheAskedLoop()
        {
            // Suggest with the starting asks of 10k and 50 degrees, then Calculate on the
            // suggested parts, must come back within 0.1k and 0.5 degrees of those asks. The
            // active suggestion also sets R3 to 1.7007k.
            mainForm main = Gui.Main();
            Gui.Run(() => main.active_RadioButton.Checked = true);
            Assert.Empty(Gui.RunAnswering(() => main.suggest_Button.PerformClick()));
            Gui.Run(() => Assert.Equal("1.7007k", main.r3_ComboBox.Text));
            Assert.Empty(Gui.RunAnswering(() => main.calculate_Button.PerformClick()));
            Gui.Run(() =>
            {
                Assert.InRange(Number(main.loopBW_TextBox), 9.9e3, 10.1e3);
                Assert.InRange(Number(main.phaseMargin_TextBox), 49.5, 50.5);
            });
        }

        [Fact]
        public void SuggestPassive_BoundsR3AndC3KeepingTheirProduct()
        {
            mainForm main = Gui.Main();
            // The passive suggestion overwrites R3 10 and C3 35p with the starting 4.0719k and
            // 562.5p. The Calculate that follows then gives the same ranges as the untouched
            // design.
            Gui.Edit(main.c3_ComboBox, "35p");
            Gui.Edit(main.r3_ComboBox, "10");
            Assert.Empty(Gui.RunAnswering(() => main.suggest_Button.PerformClick()));
            Gui.Run(() =>
            {
                Assert.Equal("562.5p", main.c3_ComboBox.Text);
                Assert.Equal("4.0719k", main.r3_ComboBox.Text);
            });
            Assert.Empty(Gui.RunAnswering(() => main.calculate_Button.PerformClick()));
            Gui.Run(() =>
            {
                Assert.InRange(Number(main.loopBW_TextBox), 10.4e3, 10.6e3);
                Assert.InRange(Number(main.phaseMargin_TextBox), 53.5, 54.5);
            });
        }

        [Fact]
        public void SaveThenOpen_GivesBackNegativeTolerancesAndUnlistedValues()
        {
            mainForm main = Gui.Main();
            string path = Gui.Temp("signed.tps", null);
            // A negative tolerance and values not in the combo lists, R3 1k and cPCurrent 2m, must
            // come back from the file exactly as typed.
            Gui.Edit(main.c1Tol_TextBox, "-5");
            Gui.Edit(main.r3_ComboBox, "1k");
            Gui.Edit(main.cPCurrent_ComboBox, "2m");
            Assert.Empty(Gui.RunAnswering(() => main.saveAs_MenuItem.PerformClick(), onDialog: dialog => Gui.TypeFileName(dialog, path)));
            // The window that Gui.Main returns here is dropped, and Open and the asserts still go
            // through the earlier main reference.
            Gui.Main();
            Assert.Empty(Gui.RunAnswering(() => main.open_MenuItem.PerformClick(), onDialog: dialog => Gui.TypeFileName(dialog, path)));
            Gui.Run(() =>
            {
                Assert.Equal("-5", main.c1Tol_TextBox.Text);
                Assert.Equal("1k", main.r3_ComboBox.Text);
                Assert.Equal("2m", main.cPCurrent_ComboBox.Text);
            });
        }

        [Fact]
        public void ChartButtons_OpenAWindowOfTheGatheredPoints()
        {
            mainForm main = Gui.Main();
            // Each tuple pairs a button with the first and last of the ten series it should
            // enable. Only the phase noise button spans several series, 3 through 8.
            var buttons = new[] { (main.filterTransfer_Button, 0, 0), (main.closedLoop_Button, 1, 1), (main.phaseMarginChart_Button, 2, 2), (main.phaseNoise_Button, 3, 8), (main.openLoop_Button, 9, 9) };
            foreach (var (button, first, last) in buttons)
            {
                Assert.Empty(Gui.RunAnswering(() => button.PerformClick()));
                Gui.Run(() =>
                {
                    Constants variables = LFGlobals.Instance.Variables;
                    // The newest chart sits at Charts[chartCounter], and its title is the heading
                    // of its first enabled series.
                    chartForm chart = LFGlobals.Instance.Charts[variables.chartCounter];
                    Assert.Equal(Constants.chartArrayY_Heading[first], chart.Text);
                    for (int function = 0; function < 10; function++)
                    {
                        Series series = chart.mSChart.Series[function];
                        Assert.Equal(function >= first && function <= last, series.Enabled);
                        if (series.Enabled)
                        {
                            // An enabled series holds every gathered point, indexes 0 through
                            // chartArrayMaxIndex, and point 100 must equal the gathered Y value
                            // exactly.
                            Assert.Equal(variables.chartArrayMaxIndex + 1, series.Points.Count);
                            Assert.Equal(variables.chartArrayY[100, function], series.Points[100].YValues[0]);
                        }
                    }
                });
            }
            Gui.Run(() =>
            {
                // Five clicks leave chartCounter at 4. With charts open, Export Graph is on and
                // Graph Limits is off.
                Assert.Equal(4, LFGlobals.Instance.Variables.chartCounter);
                Assert.True(main.exportGraph_MenuItem.Enabled);
                Assert.False(main.graphLimits_MenuItem.Enabled);
            });
        }

        [Fact]
        public void SaveAsThenOpen_GivesBackTheSameDesign()
        {
            mainForm main = Gui.Main();
            string path = Gui.Temp("saved.tps", null);
            Gui.Edit(main.kVCO_TextBox, "30M");
            // An emptied box that the focus has not left yet keeps its last good value.
            Gui.Run(() => main.r_TextBox.Text = "");
            Assert.Empty(Gui.RunAnswering(() => main.saveAs_MenuItem.PerformClick(), onDialog: dialog => Gui.TypeFileName(dialog, path)));
            Gui.Run(() => Assert.Equal("10", main.r_TextBox.Text));
            // Open undoes these later edits to KVCO and C1 and clears guiModified.
            Gui.Edit(main.kVCO_TextBox, "40M");
            Gui.Edit(main.c1_TextBox, "1n");
            Assert.Empty(Gui.RunAnswering(() => main.open_MenuItem.PerformClick(), onDialog: dialog => Gui.TypeFileName(dialog, path)));
            Gui.Run(() =>
            {
                Assert.Equal("30M", main.kVCO_TextBox.Text);
                Assert.Equal("6.4627n", main.c1_TextBox.Text);
                Assert.False(LFGlobals.Instance.Variables.guiModified);
            });
        }

        [Fact]
        public void Open_AFileWithAnUnknownKeyChangesNothing()
        {
            mainForm main = Gui.Main();
            string good = Gui.Temp("good.tps", File.ReadAllText(Gui.ShippedDesign));
            // Opening good.tps makes it the save dialog's file name, and the later Save writes to
            // that name.
            Assert.Empty(Gui.RunAnswering(() => main.open_MenuItem.PerformClick(), onDialog: dialog => Gui.TypeFileName(dialog, good)));
            Gui.Run(() => Assert.Equal(good, main.saveFileDialog.FileName));
            // This file changes KVCO to 30M and adds BOGUS=1 before END. The unknown key gives one
            // File error text and KVCO stays 20M, so not even the changed KVCO from the refused
            // file is applied.
            string path = Gui.Temp("unknown.tps", File.ReadAllText(Gui.ShippedDesign).Replace("KVCO=20M", "KVCO=30M").Replace("END", "BOGUS=1\nEND"));
            var messages = Gui.RunAnswering(() => main.open_MenuItem.PerformClick(), onDialog: dialog => Gui.TypeFileName(dialog, path));
            Assert.Equal(new[] { "File error (BOGUS=1)" }, messages);
            Gui.Run(() => Assert.Equal("20M", main.kVCO_TextBox.Text));

            // File > Save goes on writing the design that was open before.
            Gui.Edit(main.c1_TextBox, "1n");
            // Save writes C1 as 0.000000001 in plain decimal to good.tps, and the refused file
            // still holds its BOGUS line.
            Assert.Empty(Gui.RunAnswering(() => main.save_MenuItem.PerformClick()));
            Assert.Contains("C1=0.000000001", File.ReadAllLines(good));
            Assert.Contains("BOGUS=1", File.ReadAllLines(path));
        }

        [Fact]
        public void ExportGraphData_WritesTheGatheredCurvesAsCsv()
        {
            mainForm main = Gui.Main();
            string path = Gui.Temp("export.csv", null);
            Assert.Empty(Gui.RunAnswering(() => main.closedLoop_Button.PerformClick()));
            Assert.Empty(Gui.RunAnswering(() => main.exportGraph_MenuItem.PerformClick(), onDialog: dialog => Gui.TypeFileName(dialog, path)));
            string[] lines = File.ReadAllLines(path);
            Constants variables = LFGlobals.Instance.Variables;
            // The header holds the frequency heading, an empty column and the chart heading, so
            // every row has two commas. One header plus chartArrayMaxIndex + 1 points gives the
            // line count, and lines[2] holds point index 1 of series 1, the closed-loop series.
            Assert.Equal("Frequency (Hz),,PLL Closed Loop Response", lines[0]);
            Assert.Equal(variables.chartArrayMaxIndex + 2, lines.Length);
            Assert.Equal(variables.chartArrayX[1, 1] + ",," + variables.chartArrayY[1, 1], lines[2]);
        }

        [Fact]
        public void GraphLimits_SetTheChartSweepWhileNoChartIsOpen()
        {
            mainForm main = Gui.Main();
            // The limits are typed inside onDialog, while the Graph Limits dialog is being shown.
            Assert.Empty(Gui.RunAnswering(() => main.graphLimits_MenuItem.PerformClick(), onDialog: dialog =>
            {
                Gui.Edit(main.graphLimits.startFreq_TextBox, "1k");
                Gui.Edit(main.graphLimits.stopFreq_TextBox, "100k");
            }));
            Assert.Empty(Gui.RunAnswering(() => main.closedLoop_Button.PerformClick()));
            Gui.Run(() =>
            {
                Constants variables = LFGlobals.Instance.Variables;
                // The sweep starts at exactly 1k, while the last point only has to fall between
                // 90k and 100k, not exactly on the stop.
                Assert.Equal(1e3, variables.chartArrayX[0, 1], 6);
                Assert.InRange(variables.chartArrayX[variables.chartArrayMaxIndex, 1], 9e4, 1e5);
                Assert.False(main.graphLimits_MenuItem.Enabled);
            });
        }

        [Fact]
        public void About_ShowsTheTitleAndVersion()
        {
            mainForm main = Gui.Main();
            Form shown = null;
            Assert.Empty(Gui.RunAnswering(() => main.about_MenuItem.PerformClick(), onDialog: dialog => shown = dialog));
            Gui.Run(() =>
            {
                // Assert.Same checks that the dialog shown is the shared AboutBox instance itself.
                Assert.Same(LFGlobals.Instance.AboutBox, shown);
                Assert.Equal(Constants.mainTitle, LFGlobals.Instance.AboutBox.title_Label.Text);
                Assert.Equal("Version " + Constants.version, LFGlobals.Instance.AboutBox.version_Label.Text);
            });
        }

        [Fact]
        public void Closing_WithUnsavedEditsSavesTheStartupDesignOnYes()
        {
            mainForm main = Gui.Main();
            Gui.Edit(main.kVCO_TextBox, "30M");
            // The startup design is put back to the shipped one before closing. A 30M seen after
            // restarting with Gui.Start(null) therefore points to the save that the Yes answer
            // makes.
            Gui.PutStartupDesign(Gui.ShippedDesign);
            var messages = Gui.RunAnswering(() => main.Close(), DialogResult.Yes);
            Assert.Equal(new[] { "Do you want to save your Work?" }, messages);
            main = Gui.Start(null);
            Gui.Run(() => Assert.Equal("30M", main.kVCO_TextBox.Text));
        }
    }
}
