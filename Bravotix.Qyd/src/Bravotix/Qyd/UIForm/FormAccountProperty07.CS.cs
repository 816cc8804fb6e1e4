/*
 * Fills the tax-information tabs of an account property form from the data objects held on
 * Account: vehicle and vessel tax, property tax and land use tax lists, VAT opening and
 * year-to-date figures, opening pending-deduction data, preferential items, recognition flags and
 * prepaid amounts. Each Show method reads only Account and writes only its own controls, so the
 * methods do not depend on one another's order. Most of them first check a page-visible flag and
 * then a one-shot loaded flag, and set that flag before reading any data. Because of this, a later
 * call does nothing, even if the first call found no data. ShowJM, ShowRDBZ and ShowQTQCSJ have no
 * loaded flag; they clear their lists and rebuild them on each call. Lists shade every second row
 * through gridcolor.
 */
using System;
using System.Windows.Forms;
using Bravotix.Qyd.UIControl;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Manager;
using Bravotix.Qyd.Data.Hd07;

namespace Bravotix.Qyd.UIForm
{
	public partial class FormAccountProperty07 : System.Windows.Forms.Form
	{
		#region 征税信息
		/// <summary>
		/// Returns early when the page is hidden or was already filled. Otherwise it adds one row
		/// per CCSYS entry in array order, with CJHM as the first cell and twelve sub-items after
		/// it. These cells are positional, so their order must match the list view's column
		/// headers.
		/// </summary>
		private void ShowCcsys() 
		{
			if( !ShowCCSYSPage )
				return;
			if( bCCSYS )
				return;
			// The flag is set before the null check below, so if DJ_CCSYS07 or its CCSYS array is
			// null on the first call, the list stays empty for the life of the form.
			bCCSYS = true;//只加载一次
			//显示车船使用税
			if( Account.DJ_CCSYS07 != null && Account.DJ_CCSYS07.CCSYS != null )
			{
				listViewCcsys.Items.Clear();
				for( int i = 0; i < Account.DJ_CCSYS07.CCSYS.Length; i++ )
				{
					DJ_CCSYSRow ccsys = Account.DJ_CCSYS07.CCSYS[i];
					ListViewItem item = listViewCcsys.Items.Add( ccsys.CJHM );
					item.SubItems.Add(ccsys.YXQSRQ);
					item.SubItems.Add(ccsys.YXZZRQ);
					item.SubItems.Add(ccsys.ZSXMDM_MC);
					item.SubItems.Add(ccsys.ZSPMDM_MC);
					item.SubItems.Add(ccsys.CLZLDM_MC);
					item.SubItems.Add(ccsys.LQHGHRQ);
					item.SubItems.Add(ccsys.CLPH);
					item.SubItems.Add(ccsys.CZRS);
					item.SubItems.Add(ccsys.ZZZDW);
					item.SubItems.Add(ccsys.YNSE);
					item.SubItems.Add(ccsys.JMSE);
					item.SubItems.Add(ccsys.JMYYDM_MC);
					
					// Odd indices (1, 3, 5, …) are shaded. Items[i] is the row just added only
					// because the list was cleared above and exactly one row is added per pass.
					// Only the first cell's BackColor is set.
					if( i % 2 == 1 )
						listViewCcsys.Items[i].SubItems[0].BackColor = gridcolor;
				}
			}
		}

