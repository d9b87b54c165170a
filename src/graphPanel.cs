using System.Collections.Generic;

namespace signalViewer {

    /// <summary>
    /// One channel of the signal.
    /// </summary>
    public class graphPanel {
        public static List<selectionMember> selectionAreas = new List<selectionMember>();  // all marks, in order
        public static int leftI, rightI;  // first and last sample of the visible window

        public string channelName;
        public List<dataCacheItem> dataCache = new List<dataCacheItem>();
    }

    public class dataCacheItem {
        public List<float> data = new List<float>();  // the channel's samples
    }
}
