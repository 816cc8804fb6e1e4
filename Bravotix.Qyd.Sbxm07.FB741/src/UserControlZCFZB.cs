/*
 * Declares the fields of a Windows Forms user control, derived from UserControlSBXMBase, that lays
 * out rows of numbered labels and paired EditBox inputs, with a DateTimePicker and some caption
 * labels. The constructor runs InitializeComponent first, because the loop after it only sees the
 * controls already on panelContent. The loop then hooks a validation handler and a text-change
 * handler onto each EditBox that is not read-only at that moment. Two string arrays list the
 * numeric row keys: xhs holds all 42 keys and readOnlyXh holds a subset of ten. Dispose releases
 * the component container before handing off to the base class.
 */
namespace Bravotix.Qyd.Sbxm07.FB741
{
    public partial class UserControlZCFZB : Bravotix.Qyd.Data.UserControlSBXMBase
    {
        /// <summary>
        /// Plain Label fields, numbered independently of the row keys; the constructor loop passes
        /// over them because it only acts on EditBox controls.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label74;
        /// <summary>
        /// There is one editBoxNCS field for each of the 42 keys in xhs, declared out of order here
        /// and further down. Whether a box gets handlers depends only on its ReadOnly flag when the
        /// constructor loop runs.
        /// </summary>
        private Bravotix.Qyd.Forms.EditBox editBoxNCS1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labelT1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label labelT8;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label34;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS8;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS2;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label labelT2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label129;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS62;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS35;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS40;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS110;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS105;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS38;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS32;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS101;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS84;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS24;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS34;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS90;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS88;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS100;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS33;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS31;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS30;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS78;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS66;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS64;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS63;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS81;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS21;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS20;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS3;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS65;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS4;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS72;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS15;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS74;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS71;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS18;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS9;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS80;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS60;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS41;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS51;
        private Bravotix.Qyd.Forms.EditBox editBoxNCS91;
        /// <summary>
        /// This is the second set of inputs: one editBoxQMS field for each key in xhs, 42 in all.
        /// Each row key therefore names an NCS box and a QMS box with the same suffix, for example
        /// key 62 gives editBoxNCS62 and editBoxQMS62.
        /// </summary>
        private Bravotix.Qyd.Forms.EditBox editBoxQMS62;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS1;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS35;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS40;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS110;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS105;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS38;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS32;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS101;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS84;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS24;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS34;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS90;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS88;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS100;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS33;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS31;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS30;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS78;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS66;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS64;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS63;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS81;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS21;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS20;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS8;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS3;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS2;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS65;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS4;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS72;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS15;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS74;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS71;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS18;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS9;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS80;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS60;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS120;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS41;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS51;
        private Bravotix.Qyd.Forms.EditBox editBoxQMS91;
        /// <summary>
        /// The labelT fields use the same numeric suffixes as the xhs keys, one per key. labelT51D
        /// is the exception, with no matching key and no matching EditBox.
        /// </summary>
        private System.Windows.Forms.Label labelT62;
        private System.Windows.Forms.Label labelT110;
        private System.Windows.Forms.Label labelT105;
        private System.Windows.Forms.Label labelT40;
        private System.Windows.Forms.Label labelT38;
        private System.Windows.Forms.Label labelT35;
        private System.Windows.Forms.Label labelT101;
        private System.Windows.Forms.Label labelT51D;
        private System.Windows.Forms.Label labelT100;
        private System.Windows.Forms.Label labelT91;
        private System.Windows.Forms.Label labelT90;
        private System.Windows.Forms.Label labelT88;
        private System.Windows.Forms.Label labelT84;
        private System.Windows.Forms.Label labelT34;
        private System.Windows.Forms.Label labelT33;
        private System.Windows.Forms.Label labelT32;
        private System.Windows.Forms.Label labelT31;
        private System.Windows.Forms.Label labelT30;
        private System.Windows.Forms.Label labelT64;
        private System.Windows.Forms.Label labelT81;
        private System.Windows.Forms.Label labelT78;
        private System.Windows.Forms.Label labelT66;
        private System.Windows.Forms.Label labelT63;
        private System.Windows.Forms.Label labelT24;
        private System.Windows.Forms.Label labelT21;
        private System.Windows.Forms.Label labelT20;
        private System.Windows.Forms.Label labelT3;
        private System.Windows.Forms.Label labelT65;
        private System.Windows.Forms.Label labelT4;
        private System.Windows.Forms.Label labelT72;
        private System.Windows.Forms.Label labelT15;
        private System.Windows.Forms.Label labelT18;
        private System.Windows.Forms.Label labelT71;
        private System.Windows.Forms.Label labelT74;
        private System.Windows.Forms.Label labelT9;
        private System.Windows.Forms.Label labelT80;
        private System.Windows.Forms.Label labelT120;
        private System.Windows.Forms.Label labelT60;
        private System.Windows.Forms.Label labelT51;
        private System.Windows.Forms.Label labelT41;
        private System.Windows.Forms.Label labelCASignContent;
        private System.Windows.Forms.Label labelCASignTitle;
        /// <summary>
        /// editBoxNCS120 is declared apart from the other NCS boxes, but it carries key 120 just as
        /// editBoxQMS120 does.
        /// </summary>
        private Bravotix.Qyd.Forms.EditBox editBoxNCS120;
        private System.Windows.Forms.Label labelBZDW;
        private System.Windows.Forms.DateTimePicker dateTimePickerSsq;
        private System.EventHandler changedHandler;

        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Row keys stored as strings, 42 entries in ascending numeric order from 1 to 120 with
        /// gaps. Each key is the suffix shared by one editBoxNCS, one editBoxQMS and one labelT
        /// field.
        /// </summary>
        private string[] xhs = new string[] {
			"1","2","3","4","8","9","15","18","20","21","24",
			"30","31","32","33","34","35","38","40","41",
			"51","60",
			"62","63","64","65","66","71","72","74","78","80","81","84",
			"88","90","91","100","101","105","110","120"
			};