		/// <summary>
		/// Same one-shot pattern as ShowCcsys, here with one row per FCS entry. FQZH is the first
		/// cell and eight sub-items follow, one of which is derived from a code.
		/// </summary>
		private void ShowFcs() 
		{
			if( !ShowFCSPage )
				return;
			if( bFCS )
				return;
			bFCS = true;//只加载一次
			//显示已经签定的房产税
			if( Account.DJ_FCS07 != null && Account.DJ_FCS07.FCS != null )
			{
				listViewFcs.Items.Clear();
				for( int i = 0; i < Account.DJ_FCS07.FCS.Length; i++ )
				{
					DJ_FCSFCSRow fcs = Account.DJ_FCS07.FCS[i];
					ListViewItem item = listViewFcs.Items.Add(fcs.FQZH);
					item.SubItems.Add(fcs.ZSXMDM_MC);
					item.SubItems.Add(fcs.ZSPMDM_MC);
					item.SubItems.Add(fcs.FWJTDDZ);
					item.SubItems.Add(fcs.FWLY);
					// "0" and "1" map to fixed labels. Any other value, including null or an empty
					// string, falls to the default label, so every row still gets this cell and
					// later columns stay aligned.
					switch(fcs.FWJGHYT)
					{
						case "0":item.SubItems.Add("地上");break;
						case "1":item.SubItems.Add("地下工业用");break;
						default:item.SubItems.Add("地下商业用");break;
					}
					item.SubItems.Add(fcs.FWZMYZ);
					item.SubItems.Add(fcs.CZFCYZJE);
					item.SubItems.Add(fcs.YNSE);

					if( i % 2 == 1 )
						listViewFcs.Items[i].SubItems[0].BackColor = gridcolor;
				}
			}
		}

		/// <summary>
		/// Same one-shot pattern, with one row per TDSYS entry: ZSXMDM_MC first, then thirteen
		/// sub-items.
		/// </summary>
		private void ShowTdsys() 
		{
			if( !ShowTDSYSPage )
				return;
			if( bTDSYS )
				return;
			bTDSYS = true;//只加载一次
			//显示已经签定的土地使用税
			if( Account.DJ_TDSYS07 != null && Account.DJ_TDSYS07.TDSYS != null )
			{
				listViewTdsys.Items.Clear();
				for( int i = 0; i < Account.DJ_TDSYS07.TDSYS.Length; i++ )
				{
					DJ_TDSYSRow tdsys = Account.DJ_TDSYS07.TDSYS[i];
					ListViewItem item = listViewTdsys.Items.Add(tdsys.ZSXMDM_MC);
					item.SubItems.Add(tdsys.ZSPMDM_MC);
					item.SubItems.Add(tdsys.TDSYZH);
					item.SubItems.Add(tdsys.YXQSRQ);
					item.SubItems.Add(tdsys.YXZZRQ);
					item.SubItems.Add(tdsys.TDZLDZ);
					item.SubItems.Add(tdsys.TDYT);
					item.SubItems.Add(tdsys.TDMJ);
					item.SubItems.Add(tdsys.FDMSMJ);
					item.SubItems.Add(tdsys.YSTDMJ);
					item.SubItems.Add(tdsys.DWSE);
					item.SubItems.Add(tdsys.YNSE);
					item.SubItems.Add(tdsys.JMSE);
					item.SubItems.Add(tdsys.JMYYDM_MC);
					if( i % 2 == 1 )
						listViewTdsys.Items[i].SubItems[0].BackColor = gridcolor;
				}
				// A width of -2 tells a WinForms ListView to size the column to its header text.
				// It is applied only when land use data exists.
				listViewTdsys.Columns[0].Width = -2;
			}
		}

