/*
 * Tests how selectMarkersForm filters marks, both through the static getMarkers, which returns the
 * marks that pass a filter string, and through a dialog driven the way a caller or user would.
 * Every case uses the five marks that Program.makeViewer adds to the static
 * graphPanel.selectionAreas, and results are written as indexes in that list. That list and the
 * visible window are static, so test parallelization is off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace signalViewer {

    public class selectMarkersFormTests {

        /// <summary>
        /// Building the viewer fills graphPanel.selectionAreas, the same list that marks refers to.
        /// </summary>
        static mainView mv = Program.makeViewer();
        static List<selectionMember> marks = graphPanel.selectionAreas;

        /// <summary>
        /// ';' requires every condition, '|' accepts either and '!' negates, so "QRS;!noise" keeps
        /// marks 0 and 2 but drops mark 4, "QRS noise". #TIME takes samples or seconds at 250 Hz:
        /// 2sec:4.5sec is 500 to 1125, which keeps only mark 0. The range 1000:6000 drops mark 3,
        /// which runs from 6000 to 7500.
        /// </summary>
        [Theory]
        [InlineData("QRS;!noise", "0 2")]
        [InlineData("spindle|artifact", "1 3")]
        [InlineData("noise|!QRS", "1 3 4")]
        [InlineData("#TIME(1000:6000)", "1 2")]
        [InlineData("#TIME(2sec:4.5sec)", "0")]
        [InlineData("#TIME(3000:1000)", "")]
        [InlineData("#TIME(1000:3000", "")]
        [InlineData("#CHANNEL(ECG)", "0 1 2 3 4")]
        [InlineData("!#CHANNEL(ECG2)", "0 1 4")]
        [InlineData("#EXACTCHANNEL(ECG)", "0 1 4")]
        [InlineData("#SIMPLE", "0 2 4")]
        [InlineData("!#SIMPLE", "1 3")]
        [InlineData("#VALIDITY>0.5", "0 2 3")]
        [InlineData("#VALIDITY<0.5", "1 4")]
        [InlineData("#VALIDITY=0.4", "1")]
        [InlineData("!#VALIDITY>0.5", "1 4")]
        [InlineData("#VALIDITY>x", "")]
        [InlineData("!#VALIDITY>x", "")]
        [InlineData("#INDEX=2", "2")]
        [InlineData("#INDEX>2", "3 4")]
        [InlineData("#INDEX<2", "0 1")]
        [InlineData("#INDEX=x", "")]
        [InlineData("#INDEX<40000", "0 1 2 3 4")]
        [InlineData("#GROUP=1", "0 2")]
        [InlineData("#GROUP>1", "1 3 4")]
        [InlineData("#GROUP<2", "0 2")]
        [InlineData(null, "0 1 2 3 4")]
        [InlineData(";;", "0 1 2 3 4")]
        public void getMarkersKeepsTheMarksThatPassEveryCondition(string filter, string expected) {
            List<selectionMember> result = selectMarkersForm.getMarkers(filter, marks);
            Assert.Equal(expected, string.Join(" ", result.Select(mm => marks.IndexOf(mm))));
        }

        [Fact]
        public void getMarkersOfNoMarksIsEmpty() {
            Assert.Empty(selectMarkersForm.getMarkers("QRS", new List<selectionMember>()));
            // A null mark list gives an empty result, not an exception.
            Assert.Empty(selectMarkersForm.getMarkers("", null));
        }

        [Fact]
        public void getMarkersOfAMarkWithoutGroup() {
            // A mark with no group fails a group comparison.
            Assert.Empty(selectMarkersForm.getMarkers("#GROUP=1", new List<selectionMember> { new selectionMember() }));
        }

        [Fact]
        public void callerSetsFilterAndReadsResult() {
            using(selectMarkersForm smf = new selectMarkersForm()) {
                // A new dialog's result holds all five marks before any filter is set.
                Assert.Equal(5, smf.result.Count);
                smf.setFilter("QRS;#CHANNEL(ECG2)");
                Assert.Equal("QRS;#CHANNEL(ECG2)", smf.filter);
                Assert.Equal(new[] { marks[2] }, smf.result);
            }
        }

        [Fact]
        public void userPressesEscapeToCancel() {
            mv.Show();
            using(selectMarkersForm smf = new selectMarkersForm()) {
                smf.Show();
                Application.DoEvents();
                TextBox textBox = (TextBox)smf.Controls.Find("textBox1", true)[0];
                // PreProcessMessage returns true here because the dialog handles Escape itself.
                Message escape = Message.Create(textBox.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);  // WM_KEYDOWN
                Assert.True(textBox.PreProcessMessage(ref escape));
                Assert.Equal(DialogResult.Cancel, smf.DialogResult);
            }
        }

        [Fact]
        public void userClicksQuickInsertAndEditsTheFilter() {
            mv.Show();
            using(selectMarkersForm smf = new selectMarkersForm()) {
                smf.Show();
                Application.DoEvents();
                TextBox textBox = (TextBox)smf.Controls.Find("textBox1", true)[0];
                Button okButton = (Button)smf.Controls.Find("okButton", true)[0];
                textBox.Text = "QRS";

                ((Button)smf.Controls.Find("button5", true)[0]).PerformClick();
                // The button adds its condition after ';' and applies it at once, which leaves the
                // simple marks 0, 2 and 4.
                Assert.Equal("QRS;#SIMPLE", textBox.Text);
                Assert.Equal("QRS;#SIMPLE", smf.filter);
                Assert.Equal(new[] { marks[0], marks[2], marks[4] }, smf.result);
                Assert.True(okButton.Enabled);
                Assert.Equal("OK", okButton.Text);

                ((Button)smf.Controls.Find("button1", true)[0]).PerformClick();
                // 0:2500 is the visible window that makeViewer sets, and mark 0 is the only mark
                // still inside it.
                Assert.Equal("QRS;#SIMPLE;#TIME(0:2500)", smf.filter);
                Assert.Equal(new[] { marks[0] }, smf.result);

                // Typed text is not applied until Enter, so result keeps its last value.
                textBox.Text += ";noise";
                Assert.False(okButton.Enabled);
                Assert.Equal("Press ENTER to accept new filter", okButton.Text);
                Assert.Equal(new[] { marks[0] }, smf.result);
                Application.DoEvents();
            }
        }
    }
}
