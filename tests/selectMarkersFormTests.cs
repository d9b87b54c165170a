using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace signalViewer {

    public class selectMarkersFormTests {

        static List<selectionMember> marks;
        static mainView mv;

        // Two channels of 10000 samples at 250 Hz and five marks, as the viewer would hold them.
        public selectMarkersFormTests() {
            mainView.sampleFrequency = 250;
            if(mv==null) {
                mv = new mainView();
                foreach(string name in new string[] { "ECG", "ECG2" }) {
                    graphPanel gp = new graphPanel();
                    gp.channelName = name;
                    dataCacheItem dc = new dataCacheItem();
                    dc.data.AddRange(new float[10000]);
                    gp.dataCache.Add(dc);
                    mv.gpList.Add(gp);
                }
                marks = new List<selectionMember>() {
                    mark(500, 500, "QRS", mv.gpList[0], 0.9f, "1"),
                    mark(1200, 1800, "artifact", mv.gpList[0], 0.4f, "2"),
                    mark(3000, 3000, "QRS", mv.gpList[1], 0.7f, "1"),
                    mark(6000, 7500, "spindle", mv.gpList[1], 0.95f, "3"),
                    mark(9000, 9000, "QRS noise", mv.gpList[0], 0.2f, "2")
                };
            }
            graphPanel.selectionAreas = marks;
        }

        static selectionMember mark(int left, int right, string info, graphPanel channel, float validity, string group) {
            selectionMember mm = new selectionMember();
            mm.leftIndex = left;
            mm.rightIndex = right;
            mm.info = info;
            mm.linkedChannel = channel;
            mm.validity = validity;
            mm.group = group;
            return mm;
        }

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
            Assert.Empty(selectMarkersForm.getMarkers("", null));
        }

        [Fact]
        public void callerSetsFilterAndReadsResult() {
            using(selectMarkersForm smf = new selectMarkersForm()) {
                Assert.Equal(5, smf.result.Count);
                smf.setFilter("QRS;#CHANNEL(ECG2)");
                Assert.Equal("QRS;#CHANNEL(ECG2)", smf.filter);
                Assert.Equal(new[] { marks[2] }, smf.result);
            }
        }

        [Fact]
        public void userClicksQuickInsertAndEditsTheFilter() {
            graphPanel.leftI = 0;
            graphPanel.rightI = 2500;
            mv.Show();
            using(selectMarkersForm smf = new selectMarkersForm()) {
                smf.Show();
                Application.DoEvents();
                TextBox textBox = (TextBox)smf.Controls.Find("textBox1", true)[0];
                Button okButton = (Button)smf.Controls.Find("okButton", true)[0];
                textBox.Text = "QRS";

                ((Button)smf.Controls.Find("button5", true)[0]).PerformClick();
                Assert.Equal("QRS;#SIMPLE", textBox.Text);
                Assert.Equal("QRS;#SIMPLE", smf.filter);
                Assert.Equal(new[] { marks[0], marks[2], marks[4] }, smf.result);
                Assert.True(okButton.Enabled);
                Assert.Equal("OK", okButton.Text);

                ((Button)smf.Controls.Find("button1", true)[0]).PerformClick();
                Assert.Equal("QRS;#SIMPLE;#TIME(0:2500)", smf.filter);
                Assert.Equal(new[] { marks[0] }, smf.result);

                textBox.Text += ";noise";
                Assert.False(okButton.Enabled);
                Assert.Equal("Press ENTER to accept new filter", okButton.Text);
                Assert.Equal(new[] { marks[0] }, smf.result);
                Application.DoEvents();
            }
        }
    }
}