		/// <summary>
		/// Loads once. It shows the BYS figures in labels, puts the tax period in the group box
		/// title, then builds a fixed list of 38 rows from YBBNLJ and JZJTBNLJ. Every value passes
		/// through ParseDecimal, which has no catch around it here. A non-numeric value therefore
		/// throws and stops the rest of the filling, and the flag is already set, so there is no
		/// retry.
		/// </summary>
		private void ShowZsssbSqsj() 
		{			
			if( !ShowSQSJPage )
				return;
			if( bZsssbSqsj )
				return;
			bZsssbSqsj = true;//只加载一次			
			
			SB_ZZSSB zzssb = Account.SB_ZZSSB07;
			if( zzssb != null )
			{
				if( zzssb.BYS != null )
				{
					// When BYS is null these labels are not touched and keep whatever text they
					// had before.
					labelZzssbSqld.Text = ParseDecimal( zzssb.BYS.SQLDSE );
					labelZzssbQcwj.Text = ParseDecimal( zzssb.BYS.QCWJSE );
					labelZzssbZyjks.Text = ParseDecimal( zzssb.BYS.CKJKSTSE );
					labelZzssbBqyj.Text = ParseDecimal( zzssb.BYS.BQYJSE );
					labelZzssbFcyj.Text = ParseDecimal( zzssb.BYS.FCYJSE );
					labelZzssbZyjksyj.Text = ParseDecimal( zzssb.BYS.CKJKSYJSE );
					labelZzssbBqjnsq.Text = ParseDecimal( zzssb.BYS.BQJNSQYNSE );
					labelZzssbBqjnqs.Text = ParseDecimal( zzssb.BYS.BQJNQJSE );
					labelZzssbQcwjcb.Text = ParseDecimal( zzssb.BYS.QCWJCBSE );
					labelZzssbBqrkcb.Text = ParseDecimal( zzssb.BYS.BQRKCBSE );
					labelZzssbLjdj.Text = ParseDecimal( zzssb.BYS.DJHJ ); 
					labelNMLD2011.Text = ParseDecimal( zzssb.BYS.NMLD2011 );
				}
				// SSQS must match yyyyMMdd exactly; for example, "20110101" gives "2011年01月". If
				// SSQS is null or malformed, the exception is swallowed and the title keeps its
				// previous text, but the list below is still built.
				try{
					groupBoxSqld.Text = "一般增值税期初数据（" + DateTime.ParseExact(zzssb.SSQS,"yyyyMMdd",null).ToString("yyyy年MM月") + "）";
				}catch{}
				//显示自理简易申报
				listViewZzssbBnlj.Items.Clear();
				// Each row adds the general (YBBNLJ) value and then the immediate-refund
				// (JZJTBNLJ) value. Cells are positional, so a missing YBBNLJ is padded with a
				// blank cell further down.
				ListViewItem li = null;
				// All 38 row labels are added without any condition. If both YBBNLJ and JZJTBNLJ
				// are null, each row holds only its label cell.
				li = listViewZzssbBnlj.Items.Add("（一）按适用税率征税货物及劳务销售额" );
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.ZSHWJLWXSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.ZSHWJLWXSE ) );
				li = listViewZzssbBnlj.Items.Add("    其中：应税货物销售额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.YSHWXSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.YSHWXSE ) );
				li = listViewZzssbBnlj.Items.Add("          应税劳务销售额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.YSLWXSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.YSLWXSE ) );
				li = listViewZzssbBnlj.Items.Add("          纳税检查调整的销售额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.ZSHW_JCTZ ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.ZSHW_JCTZ ) );
				li = listViewZzssbBnlj.Items.Add("（二）按简易征收办法征税货物销售额" );
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.JYZSXXE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.JYZSXXE ) );
				li = listViewZzssbBnlj.Items.Add("    其中：纳税检查调整的销售额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.JYZSXXE_JCTZ ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.JYZSXXE_JCTZ ) );
				li = listViewZzssbBnlj.Items.Add("（三）免、抵、退办法出口货物销售额" );
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.MDTCKHWXSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.MDTCKHWXSE ) );
				li = listViewZzssbBnlj.Items.Add("（四）免税货物及劳务销售额" );
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.MSHWJLWXSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.MSHWJLWXSE ) );
				li = listViewZzssbBnlj.Items.Add("    其中：免税货物销售额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.MSHWXSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.MSHWXSE ) );
				li = listViewZzssbBnlj.Items.Add("          免税劳务销售额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.MSLWXSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.MSLWXSE ) );
				li = listViewZzssbBnlj.Items.Add("销项税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.XXSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.XXSE ) );
				li = listViewZzssbBnlj.Items.Add("进项税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.JXSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.JXSE ) );
				li = listViewZzssbBnlj.Items.Add("上期留抵税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.SQLDSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.SQLDSE ) );
				li = listViewZzssbBnlj.Items.Add("进项税额转出");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.JXSEZC ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.JXSEZC ) );
				li = listViewZzssbBnlj.Items.Add("免抵退货物应退税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.MDTHWYTSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.MDTHWYTSE ) );
				li = listViewZzssbBnlj.Items.Add("按适用税率计算的纳税检查应补缴税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.NSJCYBJSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.NSJCYBJSE ) );
				li = listViewZzssbBnlj.Items.Add("应抵扣税额合计");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.YDKSEHJ ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.YDKSEHJ ) );
				li = listViewZzssbBnlj.Items.Add("实际抵扣税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.SJDKSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.SJDKSE ) );
				li = listViewZzssbBnlj.Items.Add("应纳税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.YNSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.YNSE ) );
				li = listViewZzssbBnlj.Items.Add("期末留抵税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.QMLDSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.QMLDSE ) );
				li = listViewZzssbBnlj.Items.Add("简易征收办法计算的应纳税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.JYZSYNSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.JYZSYNSE ) );
				li = listViewZzssbBnlj.Items.Add("按简易征收办法计算的纳税检查应补缴税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.JYZSYBT_JCTZ ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.JYZSYBT_JCTZ ) );
				li = listViewZzssbBnlj.Items.Add("应纳税额减征额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.YNSEJZE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.YNSEJZE ) );
				li = listViewZzssbBnlj.Items.Add("应纳税额合计");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.YNSEHJ ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.YNSEHJ ) );
				li = listViewZzssbBnlj.Items.Add("期初未缴税额（多缴为负数）");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.QCWJSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.QCWJSE ) );
				li = listViewZzssbBnlj.Items.Add("实收出口开具专用缴款书退税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.SSCKTSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.SSCKTSE ) );
				li = listViewZzssbBnlj.Items.Add("本期已缴税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.BQYJSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.BQYJSE ) );
				li = listViewZzssbBnlj.Items.Add("其中：①分次预缴税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.YJSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.YJSE ) );
				li = listViewZzssbBnlj.Items.Add("      ②出口开具专用缴款书预缴税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.CKZYYJSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.CKZYYJSE ) );
				li = listViewZzssbBnlj.Items.Add("      ③本期缴纳上期应纳税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.BQJNSQYNSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.BQJNSQYNSE ) );
				li = listViewZzssbBnlj.Items.Add("      ④本期缴纳欠缴税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.BQJNQJSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.BQJNQJSE ) );
				li = listViewZzssbBnlj.Items.Add("期末未缴税额（多缴为负数）");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.QMWJSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.QMWJSE ) );
				li = listViewZzssbBnlj.Items.Add("其中：欠缴税额（≥0）");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.QJSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.QJSE ) );
				li = listViewZzssbBnlj.Items.Add("本期应补退税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.BQYBT ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.BQYBT ) );
				li = listViewZzssbBnlj.Items.Add("即征即退实际退税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.JZJTSJTSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.JZJTSJTSE ) );
				li = listViewZzssbBnlj.Items.Add("期初未缴查补税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.QCWJCBSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.QCWJCBSE ) );
				li = listViewZzssbBnlj.Items.Add("本期入库查补税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.BQRKCBSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.BQRKCBSE ) );
				li = listViewZzssbBnlj.Items.Add("期末未缴查补税额");
				if( zzssb.YBBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.YBBNLJ.QMWJCBSE ) );
				if( zzssb.JZJTBNLJ != null )
					li.SubItems.Add( ParseDecimal( zzssb.JZJTBNLJ.QMWJCBSE ) );
				// Keep the JZJTBNLJ values under their own column when YBBNLJ is missing.
				if( zzssb.YBBNLJ == null && zzssb.JZJTBNLJ != null )
					foreach( ListViewItem row in listViewZzssbBnlj.Items )
						row.SubItems.Insert( 1, new ListViewItem.ListViewSubItem( row, "" ) );
				// Shading runs after the padding loop, over all rows. As in the other lists, it
				// colours only the first cell of odd rows.
				for( int i = 0; i < listViewZzssbBnlj.Items.Count; i++ )
					if( i % 2 == 1 )
						listViewZzssbBnlj.Items[i].SubItems[0].BackColor = gridcolor;
			}
		}

		/// <summary>
		/// A null or empty string gives an empty cell. Anything else goes to decimal.Parse under
		/// the current culture, so whitespace or other non-numeric text throws FormatException. The
		/// format groups thousands and always shows two decimals: 1234.5 becomes "1,234.50" and
		/// 1234.567 rounds to "1,234.57".
		/// </summary>
		private string ParseDecimal(string num) 
		{
			if( num != null && num.Length > 0 )
				return decimal.Parse(num).ToString("#,##0.#0");
			else 
				return "";
		}
		#endregion

		/// <summary>
		/// Loads once. The title uses SSQ parsed as exactly yyyyMM and shown in the current
		/// culture's year-month pattern; there is no catch, so a null or malformed SSQ throws. At
		/// most one row is added, from SB_DDKQC.Row. The list is not cleared, and the one-shot flag
		/// is what keeps that row from being added twice.
		/// </summary>
		private void ShowDDKQC()
		{
			if( !ShowDDKQCPage )
				return;
			if( bDDKQC )
				return;
			bDDKQC = true;
			
			if( Account.SB_DDKQC != null )
			{
				groupBoxDDKQC.Text = "期初待抵扣数据（" + DateTime.ParseExact( Account.SB_DDKQC.SSQ, "yyyyMM", null ).ToString("y") + "）";
				if( Account.SB_DDKQC.Row != null )
				{
					ListViewItem item = listViewDDKQC.Items.Add( Account.SB_DDKQC.Row.FS );
					// The "n" format adds group separators and uses the current culture's default
					// number of decimal places.
					item.SubItems.Add( StaticLib.ParseDecimalString( Account.SB_DDKQC.Row.JE ).ToString("n") );
					item.SubItems.Add( StaticLib.ParseDecimalString( Account.SB_DDKQC.Row.SE ).ToString("n") );
				}
				listViewDDKQC.Columns[0].Width = -2;
			}
		}
		
		/// <summary>
		/// Loads once. The form does not show this data itself: it passes its Account to
		/// userControlFDQDKS and asks that control to load.
		/// </summary>
		private void ShowDKJHJG()
		{
			if( !ShowDKJHJGPage )
				return;
			if( bDKJHJG )
				return;
			bDKJHJG = true;

			userControlFDQDKS.Account = Account;
			userControlFDQDKS.LoadMyData();
		}

		/// <summary>
		/// No loaded flag, so the list is cleared and rebuilt on every call while the page is
		/// visible. Each row takes four text cells from WS_YHJHPJRow, then four numeric cells. A
		/// zero value shows as a blank cell, so a value that is zero and a value that is unset look
		/// the same.
		/// </summary>
		private void ShowJM()
		{
			if( !ShowJMPage )
				return;

			listViewJM.Items.Clear();
			
			if( Account.WS_YHJHPJ07 != null && Account.WS_YHJHPJ07.YHJHPJ != null )
			{
				//显示已经签定的优惠事项
				foreach( WS_YHJHPJRow row in Account.WS_YHJHPJ07.YHJHPJ )
				{
					ListViewItem item = listViewJM.Items.Add( row.JMYYDM_MC );
					item.SubItems.Add(row.ZSXMDM_MC);
					item.SubItems.Add(row.ZSPMDM_MC);
					item.SubItems.Add(row.SSRQS);
					item.SubItems.Add(row.SSRQZ);
					Decimal d = StaticLib.ParseDecimalString(row.PZE);
					if( d == 0 )
						item.SubItems.Add("");
					else
						item.SubItems.Add(d.ToString("n") );
					// "#0.###%" multiplies by 100 and keeps up to three decimals: 0.05 shows as
					// "5%" and 0.125 as "12.5%".
					d = StaticLib.ParseDecimalString(row.PZFD);
					if( d == 0 )
						item.SubItems.Add("");
					else
						item.SubItems.Add(d.ToString("#0.###%") );
					d = StaticLib.ParseDecimalString(row.PZJMSL);
					if( d == 0 )
						item.SubItems.Add("");
					else
						item.SubItems.Add(d.ToString("#0.###%"));
					d = StaticLib.ParseDecimalString(row.SYE);
					if( d == 0 )
						item.SubItems.Add("");
					else
						item.SubItems.Add(d.ToString("n"));
				}
			}
		}

		/// <summary>
		/// No page or loaded flag. The list is cleared and then filled from two sources in turn.
		/// NSRBZ rows get two cells, and RDBZ rows follow with four cells: the name, a fixed "是",
		/// and the start and end of HDSJ.
		/// </summary>
		private void ShowRDBZ()
		{
			//显示通用认定标志
			listViewRDBZ.Items.Clear();
			if( Account.DJ_NSRBZ07 != null && Account.DJ_NSRBZ07.NSRBZ != null )
			{
				foreach( DJ_NSRBZRow row in Account.DJ_NSRBZ07.NSRBZ )
				{
					ListViewItem item = listViewRDBZ.Items.Add( row.BZLXMC );
					item.SubItems.Add( row.BZMC );
				}
			}
			//显示税政认定标志
			if( Account.DJ_SBZGRDBZ != null && Account.DJ_SBZGRDBZ.RDBZ != null )
			{
				foreach( SBZGRDBZRow row in Account.DJ_SBZGRDBZ.RDBZ )
				{
					ListViewItem item = listViewRDBZ.Items.Add( row.BZMC );
					item.SubItems.Add("是");
					item.SubItems.Add(row.HDSJ_Q);
					item.SubItems.Add(row.HDSJ_Z);
				}
			}
			// Both columns are sized to their header text after all rows have been added.
			listViewRDBZ.Columns[0].Width = -2;
			listViewRDBZ.Columns[1].Width = -2;

			// When DJ_NSRXX07 is null, none of these labels are changed, and they keep their
			// earlier text.
			if( Account.DJ_NSRXX07 != null )
			{
				label_NSRXX_YSFPZKDKBZ.Text = Account.DJ_NSRXX07.YSFPZKDKBZ_MC;
				label_NSRXX_FJWZBZ.Text = Account.DJ_NSRXX07.FJWZBZ_MC;
				label_NSRXX_CWBB.Text = Account.DJ_NSRXX07.CWBBDM + Account.DJ_NSRXX07.CWBBDM_MC;
				label_NSRXX_ZDSYBZ.Text = Account.DJ_NSRXX07.ZDSYBZ_MC;
				// Codes "0" to "4" map to fixed texts. Any other value, or null, blanks the label
				// rather than leaving stale text.
				switch( Account.DJ_NSRXX07.HZNSQYLB )
				{
					case "0":
						labelHZNSQYLB.Text = "总机构（汇总企业）";
						break;
					case "1":
						labelHZNSQYLB.Text = "分支机构（汇总缴纳）";
						break;
					case "2":
						labelHZNSQYLB.Text = "总机构（合并企业）";
						break;
					case "3":
						labelHZNSQYLB.Text = "分支机构（合并缴纳）";
						break;
					case "4":
						labelHZNSQYLB.Text = "成员企业（合并缴纳）";
						break;
					default:
						labelHZNSQYLB.Text = "";
						break;
				}
				switch( Account.DJ_NSRXX07.CYQYLB )
				{
					case "0":
						labelCYQYLB.Text = "2级";
						break;
					case "1":
						labelCYQYLB.Text = "2级以下";
						break;
					default:
						labelCYQYLB.Text = "";
						break;
				}
				switch( Account.DJ_NSRXX07.KDQSSZHBZ )
				{
					case "0":
						labelKDQSSZHBZ.Text = "否";
						break;
					case "1":
						labelKDQSSZHBZ.Text = "是";
						break;
					default:
						labelKDQSSZHBZ.Text = "";
						break;
				}
				// JDYJBL is shown as stored, with no numeric formatting.
				labelJYDJBL.Text = Account.DJ_NSRXX07.JDYJBL;
				// Only exactly "1" shows "是"; null, empty or any other value shows "否".
				labelBSQQNMYBZ.Text = Account.DJ_NSRXX07.BSQQNMYBZ == "1" ? "是" : "否";
			}
			// Each of these five flags shows "是" only when SB_ZZSKWBZ exists and the field is
			// exactly "1". A missing SB_ZZSKWBZ shows "否" for all five instead of throwing.
			labelKWNSRBZ.Text = ( Account.SB_ZZSKWBZ != null && Account.SB_ZZSKWBZ.KWNSR_BZ == "1" ) ? "是" : "否";
			labelJZJTBZ.Text = (Account.SB_ZZSKWBZ != null && Account.SB_ZZSKWBZ.JZJT_BZ == "1") ? "是" : "否";
			labelFB3BZ.Text = (Account.SB_ZZSKWBZ != null && Account.SB_ZZSKWBZ.FB3_BZ == "1") ? "是" : "否";
			labelFB4BZ.Text = (Account.SB_ZZSKWBZ != null && Account.SB_ZZSKWBZ.FB4_BZ == "1") ? "是" : "否";
			labelFB15BZ.Text = (Account.SB_ZZSKWBZ != null && Account.SB_ZZSKWBZ.FB15_BZ == "1") ? "是" : "否";
		}

		/// <summary>
		/// Rebuilds two lists on every call. Each group box title is reset to its base text before
		/// the period is appended, so repeated calls do not pile up suffixes.
		/// </summary>
		private void ShowQTQCSJ()
		{
			listViewYYJS.Items.Clear();
			groupBoxQTQCSJ.Text = "预(已)缴数";
			if( Account.SB_YJS07 != null )
			{
				// SSQ must match yyyyMM exactly, and a bad value throws. For example, "201103"
				// appends " (2011年3月)", with the month shown without a leading zero.
				groupBoxQTQCSJ.Text += DateTime.ParseExact( Account.SB_YJS07.SSQ, "yyyyMM", null ).ToString(" (yyyy年M月)");
				// When YJS is null, the title still shows the period and the list stays empty.
				if( Account.SB_YJS07.YJS != null )
				foreach( SB_YJSRow row in Account.SB_YJS07.YJS )
				{
					ListViewItem li = listViewYYJS.Items.Add( row.ZSXMDM_MC );
					li.SubItems.Add( row.ZSPMDM_MC );
					// YJSE is shown as raw text, without the decimal formatting used on the other
					// tabs.
					li.SubItems.Add( row.YJSE );
				}
			}
			listViewQTYJS.Items.Clear();
			groupBoxQTYJS.Text = "其他预(已)缴数";
			if( Account.SB_QTYJS07 != null )
			{
				// Same rule as the title above: a null or malformed SSQ throws, and the base text
				// was reset first.
				groupBoxQTYJS.Text += DateTime.ParseExact( Account.SB_QTYJS07.SSQ, "yyyyMM", null ).ToString(" (yyyy年M月)");
				if( Account.SB_QTYJS07.QTYJS != null )
				foreach( SB_QTYJSQTYJSRow row in Account.SB_QTYJS07.QTYJS )
				{
					ListViewItem li = listViewQTYJS.Items.Add( row.ZSXMDM_MC );
					li.SubItems.Add( row.ZSPMDM_MC );
					li.SubItems.Add( row.YJSE );
				}
			}
		}
	}
}
