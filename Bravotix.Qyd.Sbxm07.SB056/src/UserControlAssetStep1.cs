/*
 * Shows a fixed page of Chinese-language tax policy text on accelerated depreciation of fixed
 * assets. A bold title is docked at the top, and 37 labels are stacked 16 pixels apart from y=48
 * to y=624 (48 + 36 × 16). A UserControlIndustry panel follows at y=648. InitializeComponent
 * creates and places every label and the panel, and the constructor then nests a second
 * UserControlIndustry inside that panel. A static Instance property hands out one shared copy of
 * the control, created on first read, and the Load handler does no work.
 */
using System;
using System.Windows.Forms;

namespace Bravotix.Qyd.Sbxm07.SB056
{
    /// <summary>
    /// 固定资产加速折旧优惠明细表用户空间
    /// </summary>
    public class UserControlAssetStep1 : UserControl
    {
        /// <summary>
        /// 标题
        /// </summary>
        private System.Windows.Forms.Label labelRTF101;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF102;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF103;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF104;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF105;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF106;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF107;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF108;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF109;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF110;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF111;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF112;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF113;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF114;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF115;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF116;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF117;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF118;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF119;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF120;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF121;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF122;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF123;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF124;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF125;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF126;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF127;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF128;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF129;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF130;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF131;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF132;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF133;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF134;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF135;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF136;
        /// <summary>
        /// 文本
        /// </summary>
        private System.Windows.Forms.Label labelRTF137;
        /// <summary>
        /// 明细表标题
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// 明细表
        /// </summary>
        private UserControlIndustry panel1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserControlAssetStep1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This local variable hides the field of the same name. The field is the outer panel
            // created in InitializeComponent, and the local is a new inner UserControlIndustry
            // that becomes its child. The constructor must run InitializeComponent first, because
            // this.panel1 is null until that call and the Add on the next line would throw.
            UserControlIndustry panel1 = new UserControlIndustry();
            this.panel1.Controls.Add(panel1);
            // Puts the inner control at the top-left corner of the outer panel's client area, so
            // its content starts right under the last text label.
            panel1.Location = new System.Drawing.Point(0, 0);
            // The outer panel is 624 by 1960 pixels. With AutoScroll on, it shows scroll bars
            // whenever the nested control reaches past that area, instead of cutting it off. The
            // whole control is 2616 pixels tall, which is 648 + 1960 + 8, so the panel fits below
            // the text.
            this.panel1.AutoScroll = true;
        }
        /// <summary>
        /// 功能实例
        /// </summary>
        private static UserControlAssetStep1 instance = null;

