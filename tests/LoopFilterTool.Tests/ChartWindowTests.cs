/*
 * Drives the chart windows that the main window's chart buttons open, and checks their cursor,
 * legend, background-curve, printing, curve-export, closing and window-count behaviour. Each test
 * starts from Gui.Main(), which closes every chart window, resets LFGlobals.Instance.Variables and
 * reloads the shipped design. OpenChart then clicks a button, requires that no message box
 * appeared, and picks the new window out of LFGlobals.Instance.Charts at chartCounter. Assertions
 * that read form or global state run inside Gui.Run, on the UI thread. Plot clicks go through
 * Gui.Click to OnMouseUp. The reported X position is compared with log10 of the sample
 * frequencies.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using LoopFilterTool.Classes;
using LoopFilterTool.Forms;
using Xunit;

namespace LoopFilterTool.Tests
{
    /// <summary>
    /// The chart window's jobs, on windows opened by the main window's chart buttons.
    /// </summary>
    public class ChartWindowTests
    {
        /// <summary>
        /// The lookup relies on chartCounter holding the slot of the newest window in Charts. If
        /// the click raises any message box, the test fails here.
        /// </summary>
        private static chartForm OpenChart(Button button)
        {
            Assert.Empty(Gui.RunAnswering(() => button.PerformClick()));
            return Gui.Run(() => LFGlobals.Instance.Charts[LFGlobals.Instance.Variables.chartCounter]);
        }

        /// <summary>
        /// Clicks the plot at x and returns the X cursor position that the click gave.
        /// </summary>
        private static double ClickPlot(chartForm chart, int x, out System.Collections.Generic.List<string> messages)
        {
            // The position stays NaN if no X event comes, for example when the click falls outside
            // the plot area. The handler is added on the UI thread before the click, so the
            // synchronous event that OnMouseUp raises is caught. The Y event that follows is
            // ignored.
            double position = double.NaN;
            messages = Gui.RunAnswering(() =>
            {
                chart.mSChart.CursorPositionChanged += (sender, e) => { if (e.Axis.AxisName == AxisName.X) position = e.NewPosition; };
                // Half the height is inside the plot area for any usual window size. For example,
                // with a chart 600 pixels wide, the plot runs from x 70 to x 580, so x 300 lands
                // about 45% of the way along the log span.
                Gui.Click(chart.mSChart, x, chart.mSChart.Height / 2);
            });
            return position;
        }

        [Fact]
        public void Cursor_LatchesOntoTheNextSampleOfTheWindowsCurve()
        {
            chartForm chart = OpenChart(Gui.Main().closedLoop_Button);
            double position = ClickPlot(chart, chart.mSChart.Width / 2, out var messages);
            Gui.Run(() =>
            {
                Constants variables = LFGlobals.Instance.Variables;
                Assert.Empty(messages);
                Assert.Equal(1, chart.chartIndex);
                // The window latches onto the first sample whose log10 frequency lies beyond the
                // click. This check and the next one pin that sample: arrayIndex is above the
                // click, and arrayIndex - 1 is at or below it. Column 1 is the one the assertions
                // pair with chartIndex 1.
                Assert.True(Math.Log10(variables.chartArrayX[chart.arrayIndex, 1]) > position);
                Assert.True(Math.Log10(variables.chartArrayX[chart.arrayIndex - 1, 1]) <= position);
                Assert.Equal(variables.chartArrayX[chart.arrayIndex, 1].ToString(), chart.x_TextBox.Text);
                Assert.Equal(variables.chartArrayY[chart.arrayIndex, 1].ToString(), chart.y_TextBox.Text);
                // The window moves the cursor from the raw click to the exact position of the
                // chosen sample.
                Assert.Equal(Math.Log10(variables.chartArrayX[chart.arrayIndex, 1]), chart.mSChart.ChartAreas["ChartArea"].CursorX.Position);
            });
        }

        [Fact]
        public void Cursor_RightOfTheLastSampleLatchesOntoIt()
        {
            mainForm main = Gui.Main();
            // The onDialog callback sets the stop frequency to 300k in the graph-limits dialog
            // before its accept button is pressed, so the chart opens with these limits.
            Assert.Empty(Gui.RunAnswering(() => main.graphLimits_MenuItem.PerformClick(), onDialog: dialog => Gui.Edit(main.graphLimits.stopFreq_TextBox, "300k")));
            chartForm chart = OpenChart(main.closedLoop_Button);
            // Width - 25 lies 5 pixels inside the plot's right edge, which is at Width - 20.
            double position = ClickPlot(chart, chart.mSChart.Width - 25, out var messages);
            Gui.Run(() =>
            {
                Constants variables = LFGlobals.Instance.Variables;
                // This first confirms the precondition that the click lies beyond the last sample.
                // The remaining checks then show the index is held at chartArrayMaxIndex instead
                // of running past the arrays.
                Assert.True(position > Math.Log10(variables.chartArrayX[variables.chartArrayMaxIndex, 1]));
                Assert.Empty(messages);
                Assert.Equal(variables.chartArrayMaxIndex, chart.arrayIndex);
                Assert.Equal(variables.chartArrayX[variables.chartArrayMaxIndex, 1].ToString(), chart.x_TextBox.Text);
            });
        }

        [Fact]
        public void Legend_ShowsAndHidesCurvesAndPicksTheCursorsCurve()
        {
            chartForm chart = OpenChart(Gui.Main().phaseNoise_Button);
            Gui.Run(() =>
            {
                Assert.Equal("20 Log Gfdp", chart.actual_Label6.Text);
                // Radio button 3 selects curve 5, and check box 2 shows or hides series 4
                // directly.
                chart.actual_RadioButton3.Checked = true;
                Assert.Equal(5, LFGlobals.Instance.Variables.functionCurveNo);
                chart.actual_CheckBox2.Checked = false;
                Assert.False(chart.mSChart.Series[4].Enabled);
                chart.actual_CheckBox2.Checked = true;
                Assert.True(chart.mSChart.Series[4].Enabled);
                // Hiding the curve that the cursor follows disables its radio button and moves the
                // cursor back to radio button 1, curve 3.
                chart.actual_CheckBox3.Checked = false;
                Assert.False(chart.actual_RadioButton3.Enabled);
                Assert.True(chart.actual_RadioButton1.Checked);
                Assert.Equal(3, LFGlobals.Instance.Variables.functionCurveNo);
                foreach (CheckBox box in new[] { chart.actual_CheckBox1, chart.actual_CheckBox2, chart.actual_CheckBox4, chart.actual_CheckBox5 })
                    box.Checked = false;
                // Once every other curve is hidden, the last check box stays checked and cannot be
                // cleared, so at least one curve is always shown.
                Assert.True(chart.actual_CheckBox6.Checked);
                Assert.False(chart.actual_CheckBox6.Enabled);
            });
        }

        [Fact]
        public void CurveToBackground_ShowsTheCurveInEveryWindowOfItsFunction()
        {
            mainForm main = Gui.Main();
            chartForm first = OpenChart(main.closedLoop_Button);
            chartForm second = OpenChart(main.closedLoop_Button);
            chartForm other = OpenChart(main.openLoop_Button);
            // Saving in the first closed-loop window fills series 11 of every closed-loop window
            // with all chartArrayMaxIndex + 1 samples. The open-loop window's series 11 and 19
            // stay empty.
            Assert.Empty(Gui.RunAnswering(() => first.saveButton.PerformClick()));
            Gui.Run(() =>
            {
                long count = LFGlobals.Instance.Variables.chartArrayMaxIndex + 1;
                Assert.Equal(count, first.mSChart.Series[11].Points.Count);
                Assert.Equal(count, second.mSChart.Series[11].Points.Count);
                Assert.True(second.mSChart.Series[11].Enabled);
                Assert.True(second.previousGroupBox.Visible);
                Assert.Empty(other.mSChart.Series[11].Points);
                Assert.Empty(other.mSChart.Series[19].Points);
                // The release button toggles the background curve. While the curve is hidden, its
                // text reads "Background ON".
                second.releaseButton.PerformClick();
                Assert.False(second.mSChart.Series[11].Enabled);
                Assert.Equal("Background ON", second.releaseButton.Text);
                second.releaseButton.PerformClick();
                Assert.True(second.mSChart.Series[11].Enabled);
            });
        }

        [Fact]
        public void CurveToBackground_InAPhaseNoiseWindowStoresAndTogglesAllSixCurves()
        {
            chartForm chart = OpenChart(Gui.Main().phaseNoise_Button);
            Assert.Empty(Gui.RunAnswering(() => chart.saveButton.PerformClick()));
            // The phase-noise window is saved twice. Either way, each of series 13 through 18 then
            // holds every sample.
            Assert.Empty(Gui.RunAnswering(() => chart.saveButton.PerformClick()));
            Gui.Run(() =>
            {
                long count = LFGlobals.Instance.Variables.chartArrayMaxIndex + 1;
                for (int serie = 13; serie <= 18; serie++)
                    Assert.Equal(count, chart.mSChart.Series[serie].Points.Count);
                chart.releaseButton.PerformClick();
                Assert.All(Enumerable.Range(13, 6), serie => Assert.False(chart.mSChart.Series[serie].Enabled));
                // Pressing save after release shows the six stored curves again.
                chart.saveButton.PerformClick();
                Assert.All(Enumerable.Range(13, 6), serie => Assert.True(chart.mSChart.Series[serie].Enabled));
            });
        }

        [Fact]
        public void Cursor_OnABackgroundCurveShowsThatCurvesValues()
        {
            mainForm main = Gui.Main();
            chartForm chart = OpenChart(main.closedLoop_Button);
            Assert.Empty(Gui.RunAnswering(() => chart.saveButton.PerformClick()));
            // Changing C1 after the save makes the reopened window's current curve differ from the
            // stored one. The inequality at 533 checks exactly that.
            Gui.Edit(main.c1_TextBox, "20n");
            chart = OpenChart(main.closedLoop_Button);
            // Choosing the previous curve makes the cursor read chartArrayY_Prev at the same
            // arrayIndex instead of chartArrayY.
            Gui.Run(() => chart.previous_RadioButton1.Checked = true);
            ClickPlot(chart, chart.mSChart.Width / 2, out var messages);
            Gui.Run(() =>
            {
                Constants variables = LFGlobals.Instance.Variables;
                Assert.Empty(messages);
                Assert.NotEqual(variables.chartArrayY[chart.arrayIndex, 1], variables.chartArrayY_Prev[chart.arrayIndex, 1]);
                Assert.Equal(variables.chartArrayY_Prev[chart.arrayIndex, 1].ToString(), chart.y_TextBox.Text);
            });
        }

        [Fact]
        public void Print_ReachesThePrintingSystem()
        {
            chartForm chart = OpenChart(Gui.Main().closedLoop_Button);
            bool printers = System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0;
            Form printDialog = null;
            // Where no printer is installed, OK in the print dialog reports the error; where one
            // is, the print dialog is answered with Cancel.
            var messages = Gui.RunAnswering(() => chart.print_Button.PerformClick(), onDialog: form =>
            {
                printDialog = form;
                // RunAnswering presses the accept button, so pointing it at the cancel button
                // makes the print dialog answer Cancel. Print then returns without printing.
                if (printers) form.AcceptButton = form.CancelButton;
            });
            Assert.NotNull(printDialog);
            if (printers) Assert.Empty(messages);
            else
            {
                Assert.Single(messages);
                // With no printer, the single message is the window's error report, which starts
                // with the click handler's name.
                Assert.StartsWith("print_Button_Click()", messages[0]);
            }
        }

        [Fact]
        public void SaveIniCurve_StoresTheChosenCurveAsTheDesignsThirdCurve()
        {
            mainForm main = Gui.Main();
            // Passing null text deletes any file left at this path by an earlier run, so the saved
            // file is the only content read back.
            string path = Gui.Temp("curve.tps", null);
            chartForm chart = OpenChart(main.phaseNoise_Button);
            saveINICurveForm dialog = Gui.Run(() =>
            {
                chart.ini_Button.PerformClick();
                return Application.OpenForms.OfType<saveINICurveForm>().Single();
            });
            Gui.Run(() =>
            {
                Assert.Equal(6, dialog.curves_ComboBox.Items.Count);
                dialog.curves_ComboBox.SelectedIndex = 5;
                // Index 5, the last of the six entries, is the actual 20 Log Gfdp curve, the same
                // curve that series 8 holds.
                Assert.Equal("(Actual) 20 Log Gfdp", dialog.curves_ComboBox.Text);
            });
            Assert.Empty(Gui.RunAnswering(() => dialog.save_Button.PerformClick(), onDialog: form => Gui.TypeFileName(form, path)));
            int points = Gui.Run(() => chart.mSChart.Series[8].Points.Count);
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(points, lines.Length - Array.IndexOf(lines, "IMPORT_GRAPH") - 2);

            // Gui.Main() closes the windows and reloads the shipped design. File > Open then loads
            // the saved file, whose stored curve becomes series 20 of the closed-loop window.
            Gui.Main();
            Assert.Empty(Gui.RunAnswering(() => main.open_MenuItem.PerformClick(), onDialog: form => Gui.TypeFileName(form, path)));
            chart = OpenChart(main.closedLoop_Button);
            Gui.Run(() =>
            {
                Series third = chart.mSChart.Series[20];
                Assert.Equal(points, third.Points.Count);
                Assert.Equal(ChartDashStyle.Dash, third.BorderDashStyle);
                Assert.True(third.Enabled);
                chart.curve3_CheckBox.Checked = false;
                Assert.False(third.Enabled);
                chart.curve3_CheckBox.Checked = true;
                Assert.True(third.Enabled);
            });
        }

        [Fact]
        public void OK_ClosesTheWindowAndTheLastOneGivesBackGraphLimits()
        {
            mainForm main = Gui.Main();
            chartForm first = OpenChart(main.closedLoop_Button);
            chartForm second = OpenChart(main.openLoop_Button);
            Gui.Run(() =>
            {
                second.oK_Button.PerformClick();
                Assert.True(second.IsDisposed);
                // The graph-limits menu stays disabled while any chart window is open.
                Assert.False(main.graphLimits_MenuItem.Enabled);
                first.oK_Button.PerformClick();
                Assert.True(main.graphLimits_MenuItem.Enabled);
                // Closing the last window returns chartCounter to -1, meaning that no slot in
                // Charts is in use.
                Assert.Equal(-1, LFGlobals.Instance.Variables.chartCounter);
            });
        }

        [Fact]
        public void Charts_TwentyWindowsOpenAndTheTwentyFirstIsRefused()
        {
            mainForm main = Gui.Main();
            for (int i = 0; i < 20; i++)
                OpenChart(main.closedLoop_Button);
            var messages = Gui.RunAnswering(() => main.closedLoop_Button.PerformClick());
            Assert.Equal(new[] { "Only 20 Charts allowed." }, messages);
            // The twenty windows fill slots 0 through 19. The refused twenty-first leaves the
            // counter at 19 and gives exactly one message.
            Gui.Run(() => Assert.Equal(19, LFGlobals.Instance.Variables.chartCounter));
        }
    }
}