        /// <summary>
        /// Ten keys, each also present in xhs: 20, 30, 33, 40, 60, 80, 90, 100, 110 and 120.
        /// Because they are strings, a lookup must use the same text form, so "20" matches but
        /// "020" does not.
        /// </summary>
        private string[] readOnlyXh = new string[] {
			"20","30","33","40","60","80","90","100","110","120"
			};

        /// <summary>
        ///     构造函数
        /// </summary>
        public UserControlZCFZB()
        {
            // Must come before the loop below, which reads panelContent.Controls and each box's
            // ReadOnly flag as they stand at that point. Controls added to the panel later, or
            // ReadOnly flags changed later, do not affect which boxes get handlers.
            InitializeComponent();

            // Only the direct children of panelContent are visited. An EditBox placed inside a
            // nested container on the panel is not reached and gets no handlers.
            foreach (System.Windows.Forms.Control c in this.panelContent.Controls)
            {
                // Read-only boxes are skipped, so they raise neither handler. A box made editable
                // after construction stays without handlers, and a box made read-only later keeps
                // them. The `is` test guarantees that the `as` cast cannot yield null inside the
                // block.
                if (c is Bravotix.Qyd.Forms.EditBox && !(c as Bravotix.Qyd.Forms.EditBox).ReadOnly)
                {
                    // Validated fires only after the box loses focus and its validation succeeds,
                    // so control_Validated sees the finished value. The TextChanged hook below
                    // fires on every single edit. Both use `+=`, so if this loop ran twice, each
                    // handler would be called twice per event.
                    c.Validated += new System.EventHandler(this.control_Validated);

                    (c as Bravotix.Qyd.Forms.EditBox).TextChanged += new System.EventHandler(this.UserControlZCFZB_TextChanged);
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components starts as null, so nothing is disposed here unless it has been assigned.
            // Managed objects are released only on the explicit Dispose path, where disposing is
            // true, and never on the finalizer path, where it is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whichever branch was taken above, so the base control still releases its own
            // resources and child controls.
            base.Dispose(disposing);
        }
    }
}
