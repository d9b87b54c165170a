/*
 * Lets the user type a semicolon-separated filter, tests it against graphPanel.selectionAreas and
 * previews which markers pass as vertical lines in a picture box. Editing the text disables OK
 * through TextChanged. Enter, setFilter or a shortcut button that appends a complete condition
 * runs computeResult, which calls the static getMarkers, stores its list in result and enables OK
 * again, so OK is clickable only once result has been computed from the current text. getMarkers
 * is static and reads only its arguments, mainView's static sampleFrequency and wdp, and the
 * static err. The preview also needs mv, which is set in the Load handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace signalViewer {

    /// <summary>
    /// Dialog holding the filter text, the markers that passed it and the preview state; its OK and
    /// Cancel buttons close it with the matching DialogResult.
    /// </summary>
    public class selectMarkersForm:Form {
        /// <summary>
        /// Message of the last exception raised while parsing a #TIME item. Because it is static,
        /// every instance shares it; it is cleared at the start of each getMarkers call, so only
        /// the last failing item's message remains.
        /// </summary>
        public static string err = "";

        /// <summary>
        /// Main window, taken from Application.OpenForms[0] in the Load handler. The paint handler
        /// reads its sample count to scale marker positions, so it is null until Load has run.
        /// </summary>
        private mainView mv;

        /// <summary>
        /// Markers from graphPanel.selectionAreas that passed the last applied filter, kept in the
        /// input's order.
        /// </summary>
        public List<selectionMember> result = new List<selectionMember>();
        /// <summary>
        /// Filter text last applied; the Enter handler compares the box against it to decide
        /// whether to recompute.
        /// </summary>
        public string filter = "";

        #region pens
        /// <summary>
        /// Semi-transparent pens: the brighter one (alpha 160) draws markers in result and the dim
        /// one (alpha 60) draws the rest. Both are disposed in Dispose.
        /// </summary>
        public Pen markerPen = new Pen(Color.FromArgb(160, Color.LightCyan));
        public Pen markerPenNotUsed = new Pen(Color.FromArgb(60, Color.Black));
        #endregion

        /// <summary>
        /// The initial computeResult runs on an empty box, so result starts as every marker in
        /// graphPanel.selectionAreas.
        /// </summary>
        public selectMarkersForm() {
 
            InitializeComponent();

            // Selects marks and refreshes the preview panel

            computeResult();
         }

        private void label1_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Applies the box text to the full marker list and replaces result. OK is enabled only
        /// after that, so it becomes clickable only once result matches the text; the refresh then
        /// redraws the preview.
        /// </summary>
        public void computeResult() {
            filter = textBox1.Text;
            result = getMarkers(filter, graphPanel.selectionAreas);
            okButton.Enabled = true;
            pbx.Refresh();
        }

        /// <summary>
        /// Setting the box text fires TextChanged first, which disables OK; the computeResult that
        /// follows enables it again with the new result.
        /// </summary>
        public void setFilter(string ft) {
            filter = ft;
            textBox1.Text = ft;
            computeResult();
        }

        /// <summary>
        /// Splits filtr on ';' and keeps each marker for which every non-empty item holds (logical
        /// AND). The input list is not modified, and null or empty input returns an empty list.
        /// Example: "A;#VALIDITY&gt;0.5" keeps markers whose info contains "A" and whose validity
        /// exceeds 0.5.
        /// </summary>
        public static List<selectionMember> getMarkers(string filtr, List<selectionMember> input) {


            // A null filter is treated as empty, which lets every marker through.
            if(filtr==null)
                filtr="";
            List<selectionMember> result=new List<selectionMember>();
            if( (input==null || input.Count==0) )
                return result; // no markers to filter

            // Empty pieces between or after semicolons are skipped below, so "A;;B" behaves like
            // "A;B".
            string[] items = filtr.Split(';');

            err = "";

            // each filter is tested against every marker in the input
            foreach(selectionMember mm in input) {
                // pass starts true for each marker. Once an item sets it false, the next iteration
                // breaks, so later items are never evaluated.
                bool pass = true;
                foreach(string item in items) {

                    // stops testing next filters if any assumed test fails
                    if(!pass)
                        break;

                    // ignore empty string
                    if(item.Length==0)
                        continue;

                    // detects inversion by '!'
                    bool not = false;
                    // Only a leading '!' sets negation, and the branches skip it through invert.
                    // #TIME only matches when the item starts with "#TIME(", so a negated time item
                    // falls through to the text filter instead.
                    not=(item.IndexOf('!') == 0);
                    // invert is 1 for a negated item and shifts each prefix check and substring
                    // offset past the '!'.
                    int invert=not?1:0 ;

                    // detects #TIME(x:y) construction
                    if(item.Length>6 && item.Substring(0,6).Equals("#TIME(")) {
                        // Parameters are the text between "#TIME(" and the closing bracket, split
                        // on ':'. A plain value is a sample number. A value containing "sec" has
                        // that removed, gets '.' replaced by mainView.wdp, is parsed as seconds,
                        // multiplied by sampleFrequency and truncated. Example:
                        // "#TIME(1.5sec:3000)" at 1000 samples per second gives time1 1500 and
                        // time2 3000.
                        try {
                            if(!item.Substring(item.Length-1,1).Equals(")"))
                                throw new Exception("Closing bracket is missing");
                            string[] pars=item.Substring(6,item.Length-7).Split(':');

                            int time1;
                            int time2;
                            if(pars[0].Contains("sec")) {
                                pars[0]=pars[0].Remove(pars[0].IndexOf("sec"),3);
                                time1=(int)(mainView.sampleFrequency * Convert.ToSingle(pars[0].Replace('.', mainView.wdp)));
                            } else
                                time1=Convert.ToInt32(pars[0]);

                            if(pars[1].Contains("sec")) {
                                pars[1]=pars[1].Remove(pars[1].IndexOf("sec"),3);
                                time2=(int)(mainView.sampleFrequency * Convert.ToSingle(pars[1].Replace('.', mainView.wdp)));
                            } else
                                time2=Convert.ToInt32(pars[1]);

                            // Any exception in this block, including a failed number conversion or
                            // too few parameters, goes to the catch, which records its message in
                            // err and fails the marker.
                            if(pars.Length!=2)
                                throw new Exception("Wrong number of parameters");
                            // To be kept, a marker must lie wholly inside the range: leftIndex at
                            // or after time1 and rightIndex at or before time2. A marker that
                            // straddles either bound fails.
                            if(time2<=time1)
                                throw new Exception("T2 has to be > than T1");

                            // filtering out
                            if((mm.leftIndex<time1)||(mm.rightIndex>time2))
                                pass=false;

                        } catch(Exception ex) {
                            // continue reaches the break at the top of the next iteration, so a
                            // bad #TIME item ends the tests for this marker.
                            err=ex.Message;
                            pass=false;
                            continue;
                        }


                        pass=checkNegate(pass, not);
                    }

                    // detect #CHANNEL(x) construction
                    else if(item.Length>9+invert && item.Substring(invert,9).Equals("#CHANNEL(")) {
                        // The name is everything after "#CHANNEL(" except the last character, and
                        // it may match anywhere in the channel name. "#CHANNEL(EEG)" keeps
                        // channels containing EEG. The empty "#CHANNEL()" matches every channel,
                        // because any string contains the empty string.
                        string ch_name=item.Substring(9+invert,item.Length-10-invert);
                        pass=(mm.linkedChannel.channelName.IndexOf(ch_name)>=0);

                        pass=checkNegate(pass, not);
                    }

                    // detect #EXACTCHANNEL(x) construction
                    else if(item.Length>14 + invert && item.Substring(invert,14).Equals("#EXACTCHANNEL(")) {
                        // Same extraction as #CHANNEL, but the whole channel name must equal the
                        // text, including case.
                        string ch_name=item.Substring(14+invert,item.Length-15-invert);
                        pass=(mm.linkedChannel.channelName.Equals(ch_name));

                        pass=checkNegate(pass, not);
                    }

                    // detect #SIMPLE construction
                    else if(item.IndexOf("#SIMPLE")>-1 ) {
                        // The tag may appear anywhere in the item, so "!#SIMPLE" (negated by its
                        // leading '!') keeps only markers whose leftIndex differs from rightIndex.
                        pass=(mm.leftIndex==mm.rightIndex);   // NO WIDTH === SIMPLE MARKER

                        pass=checkNegate(pass, not);
                    }

                    // detect #VALIDITY>X construction
                    else if(item.Length>10+invert && item.IndexOf("#VALIDITY>")==invert) {
                        // The number is whatever follows the ten-character prefix, with '.'
                        // swapped for mainView.wdp before float.TryParse. An item that is only
                        // "#VALIDITY>" is too short for this branch and is treated as plain text.
                        string sv=item.Substring(10+invert).Replace('.', mainView.wdp);

                        float f=float.NaN;
                        if(float.TryParse(sv, out f))
                            pass=mm.validity > f;
                        else {
                            pass=false;    // filter out if parsing failed
                            continue;  // ignore more filters at once (we are computing a single marker)
                        }

                        pass=checkNegate(pass, not);
                    }

                    // detect #VALIDITY<X construction
                    else if(item.Length>10+invert && item.IndexOf("#VALIDITY<")==invert) {
                        string sv=item.Substring(10+invert).Replace('.', mainView.wdp);
                        float f=float.NaN;
                        if(float.TryParse(sv, out f))
                            pass=mm.validity < f;
                        else {
                            pass=false;    // filter out if parsing failed
                            continue;  // ignore more filters at once (we are computing a single marker)
                        }

                        pass=checkNegate(pass, not);
                    }

                    // detect #VALIDITY=X construction
                    else if(item.Length>10+invert && item.IndexOf("#VALIDITY=")==invert) {
                        string sv=item.Substring(10+invert).Replace('.', mainView.wdp);
                        float f=float.NaN;
                        if(float.TryParse(sv, out f))
                            pass=mm.validity.Equals(f);
                        else {
                            pass=false;    // filter out if parsing failed
                            continue;  // ignore more filters at once (we are computing a single marker)
                        }
                        pass=checkNegate(pass, not);
                    }

                    // detect #INDEX=X construction
                    else if(item.Length>7+invert && item.IndexOf("#INDEX=")==invert) {
                        string sv=item.Substring(7+invert).Replace('.', mainView.wdp);
                        int index=input.IndexOf(mm);
                        // Index is the marker's position in the unfiltered input list, not in the
                        // result.
                        int limit;
                        if(!int.TryParse(sv, out limit)) {
                            pass=false;    // filter out if parsing failed
                            continue;  // ignore more filters at once (we are computing a single marker)
                        }
                        // Example: "#INDEX=0" keeps only the first marker of the input list, and
                        // "!#INDEX=0" keeps all the others.
                        pass=(limit==index);

                        pass=checkNegate(pass, not);
                    }

                    // detect #INDEX>X construction
                    else if(item.Length>7+invert && item.IndexOf("#INDEX>")==invert) {
                        string sv=item.Substring(7+invert).Replace('.', mainView.wdp);
                        int index=input.IndexOf(mm);
                        int limit;
                        if(!int.TryParse(sv, out limit)) {
                            pass=false;    // filter out if parsing failed
                            continue;  // ignore more filters at once (we are computing a single marker)
                        }
                        // "#INDEX>2" keeps markers from position 3 onward; combined with
                        // "#INDEX<5" in the same filter, it keeps positions 3 and 4.
                        pass=index>limit;

                        pass=checkNegate(pass, not);
                    }

                    // detect #INDEX<X construction
                    else if(item.Length>7+invert && item.IndexOf("#INDEX<")==invert) {
                        string sv=item.Substring(7+invert).Replace('.', mainView.wdp);
                        int index=input.IndexOf(mm);
                        int limit;
                        if(!int.TryParse(sv, out limit)) {
                            pass=false;    // filter out if parsing failed
                            continue;  // ignore more filters at once (we are computing a single marker)
                        }
                        pass=index<limit;

                        pass=checkNegate(pass, not);
                    }

                    // detects this construction #GROUP=N
                    else if(item.Length>7+invert && item.IndexOf("#GROUP=")==invert) {
                        string sv=item.Substring(7+invert).Replace('.', mainView.wdp);

                        // Compares the typed text with Equals and does no numeric parsing, so for
                        // a text group, "1" and "01" do not match.
                        pass=sv.Equals(mm.group);

                        pass=checkNegate(pass, not);
                    }
                    // detects this construction #GROUP>N
                    else if(item.Length>7+invert && item.IndexOf("#GROUP>")==invert) {
                        // Both the typed limit and the group are converted to float, so "#GROUP>1"
                        // keeps a group of "2".
                        string sv=item.Substring(7+invert).Replace('.', mainView.wdp);
                        float f=float.NaN;
                        if(float.TryParse(sv, out f)) {
                            try {
                                // When the group is null, pass keeps its earlier value, which is
                                // true at this point, before negation is applied; a group that is
                                // not numeric filters the mark out.
                                if(mm.group!=null)
                                    pass=Convert.ToSingle(mm.group) > f;
                            } catch {
                                pass=false;    // filter out if parsing failed
                                continue;
                            }
                        } else {
                            pass=false;    // filter out if parsing failed
                            continue;  // ignore more filters at once (we are computing a single marker)
                        }
                        pass=checkNegate(pass, not);
                    }
                    // detects this construction #GROUP<N
                    else if(item.Length>7+invert && item.IndexOf("#GROUP<")==invert) {
                        string sv=item.Substring(7+invert).Replace('.', mainView.wdp);
                        float f=float.NaN;
                        if(float.TryParse(sv, out f)) {
                            try {
                                // Same rules as #GROUP>, including a null group leaving pass
                                // unchanged.
                                if(mm.group!=null)
                                    pass=Convert.ToSingle(mm.group) < f;
                            } catch {
                                pass=false;    // filter out if parsing failed
                                continue;
                            }
                        } else {
                            pass=false;    // filter out if parsing failed
                            continue;  // ignore more filters at once (we are computing a single marker)
                        }
                        pass=checkNegate(pass, not);
                    }

                    // Text filter
                    // if no '|' is detected after filter character
                    else if(item.IndexOf('|')==-1) {
                        // Plain text matches anywhere within the marker's info label. The first
                        // character is dropped only when it is '!'.
                        pass=mm.info.IndexOf(item.Substring(invert))>=0;  // detect anywhere within marker's INFO label string
                        pass=checkNegate(pass, not);
                    }
                    // text filter with '|' notation (OR)
                    else {
                        // Each '|' alternative is a text match that may carry its own leading '!',
                        // and the item passes when any alternative passes; the item-level negation
                        // is not applied again. Example: "A|!B" keeps markers whose info contains
                        // A or lacks B, and an empty alternative, as in "A|", matches every
                        // marker. An item that starts with a recognised construct takes that
                        // construct's branch even if it contains '|'.
                        bool orPass=false;
                        string[] alternatives=item.Split('|');
                        for(int j=0 ; j<alternatives.Length ; j++) {
                            bool invertOr=alternatives[j].IndexOf('!')==0;
                            bool currentOrPass=mm.info.IndexOf(alternatives[j].Substring(invertOr?1:0))>=0;
                            currentOrPass=checkNegate(currentOrPass, invertOr);
                            orPass|=currentOrPass;
                        }
                        pass=orPass;
                    }
                }


                // With an empty filter, no item runs, pass stays true and the marker is added.
                if(pass)
                    result.Add(mm);
            }
            return result;

        }

        /// <summary>
        /// Flips passed when negate is set; each construct branch above finishes through it, so '!'
        /// behaves the same way for all of them.
        /// </summary>
        private static bool checkNegate(bool passed, bool negate) {
            if(!negate)
                return passed;
            else
                return !passed;
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e) {
        }

        /// <summary>
        /// Inserts graphPanel.leftI and rightI with no "sec" suffix, so they are read back as
        /// sample numbers. The condition is complete, so it recomputes at once.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            if(textBox1.Text.Length>0)
                textBox1.Text+=";";
            textBox1.Text+="#TIME("+graphPanel.leftI+":"+graphPanel.rightI+")";
            computeResult();
                
        }

        /// <summary>
        /// Inserts only the channel template and does not recompute, so TextChanged keeps OK
        /// disabled until a name is typed and Enter is pressed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            if(textBox1.Text.Length>0)
                textBox1.Text+=";";
            textBox1.Text+="#CHANNEL()";
        }

        /// <summary>
        /// Any edit, including the text the shortcut buttons append, marks the current result as
        /// stale by disabling OK; okButton_EnabledChanged then relabels the button.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e) {
            okButton.Enabled=false;
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e) {
            if(e.KeyCode==Keys.Return) {
                if(filter==null)
                    filter="";
                // Enter recomputes only when the text differs from the last filter that was
                // applied; otherwise that filter's result stands and OK is enabled again.
                if(!filter.Equals(textBox1.Text)) {
                    filter=textBox1.Text;
                    computeResult();
                } else
                    okButton.Enabled=true;

            }
        }

        private void selectMarkersForm_ResizeBegin(object sender, EventArgs e) {

        }

        /// <summary>
        /// Caps the height at 300 pixels. The preview is redrawn because its width, and with it the
        /// sample-to-pixel scale, may have changed.
        /// </summary>
        private void selectMarkersForm_Resize(object sender, EventArgs e) {
            if(Height>300)
                Height=300;

            pbx.Refresh();
        }

        /// <summary>
        /// Draws the selected count at the top and one vertical line per marker below a 16-pixel
        /// text strip. Positions are scaled from sample index to pixels by pbx width divided by
        /// mv.gpList[0].dataCache[0].data.Count. Example: a width of 837 and 83700 samples give a
        /// factor of 0.01, so a marker at sample 1500 lands at x 15.
        /// </summary>
        private void pbx_Paint(object sender, PaintEventArgs e) {
            e.Graphics.SmoothingMode=SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint=TextRenderingHint.AntiAlias;

            if(result==null) {
                e.Graphics.FillRectangle(Brushes.DarkRed, pbx.ClientRectangle);
                e.Graphics.DrawString(err, SystemFonts.DefaultFont, Brushes.White, pbx.Width/2, pbx.Height/2, mainView.sfc);
                return;
            } else {
                int textStripHeight=16;
                float factor=((float)pbx.Width)/mv.gpList[0].dataCache[0].data.Count;
                string txt="Marks selected: "+result.Count;
                e.Graphics.DrawString(txt, SystemFonts.DefaultFont, Brushes.White, 2, 1);

                int last=-1;
                // Every marker is drawn: bright when it is in result, dim otherwise. last skips a
                // marker that falls on the same pixel column as the one drawn just before it, so
                // within such a run the first marker decides the pen.
                foreach(selectionMember mm in graphPanel.selectionAreas) {
                    int left=(int)(mm.leftIndex*factor);
                    if(left!=last) {
                        if(result.Contains(mm))
                            e.Graphics.DrawLine(markerPen, left, textStripHeight, left, pbx.Height);
                        else
                            e.Graphics.DrawLine(markerPenNotUsed, left, textStripHeight, left, pbx.Height);
                        last=left;
                    }
                }
            }



        }

        /// <summary>
        /// Appends the complete #SIMPLE condition and recomputes; button6 does the same with the
        /// negated form to keep only wide marks.
        /// </summary>
        private void button5_Click(object sender, EventArgs e) {
            if(textBox1.Text.Length>0)
                textBox1.Text+=";";
            textBox1.Text+="#SIMPLE";
            computeResult();

        }

        private void button6_Click(object sender, EventArgs e) {
            if(textBox1.Text.Length>0)
                textBox1.Text+=";";
            textBox1.Text+="!#SIMPLE";
            computeResult();
        }

        /// <summary>
        /// Appends only the prefix, so the number must still be typed and Enter pressed, since OK
        /// stays disabled until then.
        /// </summary>
        private void button7_Click(object sender, EventArgs e) {
            if(textBox1.Text.Length>0)
                textBox1.Text+=";";
            textBox1.Text+="#VALIDITY>";
        }

        private void button8_Click(object sender, EventArgs e) {
            if(textBox1.Text.Length>0)
                textBox1.Text+=";";
            textBox1.Text+="#VALIDITY<";
        }

        /// <summary>
        /// Appends "#GROUP=" with no value, so the group text must be typed before Enter.
        /// </summary>
        private void button9_Click(object sender, EventArgs e) {
            if(textBox1.Text.Length>0)
                textBox1.Text+=";";
            textBox1.Text+="#GROUP=";
        }

        /// <summary>
        /// Appends the complete "#GROUP&gt;1" and recomputes, keeping numeric groups above 1.
        /// </summary>
        private void button10_Click(object sender, EventArgs e) {
            if(textBox1.Text.Length>0)
                textBox1.Text+=";";
            textBox1.Text+="#GROUP>1";
            computeResult();
        }

        /// <summary>
        /// Casts the first open form to the main view. The preview's scale depends on it, so
        /// painting needs Load to have run.
        /// </summary>
        private void selectMarkersForm_Load(object sender, EventArgs e) {
            mv=(mainView)Application.OpenForms[0];
        }

        private void button3_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Appends "#INDEX=" without a number, leaving it for the user to complete.
        /// </summary>
        private void button11_Click(object sender, EventArgs e) {
            if(textBox1.Text.Length>0)
                textBox1.Text+=";";
            textBox1.Text+="#INDEX=";
        }

        /// <summary>
        /// Relabels OK to tell the user that Enter is needed while the typed filter has not been
        /// applied.
        /// </summary>
        private void okButton_EnabledChanged(object sender, EventArgs e) {
            if(okButton.Enabled)
                okButton.Text="OK";
            else
                okButton.Text="Press ENTER to accept new filter";
        }

        #region designer
        private IContainer components = null;
        private TextBox textBox1;
        private Button button1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button button2;
        private Panel panel1;
        private PictureBox pbx;
        private Button okButton;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        private Button button11;
        private Button button3;
        private Label label4;

        /// <summary>
        /// Besides the designer container, disposes the two pens created in the field initializers.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            if(disposing) {
                markerPen.Dispose();
                markerPenNotUsed.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: OK and Cancel are docked right in the bottom panel with DialogResult OK
        /// and Cancel. Cancel is also the form's CancelButton, so Escape closes the form, and the
        /// form is TopMost. The text box's TextChanged and KeyUp handlers drive the filter
        /// workflow.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(selectMarkersForm));
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.button2 = new Button();
            this.panel1 = new Panel();
            this.button3 = new Button();
            this.okButton = new Button();
            this.pbx = new PictureBox();
            this.button5 = new Button();
            this.button6 = new Button();
            this.button7 = new Button();
            this.button8 = new Button();
            this.button9 = new Button();
            this.button10 = new Button();
            this.button11 = new Button();
            this.label4 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pbx)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(12, 25);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(821, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.KeyUp += new KeyEventHandler(this.textBox1_KeyUp);
            // 
            // button1
            // 
            this.button1.Location = new Point(12, 89);
            this.button1.Name = "button1";
            this.button1.Size = new Size(136, 36);
            this.button1.TabIndex = 1;
            this.button1.Text = "Insert time condition from visible window";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 53);
            this.label1.Name = "label1";
            this.label1.Size = new Size(801, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Example: A;B;#TIME(1500:3000)  selects  marks containing characters \"A\" and \"B\" in their INFO field. Selected marks must exists only between samples 1500 and 3000";
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 69);
            this.label2.Name = "label2";
            this.label2.Size = new Size(16, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "...";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(11, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(224, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Type filter (empty space means all marks) and ";
            // 
            // button2
            // 
            this.button2.Location = new Point(154, 89);
            this.button2.Name = "button2";
            this.button2.Size = new Size(136, 36);
            this.button2.TabIndex = 6;
            this.button2.Text = "Insert a channel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 175);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(837, 37);
            this.panel1.TabIndex = 10;
            // 
            // button3
            // 
            this.button3.DialogResult = DialogResult.Cancel;
            this.button3.Dock = DockStyle.Right;
            this.button3.Location = new Point(625, 0);
            this.button3.Name = "button3";
            this.button3.Size = new Size(106, 37);
            this.button3.TabIndex = 11;
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Dock = DockStyle.Right;
            this.okButton.Location = new Point(731, 0);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(106, 37);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.EnabledChanged += new EventHandler(this.okButton_EnabledChanged);
            // 
            // pbx
            // 
            this.pbx.BackColor = Color.SteelBlue;
            this.pbx.BorderStyle = BorderStyle.FixedSingle;
            this.pbx.Dock = DockStyle.Bottom;
            this.pbx.Location = new Point(0, 132);
            this.pbx.Name = "pbx";
            this.pbx.Padding = new Padding(5);
            this.pbx.Size = new Size(837, 43);
            this.pbx.TabIndex = 11;
            this.pbx.TabStop = false;
            this.pbx.Paint += new PaintEventHandler(this.pbx_Paint);
            // 
            // button5
            // 
            this.button5.Location = new Point(296, 89);
            this.button5.Name = "button5";
            this.button5.Size = new Size(82, 36);
            this.button5.TabIndex = 12;
            this.button5.Text = "Only simple marks";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new Point(384, 90);
            this.button6.Name = "button6";
            this.button6.Size = new Size(79, 36);
            this.button6.TabIndex = 13;
            this.button6.Text = "Only wide marks";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Location = new Point(469, 90);
            this.button7.Name = "button7";
            this.button7.Size = new Size(69, 36);
            this.button7.TabIndex = 14;
            this.button7.Text = "Validity>X";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new Point(544, 90);
            this.button8.Name = "button8";
            this.button8.Size = new Size(69, 36);
            this.button8.TabIndex = 15;
            this.button8.Text = "Validity<X";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new Point(619, 90);
            this.button9.Name = "button9";
            this.button9.Size = new Size(69, 36);
            this.button9.TabIndex = 16;
            this.button9.Text = "Group=1";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.Location = new Point(689, 90);
            this.button10.Name = "button10";
            this.button10.Size = new Size(69, 36);
            this.button10.TabIndex = 17;
            this.button10.Text = "Group>1";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.Location = new Point(759, 90);
            this.button11.Name = "button11";
            this.button11.Size = new Size(69, 36);
            this.button11.TabIndex = 18;
            this.button11.Text = "Index = 0";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new EventHandler(this.button11_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new Point(229, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(83, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "press ENTER";
            // 
            // selectMarkersForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button3;
            this.ClientSize = new Size(837, 212);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.pbx);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "selectMarkersForm";
            this.Text = "Choose marks by filter";
            this.TopMost = true;
            this.Load += new EventHandler(this.selectMarkersForm_Load);
            this.ResizeBegin += new EventHandler(this.selectMarkersForm_ResizeBegin);
            this.Resize += new EventHandler(this.selectMarkersForm_Resize);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pbx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
