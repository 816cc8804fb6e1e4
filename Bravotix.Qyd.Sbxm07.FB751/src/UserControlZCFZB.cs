/*
 * Builds a balance-sheet entry grid: the designer supplies the row captions (labelT1 to labelT38),
 * and the constructor adds two number boxes per row, one for the period-end column (QMYE) and one
 * for the year-start column (NCYE). Every box is then looked up by name, prefix plus row number,
 * so the names are the only link between captions, boxes and the 38 data rows. LoadZenmetorData
 * clears ZenmetorControlLoaded and LoadZenmetorControl fills the boxes before setting it again;
 * the change and recalculation handlers do nothing while it is false. Save recalculates the
 * totals, then writes every row back into the FB751 object passed to it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Zenmetor07.FB751;
using Bravotix.Qyd.Print;
using DevExpress.XtraPrinting;
namespace Bravotix.Qyd.Sbxm07.FB751
{
    public partial class UserControlZCFZB : UserControlSBXMBase
    {
        public override string Title
        {
            get { return "资产负债表"; }
        }
        /// <summary>
        /// Linear scan of panelContent.Controls for the exact name prefix + xh; returns null when
        /// nothing matches, and every caller casts and dereferences the result, so each name built
        /// elsewhere must exist.
        /// </summary>
        private object GetControlByXh(string xh,string prefix)
        {
            foreach (Control c in this.panelContent.Controls)
            {
                if (c.Name == (prefix + xh))
                {
                    return c;
                }
            }
            return null;
        }
        /// <summary>
        /// Sums rows xh1 to xh2 inclusive into row sumXh for one column, e.g. ("16", 1, 15,
        /// "editBoxQMYE") puts rows 1 to 15 into row 16.
        /// </summary>
        private void CalculateSum(string sumXh,int xh1,int xh2,string prefix)
        {
            decimal sum = 0;
            for (int k = xh1; k <= xh2; k++)
            {                
                sum += (GetControlByXh(k.ToString(),prefix) as EditBox).Value;
            }
            (GetControlByXh(sumXh, prefix) as EditBox).Value = sum;
        }
        /// <summary>
        /// Order matters: rows 29 and 37 must be final before row 38 adds them together.
        /// </summary>
        private void Calculate()
        {
            this.CalculateSum("16", 1, 15, "editBoxQMYE");
            this.CalculateSum("16", 1, 15, "editBoxNCYE");
            this.CalculateSum("29", 17, 28, "editBoxQMYE");
            this.CalculateSum("29", 17, 28, "editBoxNCYE");
            // Row 33 is included in this sum, so the adjustment that follows subtracts it twice to
            // leave it subtracted once: rows 30 to 36 totalling 100 plus row 33 = 10 give 110,
            // then 110 - 20 = 90.
            this.CalculateSum("37", 30, 36, "editBoxQMYE");
            this.CalculateSum("37", 30, 36, "editBoxNCYE");
            (GetControlByXh("37", "editBoxQMYE") as EditBox).Value -= (GetControlByXh("33", "editBoxQMYE") as EditBox).Value * 2;
            (GetControlByXh("37", "editBoxNCYE") as EditBox).Value -= (GetControlByXh("33", "editBoxNCYE") as EditBox).Value * 2;
            (GetControlByXh("38", "editBoxQMYE") as EditBox).Value = (GetControlByXh("29", "editBoxQMYE") as EditBox).Value + (GetControlByXh("37", "editBoxQMYE") as EditBox).Value;
            (GetControlByXh("38", "editBoxNCYE") as EditBox).Value = (GetControlByXh("29", "editBoxNCYE") as EditBox).Value + (GetControlByXh("37", "editBoxNCYE") as EditBox).Value;
        } 
        /// <summary>
        /// Total rows filled by Calculate; they get no edit handlers and are always made read-only
        /// on load.
        /// </summary>
        private string[] readOnlyXh = new string[] { "16", "29", "37", "38" };
        /// <summary>
        /// Must run after InitializeComponent because each box takes its top and height from its
        /// labelT caption.
        /// </summary>
        public UserControlZCFZB()
        {            
            this.InitializeComponent();
            int w = 120;
            for (int xh = 1; xh < 39; xh++)
            {
                int l = 208;
                // Rows 1 to 16 go in the asset columns at x = 208 and 328; later rows go at 684
                // and 804, under the liability headers. For row 17: QMYE at 684, NCYE at 684 + 120
                // = 804.
                if (xh > 16) l = 684;
                foreach (string prefix in new string[] {"QMYE","NCYE"})
                {
                    Control label = GetControlByXh(xh.ToString(), "labelT") as Control;         
                    EditBox box = new EditBox();
                    box.Name = "editBox" + prefix + xh.ToString();
                    box.Location = new Point(l, label.Top);
                    box.AutoSize = false;
                    if (Array.IndexOf(readOnlyXh,xh.ToString())<0)
                    {
                        box.TextChanged += new EventHandler(editBox_TextChanged);
                        box.Validated += new EventHandler(editBox_Validated);
                    }                
                    box.Size = new Size(w, label.Height);
                    this.panelContent.Controls.Add(box);
                    l = l + w;
                }
            }                       
        }
        /// <summary>
        /// Turns Enter (key code 13) into a Tab so focus moves to the next box, and returns true so
        /// Enter is not handled again.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 13)
            {
                SendKeys.Send("{Tab}");                
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Recalculates totals after a box loses focus, but only once loading is finished and the
        /// SB folder is current.
        /// </summary>
        private void editBox_Validated(object sender, EventArgs e)
        {
            if (this.ZenmetorControlLoaded)
            {
                if (NsrEnvironment.CurFolder == FolderType.SB)
                {
                    Calculate();
                }
            }
        }
        /// <summary>
        /// Clears the loaded flag so edits raised while the boxes are being filled are ignored
        /// until LoadZenmetorControl sets it again.
        /// </summary>
        public override void LoadZenmetorData()
        {
            ZenmetorControlLoaded = false;
        }
        public override void LoadZenmetorControl()
        {
            base.LoadZenmetorControl();
            panelContent.BackColor = this.BackGroundColor;
            if (this.ZenmetorData != null)
            {
                Bravotix.Qyd.Data.Zenmetor07.FB751.FB751 zenmetor = ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751;
                for (int xh = 1; xh <= 38; xh++)
                {
                    EditBox edQMYE = GetControlByXh(xh.ToString(), "editBoxQMYE") as EditBox;
                    EditBox edNCYE = GetControlByXh(xh.ToString(), "editBoxNCYE") as EditBox;
                    // Row xh maps to array index xh - 1; decimal.Parse throws if a stored value is
                    // not a number.
                    edQMYE.Value = decimal.Parse(zenmetor.Body.ZCFZB.ZcfzbRow[xh - 1].QMYE);
                    edNCYE.Value = decimal.Parse(zenmetor.Body.ZCFZB.ZcfzbRow[xh - 1].NCYE);
                    // Every box is read-only in the sent folder (as the sibling pages LRB and
                    // XJLLB). Computed rows are always read-only.
                    edQMYE.ReadOnly = edNCYE.ReadOnly= NsrEnvironment.CurFolder == FolderType.Sent || (Array.IndexOf(readOnlyXh, xh.ToString()) >= 0);
                }
                labelBZDW.Text = "编制单位：" + zenmetor.Body.ZCFZB.ZcfzbHead.BZDW;
            }
            else
            {                
                // With no data, every box is zeroed and only the total rows are made read-only.
                foreach(Control c in this.panelContent.Controls)
                {
                    if (c is EditBox)
                    {
                        (c as EditBox).Value = 0;
                        // Finds where the row number starts in the box name: "editBoxQMYE16" has
                        // "YE" at 9, so 11, and Substring gives "16".
                        int xh=c.Name.IndexOf("YE")+2;
                        (c as EditBox).ReadOnly = xh > 0 &&(Array.IndexOf(readOnlyXh, c.Name.Substring(xh)) >= 0);
                    }
                }
                labelBZDW.Text = "编制单位：" + NsrBasicInfor.Nsrmc;
            }
            // The period date can only be changed in the SB folder; SetDateTimePickerSsq sets it
            // without running the snapping handler.
            this.dateTimePickerSsq.Enabled = NsrEnvironment.CurFolder == FolderType.SB;
            this.SetDateTimePickerSsq(this.SSQS);
            // Set last, so the TextChanged events raised while filling the boxes neither
            // recalculate nor flag a change.
            ZenmetorControlLoaded = true;
        }
        /// <summary>
        /// sender must be the FB751 object; the whole ZCFZB section is replaced, not merged.
        /// Calculate runs first so the stored totals match the boxes.
        /// </summary>
        public override void Save(object sender)
        {
            Calculate();

            Bravotix.Qyd.Data.Zenmetor07.FB751.FB751 zenmetor = sender as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751;
            zenmetor.Body.ZCFZB = new Zcfzb();
            zenmetor.Body.ZCFZB.ZcfzbHead = new ZcfzbHead();
            zenmetor.Body.ZCFZB.ZcfzbHead.FBDM = this.XSLKey;
            zenmetor.Body.ZCFZB.ZcfzbHead.BZDW = NsrBasicInfor.Nsrmc;
            zenmetor.Body.ZCFZB.ZcfzbHead.BZRQ = NsrEnvironment.CurDate.ToString("yyyyMMdd");
            zenmetor.Body.ZCFZB.ZcfzbHead.NSRNM = NsrBasicInfor.Nsrnm;
            zenmetor.Body.ZCFZB.ZcfzbHead.NSRSBH = NsrBasicInfor.Nsrsbh;
            zenmetor.Body.ZCFZB.ZcfzbRow = new ZcfzbRow[38];
            for (int xh = 1; xh <= 38; xh++)
            {
                zenmetor.Body.ZCFZB.ZcfzbRow[xh-1] = new ZcfzbRow();
                zenmetor.Body.ZCFZB.ZcfzbRow[xh - 1].HC = xh.ToString();
                // The caption text is stored as the item name, leading spaces included.
                zenmetor.Body.ZCFZB.ZcfzbRow[xh - 1].XMMC = (GetControlByXh(xh.ToString(), "labelT") as Label).Text;
                zenmetor.Body.ZCFZB.ZcfzbRow[xh - 1].QMYE = (GetControlByXh(xh.ToString(), "editBoxQMYE") as EditBox).Value.ToString();
                zenmetor.Body.ZCFZB.ZcfzbRow[xh - 1].NCYE = (GetControlByXh(xh.ToString(), "editBoxNCYE") as EditBox).Value.ToString();
            }
        }
        protected override Label caLabel
        {
            get { return this.labelCASignContent; }
        }
        protected override string XSLKey
        {
            get { return "FB751"; }
        }
        /// <summary>
        /// Returns the first signature entry whose BDID equals XSLKey ("FB751"); null when the data
        /// is not FB751, has no signature, or has no matching entry.
        /// </summary>
        protected override CASignItem ZenmetorCASignItem
        {
            get
            {
                if (this.ZenmetorData is Bravotix.Qyd.Data.Zenmetor07.FB751.FB751)
                {
                    if ((ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).CASign!=null&& (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).CASign.BDList != null && (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).CASign.BDList.Length > 0)
                        {
                            foreach(CASignItem item in (ZenmetorData as Bravotix.Qyd.Data.Zenmetor07.FB751.FB751).CASign.BDList)
                            {
                                if(item.BDID==XSLKey)
                                {
                                    return item;
                                }                                
                            }
                            return null;
                        }
                        else return null;
                    
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Signals a change only for edits made after loading, in the SB folder.
        /// </summary>
        private void editBox_TextChanged(object sender, EventArgs e)
        {
            if (this.ZenmetorControlLoaded && NsrEnvironment.CurFolder == FolderType.SB)
            {
                this.TrigZenmetorChangedEvent();
            }
        }
        /// <summary>
        /// Snaps the choice to the last day of its month. A day in month M gives a date in M+1;
        /// parsing that "yyyyMM" yields the 1st of M+1, and one day earlier is the last day of M.
        /// If M+1 is later than the SBNY month, the value is capped at the last day of the month
        /// before SBNY.
        /// </summary>
        private void dateTimePickerSsq_ValueChanged(object sender, EventArgs e)
        {
            DateTime dt = this.dateTimePickerSsq.Value.AddMonths(1);
            if (dt.ToString("yyyyMM").CompareTo(NsrEnvironment.SBNY.ToString("yyyyMM")) > 0)
            {
                this.dateTimePickerSsq.Value = DateTime.ParseExact(NsrEnvironment.SBNY.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            }
            else
            {
                this.dateTimePickerSsq.Value = DateTime.ParseExact(dt.ToString("yyyyMM"), "yyyyMM", null).AddDays(-1);
            }
            // SSQS is updated before SSQChanged is raised, so listeners read the snapped date.
            this.SSQS = this.dateTimePickerSsq.Value;

            if (this.SSQChanged != null) this.SSQChanged(this, null);
        }

        internal event EventHandler SSQChanged;


        /// <summary>
        /// Detaches the handler while setting the value, so loading a date does not snap it again
        /// or raise SSQChanged.
        /// </summary>
        public void SetDateTimePickerSsq(DateTime date)
        {
            this.dateTimePickerSsq.ValueChanged -= new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
            this.dateTimePickerSsq.Value = date;
            this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
        }
    }
}