        /// <summary>
        /// 功能实例
        /// </summary>
        public static UserControlAssetStep1 Instance
        {
            // The first read builds the control. Every later read returns that same object until
            // the setter replaces it.
            get
            {
                // Only a null field causes a new control to be built. Setting Instance to null
                // therefore makes the next read build a fresh one.
                if (instance == null) instance = new UserControlAssetStep1();
                return instance;
            }
            // Replaces the shared copy that every later read returns. In Windows Forms a control
            // has only one parent, so adding the shared copy to a new container moves it out of
            // the old one.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true when Dispose() is called directly and false when called
            // from the finalizer. Only the direct path touches other managed objects.
            if (disposing)
            {
                // The components field starts as null, and none of the shown code assigns it, so
                // this branch runs only if a component container is set up.
                if (components != null)
                    components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control can free its window
            // handle and child controls. The static instance field is not cleared here, so
            // Instance keeps returning this object after it is disposed, until the setter replaces
            // it.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new UserControlIndustry();
            this.labelRTF101 = new System.Windows.Forms.Label();
            this.labelRTF102 = new System.Windows.Forms.Label();
            this.labelRTF103 = new System.Windows.Forms.Label();
            this.labelRTF104 = new System.Windows.Forms.Label();
            this.labelRTF105 = new System.Windows.Forms.Label();
            this.labelRTF106 = new System.Windows.Forms.Label();
            this.labelRTF107 = new System.Windows.Forms.Label();
            this.labelRTF108 = new System.Windows.Forms.Label();
            this.labelRTF109 = new System.Windows.Forms.Label();
            this.labelRTF110 = new System.Windows.Forms.Label();
            this.labelRTF111 = new System.Windows.Forms.Label();
            this.labelRTF112 = new System.Windows.Forms.Label();
            this.labelRTF113 = new System.Windows.Forms.Label();
            this.labelRTF114 = new System.Windows.Forms.Label();
            this.labelRTF115 = new System.Windows.Forms.Label();
            this.labelRTF116 = new System.Windows.Forms.Label();
            this.labelRTF117 = new System.Windows.Forms.Label();
            this.labelRTF118 = new System.Windows.Forms.Label();
            this.labelRTF119 = new System.Windows.Forms.Label();
            this.labelRTF120 = new System.Windows.Forms.Label();
            this.labelRTF121 = new System.Windows.Forms.Label();
            this.labelRTF122 = new System.Windows.Forms.Label();
            this.labelRTF123 = new System.Windows.Forms.Label();
            this.labelRTF124 = new System.Windows.Forms.Label();
            this.labelRTF125 = new System.Windows.Forms.Label();
            this.labelRTF126 = new System.Windows.Forms.Label();
            this.labelRTF127 = new System.Windows.Forms.Label();
            this.labelRTF128 = new System.Windows.Forms.Label();
            this.labelRTF129 = new System.Windows.Forms.Label();
            this.labelRTF130 = new System.Windows.Forms.Label();
            this.labelRTF131 = new System.Windows.Forms.Label();
            this.labelRTF132 = new System.Windows.Forms.Label();
            this.labelRTF133 = new System.Windows.Forms.Label();
            this.labelRTF134 = new System.Windows.Forms.Label();
            this.labelRTF135 = new System.Windows.Forms.Label();
            this.labelRTF136 = new System.Windows.Forms.Label();
            this.labelRTF137 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(868, 32);
            this.label1.TabIndex = 44;
            this.label1.Text = "固定资产加速折旧企业所得税优惠政策";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(136, 648);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 1960);
            this.panel1.TabIndex = 45;
            // 
            // labelRTF101
            // 
            this.labelRTF101.Location = new System.Drawing.Point(16, 48);
            this.labelRTF101.Name = "labelRTF101";
            this.labelRTF101.Size = new System.Drawing.Size(838, 16);
            this.labelRTF101.TabIndex = 36;
            this.labelRTF101.Text = "    为落实国务院完善固定资产加速折旧政策，促进企业技术改造，支持创业创新，2014年" +
    "至2015年财政部、国家税务总局陆续下发了相关的企业所";
            // 
            // labelRTF102
            // 
            this.labelRTF102.Location = new System.Drawing.Point(16, 64);
            this.labelRTF102.Name = "labelRTF102";
            this.labelRTF102.Size = new System.Drawing.Size(838, 16);
            this.labelRTF102.TabIndex = 35;
            this.labelRTF102.Text = "得税优惠政策，具体如下：\n";
            // 
            // labelRTF103
            // 
            this.labelRTF103.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF103.Location = new System.Drawing.Point(16, 80);
            this.labelRTF103.Name = "labelRTF103";
            this.labelRTF103.Size = new System.Drawing.Size(838, 16);
            this.labelRTF103.TabIndex = 34;
            this.labelRTF103.Text = "    一、财税〔2014〕75号文件和国家税务总局公告2014年第64号文件有关内容\n";
            // 
            // labelRTF104
            // 
            this.labelRTF104.Location = new System.Drawing.Point(16, 96);
            this.labelRTF104.Name = "labelRTF104";
            this.labelRTF104.Size = new System.Drawing.Size(838, 16);
            this.labelRTF104.TabIndex = 33;
            this.labelRTF104.Text = "    根据《财政部国家税务总局关于完善固定资产加速折旧企业所得税政策的通知》(财" +
    "税〔2014〕75号)、《国家税务总局关于固定资产加速折旧税收政";
            // 
            // labelRTF105
            // 
            this.labelRTF105.Location = new System.Drawing.Point(16, 112);
            this.labelRTF105.Name = "labelRTF105";
            this.labelRTF105.Size = new System.Drawing.Size(838, 16);
            this.labelRTF105.TabIndex = 32;
            this.labelRTF105.Text = "策有关问题的公告》(国家税务总局公告2014年第64号)的规定，完善固定资产加速折旧政" +
    "策企业所得税政策包含以下主要内容：\n";
            // 
            // labelRTF106
            // 
            this.labelRTF106.Location = new System.Drawing.Point(16, 128);
            this.labelRTF106.Name = "labelRTF106";
            this.labelRTF106.Size = new System.Drawing.Size(838, 16);
            this.labelRTF106.TabIndex = 31;
            this.labelRTF106.Text = "    \u3000\u3000（一）六大行业固定资产加速折旧政策\n";
            // 
            // labelRTF107
            // 
            this.labelRTF107.Location = new System.Drawing.Point(16, 144);
            this.labelRTF107.Name = "labelRTF107";
            this.labelRTF107.Size = new System.Drawing.Size(838, 16);
            this.labelRTF107.TabIndex = 30;
            this.labelRTF107.Text = "    对生物药品制造业，专用设备制造业，铁路、船舶、航空航天和其他运输设备制造业，" +
    "计算机、通信和其他电子设备制造业，仪器仪表制造业，信";
            // 
            // labelRTF108
            // 
            this.labelRTF108.Location = new System.Drawing.Point(16, 160);
            this.labelRTF108.Name = "labelRTF108";
            this.labelRTF108.Size = new System.Drawing.Size(838, 16);
            this.labelRTF108.TabIndex = 29;
            this.labelRTF108.Text = "息传输、软件和信息技术服务业等六大行业的企业，2014年1月1日后新购进的固定资产" +
    "，可以缩短折旧年限或采取加速折旧的方法。\n";
            // 
            // labelRTF109
            // 
            this.labelRTF109.Location = new System.Drawing.Point(16, 176);
            this.labelRTF109.Name = "labelRTF109";
            this.labelRTF109.Size = new System.Drawing.Size(838, 16);
            this.labelRTF109.TabIndex = 28;
            this.labelRTF109.Text = "    对上述六大行业的小型微利企业2014年1月1日后新购进的研发和生产经营共用的仪器" +
    "、设备，单位价值不超过100万元的，允许一次性计入当期成本";
            // 
            // labelRTF110
            // 
            this.labelRTF110.Location = new System.Drawing.Point(16, 192);
            this.labelRTF110.Name = "labelRTF110";
            this.labelRTF110.Size = new System.Drawing.Size(838, 16);
            this.labelRTF110.TabIndex = 27;
            this.labelRTF110.Text = "费用在计算应纳税所得额时扣除，不再分年度计算折旧\n";
            // 
            // labelRTF111
            // 
            this.labelRTF111.Location = new System.Drawing.Point(16, 208);
            this.labelRTF111.Name = "labelRTF111";
            this.labelRTF111.Size = new System.Drawing.Size(838, 16);
            this.labelRTF111.TabIndex = 26;
            this.labelRTF111.Text = "    六大行业按照国家统计局《国民经济行业分类与代码（GB/4754-2011）》确定。今后" +
    "国家有关部门更新国民经济行业分类与代码，从其规定。\n";
            // 
            // labelRTF112
            // 
            this.labelRTF112.Location = new System.Drawing.Point(16, 224);
            this.labelRTF112.Name = "labelRTF112";
            this.labelRTF112.Size = new System.Drawing.Size(838, 16);
            this.labelRTF112.TabIndex = 25;
            this.labelRTF112.Text = "    六大行业企业是指以上述行业业务为主营业务，其固定资产投入使用当年主营业务收" +
    "入占企业收入总额50%（不含）以上的企业。所称收入总额，是";
            // 
            // labelRTF113
            // 
            this.labelRTF113.Location = new System.Drawing.Point(16, 240);
            this.labelRTF113.Name = "labelRTF113";
            this.labelRTF113.Size = new System.Drawing.Size(838, 16);
            this.labelRTF113.TabIndex = 24;
            this.labelRTF113.Text = "指企业所得税法第六条规定的收入总额。\n";
            // 
            // labelRTF114
            // 
            this.labelRTF114.Location = new System.Drawing.Point(16, 256);
            this.labelRTF114.Name = "labelRTF114";
            this.labelRTF114.Size = new System.Drawing.Size(838, 16);
            this.labelRTF114.TabIndex = 23;
            this.labelRTF114.Text = "    \u3000\u3000六大行业固定资产的范围，包括1、房屋、建筑物；2、飞机、火车、轮船、机" +
    "器、机械和其他生产设备；3、与生产经营活动有关的器具、工具、家具";
            // 
            // labelRTF115
            // 
            this.labelRTF115.Location = new System.Drawing.Point(16, 272);
            this.labelRTF115.Name = "labelRTF115";
            this.labelRTF115.Size = new System.Drawing.Size(838, 16);
            this.labelRTF115.TabIndex = 22;
            this.labelRTF115.Text = "等；4、飞机、火车、轮船以外的运输工具；5、电子设备。\n";
            // 
            // labelRTF116
            // 
            this.labelRTF116.Location = new System.Drawing.Point(16, 288);
            this.labelRTF116.Name = "labelRTF116";
            this.labelRTF116.Size = new System.Drawing.Size(838, 16);
            this.labelRTF116.TabIndex = 21;
            this.labelRTF116.Text = "    \u3000\u3000（二）所有行业固定资产加速折旧政策\n";
            // 
            // labelRTF117
            // 
            this.labelRTF117.Location = new System.Drawing.Point(16, 304);
            this.labelRTF117.Name = "labelRTF117";
            this.labelRTF117.Size = new System.Drawing.Size(838, 16);
            this.labelRTF117.TabIndex = 20;
            this.labelRTF117.Text = "    1．对所有行业企业2014年1月1日后新购进的专门用于研发的仪器、设备，单位价值" +
    "不超过100万元的，允许一次性计入当期成本费用在计算应纳税所";
            // 
            // labelRTF118
            // 
            this.labelRTF118.Location = new System.Drawing.Point(16, 320);
            this.labelRTF118.Name = "labelRTF118";
            this.labelRTF118.Size = new System.Drawing.Size(838, 16);
            this.labelRTF118.TabIndex = 19;
            this.labelRTF118.Text = "得额时扣除，不再分年度计算折旧；单位价值超过100万元的，可以缩短折旧年限或采取" +
    "加速折旧的方法。\n";
            // 
            // labelRTF119
            // 
            this.labelRTF119.Location = new System.Drawing.Point(16, 336);
            this.labelRTF119.Name = "labelRTF119";
            this.labelRTF119.Size = new System.Drawing.Size(838, 16);
            this.labelRTF119.TabIndex = 18;
            this.labelRTF119.Text = "    \u3000\u30002．企业持有的固定资产，单位价值不超过5000元的，可以一次性在计算应纳" +
    "税所得额时扣除。企业在2013年12月31日前持有的单位价值不超过5000元";
            // 
            // labelRTF120
            // 
            this.labelRTF120.Location = new System.Drawing.Point(16, 352);
            this.labelRTF120.Name = "labelRTF120";
            this.labelRTF120.Size = new System.Drawing.Size(838, 16);
            this.labelRTF120.TabIndex = 17;
            this.labelRTF120.Text = "的固定资产，其折余价值部分，2014年1月1日以后可以一次性在计算应纳税所得额时扣" +
    "除。\n";
            // 
            // labelRTF121
            // 
            this.labelRTF121.Location = new System.Drawing.Point(16, 368);
            this.labelRTF121.Name = "labelRTF121";
            this.labelRTF121.Size = new System.Drawing.Size(838, 16);
            this.labelRTF121.TabIndex = 16;
            this.labelRTF121.Text = "    \u3000\u3000（三）申报要求\n";
            // 
            // labelRTF122
            // 
            this.labelRTF122.Location = new System.Drawing.Point(16, 384);
            this.labelRTF122.Name = "labelRTF122";
            this.labelRTF122.Size = new System.Drawing.Size(838, 16);
            this.labelRTF122.TabIndex = 15;
            this.labelRTF122.Text = "    为使政策及时落地，本市查帐征收的居民企业在预缴时就可以享受加速折旧政策。企" +
    "业根据固定资产加速折旧税收政策内容，在预缴申报时，企业合";
            // 
            // labelRTF123
            // 
            this.labelRTF123.Location = new System.Drawing.Point(16, 400);
            this.labelRTF123.Name = "labelRTF123";
            this.labelRTF123.Size = new System.Drawing.Size(838, 16);
            this.labelRTF123.TabIndex = 14;
            this.labelRTF123.Text = "理预估主营业务收入占收入总额的比重数据达到50%（不含）以上比例，可先行享受。到" +
    "年底时如果不符合规定比例，则在汇算清缴时一并进行纳税调整。\n";
            // 
            // labelRTF124
            // 
            this.labelRTF124.Location = new System.Drawing.Point(16, 416);
            this.labelRTF124.Name = "labelRTF124";
            this.labelRTF124.Size = new System.Drawing.Size(838, 16);
            this.labelRTF124.TabIndex = 13;
            this.labelRTF124.Text = "    符合优惠政策条件并享受此项优惠政策的企业，必须在季度预缴申报时，准确填报《" +
    "固定资产加速折旧(扣除)预缴情况统计表》，且企业应将购进固";
            // 
            // labelRTF125
            // 
            this.labelRTF125.Location = new System.Drawing.Point(16, 432);
            this.labelRTF125.Name = "labelRTF125";
            this.labelRTF125.Size = new System.Drawing.Size(838, 16);
            this.labelRTF125.TabIndex = 12;
            this.labelRTF125.Text = "定资产的发票、记账凭证等有关凭证、凭据（购入已使用过的固定资产，应提供已使用" +
    "年限的相关说明）等资料留存备查，并应建立台账，准确核算税法";
            // 
            // labelRTF126
            // 
            this.labelRTF126.Location = new System.Drawing.Point(16, 448);
            this.labelRTF126.Name = "labelRTF126";
            this.labelRTF126.Size = new System.Drawing.Size(838, 16);
            this.labelRTF126.TabIndex = 11;
            this.labelRTF126.Text = "与会计差异情况。\n";
            // 
            // labelRTF127
            // 
            this.labelRTF127.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF127.Location = new System.Drawing.Point(16, 464);
            this.labelRTF127.Name = "labelRTF127";
            this.labelRTF127.Size = new System.Drawing.Size(838, 16);
            this.labelRTF127.TabIndex = 10;
            this.labelRTF127.Text = "    二、财税〔2015〕106号、国家税务总局公告2015年第79号文件有关内容\n";
            // 
            // labelRTF128
            // 
            this.labelRTF128.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF128.Location = new System.Drawing.Point(16, 480);
            this.labelRTF128.Name = "labelRTF128";
            this.labelRTF128.Size = new System.Drawing.Size(838, 16);
            this.labelRTF128.TabIndex = 9;
            this.labelRTF128.Text = "    （一）对轻工、纺织、机械、汽车等四个领域重点行业（具体范围见附件）的企业" +
    "2015年1月1日后新购进的固定资产，可由企业选择缩短";
            // 
            // labelRTF129
            // 
            this.labelRTF129.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF129.Location = new System.Drawing.Point(16, 496);
            this.labelRTF129.Name = "labelRTF129";
            this.labelRTF129.Size = new System.Drawing.Size(838, 16);
            this.labelRTF129.TabIndex = 8;
            this.labelRTF129.Text = "折旧年限或采取加速折旧的方法。\n";
            // 
            // labelRTF130
            // 
            this.labelRTF130.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF130.Location = new System.Drawing.Point(16, 512);
            this.labelRTF130.Name = "labelRTF130";
            this.labelRTF130.Size = new System.Drawing.Size(838, 16);
            this.labelRTF130.TabIndex = 7;
            this.labelRTF130.Text = "    （二）对上述行业的小型微利企业2015年1月1日后新购进的研发和生产经营共用" +
    "的仪器、设备，单位价值不超过100万元的，允许一次性";
            // 
            // labelRTF131
            // 
            this.labelRTF131.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF131.Location = new System.Drawing.Point(16, 528);
            this.labelRTF131.Name = "labelRTF131";
            this.labelRTF131.Size = new System.Drawing.Size(838, 16);
            this.labelRTF131.TabIndex = 6;
            this.labelRTF131.Text = "计入当期成本费用在计算应纳税所得额时扣除，不再分年度计算折旧；单位价值超过100" +
    "万元的，可由企业选择缩短折旧年限或采取加速折旧的";
            // 
            // labelRTF132
            // 
            this.labelRTF132.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF132.Location = new System.Drawing.Point(16, 544);
            this.labelRTF132.Name = "labelRTF132";
            this.labelRTF132.Size = new System.Drawing.Size(838, 16);
            this.labelRTF132.TabIndex = 5;
            this.labelRTF132.Text = "方法。\n";
            // 
            // labelRTF133
            // 
            this.labelRTF133.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF133.Location = new System.Drawing.Point(16, 560);
            this.labelRTF133.Name = "labelRTF133";
            this.labelRTF133.Size = new System.Drawing.Size(838, 16);
            this.labelRTF133.TabIndex = 4;
            this.labelRTF133.Text = "    （三）企业按本通知第一条、第二条规定缩短折旧年限的，最低折旧年限不得低于" +
    "企业所得税法实施条例第六十条规定折旧年限的60%；采";
            // 
            // labelRTF134
            // 
            this.labelRTF134.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF134.Location = new System.Drawing.Point(16, 576);
            this.labelRTF134.Name = "labelRTF134";
            this.labelRTF134.Size = new System.Drawing.Size(838, 16);
            this.labelRTF134.TabIndex = 3;
            this.labelRTF134.Text = "取加速折旧方法的，可采取双倍余额递减法或者年数总和法。\n";
            // 
            // labelRTF135
            // 
            this.labelRTF135.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF135.Location = new System.Drawing.Point(16, 592);
            this.labelRTF135.Name = "labelRTF135";
            this.labelRTF135.Size = new System.Drawing.Size(838, 16);
            this.labelRTF135.TabIndex = 2;
            this.labelRTF135.Text = "    按照企业所得税法及其实施条例有关规定，企业根据自身生产经营需要，也可选" +
    "择不实行加速折旧政策。\n";
            // 
            // labelRTF136
            // 
            this.labelRTF136.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF136.Location = new System.Drawing.Point(16, 608);
            this.labelRTF136.Name = "labelRTF136";
            this.labelRTF136.Size = new System.Drawing.Size(838, 16);
            this.labelRTF136.TabIndex = 1;
            this.labelRTF136.Text = "    （四）本通知自2015年1月1日起执行。2015年前3季度按本通知规定未能计算办理" +
    "的，统一在2015年第4季度预缴申报时享受优惠或2015年度";
            // 
            // labelRTF137
            // 
            this.labelRTF137.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRTF137.Location = new System.Drawing.Point(16, 624);
            this.labelRTF137.Name = "labelRTF137";
            this.labelRTF137.Size = new System.Drawing.Size(838, 16);
            this.labelRTF137.TabIndex = 0;
            this.labelRTF137.Text = "汇算清缴时办理。";
            // 
            // UserControlAssetStep1
            // 
            this.Controls.Add(this.labelRTF137);
            this.Controls.Add(this.labelRTF136);
            this.Controls.Add(this.labelRTF135);
            this.Controls.Add(this.labelRTF134);
            this.Controls.Add(this.labelRTF133);
            this.Controls.Add(this.labelRTF132);
            this.Controls.Add(this.labelRTF131);
            this.Controls.Add(this.labelRTF130);
            this.Controls.Add(this.labelRTF129);
            this.Controls.Add(this.labelRTF128);
            this.Controls.Add(this.labelRTF127);
            this.Controls.Add(this.labelRTF126);
            this.Controls.Add(this.labelRTF125);
            this.Controls.Add(this.labelRTF124);
            this.Controls.Add(this.labelRTF123);
            this.Controls.Add(this.labelRTF122);
            this.Controls.Add(this.labelRTF121);
            this.Controls.Add(this.labelRTF120);
            this.Controls.Add(this.labelRTF119);
            this.Controls.Add(this.labelRTF118);
            this.Controls.Add(this.labelRTF117);
            this.Controls.Add(this.labelRTF116);
            this.Controls.Add(this.labelRTF115);
            this.Controls.Add(this.labelRTF114);
            this.Controls.Add(this.labelRTF113);
            this.Controls.Add(this.labelRTF112);
            this.Controls.Add(this.labelRTF111);
            this.Controls.Add(this.labelRTF110);
            this.Controls.Add(this.labelRTF109);
            this.Controls.Add(this.labelRTF108);
            this.Controls.Add(this.labelRTF107);
            this.Controls.Add(this.labelRTF106);
            this.Controls.Add(this.labelRTF105);
            this.Controls.Add(this.labelRTF104);
            this.Controls.Add(this.labelRTF103);
            this.Controls.Add(this.labelRTF102);
            this.Controls.Add(this.labelRTF101);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "UserControlAssetStep1";
            this.Size = new System.Drawing.Size(868, 2616);
            this.Load += new System.EventHandler(this.UserControlAssetStep1_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void UserControlAssetStep1_Load(object sender, EventArgs e)
        {
        }
    }
}
