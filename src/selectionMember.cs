namespace signalViewer {

    /// <summary>
    /// One mark: a sample range on a channel; a simple mark has leftIndex equal to rightIndex.
    /// </summary>
    public class selectionMember {
        public int leftIndex, rightIndex;
        public string info;
        public graphPanel linkedChannel;
        public float validity;
        public string group;
    }
}
