using System;
using System.Windows.Forms;

namespace signalViewer {

    /// <summary>
    /// Plays the caller's part: a mainView with two channels and five marks, the dialog over it,
    /// and on OK the accepted filter and the selected marks printed to standard output.
    /// </summary>
    public static class Program {

        [STAThread]
        static void Main(string[] args) {
            mainView mv = makeViewer();
            mv.Show();
            selectMarkersForm smf = new selectMarkersForm();
            smf.setFilter(args.Length>0 ? args[0] : "");
            if(smf.ShowDialog()==DialogResult.OK) {
                Console.WriteLine("Filter: "+smf.filter);
                foreach(selectionMember mm in smf.result)
                    Console.WriteLine(graphPanel.selectionAreas.IndexOf(mm)+"\t"+mm.info+"\t"+mm.linkedChannel.channelName+"\t"+mm.leftIndex+"\t"+mm.rightIndex);
            }
        }

        /// <summary>
        /// Two channels of 10000 samples at 250 Hz, the visible window 0 to 2500 and five marks.
        /// </summary>
        public static mainView makeViewer() {
            mainView mv = new mainView();
            mainView.sampleFrequency = 250;
            foreach(string name in new string[] { "ECG", "ECG2" }) {
                graphPanel gp = new graphPanel();
                gp.channelName = name;
                dataCacheItem dc = new dataCacheItem();
                dc.data.AddRange(new float[10000]);
                gp.dataCache.Add(dc);
                mv.gpList.Add(gp);
            }
            graphPanel.leftI = 0;
            graphPanel.rightI = 2500;

            addMark(500, 500, "QRS", mv.gpList[0], 0.9f, "1");
            addMark(1200, 1800, "artifact", mv.gpList[0], 0.4f, "2");
            addMark(3000, 3000, "QRS", mv.gpList[1], 0.7f, "1");
            addMark(6000, 7500, "spindle", mv.gpList[1], 0.95f, "3");
            addMark(9000, 9000, "QRS noise", mv.gpList[0], 0.2f, "2");
            return mv;
        }

        static void addMark(int left, int right, string info, graphPanel channel, float validity, string group) {
            selectionMember mm = new selectionMember();
            mm.leftIndex = left;
            mm.rightIndex = right;
            mm.info = info;
            mm.linkedChannel = channel;
            mm.validity = validity;
            mm.group = group;
            graphPanel.selectionAreas.Add(mm);
        }
    }
}
