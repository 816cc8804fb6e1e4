/*
 * Extends Account with back-end data that is loaded lazily. Each data property looks up a file
 * through GetHedsjFileName, deserializes it into an Hd or Hd07 type with StaticLib.DeSerialize,
 * and caches the result in a field so later reads reuse it. The rest of the file works on the
 * shared sent, received and to-send tables that the manager's DataSetManager holds. It builds
 * account-filtered DataViews over them, adds up monthly sales, business and tax figures by
 * reloading each sent form, and totals payments from received receipt files. Before work
 * continues, it checks selected outgoing forms against the current form version and compares
 * installed program files with the update lists downloaded from the server.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Data.Hd;
using Bravotix.Qyd.Util;
using Bravotix.Qyd.Data.Hd07;
namespace Bravotix.Qyd.Manager
{
	/// <summary>
	/// Account
	/// </summary>
	public partial class Account:IComparable
	{
		#region 后端数据文件型号
		/// <summary>
		/// 重点税源月进度文件
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.SB_YJWJS SB_YJWJS
		{
			// The value is loaded on the first read that succeeds and cached in sb_yjwjs. A null
			// or empty path returns null without caching anything, so the next read tries again.
			// This getter has no try/catch, so an exception from StaticLib.DeSerialize reaches the
			// caller.
			get
			{
				if(sb_yjwjs==null)
				{
					string filepath=GetHedsjFileName("SB_YJWJS");
					if(filepath==null || filepath.Length==0)
						return null;

					sb_yjwjs = (Bravotix.Qyd.Data.Hd07.SB_YJWJS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.SB_YJWJS));
				}
				return sb_yjwjs;
			}
		}
		/// <summary>
		/// 登记注册类型
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DJ_NSRXX DJ_NSRXX
		{
			get
			{
				// Once loaded, the value is cached in dj_nsrxx. Any exception from the path lookup
				// or from deserialization is caught and the field stays null. The property then
				// returns null, and the next read retries the whole load.
				if(dj_nsrxx==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_NSRXX");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_nsrxx = (Bravotix.Qyd.Data.Hd.DJ_NSRXX)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.DJ_NSRXX));
					}
					catch{}
				}
				return dj_nsrxx;
			}
		}
		/// <summary>
		/// 07登记注册类型
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_NSRXX DJ_NSRXX07
		{
			get
			{
				if(dj_nsrxx07==null)
				{
					try
					{
						// This reads the same DJ_NSRXX file as the Hd property above, but
						// deserializes it into the Hd07 type. It keeps the result in its own
						// field, so both typed forms of one file can be cached at the same time.
						string filepath=GetHedsjFileName("DJ_NSRXX");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_nsrxx07 = (Bravotix.Qyd.Data.Hd07.DJ_NSRXX)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_NSRXX));
					}
					catch{}
				}
				return dj_nsrxx07;
			}
		}
		/// <summary>
		/// 07增值税为免征税额
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.SB_ZZSKWBZ SB_ZZSKWBZ
		{
			get
			{
				if(sb_zzskwbz==null)
				{
					try
					{
						// Same load-and-cache pattern: a missing path or any exception leaves
						// sb_zzskwbz null, and the next access retries.
						string filepath=GetHedsjFileName("SB_ZZSKWBZ");
						if(filepath==null || filepath.Length==0)
							return null;

						sb_zzskwbz = (Bravotix.Qyd.Data.Hd07.SB_ZZSKWBZ)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.SB_ZZSKWBZ));
					}
					catch{}
				}
				return sb_zzskwbz;
			}			
		}
		/// <summary>
		/// 城市维护建设、注册类型
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DJ_CCSYS DJ_CCSYS
		{
			get
			{
				if(dj_ccsys==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_CCSYS");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_ccsys = (Bravotix.Qyd.Data.Hd.DJ_CCSYS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.DJ_CCSYS));
					}
					catch{}
				}
				return dj_ccsys;
			}
		}

		/// <summary>
		/// 07城市维护建设、注册类型
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_CCSYS DJ_CCSYS07
		{
			get
			{
				if(dj_ccsys07==null)
				{
					try
					{
						// Shares the DJ_CCSYS file with the Hd property above and caches it
						// separately in dj_ccsys07.
						string filepath=GetHedsjFileName("DJ_CCSYS");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_ccsys07 = (Bravotix.Qyd.Data.Hd07.DJ_CCSYS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_CCSYS));
					}
					catch{}
				}
				return dj_ccsys07;
			}
		}


		/// <summary>
		/// 房产税、车船使用税需要带出来作为计算城建税、教育费附加的数据
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DJ_FCS DJ_FCS
		{
			get
			{
				if(dj_fcs==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_FCS");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_fcs = (Bravotix.Qyd.Data.Hd.DJ_FCS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.DJ_FCS));
					}
					catch{}
				}
				return dj_fcs;
			}
		}

		/// <summary>
		/// 07房产税、车船使用税需要带出来作为计算城建税、教育费附加的数据
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_FCS DJ_FCS07
		{
			get
			{
				if(dj_fcs07==null)
				{
					try
					{
						// Shares the DJ_FCS file with the Hd DJ_FCS property and caches it
						// separately in dj_fcs07.
						string filepath=GetHedsjFileName("DJ_FCS");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_fcs07 = (Bravotix.Qyd.Data.Hd07.DJ_FCS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_FCS));
					}
					catch{}
				}
				return dj_fcs07;
			}
		}

		/// <summary>
		/// 07土地增值税源信息
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DM_SB_WZDQBZ DM_SB_WZDQBZ07 
		{
			get
			{
				if(dm_sb_wzdqbz07==null)
				{
					try
					{
						// The lookup key is DM1_SB_WZDQBZ rather than the property's own name. The
						// result is cached in dm_sb_wzdqbz07.
						string filepath=GetHedsjFileName("DM1_SB_WZDQBZ");
						if(filepath==null || filepath.Length==0)
							return null;

						dm_sb_wzdqbz07 = (Bravotix.Qyd.Data.Hd07.DM_SB_WZDQBZ)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DM_SB_WZDQBZ));
					}
					catch{}
				}
				return dm_sb_wzdqbz07;
			}
		}


		/// <summary>
		/// 增收节支总体情况表需要带出来作为设单位负责人、开户银行、银行账号的数据
		/// </summary>
		public Bravotix.Qyd.Data.Hd.SB_ZJYJE SB_ZJYJE
		{
			get
			{
				if(sb_zjyje==null)
				{
					try
					{
						string filepath=GetHedsjFileName("SB_ZJYJE");
						if(filepath==null || filepath.Length==0)
							return null;

						sb_zjyje = (Bravotix.Qyd.Data.Hd.SB_ZJYJE)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.SB_ZJYJE));
					}
					catch{}
				}
				return sb_zjyje;
			}
		}


		/// <summary>
		/// 07企业所得税预缴比例需要带出来作为计算预缴企业所得税、农村信用社缴纳企业所得税的数据
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_QYSDSYJBL DJ_QYSDSYJBL
		{
			get
			{
				if(dj_qysdsyjbl==null)
				{
					try
					{
						// Only an Hd07 form of this file is exposed here, and it is cached in
						// dj_qysdsyjbl.
						string filepath=GetHedsjFileName("DJ_QYSDSYJBL");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_qysdsyjbl = (Bravotix.Qyd.Data.Hd07.DJ_QYSDSYJBL)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_QYSDSYJBL));
					}
					catch{}
				}
				return dj_qysdsyjbl;
			}
		}

		/// <summary>
		/// 内资企业出口物资通知单
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DJ_TDSYS DJ_TDSYS
		{
			get
			{
				if(dj_tdsys==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_TDSYS");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_tdsys = (Bravotix.Qyd.Data.Hd.DJ_TDSYS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.DJ_TDSYS));
					}
					catch{}
				}
				return dj_tdsys;
			}
		}

		/// <summary>
		/// 原内资企业出口物资通知单
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_TDSYS DJ_TDSYS07
		{
			get
			{
				if(dj_tdsys07==null)
				{
					try
					{
						// Shares the DJ_TDSYS file with the Hd property above and caches it in
						// dj_tdsys07.
						string filepath=GetHedsjFileName("DJ_TDSYS");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_tdsys07 = (Bravotix.Qyd.Data.Hd07.DJ_TDSYS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_TDSYS));
					}
					catch{}
				}
				return dj_tdsys07;
			}
		}
		/// <summary>
		/// 项目税种
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DJ_SZXM DJ_SZXM
		{
			get
			{
				// The cache field is dj_zsxm while the file key is DJ_SZXM. Both are used as
				// written, so a change to one must not assume it matches the other.
				if(dj_zsxm==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_SZXM");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_zsxm = (Bravotix.Qyd.Data.Hd.DJ_SZXM)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.DJ_SZXM));
					}
					catch{}
				}
				return dj_zsxm;
			}
		}
		/// <summary>
		/// 银行信息
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DJ_YHXX DJ_YHXX
		{
			get
			{
				if(dj_yhxx==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_YHXX");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_yhxx = (Bravotix.Qyd.Data.Hd.DJ_YHXX)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.DJ_YHXX));
					}
					catch{}
				}
				return dj_yhxx;
			}
		}
		/// <summary>
		/// 07银行信息
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_YHXX DJ_YHXX07
		{
			get
			{
				if(dj_yhxx07==null)
				{
					try
					{
						// Shares the DJ_YHXX file with the Hd property above and caches it in
						// dj_yhxx07.
						string filepath=GetHedsjFileName("DJ_YHXX");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_yhxx07 = (Bravotix.Qyd.Data.Hd07.DJ_YHXX)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_YHXX));
					}
					catch{}
				}
				return dj_yhxx07;
			}
		}
		/// <summary>
		/// 省份平码
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DJ_SZPM DJ_SZPM
		{
			get
			{
				if(dj_szpm==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_SZPM");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_szpm = (Bravotix.Qyd.Data.Hd.DJ_SZPM)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.DJ_SZPM));
					}
					catch{}
				}
				return dj_szpm;
			}
		}
		/// <summary>
		/// 07省份平码
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_SZPM DJ_SZPM07
		{
			get
			{
				if(dj_szpm07==null)
				{
					try
					{
						// Shares the DJ_SZPM file with the Hd property above and caches it in
						// dj_szpm07.
						string filepath=GetHedsjFileName("DJ_SZPM");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_szpm07 = (Bravotix.Qyd.Data.Hd07.DJ_SZPM)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_SZPM));
					}
					catch{}
				}
				return dj_szpm07;
			}
		}
		/// <summary>
		/// 市地平码
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DJ_SZDZ DJ_SZDZ
		{
			get
			{
				if(dj_szdz==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_SZDZ");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_szdz = (Bravotix.Qyd.Data.Hd.DJ_SZDZ)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.DJ_SZDZ));
					}
					catch{}
				}
				return dj_szdz;
			}
		}
		/// <summary>
		/// 07市地平码
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_SZDZ DJ_SZDZ07
		{
			get
			{
				if(dj_szdz07==null)
				{
					try
					{
						// Shares the DJ_SZDZ file with the Hd property above and caches it in
						// dj_szdz07.
						string filepath=GetHedsjFileName("DJ_SZDZ");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_szdz07 = (Bravotix.Qyd.Data.Hd07.DJ_SZDZ)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_SZDZ));
					}
					catch{}
				}
				return dj_szdz07;
			}
		}
		/// <summary>
		/// 纳税人标注
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DJ_NSRBZ DJ_NSRBZ
		{
			get
			{
				if(dj_nsrbz==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_NSRBZ");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_nsrbz = (Bravotix.Qyd.Data.Hd.DJ_NSRBZ)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.DJ_NSRBZ));
					}
					catch{}
				}
				return dj_nsrbz;
			}
		}
		/// <summary>
		/// 07纳税人标注
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_NSRBZ DJ_NSRBZ07
		{
			get
			{
				if(dj_nsrbz07==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_NSRBZ");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_nsrbz07 = (Bravotix.Qyd.Data.Hd07.DJ_NSRBZ)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_NSRBZ));
					}
					catch(Exception ex)
					{
						// This is the only getter in the group that writes the caught exception to
						// StaticLib.WriteLog. The property still returns null and retries on the
						// next access.
						StaticLib.WriteLog(ex.ToString());
					}
				}
				return dj_nsrbz07;
			}
		}
		/// <summary>
		/// 印花各类票据信息
		/// </summary>
		public Bravotix.Qyd.Data.Hd.WS_YHJHPJ WS_YHJHPJ
		{
			get
			{
				if(ws_yhjhpj==null)
				{
					try
					{
						string filepath=GetHedsjFileName("WS_YHJHPJ");
						if(filepath==null || filepath.Length==0)
							return null;

						ws_yhjhpj = (Bravotix.Qyd.Data.Hd.WS_YHJHPJ)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.WS_YHJHPJ));
					}
					catch{}
				}
				return ws_yhjhpj;
			}
		}
		/// <summary>
		/// 07印花各类票据信息
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.WS_YHJHPJ WS_YHJHPJ07
		{
			get
			{
				if(ws_yhjhpj07==null)
				{
					try
					{
						// Shares the WS_YHJHPJ file with the Hd property above and caches it in
						// ws_yhjhpj07.
						string filepath=GetHedsjFileName("WS_YHJHPJ");
						if(filepath==null || filepath.Length==0)
							return null;

						ws_yhjhpj07 = (Bravotix.Qyd.Data.Hd07.WS_YHJHPJ)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.WS_YHJHPJ));
					}
					catch{}
				}
				return ws_yhjhpj07;
			}
		}
		/// <summary>
		/// 分担企业专营、本企业专营
		/// </summary>
		public Bravotix.Qyd.Data.Hd.SB_FDQZYBNSR SB_FDQZYBNSR
		{
			get
			{
				if(sb_fdqzybnsr==null)
				{
					try
					{
						string filepath=GetHedsjFileName("SB_FDQZYBNSR");
						if(filepath==null || filepath.Length==0)
							return null;

						sb_fdqzybnsr = (Bravotix.Qyd.Data.Hd.SB_FDQZYBNSR)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.SB_FDQZYBNSR));
					}
					catch{}
				}
				return sb_fdqzybnsr;
			}
		}
	
		/// <summary>
		/// 北京市纳税人零散汽车交易税其他资料
		/// </summary>
		public Bravotix.Qyd.Data.Hd.DJ_ZRRTZBL DJ_ZRRTZBL
		{
			get
			{
				if(dj_zrrtzbl==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_ZRRTZBL");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_zrrtzbl = (Bravotix.Qyd.Data.Hd.DJ_ZRRTZBL)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.DJ_ZRRTZBL));
					}
					catch{}
				}
				return dj_zrrtzbl;
			}
		}


		/// <summary>
		/// 07北京市纳税人零散汽车交易税其他资料
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_ZRRTZBL DJ_ZRRTZBL07
		{
			get
			{
				if(dj_zrrtzbl07==null)
				{
					try
					{
						// Shares the DJ_ZRRTZBL file with the Hd property above and caches it in
						// dj_zrrtzbl07.
						string filepath=GetHedsjFileName("DJ_ZRRTZBL");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_zrrtzbl07 = (Bravotix.Qyd.Data.Hd07.DJ_ZRRTZBL)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_ZRRTZBL));
					}
					catch{}
				}
				return dj_zrrtzbl07;
			}
		}
		/// <summary>
		/// 07本期免征个人所得税的个体工商户要初始化收入总额
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.DJ_SBZGRDBZ DJ_SBZGRDBZ
		{
			get
			{
				if(dj_sbzgrdbz==null)
				{
					try
					{
						string filepath=GetHedsjFileName("DJ_SBZGRDBZ");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_sbzgrdbz = (Bravotix.Qyd.Data.Hd07.DJ_SBZGRDBZ)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.DJ_SBZGRDBZ));
						// The loaded record is kept only when its NSRSBM equals this account's
						// Nsrsbm. On a mismatch the field is reset to null, so the property
						// returns null and every later read deserializes and checks the file
						// again.
						if(dj_sbzgrdbz.NSRSBM!=Nsrsbm)
							dj_sbzgrdbz=null;
					}
					catch{}
				}
				return dj_sbzgrdbz;
			}
		}

		/// <summary>
		/// 储蓄存款利息
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.SB_YJS SB_YJS07
		{
			get
			{
				if(sb_yjs07==null)
				{
					try
					{
						// Only the Hd07 type is read from SB_YJS, and the result is cached in
						// sb_yjs07.
						string filepath=GetHedsjFileName("SB_YJS");
						if(filepath==null || filepath.Length==0)
							return null;

						sb_yjs07 = (Bravotix.Qyd.Data.Hd07.SB_YJS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.SB_YJS));
					}
					catch{}
				}
				return sb_yjs07;
			}
		}

		/// <summary>
		/// 企业所得其他资料值
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.SB_QTYJS SB_QTYJS07
		{
			get
			{
				if(sb_qtyjs07==null)
				{
					try
					{
						string filepath=GetHedsjFileName("SB_QTYJS");
						if(filepath==null || filepath.Length==0)
							return null;

						sb_qtyjs07 = (Bravotix.Qyd.Data.Hd07.SB_QTYJS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.SB_QTYJS));
					}
					catch{}
				}
				return sb_qtyjs07;
			}
		}

		/// <summary>
		/// 零税种，08版需要初始化
		/// </summary>
		public Bravotix.Qyd.Data.Hd.SB_LSZS SB_LSZS
		{
			get
			{
				// The Hd result is cached in dj_lszs. The Hd07 property below loads the same
				// SB_LSZS file into the separate field sb_lszs07.
				if(dj_lszs==null)
				{
					try
					{
						string filepath=GetHedsjFileName("SB_LSZS");
						if(filepath==null || filepath.Length==0)
							return null;

						dj_lszs = (Bravotix.Qyd.Data.Hd.SB_LSZS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd.SB_LSZS));
					}
					catch{}
				}
				return dj_lszs;
			}
		}

		/// <summary>
		/// 07零税种，08版和09版需要初始化
		/// </summary>
		public Bravotix.Qyd.Data.Hd07.SB_LSZS SB_LSZS07
		{
			get
			{
				if(sb_lszs07==null)
				{
					try
					{
						string filepath=GetHedsjFileName("SB_LSZS");
						if(filepath==null || filepath.Length==0)
							return null;

						sb_lszs07 = (Bravotix.Qyd.Data.Hd07.SB_LSZS)StaticLib.DeSerialize(filepath,typeof(Bravotix.Qyd.Data.Hd07.SB_LSZS));
					}
					catch{}
				}
				return sb_lszs07;
			}
		}

		/// <summary>
		/// 检查08的后台数据是否需要更新
		/// </summary>
		/// <returns></returns>
		public bool HaveUpdateHD()
		{
			// Returns true only when HdsjDownDate falls in the same year and month as the
			// manager's ServerDate. It must also be the same day, unless the manager runs as a
			// proxy. Example: data downloaded on the 5th and a server date of the 7th of the same
			// month give false, or true with RunAsProxy. Any different month gives false.
			return HdsjDownDate.Year==manager.ServerDate.Year && HdsjDownDate.Month==manager.ServerDate.Month
				&& (manager.ServerDate.Day==HdsjDownDate.Day || manager.RunAsProxy);
		}

		public string[] DMFiles
		{
			// Returns the full paths of the XML files in HDSJDirectory whose names start with DM.
			// The directory is scanned again on each access, and Directory.GetFiles throws if
			// HDSJDirectory does not exist.
			get{return  Directory.GetFiles(HDSJDirectory, "DM*.xml");}
		}

		#endregion
		#region SentView
		private DataTableSBQKList datatableSBQKList
		{
			// Each of these table accessors fetches the table from the manager singleton on every
			// call. The tables are shared by all accounts, which is why the views and queries
			// below filter by Dzbszhh.
			get{return Manager.GetManagerInstance().DataSetManager.DataTableSBQKList;}
		}
		private DataTableSentList datatableSentList
		{
			get{return Manager.GetManagerInstance().DataSetManager.DataTableSentList;}
		}
		private DataTableSBMXList datatableSBMXList
		{
			get{return Manager.GetManagerInstance().DataSetManager.DataTableSBMXList;}
		}
		private DataTableSSSXBLQKList dataTableSSSXBLQKList
		{
			get{return Manager.GetManagerInstance().DataSetManager.DataTableSSSXBLQKList;}
		}
		/// <summary>
		/// 申请表发件箱
		/// </summary>
		private DataTableToSendList datatableToSendList
		{
			get{return Manager.GetManagerInstance().DataSetManager.DataTableToSendList;}
		}
		private DataTableReceivedList datatableReceivedList
		{
			get{return Manager.GetManagerInstance().DataSetManager.DataTableReceivedList;}
		}
		/// <summary>
		/// 发件箱可视性
		/// </summary>
		public DataView SentView
		{
			get
			{
				// The view is built once and cached. Its filter captures Dzbszhh as it is at that
				// moment, so a later change to Dzbszhh is not reflected until sentView is cleared.
				if(sentView==null)
				{
					sentView=new DataView();
					sentView.Table=datatableSentList;
					sentView.RowFilter="Dzbszhh='"+Dzbszhh+"'";
					// Sorting by SBNY descending puts the newest months first.
					// GetSentSBNYStringList depends on this order for its output.
					sentView.Sort="SBNY DESC";
					sentView.AllowDelete=true;
					sentView.AllowEdit=true;
					sentView.AllowNew=true;								
				}
				return sentView;
			}
		}
		#endregion

		#region ReceiveView
		public DataView ReceivedView
		{
			get
			{
				// Built once like SentView and filtered to this account. It has no sort, so rows
				// keep the view's default order.
				if(receivedView==null)
				{
					receivedView=new DataView();
					receivedView.Table=datatableReceivedList;
					receivedView.RowFilter="Dzbszhh='"+Dzbszhh+"'";
					receivedView.AllowDelete=true;
					receivedView.AllowEdit=true;
					receivedView.AllowNew=true;								
				}
				return receivedView;
			}
		}
		#endregion
		#region 统计返回操作
		/// <summary>
		/// 获得发件箱中月份列表
		/// </summary>
		/// <returns></returns>
		public ArrayList GetSentSBNYStringList()
		{
			ArrayList alist=new ArrayList();

			// Walks SentView in its newest-first order. Each SBNY is reduced to a "yyyy年M月"
			// string, so several forms in one month collapse into one entry. IndexOf keeps the
			// list distinct and in first-seen order. A DBNull SBNY would make the DateTime cast
			// throw.
			foreach(DataRowView dv in SentView)
			{
				string str=((DateTime)dv["SBNY"]).ToString("yyyy年M月");				
				if(alist.IndexOf(str)<0)
					alist.Add(str);
			}
				
			return alist;
		}

		/// <summary>
		/// 获得各月份申报表个数
		/// </summary>
		/// <param name="sbny"></param>
		/// <returns></returns>
		public int GetSentRowCount(DateTime sbny)
		{
			// Queries the whole sent table directly rather than SentView. It counts this account's
			// rows whose SBNY matches the month filter built by StaticLib.GetMonthFilterString.
			string filterString="Dzbszhh='"+Dzbszhh+"' AND "+StaticLib.GetMonthFilterString("SBNY",sbny);
			return Manager.GetManagerInstance().DataSetManager.DataTableSentList.Select(filterString).Length;
		}

		/// <summary>
		/// 从申请表中得到销售额（营业额）、税额、减免税额等数据
		/// </summary>
		/// <param name="sbny"></param>
		/// <param name="xse"></param>
		/// <param name="zzse"></param>
		/// <param name="yye"></param>
		/// <param name="yyse"></param>
		/// <param name="grsdsse"></param>
		public void GetXSEAndYYE(DateTime sbny,ref decimal xse,ref decimal zzse,ref decimal yye,ref decimal yyse,ref decimal grsdsse)
		{
			// The results are added onto the values the caller passes in, so callers must start
			// from zero to get one month's totals. Each SBQK row for this account and month is
			// matched to its sent row by the sequence value in the sbxhElementString column.
			foreach(DataRow dr in datatableSBQKList.GetSBQKRows(Dzbszhh,sbny))
			{
				string sbxmdm=dr["SBXMDM"] as string;
				string sbcs=dr[sbxhElementString] as string;
				DataRow drSent=datatableSentList.GetSentRow(Dzbszhh,sbcs);
				// When no sent row matches, the totals are left as they are and the row is
				// skipped.
				if(drSent==null)
				{
					xse=xse+0;
					zzse=zzse+0;
					yye=yye+0;
					yyse=yyse+0;
					grsdsse=grsdsse+0;
					continue;
				}
				SbxmBase sbxm=SbxmBase.GetSbxmBase(manager.GetVersion(SWJGDM),sbxmdm);
				InitializeSbxmBase(sbxm,sbxmdm,FolderType.Sent);
				// SBNY and SBXH must be set before SentDirectory is combined, because the folder
				// name is yyyyMM followed by SBXH. LoadZenmetorData must run after that, so it
				// reads from that folder.
				sbxm.NsrEnvironment.SBNY=sbny;
				sbxm.NsrEnvironment.SBXH=drSent["SBCS"] as string;
				sbxm.NsrEnvironment.SentDirectory=Path.Combine(sbxm.NsrEnvironment.SentDirectory,sbny.ToString("yyyyMM")+sbxm.NsrEnvironment.SBXH);
				sbxm.LoadZenmetorData();
				SbxmAbstract sa=sbxm.GetSbxmAbstract();
				// XSE and YYE are parsed by StaticLib.ParseDecimalString with 0 as the fallback
				// argument. SE goes to zzse when XSE is positive and to yyse when YYE is positive,
				// or to both if both are positive. Example: XSE "1000", YYE "0" and SE "170" add
				// 1000 to xse, 170 to zzse, 0 to yye and nothing to yyse.
				decimal xse1=StaticLib.ParseDecimalString(sa.XSE,0);
				decimal yye1=StaticLib.ParseDecimalString(sa.YYE,0);
				if(xse1>0)
					zzse=zzse+StaticLib.ParseDecimalString(sa.SE,0);
				xse=xse+xse1;

				if(yye1>0)
					yyse=yyse+StaticLib.ParseDecimalString(sa.SE,0);
				yye=yye+yye1;
				// For item SB009, the same SE is also added to grsdsse, in addition to any
				// addition above.
				if(sbxmdm=="SB009")
					grsdsse=grsdsse+StaticLib.ParseDecimalString(sa.SE,0);
			}
		}

		/// <summary>
		/// 根据申请表代码找到凭条，提取交款日期、交款额
		/// </summary>
		/// <param name="sbny"></param>
		/// <param name="kkje"></param>
		/// <param name="kksj"></param>
		public void GetKKJEAndKKSJ(DateTime sbny,ref decimal kkje,ref DateTime kksj)
		{
			// Only received rows for this account and month whose HZLX maps to HZLXType.HZLX12 are
			// read. Each matching row's FILENAME is deserialized from ReceivedDirectory as a KKHZ
			// receipt.
			foreach(DataRow dr in datatableReceivedList.GetReceivedRows(Dzbszhh,sbny))
			{
				string strHZLX=dr["HZLX"] as string;
				if(Data.Net.HZSJB.GetHZLX(strHZLX)!= HZLXType.HZLX12)
					continue;
				string filename=dr["FILENAME"] as string;
				//缴款报表
				Data.Hz.Kkhz.KKHZ kkhz=(Data.Hz.Kkhz.KKHZ)(StaticLib.DeSerialize(Path.Combine(ReceivedDirectory,filename),typeof(Data.Hz.Kkhz.KKHZ)));
				foreach(Data.Hz.Kkhz.TypeHzRow trhr in kkhz.HZJL)
				{
					// Every record's JE is added to kkje with decimal.Parse, which throws on
					// malformed text. kksj is overwritten on each record, so it ends up holding
					// the KKRQ of the last record in the last matching file. The KKRQ format is
					// eight date digits, a space, then six time digits.
					kkje=kkje+decimal.Parse(trhr.JE);
					kksj=DateTime.ParseExact(trhr.KKRQ,"yyyyMMdd HHmmss",null);
				}
			}
		}
		#endregion
		#region 数据核对功能
		/// <summary>
		/// 获取发件箱中选中的申报项目，并检查其报表版本
		/// </summary>
		public string[] CheckToSendSelect()
		{
			// Selects this account's to-send rows for the current SBNY month whose XZBZ selection
			// flag is true. The returned array holds their SBXMDM codes in row order.
			string filterString="Dzbszhh='"+Dzbszhh+"' AND "+StaticLib.GetMonthFilterString("SBNY",SBNY)+" AND XZBZ=true";
			DataRow[] drs1=datatableToSendList.Select(filterString);
			string[] select=new string[drs1.Length];
			int i=0;
			foreach(DataRow dr in drs1)
			{
				string sbxmdm=dr["SBXMDM"] as string;
				select[i++]=sbxmdm;
				// Codes that need no version check are still placed in the array. The check only
				// decides whether the saved form's version must equal the version configured for
				// SWJGDM.
				if(!ZenmetorSetRow.NeedCheckVersion(sbxmdm))
					continue;
				string version=GetToSendZenmetorVersion(sbxmdm,SBNY);
				// A mismatch throws at once with the item's SBXMMC in the message, so no array is
				// returned when any selected form is outdated.
				if(version!=manager.GetVersion(SWJGDM))
					throw new Exception("["+dr["SBXMMC"]+"]已更新，请删除发件箱中的报表重新填写！");
			}
			return select;
		}
		#endregion

		#region 检查软件版本
		public void CheckVersion()
		{
			// The check is skipped entirely when the program runs on the local host.
			if(manager.IsRunOnLocalHost)
				return;
			string updateControlPath=System.IO.Path.Combine(manager.TempDownDirectory,"updatetemp1.xml");
			string sXmlPath=System.IO.Path.Combine(manager.TempDownDirectory,"updatetemp2.xml");			
			// This sets the shared HttpClient's URL to the server before downloading. Both lists
			// are written to fixed temp names in TempDownDirectory and replace any earlier copies.
			manager.HttpClient.Config.Url=manager.WZ.ServerURL;
			manager.HttpClient.DownFile("/qyd/rjgx/UpdateControl.xml",updateControlPath);
			manager.HttpClient.DownFile("/qyd/rjgx/SBXM07List.xml",sXmlPath);
			// The comparison runs only if both downloads produced files. Otherwise the method
			// returns without checking anything.
			if(File.Exists(updateControlPath) && File.Exists(sXmlPath))
			{
				ArrayList alist=new ArrayList();
				// Besides the main executable and the manager library, the list adds the assembly
				// file of every selected form set row, resolved for the version configured for
				// SWJGDM.
				alist.Add("Bravotix.Qyd.MainFrame.exe");
				alist.Add("Bravotix.Qyd.Manager.dll");
					foreach(ZenmetorSetRow sbbsetrow in ZenmetorSetRowList)
						if(sbbsetrow.SelectFlag)
							alist.Add(Data.ZenmetorSetRow.GetZenmetorSetRow(manager.GetVersion(SWJGDM),
								sbbsetrow.SBXMDM).ASSEMBLYFILE);
				XmlDocument xml1=new XmlDocument();
				// Setting XmlResolver to null stops XmlDocument from resolving external resources,
				// such as a DTD, while loading.
				xml1.XmlResolver=null;
				xml1.Load(updateControlPath);
				XmlDocument xml2=new XmlDocument();
				xml2.XmlResolver=null;
				xml2.Load(sXmlPath);
				foreach(string s in alist)
				{
					XmlNode xn;
					// UpdateControl.xml is searched first, and SBXM07List.xml only when the file
					// is not listed there. Files found in neither list are not checked.
					xn=xml1.DocumentElement.SelectSingleNode("/QYDGXXY/FILE[FILENAME='"+s+"']");
					if(xn==null)
						xn=xml2.DocumentElement.SelectSingleNode("/QYDGXXY/FILE[FILENAME='"+s+"']");
					if(xn!=null)
					{
						String ver=xn["VER"].InnerText;
						// The installed file's FileVersion and its byte length are compared as
						// strings with VER and SIZE. For example, a length of 524288 must equal
						// "524288" exactly. FileInfo.Length throws if the local file is missing.
						FileInfo fi=new FileInfo(Path.Combine(Application.StartupPath,s));
						string size=fi.Length.ToString();
						if(ver!=FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath,s)).FileVersion
							||size!=xn["SIZE"].InnerText)
						{
							try
							{
								// The temp lists are deleted before the exception is thrown, and
								// any deletion error is ignored, so the next check downloads fresh
								// copies.
								File.Delete(updateControlPath);
								File.Delete(sXmlPath);
							}
							catch
							{
							}
							Debug.WriteLine(s);
							throw new Exception(Application.ProductName+"已有新版本，请到工具菜单中选择更新软件，将软件更新到最新版本后再打开申报表重新填写。");
						}
					}
				}
				try
				{
					// When every listed file matches, the temp lists are also removed, again
					// ignoring deletion errors.
					File.Delete(updateControlPath);
					File.Delete(sXmlPath);
				}
				catch
				{
				}
			}
		
		}
		#endregion
	}
}
