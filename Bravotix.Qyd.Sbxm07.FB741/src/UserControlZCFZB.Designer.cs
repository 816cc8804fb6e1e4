namespace Bravotix.Qyd.Sbxm07.FB741
{
    public partial class UserControlZCFZB : Bravotix.Qyd.Data.UserControlSBXMBase
    {
		private void InitializeComponent()
		{
			this.labelBZDW = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.editBoxQMS62 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS62 = new Bravotix.Qyd.Forms.EditBox();
			this.label152 = new System.Windows.Forms.Label();
			this.label151 = new System.Windows.Forms.Label();
			this.label76 = new System.Windows.Forms.Label();
			this.label77 = new System.Windows.Forms.Label();
			this.label75 = new System.Windows.Forms.Label();
			this.label74 = new System.Windows.Forms.Label();
			this.editBoxQMS1 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS1 = new Bravotix.Qyd.Forms.EditBox();
			this.label27 = new System.Windows.Forms.Label();
			this.labelT62 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.labelT1 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label116 = new System.Windows.Forms.Label();
			this.label117 = new System.Windows.Forms.Label();
			this.label111 = new System.Windows.Forms.Label();
			this.label112 = new System.Windows.Forms.Label();
			this.label109 = new System.Windows.Forms.Label();
			this.label110 = new System.Windows.Forms.Label();
			this.label107 = new System.Windows.Forms.Label();
			this.label106 = new System.Windows.Forms.Label();
			this.label105 = new System.Windows.Forms.Label();
			this.label104 = new System.Windows.Forms.Label();
			this.label103 = new System.Windows.Forms.Label();
			this.label102 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.editBoxQMS35 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS35 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS40 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS40 = new Bravotix.Qyd.Forms.EditBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.editBoxQMS110 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS110 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS105 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS105 = new Bravotix.Qyd.Forms.EditBox();
			this.labelT110 = new System.Windows.Forms.Label();
			this.labelT105 = new System.Windows.Forms.Label();
			this.editBoxQMS38 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS38 = new Bravotix.Qyd.Forms.EditBox();
			this.label82 = new System.Windows.Forms.Label();
			this.labelT40 = new System.Windows.Forms.Label();
			this.labelT38 = new System.Windows.Forms.Label();
			this.labelT35 = new System.Windows.Forms.Label();
			this.labelT8 = new System.Windows.Forms.Label();
			this.label100 = new System.Windows.Forms.Label();
			this.label94 = new System.Windows.Forms.Label();
			this.label96 = new System.Windows.Forms.Label();
			this.editBoxQMS32 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS32 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS101 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS101 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS84 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS84 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS24 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS24 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS34 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS34 = new Bravotix.Qyd.Forms.EditBox();
			this.label149 = new System.Windows.Forms.Label();
			this.labelT101 = new System.Windows.Forms.Label();
			this.label155 = new System.Windows.Forms.Label();
			this.editBoxQMS90 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS90 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS88 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS88 = new Bravotix.Qyd.Forms.EditBox();
			this.label58 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.editBoxQMS100 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS100 = new Bravotix.Qyd.Forms.EditBox();
			this.label63 = new System.Windows.Forms.Label();
			this.labelT51D = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.labelT100 = new System.Windows.Forms.Label();
			this.labelT91 = new System.Windows.Forms.Label();
			this.label71 = new System.Windows.Forms.Label();
			this.label72 = new System.Windows.Forms.Label();
			this.labelT90 = new System.Windows.Forms.Label();
			this.label78 = new System.Windows.Forms.Label();
			this.labelT88 = new System.Windows.Forms.Label();
			this.label80 = new System.Windows.Forms.Label();
			this.labelT84 = new System.Windows.Forms.Label();
			this.editBoxQMS33 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS33 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS31 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS31 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS30 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS30 = new Bravotix.Qyd.Forms.EditBox();
			this.label38 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.labelT34 = new System.Windows.Forms.Label();
			this.labelT33 = new System.Windows.Forms.Label();
			this.labelT32 = new System.Windows.Forms.Label();
			this.labelT31 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.labelT30 = new System.Windows.Forms.Label();
			this.editBoxQMS78 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS78 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS66 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS66 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS64 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS64 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS63 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS63 = new Bravotix.Qyd.Forms.EditBox();
			this.labelT64 = new System.Windows.Forms.Label();
			this.editBoxQMS81 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS81 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS21 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS21 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS20 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS20 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS8 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS8 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS3 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS3 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS2 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS2 = new Bravotix.Qyd.Forms.EditBox();
			this.label68 = new System.Windows.Forms.Label();
			this.labelT81 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.labelT78 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.labelT66 = new System.Windows.Forms.Label();
			this.labelT63 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.labelT24 = new System.Windows.Forms.Label();
			this.labelT21 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.labelT20 = new System.Windows.Forms.Label();
			this.labelT3 = new System.Windows.Forms.Label();
			this.labelT2 = new System.Windows.Forms.Label();
			this.editBoxQMS65 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS65 = new Bravotix.Qyd.Forms.EditBox();
			this.labelT65 = new System.Windows.Forms.Label();
			this.editBoxQMS4 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS4 = new Bravotix.Qyd.Forms.EditBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.labelT4 = new System.Windows.Forms.Label();
			this.editBoxQMS72 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS72 = new Bravotix.Qyd.Forms.EditBox();
			this.labelT72 = new System.Windows.Forms.Label();
			this.editBoxQMS15 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS15 = new Bravotix.Qyd.Forms.EditBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.labelT15 = new System.Windows.Forms.Label();
			this.labelT18 = new System.Windows.Forms.Label();
			this.editBoxQMS74 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS74 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS71 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS71 = new Bravotix.Qyd.Forms.EditBox();
			this.labelT71 = new System.Windows.Forms.Label();
			this.editBoxQMS18 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS18 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS9 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS9 = new Bravotix.Qyd.Forms.EditBox();
			this.label30 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.labelT74 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.labelT9 = new System.Windows.Forms.Label();
			this.editBoxQMS80 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS80 = new Bravotix.Qyd.Forms.EditBox();
			this.label62 = new System.Windows.Forms.Label();
			this.labelT80 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.label69 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.label67 = new System.Windows.Forms.Label();
			this.label73 = new System.Windows.Forms.Label();
			this.label79 = new System.Windows.Forms.Label();
			this.editBoxQMS60 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS60 = new Bravotix.Qyd.Forms.EditBox();
			this.label81 = new System.Windows.Forms.Label();
			this.labelT120 = new System.Windows.Forms.Label();
			this.label84 = new System.Windows.Forms.Label();
			this.editBoxQMS120 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS120 = new Bravotix.Qyd.Forms.EditBox();
			this.label85 = new System.Windows.Forms.Label();
			this.label86 = new System.Windows.Forms.Label();
			this.label87 = new System.Windows.Forms.Label();
			this.labelT60 = new System.Windows.Forms.Label();
			this.labelT51 = new System.Windows.Forms.Label();
			this.label90 = new System.Windows.Forms.Label();
			this.label91 = new System.Windows.Forms.Label();
			this.label92 = new System.Windows.Forms.Label();
			this.label93 = new System.Windows.Forms.Label();
			this.editBoxQMS41 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS41 = new Bravotix.Qyd.Forms.EditBox();
			this.label95 = new System.Windows.Forms.Label();
			this.label97 = new System.Windows.Forms.Label();
			this.label98 = new System.Windows.Forms.Label();
			this.labelT41 = new System.Windows.Forms.Label();
			this.label101 = new System.Windows.Forms.Label();
			this.label108 = new System.Windows.Forms.Label();
			this.label113 = new System.Windows.Forms.Label();
			this.label114 = new System.Windows.Forms.Label();
			this.label115 = new System.Windows.Forms.Label();
			this.label120 = new System.Windows.Forms.Label();
			this.label121 = new System.Windows.Forms.Label();
			this.label122 = new System.Windows.Forms.Label();
			this.label123 = new System.Windows.Forms.Label();
			this.label124 = new System.Windows.Forms.Label();
			this.label125 = new System.Windows.Forms.Label();
			this.label126 = new System.Windows.Forms.Label();
			this.label127 = new System.Windows.Forms.Label();
			this.label128 = new System.Windows.Forms.Label();
			this.label129 = new System.Windows.Forms.Label();
			this.editBoxQMS51 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS51 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxQMS91 = new Bravotix.Qyd.Forms.EditBox();
			this.editBoxNCS91 = new Bravotix.Qyd.Forms.EditBox();
			this.labelCASignContent = new System.Windows.Forms.Label();
			this.labelCASignTitle = new System.Windows.Forms.Label();
			this.dateTimePickerSsq = new System.Windows.Forms.DateTimePicker();
			this.panelContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.dateTimePickerSsq);
			this.panelContent.Controls.Add(this.labelCASignContent);
			this.panelContent.Controls.Add(this.labelCASignTitle);
			this.panelContent.Controls.Add(this.editBoxQMS91);
			this.panelContent.Controls.Add(this.editBoxNCS91);
			this.panelContent.Controls.Add(this.editBoxQMS51);
			this.panelContent.Controls.Add(this.editBoxNCS51);
			this.panelContent.Controls.Add(this.label128);
			this.panelContent.Controls.Add(this.label129);
			this.panelContent.Controls.Add(this.label126);
			this.panelContent.Controls.Add(this.label127);
			this.panelContent.Controls.Add(this.label124);
			this.panelContent.Controls.Add(this.label125);
			this.panelContent.Controls.Add(this.label122);
			this.panelContent.Controls.Add(this.label123);
			this.panelContent.Controls.Add(this.label120);
			this.panelContent.Controls.Add(this.label121);
			this.panelContent.Controls.Add(this.label114);
			this.panelContent.Controls.Add(this.label115);
			this.panelContent.Controls.Add(this.label108);
			this.panelContent.Controls.Add(this.label113);
			this.panelContent.Controls.Add(this.label42);
			this.panelContent.Controls.Add(this.label59);
			this.panelContent.Controls.Add(this.label67);
			this.panelContent.Controls.Add(this.label73);
			this.panelContent.Controls.Add(this.label79);
			this.panelContent.Controls.Add(this.editBoxQMS60);
			this.panelContent.Controls.Add(this.editBoxNCS60);
			this.panelContent.Controls.Add(this.label81);
			this.panelContent.Controls.Add(this.labelT120);
			this.panelContent.Controls.Add(this.label84);
			this.panelContent.Controls.Add(this.editBoxQMS120);
			this.panelContent.Controls.Add(this.editBoxNCS120);
			this.panelContent.Controls.Add(this.label85);
			this.panelContent.Controls.Add(this.label86);
			this.panelContent.Controls.Add(this.label87);
			this.panelContent.Controls.Add(this.labelT60);
			this.panelContent.Controls.Add(this.labelT51);
			this.panelContent.Controls.Add(this.label90);
			this.panelContent.Controls.Add(this.label91);
			this.panelContent.Controls.Add(this.label92);
			this.panelContent.Controls.Add(this.label93);
			this.panelContent.Controls.Add(this.editBoxQMS41);
			this.panelContent.Controls.Add(this.editBoxNCS41);
			this.panelContent.Controls.Add(this.label95);
			this.panelContent.Controls.Add(this.label97);
			this.panelContent.Controls.Add(this.label98);
			this.panelContent.Controls.Add(this.labelT41);
			this.panelContent.Controls.Add(this.label101);
			this.panelContent.Controls.Add(this.editBoxQMS80);
			this.panelContent.Controls.Add(this.editBoxNCS80);
			this.panelContent.Controls.Add(this.label62);
			this.panelContent.Controls.Add(this.labelT80);
			this.panelContent.Controls.Add(this.label66);
			this.panelContent.Controls.Add(this.label69);
			this.panelContent.Controls.Add(this.editBoxQMS72);
			this.panelContent.Controls.Add(this.editBoxNCS72);
			this.panelContent.Controls.Add(this.labelT72);
			this.panelContent.Controls.Add(this.editBoxQMS15);
			this.panelContent.Controls.Add(this.editBoxNCS15);
			this.panelContent.Controls.Add(this.label20);
			this.panelContent.Controls.Add(this.label21);
			this.panelContent.Controls.Add(this.labelT15);
			this.panelContent.Controls.Add(this.labelT18);
			this.panelContent.Controls.Add(this.editBoxQMS74);
			this.panelContent.Controls.Add(this.editBoxNCS74);
			this.panelContent.Controls.Add(this.editBoxQMS71);
			this.panelContent.Controls.Add(this.editBoxNCS71);
			this.panelContent.Controls.Add(this.labelT71);
			this.panelContent.Controls.Add(this.editBoxQMS18);
			this.panelContent.Controls.Add(this.editBoxNCS18);
			this.panelContent.Controls.Add(this.editBoxQMS9);
			this.panelContent.Controls.Add(this.editBoxNCS9);
			this.panelContent.Controls.Add(this.label30);
			this.panelContent.Controls.Add(this.label35);
			this.panelContent.Controls.Add(this.labelT74);
			this.panelContent.Controls.Add(this.label55);
			this.panelContent.Controls.Add(this.label57);
			this.panelContent.Controls.Add(this.labelT9);
			this.panelContent.Controls.Add(this.editBoxQMS65);
			this.panelContent.Controls.Add(this.editBoxNCS65);
			this.panelContent.Controls.Add(this.labelT65);
			this.panelContent.Controls.Add(this.editBoxQMS4);
			this.panelContent.Controls.Add(this.editBoxNCS4);
			this.panelContent.Controls.Add(this.label14);
			this.panelContent.Controls.Add(this.label16);
			this.panelContent.Controls.Add(this.labelT4);
			this.panelContent.Controls.Add(this.label116);
			this.panelContent.Controls.Add(this.label117);
			this.panelContent.Controls.Add(this.label111);
			this.panelContent.Controls.Add(this.label112);
			this.panelContent.Controls.Add(this.label109);
			this.panelContent.Controls.Add(this.label110);
			this.panelContent.Controls.Add(this.label107);
			this.panelContent.Controls.Add(this.label106);
			this.panelContent.Controls.Add(this.label105);
			this.panelContent.Controls.Add(this.label104);
			this.panelContent.Controls.Add(this.label103);
			this.panelContent.Controls.Add(this.label102);
			this.panelContent.Controls.Add(this.label36);
			this.panelContent.Controls.Add(this.label37);
			this.panelContent.Controls.Add(this.label45);
			this.panelContent.Controls.Add(this.editBoxQMS35);
			this.panelContent.Controls.Add(this.editBoxNCS35);
			this.panelContent.Controls.Add(this.editBoxQMS40);
			this.panelContent.Controls.Add(this.editBoxNCS40);
			this.panelContent.Controls.Add(this.label46);
			this.panelContent.Controls.Add(this.label50);
			this.panelContent.Controls.Add(this.label54);
			this.panelContent.Controls.Add(this.editBoxQMS110);
			this.panelContent.Controls.Add(this.editBoxNCS110);
			this.panelContent.Controls.Add(this.editBoxQMS105);
			this.panelContent.Controls.Add(this.editBoxNCS105);
			this.panelContent.Controls.Add(this.labelT110);
			this.panelContent.Controls.Add(this.labelT105);
			this.panelContent.Controls.Add(this.editBoxQMS38);
			this.panelContent.Controls.Add(this.editBoxNCS38);
			this.panelContent.Controls.Add(this.label82);
			this.panelContent.Controls.Add(this.labelT40);
			this.panelContent.Controls.Add(this.labelT38);
			this.panelContent.Controls.Add(this.labelT35);
			this.panelContent.Controls.Add(this.labelT8);
			this.panelContent.Controls.Add(this.label100);
			this.panelContent.Controls.Add(this.label94);
			this.panelContent.Controls.Add(this.label96);
			this.panelContent.Controls.Add(this.editBoxQMS32);
			this.panelContent.Controls.Add(this.editBoxNCS32);
			this.panelContent.Controls.Add(this.editBoxQMS101);
			this.panelContent.Controls.Add(this.editBoxNCS101);
			this.panelContent.Controls.Add(this.editBoxQMS84);
			this.panelContent.Controls.Add(this.editBoxNCS84);
			this.panelContent.Controls.Add(this.editBoxQMS24);
			this.panelContent.Controls.Add(this.editBoxNCS24);
			this.panelContent.Controls.Add(this.editBoxQMS34);
			this.panelContent.Controls.Add(this.editBoxNCS34);
			this.panelContent.Controls.Add(this.label149);
			this.panelContent.Controls.Add(this.labelT101);
			this.panelContent.Controls.Add(this.label155);
			this.panelContent.Controls.Add(this.editBoxQMS90);
			this.panelContent.Controls.Add(this.editBoxNCS90);
			this.panelContent.Controls.Add(this.editBoxQMS88);
			this.panelContent.Controls.Add(this.editBoxNCS88);
			this.panelContent.Controls.Add(this.label58);
			this.panelContent.Controls.Add(this.label60);
			this.panelContent.Controls.Add(this.editBoxQMS100);
			this.panelContent.Controls.Add(this.editBoxNCS100);
			this.panelContent.Controls.Add(this.label63);
			this.panelContent.Controls.Add(this.labelT51D);
			this.panelContent.Controls.Add(this.label65);
			this.panelContent.Controls.Add(this.labelT100);
			this.panelContent.Controls.Add(this.labelT91);
			this.panelContent.Controls.Add(this.label71);
			this.panelContent.Controls.Add(this.label72);
			this.panelContent.Controls.Add(this.labelT90);
			this.panelContent.Controls.Add(this.label78);
			this.panelContent.Controls.Add(this.labelT88);
			this.panelContent.Controls.Add(this.label80);
			this.panelContent.Controls.Add(this.labelT84);
			this.panelContent.Controls.Add(this.editBoxQMS33);
			this.panelContent.Controls.Add(this.editBoxNCS33);
			this.panelContent.Controls.Add(this.editBoxQMS31);
			this.panelContent.Controls.Add(this.editBoxNCS31);
			this.panelContent.Controls.Add(this.editBoxQMS30);
			this.panelContent.Controls.Add(this.editBoxNCS30);
			this.panelContent.Controls.Add(this.label38);
			this.panelContent.Controls.Add(this.label40);
			this.panelContent.Controls.Add(this.label41);
			this.panelContent.Controls.Add(this.label43);
			this.panelContent.Controls.Add(this.label44);
			this.panelContent.Controls.Add(this.label47);
			this.panelContent.Controls.Add(this.label49);
			this.panelContent.Controls.Add(this.labelT34);
			this.panelContent.Controls.Add(this.labelT33);
			this.panelContent.Controls.Add(this.labelT32);
			this.panelContent.Controls.Add(this.labelT31);
			this.panelContent.Controls.Add(this.label24);
			this.panelContent.Controls.Add(this.label34);
			this.panelContent.Controls.Add(this.labelT30);
			this.panelContent.Controls.Add(this.editBoxQMS78);
			this.panelContent.Controls.Add(this.editBoxNCS78);
			this.panelContent.Controls.Add(this.editBoxQMS66);
			this.panelContent.Controls.Add(this.editBoxNCS66);
			this.panelContent.Controls.Add(this.editBoxQMS64);
			this.panelContent.Controls.Add(this.editBoxNCS64);
			this.panelContent.Controls.Add(this.editBoxQMS63);
			this.panelContent.Controls.Add(this.editBoxNCS63);
			this.panelContent.Controls.Add(this.labelT64);
			this.panelContent.Controls.Add(this.editBoxQMS81);
			this.panelContent.Controls.Add(this.editBoxNCS81);
			this.panelContent.Controls.Add(this.editBoxQMS21);
			this.panelContent.Controls.Add(this.editBoxNCS21);
			this.panelContent.Controls.Add(this.editBoxQMS20);
			this.panelContent.Controls.Add(this.editBoxNCS20);
			this.panelContent.Controls.Add(this.editBoxQMS8);
			this.panelContent.Controls.Add(this.editBoxNCS8);
			this.panelContent.Controls.Add(this.editBoxQMS3);
			this.panelContent.Controls.Add(this.editBoxNCS3);
			this.panelContent.Controls.Add(this.editBoxQMS2);
			this.panelContent.Controls.Add(this.editBoxNCS2);
			this.panelContent.Controls.Add(this.label68);
			this.panelContent.Controls.Add(this.labelT81);
			this.panelContent.Controls.Add(this.label51);
			this.panelContent.Controls.Add(this.label52);
			this.panelContent.Controls.Add(this.label53);
			this.panelContent.Controls.Add(this.labelT78);
			this.panelContent.Controls.Add(this.label56);
			this.panelContent.Controls.Add(this.labelT66);
			this.panelContent.Controls.Add(this.labelT63);
			this.panelContent.Controls.Add(this.label39);
			this.panelContent.Controls.Add(this.label33);
			this.panelContent.Controls.Add(this.label32);
			this.panelContent.Controls.Add(this.label31);
			this.panelContent.Controls.Add(this.label29);
			this.panelContent.Controls.Add(this.labelT24);
			this.panelContent.Controls.Add(this.labelT21);
			this.panelContent.Controls.Add(this.label15);
			this.panelContent.Controls.Add(this.labelT20);
			this.panelContent.Controls.Add(this.labelT3);
			this.panelContent.Controls.Add(this.labelT2);
			this.panelContent.Controls.Add(this.editBoxQMS62);
			this.panelContent.Controls.Add(this.editBoxNCS62);
			this.panelContent.Controls.Add(this.label152);
			this.panelContent.Controls.Add(this.label151);
			this.panelContent.Controls.Add(this.label76);
			this.panelContent.Controls.Add(this.label77);
			this.panelContent.Controls.Add(this.label75);
			this.panelContent.Controls.Add(this.label74);
			this.panelContent.Controls.Add(this.editBoxQMS1);
			this.panelContent.Controls.Add(this.editBoxNCS1);
			this.panelContent.Controls.Add(this.label27);
			this.panelContent.Controls.Add(this.labelT62);
			this.panelContent.Controls.Add(this.label13);
			this.panelContent.Controls.Add(this.label17);
			this.panelContent.Controls.Add(this.labelT1);
			this.panelContent.Controls.Add(this.label28);
			this.panelContent.Controls.Add(this.label5);
			this.panelContent.Controls.Add(this.label6);
			this.panelContent.Controls.Add(this.label7);
			this.panelContent.Controls.Add(this.label4);
			this.panelContent.Controls.Add(this.label8);
			this.panelContent.Controls.Add(this.label9);
			this.panelContent.Controls.Add(this.label10);
			this.panelContent.Controls.Add(this.label26);
			this.panelContent.Controls.Add(this.labelBZDW);
			this.panelContent.Controls.Add(this.label2);
			this.panelContent.Controls.Add(this.label1);
			this.panelContent.Controls.Add(this.labelTitle);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(1024, 814);
			// 
			// labelBZDW
			// 
			this.labelBZDW.Location = new System.Drawing.Point(32, 72);
			this.labelBZDW.Name = "labelBZDW";
			this.labelBZDW.Size = new System.Drawing.Size(408, 23);
			this.labelBZDW.TabIndex = 8;
			this.labelBZDW.Text = "编制单位：";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(904, 72);
			this.label2.Name = "label2";
			this.label2.TabIndex = 7;
			this.label2.Text = "单位：元";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(904, 48);
			this.label1.Name = "label1";
			this.label1.TabIndex = 6;
			this.label1.Text = "会民非01表";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTitle
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("宋体", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(1024, 40);
			this.labelTitle.TabIndex = 5;
			this.labelTitle.Text = "资产负债表";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// editBoxQMS62
			// 
			this.editBoxQMS62.IsModified = false;
			this.editBoxQMS62.KeyUpDownIndex = 61;
			this.editBoxQMS62.Location = new System.Drawing.Point(880, 149);
			this.editBoxQMS62.Name = "editBoxQMS62";
			this.editBoxQMS62.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS62.TabIndex = 37;
			// 
			// editBoxNCS62
			// 
			this.editBoxNCS62.IsModified = false;
			this.editBoxNCS62.KeyUpDownIndex = 39;
			this.editBoxNCS62.Location = new System.Drawing.Point(760, 149);
			this.editBoxNCS62.Name = "editBoxNCS62";
			this.editBoxNCS62.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS62.TabIndex = 36;
			// 
			// label152
			// 
			this.label152.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label152.Location = new System.Drawing.Point(728, 149);
			this.label152.Name = "label152";
			this.label152.Size = new System.Drawing.Size(32, 21);
			this.label152.TabIndex = 1246;
			this.label152.Text = "62";
			this.label152.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label151
			// 
			this.label151.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label151.Location = new System.Drawing.Point(728, 128);
			this.label151.Name = "label151";
			this.label151.Size = new System.Drawing.Size(32, 21);
			this.label151.TabIndex = 1245;
			this.label151.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label76
			// 
			this.label76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label76.Location = new System.Drawing.Point(880, 128);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(120, 21);
			this.label76.TabIndex = 1244;
			this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label77
			// 
			this.label77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label77.Location = new System.Drawing.Point(760, 128);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(120, 21);
			this.label77.TabIndex = 1243;
			this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label75
			// 
			this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label75.Location = new System.Drawing.Point(372, 128);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(120, 21);
			this.label75.TabIndex = 1242;
			this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label74
			// 
			this.label74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label74.Location = new System.Drawing.Point(252, 128);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(120, 21);
			this.label74.TabIndex = 1241;
			this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQMS1
			// 
			this.editBoxQMS1.IsModified = false;
			this.editBoxQMS1.KeyUpDownIndex = 20;
			this.editBoxQMS1.Location = new System.Drawing.Point(372, 149);
			this.editBoxQMS1.Name = "editBoxQMS1";
			this.editBoxQMS1.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS1.TabIndex = 1;
			// 
			// editBoxNCS1
			// 
			this.editBoxNCS1.IsModified = false;
			this.editBoxNCS1.KeyUpDownIndex = 1;
			this.editBoxNCS1.Location = new System.Drawing.Point(252, 149);
			this.editBoxNCS1.Name = "editBoxNCS1";
			this.editBoxNCS1.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS1.TabIndex = 0;
			// 
			// label27
			// 
			this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label27.Location = new System.Drawing.Point(216, 149);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(36, 21);
			this.label27.TabIndex = 1240;
			this.label27.Text = "1";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT62
			// 
			this.labelT62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT62.Location = new System.Drawing.Point(492, 149);
			this.labelT62.Name = "labelT62";
			this.labelT62.Size = new System.Drawing.Size(236, 21);
			this.labelT62.TabIndex = 1239;
			this.labelT62.Text = "  短期借款";
			this.labelT62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label13.Location = new System.Drawing.Point(492, 128);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(236, 21);
			this.label13.TabIndex = 1238;
			this.label13.Text = "流动负债：";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label17.Location = new System.Drawing.Point(216, 128);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(36, 21);
			this.label17.TabIndex = 1237;
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT1
			// 
			this.labelT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT1.Location = new System.Drawing.Point(24, 149);
			this.labelT1.Name = "labelT1";
			this.labelT1.Size = new System.Drawing.Size(192, 21);
			this.labelT1.TabIndex = 1236;
			this.labelT1.Text = "  货币资金";
			this.labelT1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label28
			// 
			this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label28.Location = new System.Drawing.Point(24, 128);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(192, 21);
			this.label28.TabIndex = 1235;
			this.label28.Text = "流动资产：";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Location = new System.Drawing.Point(880, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 32);
			this.label5.TabIndex = 1230;
			this.label5.Text = "期末数";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label6.Location = new System.Drawing.Point(760, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 32);
			this.label6.TabIndex = 1229;
			this.label6.Text = "年初数";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label7.Location = new System.Drawing.Point(728, 96);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 32);
			this.label7.TabIndex = 1228;
			this.label7.Text = "行次";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Location = new System.Drawing.Point(492, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(236, 32);
			this.label4.TabIndex = 1227;
			this.label4.Text = "负债和净资产";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label8.Location = new System.Drawing.Point(372, 96);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 32);
			this.label8.TabIndex = 1226;
			this.label8.Text = "期末数";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label9.Location = new System.Drawing.Point(252, 96);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 32);
			this.label9.TabIndex = 1225;
			this.label9.Text = "年初数";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label10.Location = new System.Drawing.Point(216, 96);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(36, 32);
			this.label10.TabIndex = 1224;
			this.label10.Text = "行次";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label26
			// 
			this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label26.Location = new System.Drawing.Point(24, 96);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(192, 32);
			this.label26.TabIndex = 1223;
			this.label26.Text = "资        产";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label116
			// 
			this.label116.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label116.Location = new System.Drawing.Point(880, 464);
			this.label116.Name = "label116";
			this.label116.Size = new System.Drawing.Size(120, 21);
			this.label116.TabIndex = 1469;
			this.label116.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label117
			// 
			this.label117.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label117.Location = new System.Drawing.Point(760, 464);
			this.label117.Name = "label117";
			this.label117.Size = new System.Drawing.Size(120, 21);
			this.label117.TabIndex = 1468;
			this.label117.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label111
			// 
			this.label111.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label111.Location = new System.Drawing.Point(880, 611);
			this.label111.Name = "label111";
			this.label111.Size = new System.Drawing.Size(120, 21);
			this.label111.TabIndex = 1465;
			this.label111.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label112
			// 
			this.label112.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label112.Location = new System.Drawing.Point(760, 611);
			this.label112.Name = "label112";
			this.label112.Size = new System.Drawing.Size(120, 21);
			this.label112.TabIndex = 1464;
			this.label112.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label109
			// 
			this.label109.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label109.Location = new System.Drawing.Point(880, 359);
			this.label109.Name = "label109";
			this.label109.Size = new System.Drawing.Size(120, 21);
			this.label109.TabIndex = 1463;
			this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label110
			// 
			this.label110.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label110.Location = new System.Drawing.Point(760, 359);
			this.label110.Name = "label110";
			this.label110.Size = new System.Drawing.Size(120, 21);
			this.label110.TabIndex = 1462;
			this.label110.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label107
			// 
			this.label107.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label107.Location = new System.Drawing.Point(372, 464);
			this.label107.Name = "label107";
			this.label107.Size = new System.Drawing.Size(120, 21);
			this.label107.TabIndex = 1461;
			this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label106
			// 
			this.label106.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label106.Location = new System.Drawing.Point(252, 464);
			this.label106.Name = "label106";
			this.label106.Size = new System.Drawing.Size(120, 21);
			this.label106.TabIndex = 1460;
			this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label105
			// 
			this.label105.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label105.Location = new System.Drawing.Point(372, 443);
			this.label105.Name = "label105";
			this.label105.Size = new System.Drawing.Size(120, 21);
			this.label105.TabIndex = 1459;
			this.label105.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label104
			// 
			this.label104.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label104.Location = new System.Drawing.Point(252, 443);
			this.label104.Name = "label104";
			this.label104.Size = new System.Drawing.Size(120, 21);
			this.label104.TabIndex = 1458;
			this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label103
			// 
			this.label103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label103.Location = new System.Drawing.Point(372, 359);
			this.label103.Name = "label103";
			this.label103.Size = new System.Drawing.Size(120, 21);
			this.label103.TabIndex = 1457;
			this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label102
			// 
			this.label102.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label102.Location = new System.Drawing.Point(252, 359);
			this.label102.Name = "label102";
			this.label102.Size = new System.Drawing.Size(120, 21);
			this.label102.TabIndex = 1456;
			this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label36
			// 
			this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label36.Location = new System.Drawing.Point(216, 611);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(36, 21);
			this.label36.TabIndex = 1455;
			this.label36.Text = "40";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label37
			// 
			this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label37.Location = new System.Drawing.Point(728, 611);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(32, 21);
			this.label37.TabIndex = 1454;
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label45
			// 
			this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label45.Location = new System.Drawing.Point(728, 590);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(32, 21);
			this.label45.TabIndex = 1453;
			this.label45.Text = "110";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQMS35
			// 
			this.editBoxQMS35.IsModified = false;
			this.editBoxQMS35.KeyUpDownIndex = 33;
			this.editBoxQMS35.Location = new System.Drawing.Point(372, 569);
			this.editBoxQMS35.Name = "editBoxQMS35";
			this.editBoxQMS35.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS35.TabIndex = 29;
			// 
			// editBoxNCS35
			// 
			this.editBoxNCS35.IsModified = false;
			this.editBoxNCS35.KeyUpDownIndex = 14;
			this.editBoxNCS35.Location = new System.Drawing.Point(252, 569);
			this.editBoxNCS35.Name = "editBoxNCS35";
			this.editBoxNCS35.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS35.TabIndex = 28;
			// 
			// editBoxQMS40
			// 
			this.editBoxQMS40.IsModified = false;
			this.editBoxQMS40.KeyUpDownIndex = 35;
			this.editBoxQMS40.Location = new System.Drawing.Point(372, 611);
			this.editBoxQMS40.Name = "editBoxQMS40";
			this.editBoxQMS40.ReadOnly = true;
			this.editBoxQMS40.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS40.TabIndex = 1439;
			// 
			// editBoxNCS40
			// 
			this.editBoxNCS40.IsModified = false;
			this.editBoxNCS40.KeyUpDownIndex = 16;
			this.editBoxNCS40.Location = new System.Drawing.Point(252, 611);
			this.editBoxNCS40.Name = "editBoxNCS40";
			this.editBoxNCS40.ReadOnly = true;
			this.editBoxNCS40.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS40.TabIndex = 1438;
			// 
			// label46
			// 
			this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label46.Location = new System.Drawing.Point(728, 569);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(32, 21);
			this.label46.TabIndex = 1452;
			this.label46.Text = "105";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label50
			// 
			this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label50.Location = new System.Drawing.Point(492, 611);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(236, 21);
			this.label50.TabIndex = 1451;
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label54
			// 
			this.label54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label54.Location = new System.Drawing.Point(216, 590);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(36, 21);
			this.label54.TabIndex = 1450;
			this.label54.Text = "38";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQMS110
			// 
			this.editBoxQMS110.IsModified = false;
			this.editBoxQMS110.KeyUpDownIndex = 75;
			this.editBoxQMS110.Location = new System.Drawing.Point(880, 590);
			this.editBoxQMS110.Name = "editBoxQMS110";
			this.editBoxQMS110.ReadOnly = true;
			this.editBoxQMS110.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS110.TabIndex = 1443;
			// 
			// editBoxNCS110
			// 
			this.editBoxNCS110.IsModified = false;
			this.editBoxNCS110.KeyUpDownIndex = 53;
			this.editBoxNCS110.Location = new System.Drawing.Point(760, 590);
			this.editBoxNCS110.Name = "editBoxNCS110";
			this.editBoxNCS110.ReadOnly = true;
			this.editBoxNCS110.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS110.TabIndex = 1442;
			// 
			// editBoxQMS105
			// 
			this.editBoxQMS105.IsModified = false;
			this.editBoxQMS105.KeyUpDownIndex = 74;
			this.editBoxQMS105.Location = new System.Drawing.Point(880, 569);
			this.editBoxQMS105.Name = "editBoxQMS105";
			this.editBoxQMS105.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS105.TabIndex = 65;
			// 
			// editBoxNCS105
			// 
			this.editBoxNCS105.IsModified = false;
			this.editBoxNCS105.KeyUpDownIndex = 52;
			this.editBoxNCS105.Location = new System.Drawing.Point(760, 569);
			this.editBoxNCS105.Name = "editBoxNCS105";
			this.editBoxNCS105.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS105.TabIndex = 64;
			// 
			// labelT110
			// 
			this.labelT110.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT110.Location = new System.Drawing.Point(492, 590);
			this.labelT110.Name = "labelT110";
			this.labelT110.Size = new System.Drawing.Size(236, 21);
			this.labelT110.TabIndex = 1449;
			this.labelT110.Text = "净资产合计";
			this.labelT110.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT105
			// 
			this.labelT105.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT105.Location = new System.Drawing.Point(492, 569);
			this.labelT105.Name = "labelT105";
			this.labelT105.Size = new System.Drawing.Size(236, 21);
			this.labelT105.TabIndex = 1448;
			this.labelT105.Text = "  限定性净资产";
			this.labelT105.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS38
			// 
			this.editBoxQMS38.IsModified = false;
			this.editBoxQMS38.KeyUpDownIndex = 34;
			this.editBoxQMS38.Location = new System.Drawing.Point(372, 590);
			this.editBoxQMS38.Name = "editBoxQMS38";
			this.editBoxQMS38.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS38.TabIndex = 31;
			// 
			// editBoxNCS38
			// 
			this.editBoxNCS38.IsModified = false;
			this.editBoxNCS38.KeyUpDownIndex = 15;
			this.editBoxNCS38.Location = new System.Drawing.Point(252, 590);
			this.editBoxNCS38.Name = "editBoxNCS38";
			this.editBoxNCS38.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS38.TabIndex = 30;
			// 
			// label82
			// 
			this.label82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label82.Location = new System.Drawing.Point(216, 569);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(36, 21);
			this.label82.TabIndex = 1447;
			this.label82.Text = "35";
			this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT40
			// 
			this.labelT40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT40.Location = new System.Drawing.Point(24, 611);
			this.labelT40.Name = "labelT40";
			this.labelT40.Size = new System.Drawing.Size(192, 21);
			this.labelT40.TabIndex = 1446;
			this.labelT40.Text = "固定资产合计";
			this.labelT40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT38
			// 
			this.labelT38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT38.Location = new System.Drawing.Point(24, 590);
			this.labelT38.Name = "labelT38";
			this.labelT38.Size = new System.Drawing.Size(192, 21);
			this.labelT38.TabIndex = 1445;
			this.labelT38.Text = "  固定资产清理";
			this.labelT38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT35
			// 
			this.labelT35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT35.Location = new System.Drawing.Point(24, 569);
			this.labelT35.Name = "labelT35";
			this.labelT35.Size = new System.Drawing.Size(192, 21);
			this.labelT35.TabIndex = 1444;
			this.labelT35.Text = "  文物文化资产";
			this.labelT35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT8
			// 
			this.labelT8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT8.Location = new System.Drawing.Point(24, 233);
			this.labelT8.Name = "labelT8";
			this.labelT8.Size = new System.Drawing.Size(192, 21);
			this.labelT8.TabIndex = 1433;
			this.labelT8.Text = "  存  货";
			this.labelT8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label100
			// 
			this.label100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label100.Location = new System.Drawing.Point(216, 548);
			this.label100.Name = "label100";
			this.label100.Size = new System.Drawing.Size(36, 21);
			this.label100.TabIndex = 1432;
			this.label100.Text = "34";
			this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label94
			// 
			this.label94.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label94.Location = new System.Drawing.Point(728, 548);
			this.label94.Name = "label94";
			this.label94.Size = new System.Drawing.Size(32, 21);
			this.label94.TabIndex = 1431;
			this.label94.Text = "101";
			this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label96
			// 
			this.label96.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label96.Location = new System.Drawing.Point(728, 527);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(32, 21);
			this.label96.TabIndex = 1430;
			this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQMS32
			// 
			this.editBoxQMS32.IsModified = false;
			this.editBoxQMS32.KeyUpDownIndex = 33;
			this.editBoxQMS32.Location = new System.Drawing.Point(372, 506);
			this.editBoxQMS32.Name = "editBoxQMS32";
			this.editBoxQMS32.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS32.TabIndex = 23;
			// 
			// editBoxNCS32
			// 
			this.editBoxNCS32.IsModified = false;
			this.editBoxNCS32.KeyUpDownIndex = 14;
			this.editBoxNCS32.Location = new System.Drawing.Point(252, 506);
			this.editBoxNCS32.Name = "editBoxNCS32";
			this.editBoxNCS32.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS32.TabIndex = 22;
			// 
			// editBoxQMS101
			// 
			this.editBoxQMS101.IsModified = false;
			this.editBoxQMS101.KeyUpDownIndex = 76;
			this.editBoxQMS101.Location = new System.Drawing.Point(880, 548);
			this.editBoxQMS101.Name = "editBoxQMS101";
			this.editBoxQMS101.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS101.TabIndex = 63;
			// 
			// editBoxNCS101
			// 
			this.editBoxNCS101.IsModified = false;
			this.editBoxNCS101.KeyUpDownIndex = 54;
			this.editBoxNCS101.Location = new System.Drawing.Point(760, 548);
			this.editBoxNCS101.Name = "editBoxNCS101";
			this.editBoxNCS101.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS101.TabIndex = 62;
			// 
			// editBoxQMS84
			// 
			this.editBoxQMS84.IsModified = false;
			this.editBoxQMS84.KeyUpDownIndex = 68;
			this.editBoxQMS84.Location = new System.Drawing.Point(880, 401);
			this.editBoxQMS84.Name = "editBoxQMS84";
			this.editBoxQMS84.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS84.TabIndex = 57;
			// 
			// editBoxNCS84
			// 
			this.editBoxNCS84.IsModified = false;
			this.editBoxNCS84.KeyUpDownIndex = 46;
			this.editBoxNCS84.Location = new System.Drawing.Point(760, 401);
			this.editBoxNCS84.Name = "editBoxNCS84";
			this.editBoxNCS84.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS84.TabIndex = 56;
			// 
			// editBoxQMS24
			// 
			this.editBoxQMS24.IsModified = false;
			this.editBoxQMS24.KeyUpDownIndex = 27;
			this.editBoxQMS24.Location = new System.Drawing.Point(372, 401);
			this.editBoxQMS24.Name = "editBoxQMS24";
			this.editBoxQMS24.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS24.TabIndex = 19;
			// 
			// editBoxNCS24
			// 
			this.editBoxNCS24.IsModified = false;
			this.editBoxNCS24.KeyUpDownIndex = 8;
			this.editBoxNCS24.Location = new System.Drawing.Point(252, 401);
			this.editBoxNCS24.Name = "editBoxNCS24";
			this.editBoxNCS24.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS24.TabIndex = 18;
			// 
			// editBoxQMS34
			// 
			this.editBoxQMS34.IsModified = false;
			this.editBoxQMS34.KeyUpDownIndex = 35;
			this.editBoxQMS34.Location = new System.Drawing.Point(372, 548);
			this.editBoxQMS34.Name = "editBoxQMS34";
			this.editBoxQMS34.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS34.TabIndex = 27;
			// 
			// editBoxNCS34
			// 
			this.editBoxNCS34.IsModified = false;
			this.editBoxNCS34.KeyUpDownIndex = 16;
			this.editBoxNCS34.Location = new System.Drawing.Point(252, 548);
			this.editBoxNCS34.Name = "editBoxNCS34";
			this.editBoxNCS34.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS34.TabIndex = 26;
			// 
			// label149
			// 
			this.label149.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label149.Location = new System.Drawing.Point(728, 506);
			this.label149.Name = "label149";
			this.label149.Size = new System.Drawing.Size(32, 21);
			this.label149.TabIndex = 1429;
			this.label149.Text = "100";
			this.label149.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT101
			// 
			this.labelT101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT101.Location = new System.Drawing.Point(492, 548);
			this.labelT101.Name = "labelT101";
			this.labelT101.Size = new System.Drawing.Size(236, 21);
			this.labelT101.TabIndex = 1428;
			this.labelT101.Text = "  非限定性净资产";
			this.labelT101.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label155
			// 
			this.label155.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label155.Location = new System.Drawing.Point(216, 527);
			this.label155.Name = "label155";
			this.label155.Size = new System.Drawing.Size(36, 21);
			this.label155.TabIndex = 1427;
			this.label155.Text = "33";
			this.label155.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQMS90
			// 
			this.editBoxQMS90.IsModified = false;
			this.editBoxQMS90.KeyUpDownIndex = 70;
			this.editBoxQMS90.Location = new System.Drawing.Point(880, 443);
			this.editBoxQMS90.Name = "editBoxQMS90";
			this.editBoxQMS90.ReadOnly = true;
			this.editBoxQMS90.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS90.TabIndex = 1367;
			// 
			// editBoxNCS90
			// 
			this.editBoxNCS90.IsModified = false;
			this.editBoxNCS90.KeyUpDownIndex = 48;
			this.editBoxNCS90.Location = new System.Drawing.Point(760, 443);
			this.editBoxNCS90.Name = "editBoxNCS90";
			this.editBoxNCS90.ReadOnly = true;
			this.editBoxNCS90.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS90.TabIndex = 1366;
			// 
			// editBoxQMS88
			// 
			this.editBoxQMS88.IsModified = false;
			this.editBoxQMS88.KeyUpDownIndex = 69;
			this.editBoxQMS88.Location = new System.Drawing.Point(880, 422);
			this.editBoxQMS88.Name = "editBoxQMS88";
			this.editBoxQMS88.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS88.TabIndex = 59;
			// 
			// editBoxNCS88
			// 
			this.editBoxNCS88.IsModified = false;
			this.editBoxNCS88.KeyUpDownIndex = 47;
			this.editBoxNCS88.Location = new System.Drawing.Point(760, 422);
			this.editBoxNCS88.Name = "editBoxNCS88";
			this.editBoxNCS88.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS88.TabIndex = 58;
			// 
			// label58
			// 
			this.label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label58.Location = new System.Drawing.Point(728, 422);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(32, 21);
			this.label58.TabIndex = 1426;
			this.label58.Text = "88";
			this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label60
			// 
			this.label60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label60.Location = new System.Drawing.Point(728, 401);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(32, 21);
			this.label60.TabIndex = 1424;
			this.label60.Text = "84";
			this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQMS100
			// 
			this.editBoxQMS100.IsModified = false;
			this.editBoxQMS100.KeyUpDownIndex = 74;
			this.editBoxQMS100.Location = new System.Drawing.Point(880, 506);
			this.editBoxQMS100.Name = "editBoxQMS100";
			this.editBoxQMS100.ReadOnly = true;
			this.editBoxQMS100.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS100.TabIndex = 1369;
			// 
			// editBoxNCS100
			// 
			this.editBoxNCS100.IsModified = false;
			this.editBoxNCS100.KeyUpDownIndex = 52;
			this.editBoxNCS100.Location = new System.Drawing.Point(760, 506);
			this.editBoxNCS100.Name = "editBoxNCS100";
			this.editBoxNCS100.ReadOnly = true;
			this.editBoxNCS100.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS100.TabIndex = 1368;
			// 
			// label63
			// 
			this.label63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label63.Location = new System.Drawing.Point(728, 485);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(32, 21);
			this.label63.TabIndex = 1423;
			this.label63.Text = "91";
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT51D
			// 
			this.labelT51D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT51D.Location = new System.Drawing.Point(492, 527);
			this.labelT51D.Name = "labelT51D";
			this.labelT51D.Size = new System.Drawing.Size(236, 21);
			this.labelT51D.TabIndex = 1422;
			this.labelT51D.Text = "净资产：";
			this.labelT51D.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label65
			// 
			this.label65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label65.Location = new System.Drawing.Point(728, 464);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(32, 21);
			this.label65.TabIndex = 1421;
			this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT100
			// 
			this.labelT100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT100.Location = new System.Drawing.Point(492, 506);
			this.labelT100.Name = "labelT100";
			this.labelT100.Size = new System.Drawing.Size(236, 21);
			this.labelT100.TabIndex = 1420;
			this.labelT100.Text = "负债合计";
			this.labelT100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT91
			// 
			this.labelT91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT91.Location = new System.Drawing.Point(492, 485);
			this.labelT91.Name = "labelT91";
			this.labelT91.Size = new System.Drawing.Size(236, 21);
			this.labelT91.TabIndex = 1418;
			this.labelT91.Text = "  受托代理负债";
			this.labelT91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label71
			// 
			this.label71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label71.Location = new System.Drawing.Point(728, 443);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(32, 21);
			this.label71.TabIndex = 1417;
			this.label71.Text = "90";
			this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label72
			// 
			this.label72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label72.Location = new System.Drawing.Point(492, 464);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(236, 21);
			this.label72.TabIndex = 1416;
			this.label72.Text = "受托代理负债：";
			this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT90
			// 
			this.labelT90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT90.Location = new System.Drawing.Point(492, 443);
			this.labelT90.Name = "labelT90";
			this.labelT90.Size = new System.Drawing.Size(236, 21);
			this.labelT90.TabIndex = 1415;
			this.labelT90.Text = "长期负债合计";
			this.labelT90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label78
			// 
			this.label78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label78.Location = new System.Drawing.Point(728, 380);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(32, 21);
			this.label78.TabIndex = 1414;
			this.label78.Text = "81";
			this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT88
			// 
			this.labelT88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT88.Location = new System.Drawing.Point(492, 422);
			this.labelT88.Name = "labelT88";
			this.labelT88.Size = new System.Drawing.Size(236, 21);
			this.labelT88.TabIndex = 1413;
			this.labelT88.Text = "  其他长期负债";
			this.labelT88.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label80
			// 
			this.label80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label80.Location = new System.Drawing.Point(728, 359);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(32, 21);
			this.label80.TabIndex = 1412;
			this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT84
			// 
			this.labelT84.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT84.Location = new System.Drawing.Point(492, 401);
			this.labelT84.Name = "labelT84";
			this.labelT84.Size = new System.Drawing.Size(236, 21);
			this.labelT84.TabIndex = 1411;
			this.labelT84.Text = "  长期应付款";
			this.labelT84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS33
			// 
			this.editBoxQMS33.IsModified = false;
			this.editBoxQMS33.KeyUpDownIndex = 34;
			this.editBoxQMS33.Location = new System.Drawing.Point(372, 527);
			this.editBoxQMS33.Name = "editBoxQMS33";
			this.editBoxQMS33.ReadOnly = true;
			this.editBoxQMS33.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS33.TabIndex = 25;
			// 
			// editBoxNCS33
			// 
			this.editBoxNCS33.IsModified = false;
			this.editBoxNCS33.KeyUpDownIndex = 15;
			this.editBoxNCS33.Location = new System.Drawing.Point(252, 527);
			this.editBoxNCS33.Name = "editBoxNCS33";
			this.editBoxNCS33.ReadOnly = true;
			this.editBoxNCS33.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS33.TabIndex = 24;
			// 
			// editBoxQMS31
			// 
			this.editBoxQMS31.IsModified = false;
			this.editBoxQMS31.KeyUpDownIndex = 32;
			this.editBoxQMS31.Location = new System.Drawing.Point(372, 485);
			this.editBoxQMS31.Name = "editBoxQMS31";
			this.editBoxQMS31.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS31.TabIndex = 21;
			// 
			// editBoxNCS31
			// 
			this.editBoxNCS31.IsModified = false;
			this.editBoxNCS31.KeyUpDownIndex = 13;
			this.editBoxNCS31.Location = new System.Drawing.Point(252, 485);
			this.editBoxNCS31.Name = "editBoxNCS31";
			this.editBoxNCS31.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS31.TabIndex = 20;
			// 
			// editBoxQMS30
			// 
			this.editBoxQMS30.IsModified = false;
			this.editBoxQMS30.KeyUpDownIndex = 28;
			this.editBoxQMS30.Location = new System.Drawing.Point(372, 422);
			this.editBoxQMS30.Name = "editBoxQMS30";
			this.editBoxQMS30.ReadOnly = true;
			this.editBoxQMS30.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS30.TabIndex = 1341;
			// 
			// editBoxNCS30
			// 
			this.editBoxNCS30.IsModified = false;
			this.editBoxNCS30.KeyUpDownIndex = 9;
			this.editBoxNCS30.Location = new System.Drawing.Point(252, 422);
			this.editBoxNCS30.Name = "editBoxNCS30";
			this.editBoxNCS30.ReadOnly = true;
			this.editBoxNCS30.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS30.TabIndex = 1340;
			// 
			// label38
			// 
			this.label38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label38.Location = new System.Drawing.Point(216, 506);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(36, 21);
			this.label38.TabIndex = 1410;
			this.label38.Text = "32";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label40
			// 
			this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label40.Location = new System.Drawing.Point(216, 485);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(36, 21);
			this.label40.TabIndex = 1409;
			this.label40.Text = "31";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label41
			// 
			this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label41.Location = new System.Drawing.Point(216, 464);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(36, 21);
			this.label41.TabIndex = 1408;
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label43
			// 
			this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label43.Location = new System.Drawing.Point(216, 443);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(36, 21);
			this.label43.TabIndex = 1406;
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label44
			// 
			this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label44.Location = new System.Drawing.Point(216, 422);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(36, 21);
			this.label44.TabIndex = 1405;
			this.label44.Text = "30";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label47
			// 
			this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label47.Location = new System.Drawing.Point(216, 401);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(36, 21);
			this.label47.TabIndex = 1404;
			this.label47.Text = "24";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label49
			// 
			this.label49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label49.Location = new System.Drawing.Point(216, 380);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(36, 21);
			this.label49.TabIndex = 1403;
			this.label49.Text = "21";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT34
			// 
			this.labelT34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT34.Location = new System.Drawing.Point(24, 548);
			this.labelT34.Name = "labelT34";
			this.labelT34.Size = new System.Drawing.Size(192, 21);
			this.labelT34.TabIndex = 1402;
			this.labelT34.Text = "  在建工程";
			this.labelT34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT33
			// 
			this.labelT33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT33.Location = new System.Drawing.Point(24, 527);
			this.labelT33.Name = "labelT33";
			this.labelT33.Size = new System.Drawing.Size(192, 21);
			this.labelT33.TabIndex = 1401;
			this.labelT33.Text = "  固定资产净值";
			this.labelT33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT32
			// 
			this.labelT32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT32.Location = new System.Drawing.Point(24, 506);
			this.labelT32.Name = "labelT32";
			this.labelT32.Size = new System.Drawing.Size(192, 21);
			this.labelT32.TabIndex = 1400;
			this.labelT32.Text = "  减：累计折旧";
			this.labelT32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT31
			// 
			this.labelT31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT31.Location = new System.Drawing.Point(24, 485);
			this.labelT31.Name = "labelT31";
			this.labelT31.Size = new System.Drawing.Size(192, 21);
			this.labelT31.TabIndex = 1399;
			this.labelT31.Text = "  固定资产原价";
			this.labelT31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label24
			// 
			this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label24.Location = new System.Drawing.Point(24, 464);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(192, 21);
			this.label24.TabIndex = 1398;
			this.label24.Text = "固定资产：";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label34
			// 
			this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label34.Location = new System.Drawing.Point(24, 443);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(192, 21);
			this.label34.TabIndex = 1396;
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT30
			// 
			this.labelT30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT30.Location = new System.Drawing.Point(24, 422);
			this.labelT30.Name = "labelT30";
			this.labelT30.Size = new System.Drawing.Size(192, 21);
			this.labelT30.TabIndex = 1395;
			this.labelT30.Text = "长期投资合计";
			this.labelT30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS78
			// 
			this.editBoxQMS78.IsModified = false;
			this.editBoxQMS78.KeyUpDownIndex = 65;
			this.editBoxQMS78.Location = new System.Drawing.Point(880, 317);
			this.editBoxQMS78.Name = "editBoxQMS78";
			this.editBoxQMS78.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS78.TabIndex = 53;
			// 
			// editBoxNCS78
			// 
			this.editBoxNCS78.IsModified = false;
			this.editBoxNCS78.KeyUpDownIndex = 43;
			this.editBoxNCS78.Location = new System.Drawing.Point(760, 317);
			this.editBoxNCS78.Name = "editBoxNCS78";
			this.editBoxNCS78.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS78.TabIndex = 52;
			// 
			// editBoxQMS66
			// 
			this.editBoxQMS66.IsModified = false;
			this.editBoxQMS66.KeyUpDownIndex = 64;
			this.editBoxQMS66.Location = new System.Drawing.Point(880, 233);
			this.editBoxQMS66.Name = "editBoxQMS66";
			this.editBoxQMS66.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS66.TabIndex = 45;
			// 
			// editBoxNCS66
			// 
			this.editBoxNCS66.IsModified = false;
			this.editBoxNCS66.KeyUpDownIndex = 42;
			this.editBoxNCS66.Location = new System.Drawing.Point(760, 233);
			this.editBoxNCS66.Name = "editBoxNCS66";
			this.editBoxNCS66.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS66.TabIndex = 44;
			// 
			// editBoxQMS64
			// 
			this.editBoxQMS64.IsModified = false;
			this.editBoxQMS64.KeyUpDownIndex = 63;
			this.editBoxQMS64.Location = new System.Drawing.Point(880, 191);
			this.editBoxQMS64.Name = "editBoxQMS64";
			this.editBoxQMS64.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS64.TabIndex = 41;
			// 
			// editBoxNCS64
			// 
			this.editBoxNCS64.IsModified = false;
			this.editBoxNCS64.KeyUpDownIndex = 41;
			this.editBoxNCS64.Location = new System.Drawing.Point(760, 191);
			this.editBoxNCS64.Name = "editBoxNCS64";
			this.editBoxNCS64.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS64.TabIndex = 40;
			// 
			// editBoxQMS63
			// 
			this.editBoxQMS63.IsModified = false;
			this.editBoxQMS63.KeyUpDownIndex = 62;
			this.editBoxQMS63.Location = new System.Drawing.Point(880, 170);
			this.editBoxQMS63.Name = "editBoxQMS63";
			this.editBoxQMS63.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS63.TabIndex = 39;
			// 
			// editBoxNCS63
			// 
			this.editBoxNCS63.IsModified = false;
			this.editBoxNCS63.KeyUpDownIndex = 40;
			this.editBoxNCS63.Location = new System.Drawing.Point(760, 170);
			this.editBoxNCS63.Name = "editBoxNCS63";
			this.editBoxNCS63.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS63.TabIndex = 38;
			// 
			// labelT64
			// 
			this.labelT64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT64.Location = new System.Drawing.Point(492, 191);
			this.labelT64.Name = "labelT64";
			this.labelT64.Size = new System.Drawing.Size(236, 21);
			this.labelT64.TabIndex = 1394;
			this.labelT64.Text = "  应付工资";
			this.labelT64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS81
			// 
			this.editBoxQMS81.IsModified = false;
			this.editBoxQMS81.KeyUpDownIndex = 67;
			this.editBoxQMS81.Location = new System.Drawing.Point(880, 380);
			this.editBoxQMS81.Name = "editBoxQMS81";
			this.editBoxQMS81.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS81.TabIndex = 55;
			// 
			// editBoxNCS81
			// 
			this.editBoxNCS81.IsModified = false;
			this.editBoxNCS81.KeyUpDownIndex = 45;
			this.editBoxNCS81.Location = new System.Drawing.Point(760, 380);
			this.editBoxNCS81.Name = "editBoxNCS81";
			this.editBoxNCS81.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS81.TabIndex = 54;
			// 
			// editBoxQMS21
			// 
			this.editBoxQMS21.IsModified = false;
			this.editBoxQMS21.KeyUpDownIndex = 26;
			this.editBoxQMS21.Location = new System.Drawing.Point(372, 380);
			this.editBoxQMS21.Name = "editBoxQMS21";
			this.editBoxQMS21.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS21.TabIndex = 17;
			// 
			// editBoxNCS21
			// 
			this.editBoxNCS21.IsModified = false;
			this.editBoxNCS21.KeyUpDownIndex = 7;
			this.editBoxNCS21.Location = new System.Drawing.Point(252, 380);
			this.editBoxNCS21.Name = "editBoxNCS21";
			this.editBoxNCS21.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS21.TabIndex = 16;
			// 
			// editBoxQMS20
			// 
			this.editBoxQMS20.IsModified = false;
			this.editBoxQMS20.KeyUpDownIndex = 24;
			this.editBoxQMS20.Location = new System.Drawing.Point(372, 317);
			this.editBoxQMS20.Name = "editBoxQMS20";
			this.editBoxQMS20.ReadOnly = true;
			this.editBoxQMS20.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS20.TabIndex = 1335;
			// 
			// editBoxNCS20
			// 
			this.editBoxNCS20.IsModified = false;
			this.editBoxNCS20.KeyUpDownIndex = 5;
			this.editBoxNCS20.Location = new System.Drawing.Point(252, 317);
			this.editBoxNCS20.Name = "editBoxNCS20";
			this.editBoxNCS20.ReadOnly = true;
			this.editBoxNCS20.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS20.TabIndex = 1334;
			// 
			// editBoxQMS8
			// 
			this.editBoxQMS8.IsModified = false;
			this.editBoxQMS8.KeyUpDownIndex = 23;
			this.editBoxQMS8.Location = new System.Drawing.Point(372, 233);
			this.editBoxQMS8.Name = "editBoxQMS8";
			this.editBoxQMS8.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS8.TabIndex = 9;
			// 
			// editBoxNCS8
			// 
			this.editBoxNCS8.IsModified = false;
			this.editBoxNCS8.KeyUpDownIndex = 4;
			this.editBoxNCS8.Location = new System.Drawing.Point(252, 233);
			this.editBoxNCS8.Name = "editBoxNCS8";
			this.editBoxNCS8.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS8.TabIndex = 8;
			// 
			// editBoxQMS3
			// 
			this.editBoxQMS3.IsModified = false;
			this.editBoxQMS3.KeyUpDownIndex = 22;
			this.editBoxQMS3.Location = new System.Drawing.Point(372, 191);
			this.editBoxQMS3.Name = "editBoxQMS3";
			this.editBoxQMS3.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS3.TabIndex = 5;
			// 
			// editBoxNCS3
			// 
			this.editBoxNCS3.IsModified = false;
			this.editBoxNCS3.KeyUpDownIndex = 3;
			this.editBoxNCS3.Location = new System.Drawing.Point(252, 191);
			this.editBoxNCS3.Name = "editBoxNCS3";
			this.editBoxNCS3.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS3.TabIndex = 4;
			// 
			// editBoxQMS2
			// 
			this.editBoxQMS2.IsModified = false;
			this.editBoxQMS2.KeyUpDownIndex = 21;
			this.editBoxQMS2.Location = new System.Drawing.Point(372, 170);
			this.editBoxQMS2.Name = "editBoxQMS2";
			this.editBoxQMS2.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS2.TabIndex = 3;
			// 
			// editBoxNCS2
			// 
			this.editBoxNCS2.IsModified = false;
			this.editBoxNCS2.KeyUpDownIndex = 2;
			this.editBoxNCS2.Location = new System.Drawing.Point(252, 170);
			this.editBoxNCS2.Name = "editBoxNCS2";
			this.editBoxNCS2.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS2.TabIndex = 2;
			// 
			// label68
			// 
			this.label68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label68.Location = new System.Drawing.Point(728, 317);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(32, 21);
			this.label68.TabIndex = 1393;
			this.label68.Text = "78";
			this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT81
			// 
			this.labelT81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT81.Location = new System.Drawing.Point(492, 380);
			this.labelT81.Name = "labelT81";
			this.labelT81.Size = new System.Drawing.Size(236, 21);
			this.labelT81.TabIndex = 1392;
			this.labelT81.Text = "  长期借款";
			this.labelT81.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label51
			// 
			this.label51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label51.Location = new System.Drawing.Point(728, 233);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(32, 21);
			this.label51.TabIndex = 1391;
			this.label51.Text = "66";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label52
			// 
			this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label52.Location = new System.Drawing.Point(492, 359);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(236, 21);
			this.label52.TabIndex = 1390;
			this.label52.Text = "长期负债：";
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label53
			// 
			this.label53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label53.Location = new System.Drawing.Point(728, 191);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(32, 21);
			this.label53.TabIndex = 1389;
			this.label53.Text = "64";
			this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT78
			// 
			this.labelT78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT78.Location = new System.Drawing.Point(492, 317);
			this.labelT78.Name = "labelT78";
			this.labelT78.Size = new System.Drawing.Size(236, 21);
			this.labelT78.TabIndex = 1388;
			this.labelT78.Text = "  其他流动负债";
			this.labelT78.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label56
			// 
			this.label56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label56.Location = new System.Drawing.Point(728, 170);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(32, 21);
			this.label56.TabIndex = 1387;
			this.label56.Text = "63";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT66
			// 
			this.labelT66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT66.Location = new System.Drawing.Point(492, 233);
			this.labelT66.Name = "labelT66";
			this.labelT66.Size = new System.Drawing.Size(236, 21);
			this.labelT66.TabIndex = 1386;
			this.labelT66.Text = "  预收账款";
			this.labelT66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT63
			// 
			this.labelT63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT63.Location = new System.Drawing.Point(492, 170);
			this.labelT63.Name = "labelT63";
			this.labelT63.Size = new System.Drawing.Size(236, 21);
			this.labelT63.TabIndex = 1385;
			this.labelT63.Text = "  应付款项";
			this.labelT63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label39
			// 
			this.label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label39.Location = new System.Drawing.Point(216, 359);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(36, 21);
			this.label39.TabIndex = 1384;
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label33
			// 
			this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label33.Location = new System.Drawing.Point(216, 317);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(36, 21);
			this.label33.TabIndex = 1383;
			this.label33.Text = "20";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label32
			// 
			this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label32.Location = new System.Drawing.Point(216, 233);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(36, 21);
			this.label32.TabIndex = 1382;
			this.label32.Text = "8";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label31
			// 
			this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label31.Location = new System.Drawing.Point(216, 191);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(36, 21);
			this.label31.TabIndex = 1381;
			this.label31.Text = "3";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label29
			// 
			this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label29.Location = new System.Drawing.Point(216, 170);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(36, 21);
			this.label29.TabIndex = 1380;
			this.label29.Text = "2";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT24
			// 
			this.labelT24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT24.Location = new System.Drawing.Point(24, 401);
			this.labelT24.Name = "labelT24";
			this.labelT24.Size = new System.Drawing.Size(192, 21);
			this.labelT24.TabIndex = 1379;
			this.labelT24.Text = "  长期债权投资";
			this.labelT24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT21
			// 
			this.labelT21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT21.Location = new System.Drawing.Point(24, 380);
			this.labelT21.Name = "labelT21";
			this.labelT21.Size = new System.Drawing.Size(192, 21);
			this.labelT21.TabIndex = 1378;
			this.labelT21.Text = "  长期股权投资";
			this.labelT21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label15
			// 
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label15.Location = new System.Drawing.Point(24, 359);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(192, 21);
			this.label15.TabIndex = 1377;
			this.label15.Text = "长期投资：";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT20
			// 
			this.labelT20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT20.Location = new System.Drawing.Point(24, 317);
			this.labelT20.Name = "labelT20";
			this.labelT20.Size = new System.Drawing.Size(192, 21);
			this.labelT20.TabIndex = 1376;
			this.labelT20.Text = "流动资产合计";
			this.labelT20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT3
			// 
			this.labelT3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT3.Location = new System.Drawing.Point(24, 191);
			this.labelT3.Name = "labelT3";
			this.labelT3.Size = new System.Drawing.Size(192, 21);
			this.labelT3.TabIndex = 1375;
			this.labelT3.Text = "  应收款项";
			this.labelT3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT2
			// 
			this.labelT2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT2.Location = new System.Drawing.Point(24, 170);
			this.labelT2.Name = "labelT2";
			this.labelT2.Size = new System.Drawing.Size(192, 21);
			this.labelT2.TabIndex = 1374;
			this.labelT2.Text = "  短期投资";
			this.labelT2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS65
			// 
			this.editBoxQMS65.IsModified = false;
			this.editBoxQMS65.KeyUpDownIndex = 63;
			this.editBoxQMS65.Location = new System.Drawing.Point(880, 212);
			this.editBoxQMS65.Name = "editBoxQMS65";
			this.editBoxQMS65.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS65.TabIndex = 43;
			// 
			// editBoxNCS65
			// 
			this.editBoxNCS65.IsModified = false;
			this.editBoxNCS65.KeyUpDownIndex = 41;
			this.editBoxNCS65.Location = new System.Drawing.Point(760, 212);
			this.editBoxNCS65.Name = "editBoxNCS65";
			this.editBoxNCS65.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS65.TabIndex = 42;
			// 
			// labelT65
			// 
			this.labelT65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT65.Location = new System.Drawing.Point(492, 212);
			this.labelT65.Name = "labelT65";
			this.labelT65.Size = new System.Drawing.Size(236, 21);
			this.labelT65.TabIndex = 1480;
			this.labelT65.Text = "  应交税金";
			this.labelT65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS4
			// 
			this.editBoxQMS4.IsModified = false;
			this.editBoxQMS4.KeyUpDownIndex = 22;
			this.editBoxQMS4.Location = new System.Drawing.Point(372, 212);
			this.editBoxQMS4.Name = "editBoxQMS4";
			this.editBoxQMS4.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS4.TabIndex = 7;
			// 
			// editBoxNCS4
			// 
			this.editBoxNCS4.IsModified = false;
			this.editBoxNCS4.KeyUpDownIndex = 3;
			this.editBoxNCS4.Location = new System.Drawing.Point(252, 212);
			this.editBoxNCS4.Name = "editBoxNCS4";
			this.editBoxNCS4.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS4.TabIndex = 6;
			// 
			// label14
			// 
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label14.Location = new System.Drawing.Point(728, 212);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(32, 21);
			this.label14.TabIndex = 1479;
			this.label14.Text = "65";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label16
			// 
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label16.Location = new System.Drawing.Point(216, 212);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(36, 21);
			this.label16.TabIndex = 1478;
			this.label16.Text = "4";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT4
			// 
			this.labelT4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT4.Location = new System.Drawing.Point(24, 212);
			this.labelT4.Name = "labelT4";
			this.labelT4.Size = new System.Drawing.Size(192, 21);
			this.labelT4.TabIndex = 1477;
			this.labelT4.Text = "  预付账款";
			this.labelT4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS72
			// 
			this.editBoxQMS72.IsModified = false;
			this.editBoxQMS72.KeyUpDownIndex = 63;
			this.editBoxQMS72.Location = new System.Drawing.Point(880, 275);
			this.editBoxQMS72.Name = "editBoxQMS72";
			this.editBoxQMS72.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS72.TabIndex = 49;
			// 
			// editBoxNCS72
			// 
			this.editBoxNCS72.IsModified = false;
			this.editBoxNCS72.KeyUpDownIndex = 41;
			this.editBoxNCS72.Location = new System.Drawing.Point(760, 275);
			this.editBoxNCS72.Name = "editBoxNCS72";
			this.editBoxNCS72.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS72.TabIndex = 48;
			// 
			// labelT72
			// 
			this.labelT72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT72.Location = new System.Drawing.Point(492, 275);
			this.labelT72.Name = "labelT72";
			this.labelT72.Size = new System.Drawing.Size(236, 21);
			this.labelT72.TabIndex = 1504;
			this.labelT72.Text = "  预计负债";
			this.labelT72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS15
			// 
			this.editBoxQMS15.IsModified = false;
			this.editBoxQMS15.KeyUpDownIndex = 22;
			this.editBoxQMS15.Location = new System.Drawing.Point(372, 275);
			this.editBoxQMS15.Name = "editBoxQMS15";
			this.editBoxQMS15.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS15.TabIndex = 13;
			// 
			// editBoxNCS15
			// 
			this.editBoxNCS15.IsModified = false;
			this.editBoxNCS15.KeyUpDownIndex = 3;
			this.editBoxNCS15.Location = new System.Drawing.Point(252, 275);
			this.editBoxNCS15.Name = "editBoxNCS15";
			this.editBoxNCS15.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS15.TabIndex = 12;
			// 
			// label20
			// 
			this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label20.Location = new System.Drawing.Point(728, 275);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(32, 21);
			this.label20.TabIndex = 1503;
			this.label20.Text = "72";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label21
			// 
			this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label21.Location = new System.Drawing.Point(216, 275);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(36, 21);
			this.label21.TabIndex = 1502;
			this.label21.Text = "15";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT15
			// 
			this.labelT15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT15.Location = new System.Drawing.Point(24, 275);
			this.labelT15.Name = "labelT15";
			this.labelT15.Size = new System.Drawing.Size(192, 21);
			this.labelT15.TabIndex = 1501;
			this.labelT15.Text = "  一年内到期的长期债权投资";
			this.labelT15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT18
			// 
			this.labelT18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT18.Location = new System.Drawing.Point(24, 296);
			this.labelT18.Name = "labelT18";
			this.labelT18.Size = new System.Drawing.Size(192, 21);
			this.labelT18.TabIndex = 1496;
			this.labelT18.Text = "  其他流动资产";
			this.labelT18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS74
			// 
			this.editBoxQMS74.IsModified = false;
			this.editBoxQMS74.KeyUpDownIndex = 64;
			this.editBoxQMS74.Location = new System.Drawing.Point(880, 296);
			this.editBoxQMS74.Name = "editBoxQMS74";
			this.editBoxQMS74.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS74.TabIndex = 51;
			// 
			// editBoxNCS74
			// 
			this.editBoxNCS74.IsModified = false;
			this.editBoxNCS74.KeyUpDownIndex = 42;
			this.editBoxNCS74.Location = new System.Drawing.Point(760, 296);
			this.editBoxNCS74.Name = "editBoxNCS74";
			this.editBoxNCS74.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS74.TabIndex = 50;
			// 
			// editBoxQMS71
			// 
			this.editBoxQMS71.IsModified = false;
			this.editBoxQMS71.KeyUpDownIndex = 63;
			this.editBoxQMS71.Location = new System.Drawing.Point(880, 254);
			this.editBoxQMS71.Name = "editBoxQMS71";
			this.editBoxQMS71.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS71.TabIndex = 47;
			// 
			// editBoxNCS71
			// 
			this.editBoxNCS71.IsModified = false;
			this.editBoxNCS71.KeyUpDownIndex = 41;
			this.editBoxNCS71.Location = new System.Drawing.Point(760, 254);
			this.editBoxNCS71.Name = "editBoxNCS71";
			this.editBoxNCS71.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS71.TabIndex = 46;
			// 
			// labelT71
			// 
			this.labelT71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT71.Location = new System.Drawing.Point(492, 254);
			this.labelT71.Name = "labelT71";
			this.labelT71.Size = new System.Drawing.Size(236, 21);
			this.labelT71.TabIndex = 1495;
			this.labelT71.Text = "  预提费用";
			this.labelT71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS18
			// 
			this.editBoxQMS18.IsModified = false;
			this.editBoxQMS18.KeyUpDownIndex = 23;
			this.editBoxQMS18.Location = new System.Drawing.Point(372, 296);
			this.editBoxQMS18.Name = "editBoxQMS18";
			this.editBoxQMS18.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS18.TabIndex = 15;
			// 
			// editBoxNCS18
			// 
			this.editBoxNCS18.IsModified = false;
			this.editBoxNCS18.KeyUpDownIndex = 4;
			this.editBoxNCS18.Location = new System.Drawing.Point(252, 296);
			this.editBoxNCS18.Name = "editBoxNCS18";
			this.editBoxNCS18.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS18.TabIndex = 14;
			// 
			// editBoxQMS9
			// 
			this.editBoxQMS9.IsModified = false;
			this.editBoxQMS9.KeyUpDownIndex = 22;
			this.editBoxQMS9.Location = new System.Drawing.Point(372, 254);
			this.editBoxQMS9.Name = "editBoxQMS9";
			this.editBoxQMS9.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS9.TabIndex = 11;
			// 
			// editBoxNCS9
			// 
			this.editBoxNCS9.IsModified = false;
			this.editBoxNCS9.KeyUpDownIndex = 3;
			this.editBoxNCS9.Location = new System.Drawing.Point(252, 254);
			this.editBoxNCS9.Name = "editBoxNCS9";
			this.editBoxNCS9.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS9.TabIndex = 10;
			// 
			// label30
			// 
			this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label30.Location = new System.Drawing.Point(728, 296);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(32, 21);
			this.label30.TabIndex = 1494;
			this.label30.Text = "74";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label35
			// 
			this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label35.Location = new System.Drawing.Point(728, 254);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(32, 21);
			this.label35.TabIndex = 1493;
			this.label35.Text = "71";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT74
			// 
			this.labelT74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT74.Location = new System.Drawing.Point(492, 296);
			this.labelT74.Name = "labelT74";
			this.labelT74.Size = new System.Drawing.Size(236, 21);
			this.labelT74.TabIndex = 1492;
			this.labelT74.Text = "  一年内到期的长期负债";
			this.labelT74.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label55
			// 
			this.label55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label55.Location = new System.Drawing.Point(216, 296);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(36, 21);
			this.label55.TabIndex = 1491;
			this.label55.Text = "18";
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label57
			// 
			this.label57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label57.Location = new System.Drawing.Point(216, 254);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(36, 21);
			this.label57.TabIndex = 1490;
			this.label57.Text = "9";
			this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT9
			// 
			this.labelT9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT9.Location = new System.Drawing.Point(24, 254);
			this.labelT9.Name = "labelT9";
			this.labelT9.Size = new System.Drawing.Size(192, 21);
			this.labelT9.TabIndex = 1489;
			this.labelT9.Text = "  待摊费用";
			this.labelT9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBoxQMS80
			// 
			this.editBoxQMS80.IsModified = false;
			this.editBoxQMS80.KeyUpDownIndex = 65;
			this.editBoxQMS80.Location = new System.Drawing.Point(880, 338);
			this.editBoxQMS80.Name = "editBoxQMS80";
			this.editBoxQMS80.ReadOnly = true;
			this.editBoxQMS80.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS80.TabIndex = 1508;
			// 
			// editBoxNCS80
			// 
			this.editBoxNCS80.IsModified = false;
			this.editBoxNCS80.KeyUpDownIndex = 43;
			this.editBoxNCS80.Location = new System.Drawing.Point(760, 338);
			this.editBoxNCS80.Name = "editBoxNCS80";
			this.editBoxNCS80.ReadOnly = true;
			this.editBoxNCS80.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS80.TabIndex = 1507;
			// 
			// label62
			// 
			this.label62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label62.Location = new System.Drawing.Point(728, 338);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(32, 21);
			this.label62.TabIndex = 1512;
			this.label62.Text = "80";
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT80
			// 
			this.labelT80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT80.Location = new System.Drawing.Point(492, 338);
			this.labelT80.Name = "labelT80";
			this.labelT80.Size = new System.Drawing.Size(236, 21);
			this.labelT80.TabIndex = 1511;
			this.labelT80.Text = "流动负债合计";
			this.labelT80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label66
			// 
			this.label66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label66.Location = new System.Drawing.Point(216, 338);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(36, 21);
			this.label66.TabIndex = 1510;
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label69
			// 
			this.label69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label69.Location = new System.Drawing.Point(24, 338);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(192, 21);
			this.label69.TabIndex = 1509;
			this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label42
			// 
			this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label42.Location = new System.Drawing.Point(880, 695);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(120, 21);
			this.label42.TabIndex = 1552;
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label59
			// 
			this.label59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label59.Location = new System.Drawing.Point(760, 695);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(120, 21);
			this.label59.TabIndex = 1551;
			this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label67
			// 
			this.label67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label67.Location = new System.Drawing.Point(216, 716);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(36, 21);
			this.label67.TabIndex = 1550;
			this.label67.Text = "60";
			this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label73
			// 
			this.label73.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label73.Location = new System.Drawing.Point(728, 716);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(32, 21);
			this.label73.TabIndex = 1549;
			this.label73.Text = "120";
			this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label79
			// 
			this.label79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label79.Location = new System.Drawing.Point(728, 695);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(32, 21);
			this.label79.TabIndex = 1548;
			this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQMS60
			// 
			this.editBoxQMS60.IsModified = false;
			this.editBoxQMS60.KeyUpDownIndex = 35;
			this.editBoxQMS60.Location = new System.Drawing.Point(372, 716);
			this.editBoxQMS60.Name = "editBoxQMS60";
			this.editBoxQMS60.ReadOnly = true;
			this.editBoxQMS60.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS60.TabIndex = 1534;
			// 
			// editBoxNCS60
			// 
			this.editBoxNCS60.IsModified = false;
			this.editBoxNCS60.KeyUpDownIndex = 16;
			this.editBoxNCS60.Location = new System.Drawing.Point(252, 716);
			this.editBoxNCS60.Name = "editBoxNCS60";
			this.editBoxNCS60.ReadOnly = true;
			this.editBoxNCS60.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS60.TabIndex = 1533;
			// 
			// label81
			// 
			this.label81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label81.Location = new System.Drawing.Point(728, 674);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(32, 21);
			this.label81.TabIndex = 1547;
			this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT120
			// 
			this.labelT120.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT120.Location = new System.Drawing.Point(492, 716);
			this.labelT120.Name = "labelT120";
			this.labelT120.Size = new System.Drawing.Size(236, 21);
			this.labelT120.TabIndex = 1546;
			this.labelT120.Text = "负债和净资产合计";
			this.labelT120.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label84
			// 
			this.label84.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label84.Location = new System.Drawing.Point(216, 695);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(36, 21);
			this.label84.TabIndex = 1545;
			this.label84.Text = "51";
			this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQMS120
			// 
			this.editBoxQMS120.IsModified = false;
			this.editBoxQMS120.KeyUpDownIndex = 74;
			this.editBoxQMS120.Location = new System.Drawing.Point(880, 716);
			this.editBoxQMS120.Name = "editBoxQMS120";
			this.editBoxQMS120.ReadOnly = true;
			this.editBoxQMS120.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS120.TabIndex = 1536;
			// 
			// editBoxNCS120
			// 
			this.editBoxNCS120.IsModified = false;
			this.editBoxNCS120.KeyUpDownIndex = 52;
			this.editBoxNCS120.Location = new System.Drawing.Point(760, 716);
			this.editBoxNCS120.Name = "editBoxNCS120";
			this.editBoxNCS120.ReadOnly = true;
			this.editBoxNCS120.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS120.TabIndex = 1535;
			// 
			// label85
			// 
			this.label85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label85.Location = new System.Drawing.Point(492, 695);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(236, 21);
			this.label85.TabIndex = 1544;
			this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label86
			// 
			this.label86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label86.Location = new System.Drawing.Point(492, 674);
			this.label86.Name = "label86";
			this.label86.Size = new System.Drawing.Size(236, 21);
			this.label86.TabIndex = 1543;
			this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label87
			// 
			this.label87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label87.Location = new System.Drawing.Point(216, 674);
			this.label87.Name = "label87";
			this.label87.Size = new System.Drawing.Size(36, 21);
			this.label87.TabIndex = 1542;
			this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelT60
			// 
			this.labelT60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT60.Location = new System.Drawing.Point(24, 716);
			this.labelT60.Name = "labelT60";
			this.labelT60.Size = new System.Drawing.Size(192, 21);
			this.labelT60.TabIndex = 1541;
			this.labelT60.Text = "资产合计";
			this.labelT60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT51
			// 
			this.labelT51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT51.Location = new System.Drawing.Point(24, 695);
			this.labelT51.Name = "labelT51";
			this.labelT51.Size = new System.Drawing.Size(192, 21);
			this.labelT51.TabIndex = 1540;
			this.labelT51.Text = "  受托代理资产";
			this.labelT51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label90
			// 
			this.label90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label90.Location = new System.Drawing.Point(24, 674);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(192, 21);
			this.label90.TabIndex = 1539;
			this.label90.Text = "受托代理资产：";
			this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label91
			// 
			this.label91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label91.Location = new System.Drawing.Point(216, 653);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(36, 21);
			this.label91.TabIndex = 1528;
			this.label91.Text = "41";
			this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label92
			// 
			this.label92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label92.Location = new System.Drawing.Point(728, 653);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(32, 21);
			this.label92.TabIndex = 1527;
			this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label93
			// 
			this.label93.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label93.Location = new System.Drawing.Point(728, 632);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(32, 21);
			this.label93.TabIndex = 1526;
			this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQMS41
			// 
			this.editBoxQMS41.IsModified = false;
			this.editBoxQMS41.KeyUpDownIndex = 35;
			this.editBoxQMS41.Location = new System.Drawing.Point(372, 653);
			this.editBoxQMS41.Name = "editBoxQMS41";
			this.editBoxQMS41.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS41.TabIndex = 33;
			// 
			// editBoxNCS41
			// 
			this.editBoxNCS41.IsModified = false;
			this.editBoxNCS41.KeyUpDownIndex = 16;
			this.editBoxNCS41.Location = new System.Drawing.Point(252, 653);
			this.editBoxNCS41.Name = "editBoxNCS41";
			this.editBoxNCS41.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS41.TabIndex = 32;
			// 
			// label95
			// 
			this.label95.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label95.Location = new System.Drawing.Point(492, 653);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(236, 21);
			this.label95.TabIndex = 1525;
			this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label97
			// 
			this.label97.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label97.Location = new System.Drawing.Point(216, 632);
			this.label97.Name = "label97";
			this.label97.Size = new System.Drawing.Size(36, 21);
			this.label97.TabIndex = 1524;
			this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label98
			// 
			this.label98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label98.Location = new System.Drawing.Point(492, 632);
			this.label98.Name = "label98";
			this.label98.Size = new System.Drawing.Size(236, 21);
			this.label98.TabIndex = 1523;
			this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelT41
			// 
			this.labelT41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelT41.Location = new System.Drawing.Point(24, 653);
			this.labelT41.Name = "labelT41";
			this.labelT41.Size = new System.Drawing.Size(192, 21);
			this.labelT41.TabIndex = 1522;
			this.labelT41.Text = "  无形资产";
			this.labelT41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label101
			// 
			this.label101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label101.Location = new System.Drawing.Point(24, 632);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(192, 21);
			this.label101.TabIndex = 1521;
			this.label101.Text = "无形资产：";
			this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label108
			// 
			this.label108.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label108.Location = new System.Drawing.Point(880, 674);
			this.label108.Name = "label108";
			this.label108.Size = new System.Drawing.Size(120, 21);
			this.label108.TabIndex = 1554;
			this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label113
			// 
			this.label113.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label113.Location = new System.Drawing.Point(760, 674);
			this.label113.Name = "label113";
			this.label113.Size = new System.Drawing.Size(120, 21);
			this.label113.TabIndex = 1553;
			this.label113.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label114
			// 
			this.label114.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label114.Location = new System.Drawing.Point(880, 632);
			this.label114.Name = "label114";
			this.label114.Size = new System.Drawing.Size(120, 21);
			this.label114.TabIndex = 1556;
			this.label114.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label115
			// 
			this.label115.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label115.Location = new System.Drawing.Point(760, 632);
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size(120, 21);
			this.label115.TabIndex = 1555;
			this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label120
			// 
			this.label120.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label120.Location = new System.Drawing.Point(880, 653);
			this.label120.Name = "label120";
			this.label120.Size = new System.Drawing.Size(120, 21);
			this.label120.TabIndex = 1558;
			this.label120.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label121
			// 
			this.label121.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label121.Location = new System.Drawing.Point(760, 653);
			this.label121.Name = "label121";
			this.label121.Size = new System.Drawing.Size(120, 21);
			this.label121.TabIndex = 1557;
			this.label121.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label122
			// 
			this.label122.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label122.Location = new System.Drawing.Point(880, 527);
			this.label122.Name = "label122";
			this.label122.Size = new System.Drawing.Size(120, 21);
			this.label122.TabIndex = 1560;
			this.label122.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label123
			// 
			this.label123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label123.Location = new System.Drawing.Point(760, 527);
			this.label123.Name = "label123";
			this.label123.Size = new System.Drawing.Size(120, 21);
			this.label123.TabIndex = 1559;
			this.label123.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label124
			// 
			this.label124.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label124.Location = new System.Drawing.Point(372, 338);
			this.label124.Name = "label124";
			this.label124.Size = new System.Drawing.Size(120, 21);
			this.label124.TabIndex = 1564;
			this.label124.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label125
			// 
			this.label125.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label125.Location = new System.Drawing.Point(252, 338);
			this.label125.Name = "label125";
			this.label125.Size = new System.Drawing.Size(120, 21);
			this.label125.TabIndex = 1563;
			this.label125.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label126
			// 
			this.label126.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label126.Location = new System.Drawing.Point(372, 632);
			this.label126.Name = "label126";
			this.label126.Size = new System.Drawing.Size(120, 21);
			this.label126.TabIndex = 1566;
			this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label127
			// 
			this.label127.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label127.Location = new System.Drawing.Point(252, 632);
			this.label127.Name = "label127";
			this.label127.Size = new System.Drawing.Size(120, 21);
			this.label127.TabIndex = 1565;
			this.label127.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label128
			// 
			this.label128.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label128.Location = new System.Drawing.Point(372, 674);
			this.label128.Name = "label128";
			this.label128.Size = new System.Drawing.Size(120, 21);
			this.label128.TabIndex = 1568;
			this.label128.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label129
			// 
			this.label129.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label129.Location = new System.Drawing.Point(252, 674);
			this.label129.Name = "label129";
			this.label129.Size = new System.Drawing.Size(120, 21);
			this.label129.TabIndex = 1567;
			this.label129.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// editBoxQMS51
			// 
			this.editBoxQMS51.IsModified = false;
			this.editBoxQMS51.KeyUpDownIndex = 35;
			this.editBoxQMS51.Location = new System.Drawing.Point(372, 695);
			this.editBoxQMS51.Name = "editBoxQMS51";
			this.editBoxQMS51.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS51.TabIndex = 35;
			// 
			// editBoxNCS51
			// 
			this.editBoxNCS51.IsModified = false;
			this.editBoxNCS51.KeyUpDownIndex = 16;
			this.editBoxNCS51.Location = new System.Drawing.Point(252, 695);
			this.editBoxNCS51.Name = "editBoxNCS51";
			this.editBoxNCS51.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS51.TabIndex = 34;
			// 
			// editBoxQMS91
			// 
			this.editBoxQMS91.IsModified = false;
			this.editBoxQMS91.KeyUpDownIndex = 35;
			this.editBoxQMS91.Location = new System.Drawing.Point(880, 485);
			this.editBoxQMS91.Name = "editBoxQMS91";
			this.editBoxQMS91.Size = new System.Drawing.Size(120, 21);
			this.editBoxQMS91.TabIndex = 61;
			// 
			// editBoxNCS91
			// 
			this.editBoxNCS91.IsModified = false;
			this.editBoxNCS91.KeyUpDownIndex = 16;
			this.editBoxNCS91.Location = new System.Drawing.Point(760, 485);
			this.editBoxNCS91.Name = "editBoxNCS91";
			this.editBoxNCS91.Size = new System.Drawing.Size(120, 21);
			this.editBoxNCS91.TabIndex = 60;
			// 
			// labelCASignContent
			// 
			this.labelCASignContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelCASignContent.Location = new System.Drawing.Point(104, 744);
			this.labelCASignContent.Name = "labelCASignContent";
			this.labelCASignContent.Size = new System.Drawing.Size(896, 48);
			this.labelCASignContent.TabIndex = 2115;
			this.labelCASignContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCASignTitle
			// 
			this.labelCASignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelCASignTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelCASignTitle.Location = new System.Drawing.Point(24, 744);
			this.labelCASignTitle.Name = "labelCASignTitle";
			this.labelCASignTitle.Size = new System.Drawing.Size(80, 48);
			this.labelCASignTitle.TabIndex = 2114;
			this.labelCASignTitle.Text = "电子签名串";
			this.labelCASignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dateTimePickerSsq
			// 
			this.dateTimePickerSsq.Location = new System.Drawing.Point(456, 42);
			this.dateTimePickerSsq.Name = "dateTimePickerSsq";
			this.dateTimePickerSsq.Size = new System.Drawing.Size(119, 21);
			this.dateTimePickerSsq.TabIndex = 2116;
			this.dateTimePickerSsq.ValueChanged += new System.EventHandler(this.dateTimePickerSsq_ValueChanged);
			// 
			// UserControlZCFZB
			// 
			this.DockPadding.Bottom = 18;
			this.DockPadding.Left = 8;
			this.DockPadding.Right = 16;
			this.DockPadding.Top = 8;
			this.Name = "UserControlZCFZB";
			this.Size = new System.Drawing.Size(1048, 840);
			this.panelContent.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
