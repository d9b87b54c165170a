using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace signalViewer {

    /// <summary>
    /// The viewer's main window: the channels' panels and the settings that its dialogs read.
    /// </summary>
    public class mainView:Form {
        public static float sampleFrequency;  // samples per second
        public static char wdp = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
        public static StringFormat sfc = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        public List<graphPanel> gpList = new List<graphPanel>();
    }
}
