/*
 * Holds the display and file settings of a city forecast layer as localized properties. Each
 * constructor builds the default font through Initialize. If the deployment table has an entry for
 * the module, it then reads symbol size, station color and auto-color from an ini file whose
 * section and key names follow GlobalRes.language, and a size outside 6–16 falls back to 8.
 * Setting any of the five forecast-time parts rebuilds both the description text and the save file
 * name from all five parts. The 12- and 24-hour hide flags drive the temperature, wind and weather
 * show flags of that period.
 */
using System;
using Micaps.AddIn.MainView.Models;
using Micaps.Base;
using Micaps.Base.Gui.ToolWindows.PropertyWindow;
using Micaps.Core;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using Micaps.Map;

namespace renvofen.micaps3
{
	public class C_cityfcstI_Property : C_ChartBase_Property
	{
		/// <summary>
		/// Backing text of miaoshu, whose setter also passes it on to ci.
		/// </summary>
		public string desc;
		/// <summary>
		/// Layer that receives the description; it must be assigned before miaoshu is set.
		/// </summary>
		public C_CityfcstI ci;
		/// <summary>
		/// Set true by both constructors right after Initialize; Initialize checks it only after
		/// creating the font.
		/// </summary>
		public bool IsInitialized;
		private Font font;
		/// <summary>
		/// Automatic station color switch; it is read from the ini file and turned off whenever
		/// zhanhaoyanse is assigned.
		/// </summary>
		private bool autoColor = true;
		private bool hide12 = false;
		private bool hide24 = false;
		private bool showID = false;
		private float fontsize = 10;
		private Color stationIDColor = Color.Indigo;
		private Color stationColor = Color.Blue;
		private Color tempColor12 = Color.Red;
		private Color windColor12 = Color.Blue;
		private Color tempColor24 = Color.DeepPink;
		private Color windColor24 = Color.Teal;
		private Color symbolColor12 = Color.Black;
		private Color symbolColor24 = Color.Black;

		private bool showTemp12 = true;
		private bool showTemp24 = true;
		private bool showWind12 = true;
		private bool showWind24 = true;
		private bool showWeather12 = true;
		private bool showWeather24 = true;
		private bool showStation = true;
		/// <summary>
		/// Kept within 6–16 by the fuhaodaxiao setter and by the constructors. It stays 6 when no
		/// deployment entry exists, since the constructors return before any ini read.
		/// </summary>
		private float symbolSize = 6;
		/// <summary>
		/// Folder under the application base, ending in a backslash so SetSaveFilename can append
		/// the bare name.
		/// </summary>
		public string savePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "micaps8\\";
		private string appVersion;
		private string saveFilename;
		private string fileDescription;
		/// <summary>
		/// The five forecast-time parts start at 0 and are written through their properties, each
		/// of which rebuilds fileDescription and saveFilename.
		/// </summary>
		private int fcstYear;
		private int fcstMonth;
		private int fcstDay;
		private int fcstHour;
		private int fcstFcstTime;
		private int fcstStaNum;
		public string fcstYMDHF;
		#region 帮助信息
		/// <summary>
		/// 文件简要说明
		/// </summary>
		[Browsable(false)]
		public string miaoshu
		{
			get { return desc; }
			// ci must be non-null here; desc is already updated when the call to ci.SetDescription
			// runs.
			set { desc = value; ci.SetDescription(value); }
		}

		#endregion

		public C_cityfcstI_Property()
		{
			// Version text comes from a resource string; the other constructor uses a different
			// resource key.
			appVersion = Micaps.Core.StringParser.Parse("${res:2010413155231579.TEXT}");
			Initialize();
			IsInitialized = true;
			string deployFolder;
			// Without a deployment entry no ini file is read and the defaults stay.
			if (!GlobalRes.DeployModual.TryGetValue("RENVOFEN_MICAPS3_CITYFCSTI", out deployFolder))
			{
				return;
			}
			// The ini file name is fixed here, while the other constructor takes it as a
			// parameter. Section and key names are Chinese when GlobalRes.language is "中文" and
			// English otherwise.
			IniFile ini = new IniFile(deployFolder + "\\cityfcsti.ini");
			// A missing or non-numeric symbol size gives 8, as in the other constructor.
			try
			{
				symbolSize = Convert.ToInt32(ini.ReadString(GlobalRes.language == "中文" ? "显示设置" : "displaysetup", GlobalRes.language == "中文" ? "符号大小" : "symbolsize", ""));
			}
			catch
			{
				symbolSize = 8;
			}
			// Color and auto-color share one try. If the color text cannot be converted, autoColor
			// is not read and both keep their defaults; if only the boolean fails, the new color
			// stays.
			try
			{
				stationColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(ini.ReadString(GlobalRes.language == "中文" ? "显示设置" : "displaysetup", GlobalRes.language == "中文" ? "站点颜色" : "stationcolor", ""));
				autoColor = Convert.ToBoolean(ini.ReadString(GlobalRes.language == "中文" ? "显示设置" : "displaysetup", GlobalRes.language == "中文" ? "自动颜色" : "autocolor", ""));
			}
			catch
			{ }
			// Range check after reading: an ini value of 12 is kept, while 4 or 20 becomes 8.
			// Fractional text such as 12.5 already failed Convert.ToInt32 and gave 8 above.
			if (symbolSize < 6 || symbolSize > 16)
			{
				symbolSize = 8;
			}
		}
		/// <summary>
		/// Same flow as the parameterless constructor, except that the ini file name can be chosen
		/// and null falls back to cityfcsti.ini.
		/// </summary>
		public C_cityfcstI_Property(string inifilename)
		{
			appVersion = Micaps.Core.StringParser.Parse("${res:2010413155231641.TEXT}");
			Initialize();
			IsInitialized = true;
			string deployFolder;
			if (!GlobalRes.DeployModual.TryGetValue("RENVOFEN_MICAPS3_CITYFCSTI", out deployFolder))
			{
				return;
			}
			if (inifilename == null)
			{
				inifilename = "cityfcsti.ini";
			}
			// One outer try covers opening the file and reading the symbol size. If either fails,
			// the size becomes 8 and the color and auto-color reads are skipped, whereas the other
			// constructor still attempts them.
			try
			{
				IniFile ini = new IniFile( deployFolder + "\\" + inifilename);
				symbolSize = Convert.ToInt32(ini.ReadString(GlobalRes.language == "中文" ? "显示设置" : "displaysetup", GlobalRes.language == "中文" ? "符号大小" : "symbolsize", ""));
				try
				{
					stationColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(ini.ReadString(GlobalRes.language == "中文" ? "显示设置" : "displaysetup", GlobalRes.language == "中文" ? "站点颜色" : "stationcolor", ""));
					autoColor = Convert.ToBoolean(ini.ReadString(GlobalRes.language == "中文" ? "显示设置" : "displaysetup", GlobalRes.language == "中文" ? "自动颜色" : "autocolor", ""));
				}
				catch
				{
				}
			}
			catch
			{
				symbolSize = 8;
			}
			// Same 6–16 check as above; for example a stored 16 is kept and 17 becomes 8.
			if (symbolSize < 6 || symbolSize > 16)
			{
				symbolSize = 8;
			}
		}
		private void Initialize()
		{
			string fontName = Micaps.Core.StringParser.Parse("${res:2010413155231704.TEXT}");
			// The font is a 9-point face named by a resource string. It is independent of
			// fontsize, which zitidaxiao exposes.
			font = new Font(fontName, 9, FontStyle.Regular);
            // Both constructors call Initialize before setting IsInitialized, so this early return
            // does not happen on those paths.
            if (IsInitialized)
            {
                return;
            }
            IsInitialized = true;
        }
		#region 属性设置
		/// <summary>
		/// 字体
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.zitizihao.Name", "C_cityfcstI_Property.zitizihao.Description", "C_cityfcstI_Property.zitizihao.Category")]
        [Browsable(false)]
		public Font zitizihao
		{
			get { return font; }
			set { font = value; }
		}
		/// <summary>
		/// 字号
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.zitidaxiao.Name", "C_cityfcstI_Property.zitidaxiao.Description", "C_cityfcstI_Property.zitidaxiao.Category")]
		public float zitidaxiao
		{
			get { return fontsize; }
			// Only fontsize changes here; the Font returned by zitizihao keeps its own 9-point
			// size.
			set { fontsize = value; }
		}

		/// <summary>
		/// 文件简要说明
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.wenjianshuoming.Name", "C_cityfcstI_Property.wenjianshuoming.Description", "C_cityfcstI_Property.wenjianshuoming.Category")]
		public string wenjianshuoming
		{
			get { return fileDescription; }
			set { fileDescription = value; }
		}

        public void SetFileDescription()
        {
            // Joins the year as four digits, the month, day and hour as two each, and the lead
            // time as three, each followed by a resource-supplied separator. For example, 2010, 4,
            // 13, 8 and 24 give 2010, 04, 13, 08 and 024 with the separators between them.
            fileDescription = yubaoshijian_nian.ToString("0000") + Micaps.Core.StringParser.Parse("${res:2010414100328955.TEXT}")
                     + yubaoshijian_yue.ToString("00") + Micaps.Core.StringParser.Parse("${res:2010414100328970.TEXT}")
                     + yubaoshijian_ri.ToString("00") + Micaps.Core.StringParser.Parse("${res:2010414100328986.TEXT}")
                     + yubaoshijian_shi.ToString("00") + Micaps.Core.StringParser.Parse("${res:2010414100329111.TEXT}")
                     + yubaoshijian_yubaoshixiao.ToString("000") + Micaps.Core.StringParser.Parse("${res:2010414100329127.TEXT}");
            // The save name is refreshed together with the description, so the two agree after any
            // time-part change.
            SetSaveFilename();

        }
        public void SetFileDescription(string value)
        {
            // Sets only the text; saveFilename is not rebuilt, so it can differ from the
            // description afterwards.
            fileDescription = value;
        }

		/// <summary>
		/// 保存文件名
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.baocunwenjian.Name", "C_cityfcstI_Property.baocunwenjian.Description", "C_cityfcstI_Property.baocunwenjian.Category")]
		public string baocunwenjian
		{
			get { return saveFilename; }
			set { saveFilename = value; }
		}

        public void SetSaveFilename()
        {
            // The year uses "00", which pads to at least two digits and leaves 2010 as 2010. With
            // year 2010, month 4, day 13, hour 8 and lead time 24, the result is savePath plus
            // 2010041308.024.
            saveFilename = savePath + yubaoshijian_nian.ToString("00")
                    + yubaoshijian_yue.ToString("00")
                    + yubaoshijian_ri.ToString("00")
                    + yubaoshijian_shi.ToString("00")
                    + "." + yubaoshijian_yubaoshixiao.ToString("000");
        }
        /// <summary>
        /// 预报时间（年）
        /// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.yubaoshijian_nian.Name", "C_cityfcstI_Property.yubaoshijian_nian.Description", "C_cityfcstI_Property.yubaoshijian_nian.Category")]
		[Browsable(false)]
		public int yubaoshijian_nian
		{
			get { return fcstYear; }
			// Each part setter rebuilds both strings at once, so setting the parts one by one
			// passes through partial names. After only the year 2010 is set, the name ends in
			// 2010000000.000.
			set { fcstYear = value; SetFileDescription(); }
		}

		/// <summary>
		/// 预报时间（月）
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.yubaoshijian_yue.Name", "C_cityfcstI_Property.yubaoshijian_yue.Description", "C_cityfcstI_Property.yubaoshijian_yue.Category")]
		[Browsable(false)]
		public int yubaoshijian_yue
		{
			get { return fcstMonth; }
			set { fcstMonth = value; SetFileDescription(); }
		}

		/// <summary>
		/// 预报时间（日）
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.yubaoshijian_ri.Name", "C_cityfcstI_Property.yubaoshijian_ri.Description", "C_cityfcstI_Property.yubaoshijian_ri.Category")]
		[Browsable(false)]
		public int yubaoshijian_ri
		{
			get { return fcstDay; }
			set { fcstDay = value; SetFileDescription(); }
		}

		/// <summary>
		/// 预报时间（时）
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.yubaoshijian_shi.Name", "C_cityfcstI_Property.yubaoshijian_shi.Description", "C_cityfcstI_Property.yubaoshijian_shi.Category")]
		[Browsable(false)]
		public int yubaoshijian_shi
		{
			get { return fcstHour; }
			set { fcstHour = value; SetFileDescription(); }
		}

		/// <summary>
		/// 预报时效
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.yubaoshijian_yubaoshixiao.Name", "C_cityfcstI_Property.yubaoshijian_yubaoshixiao.Description", "C_cityfcstI_Property.yubaoshijian_yubaoshixiao.Category")]
		[Browsable(false)]
		public int yubaoshijian_yubaoshixiao
		{
			get { return fcstFcstTime; }
			set { fcstFcstTime = value; SetFileDescription(); }
		}

		/// <summary>
		/// 站点数
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.zhandianshu.Name", "C_cityfcstI_Property.zhandianshu.Description", "C_cityfcstI_Property.zhandianshu.Category")]
		public int zhandianshu
		{
			get { return fcstStaNum; }
			set { fcstStaNum = value; }
		}
		
		/// <summary>
		/// 符号大小
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.fuhaodaxiao.Name", "C_cityfcstI_Property.fuhaodaxiao.Description", "C_cityfcstI_Property.fuhaodaxiao.Category")]
		public float fuhaodaxiao
		{
			get { return symbolSize; }
			set
			{
                // Out-of-range values are ignored without notice and the previous size stays;
                // assigning 20 to a size of 8 leaves 8.
                if (value < 6 || value > 16) return;
				symbolSize = value;
			}
		}
        /// <summary>
        /// 隐藏12小时
        /// </summary>
        [GlobalizedProperty("C_cityfcstI_Property.yincang12.Name", "C_cityfcstI_Property.yincang12.Description", "C_cityfcstI_Property.yincang12.Category")]
        public bool yincang12
        {
            get { return hide12; }
            set
            {
                // Hiding turns the three display flags off, showing turns them on.
                xianshiwendu12 = !value;
                xianshifeng12 = !value;
                xianshitianqi12 = !value;
                hide12 = value;
            }
        }
        /// <summary>
        /// 隐藏24小时
        /// </summary>
        [GlobalizedProperty("C_cityfcstI_Property.yincang24.Name", "C_cityfcstI_Property.yincang24.Description", "C_cityfcstI_Property.yincang24.Category")]
        public bool yincang24
        {
            get { return hide24; }
            set
            {
                // Same as yincang12 for the 24-hour flags.
                xianshiwendu24 = !value;
                xianshifeng24 = !value;
                xianshitianqi24 = !value;
                hide24 = value;
            }
        }

		/// <summary>
		/// 显示温度12小时
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.xianshiwendu12.Name", "C_cityfcstI_Property.xianshiwendu12.Description", "C_cityfcstI_Property.xianshiwendu12.Category")]
		public bool xianshiwendu12
		{
			// The field is named showTemp12 but backs a "show" property; both start as true.
			get { return showTemp12; }
			set
			{
				// Writing a show flag does not update hide12 or hide24, so a hide property can
				// read true while some of its items are shown.
				showTemp12 = value;
			}
		}
		/// <summary>
		/// 显示温度24小时
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.xianshiwendu24.Name", "C_cityfcstI_Property.xianshiwendu24.Description", "C_cityfcstI_Property.xianshiwendu24.Category")]

		public bool xianshiwendu24
		{
			get { return showTemp24; }
			set
			{
				showTemp24 = value;
			}
		}

		/// <summary>
		/// 显示风12小时
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.xianshifeng12.Name", "C_cityfcstI_Property.xianshifeng12.Description", "C_cityfcstI_Property.xianshifeng12.Category")]

		public bool xianshifeng12
		{
			get { return showWind12; }
			set
			{
				showWind12 = value;
			}
		}
		/// <summary>
		/// 显示风24小时
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.xianshifeng24.Name", "C_cityfcstI_Property.xianshifeng24.Description", "C_cityfcstI_Property.xianshifeng24.Category")]

		public bool xianshifeng24
		{
			get { return showWind24; }
			set
			{
				showWind24 = value;
			}
		}
		/// <summary>
		/// 显示天气12小时
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.xianshitianqi12.Name", "C_cityfcstI_Property.xianshitianqi12.Description", "C_cityfcstI_Property.xianshitianqi12.Category")]

		public bool xianshitianqi12
		{
			get { return showWeather12; }
			set
			{
				showWeather12 = value;
			}
		}
		/// <summary>
		/// 显示天气24小时
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.xianshitianqi24.Name", "C_cityfcstI_Property.xianshitianqi24.Description", "C_cityfcstI_Property.xianshitianqi24.Category")]

		public bool xianshitianqi24
		{
			get { return showWeather24; }
			set
			{
				showWeather24 = value;
			}
		}

        /// <summary>
        /// 显示战号
        /// </summary>
        [GlobalizedProperty("C_cityfcstI_Property.xianshizhanhao.Name", "C_cityfcstI_Property.xianshizhanhao.Description", "C_cityfcstI_Property.xianshizhanhao.Category")]
        public bool xianshizhanhao
        {
            get { return showID; }
            set
            {
                showID = value;
            }
        }
		/// <summary>
		/// 显示站点
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.xianshizhandian.Name", "C_cityfcstI_Property.xianshizhandian.Description", "C_cityfcstI_Property.xianshizhandian.Category")]

		public bool xianshizhandian
		{
			get { return showStation; }
			set
			{
				showStation = value;
			}
		}
		
		/// <summary>
		/// 站号颜色
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.zhanhaoyanse.Name", "C_cityfcstI_Property.zhanhaoyanse.Description", "C_cityfcstI_Property.zhanhaoyanse.Category")]

		public Color zhanhaoyanse
		{
			get { return stationIDColor; }
			set
			{
				stationIDColor = value;
				// Choosing a station number color turns automatic coloring off; AutoStationColor
				// must be set to true again to restore it.
				autoColor = false;

			}
        }
        /// <summary>
        /// 自动站点颜色
        /// </summary>
        public bool AutoStationColor
        {
            get { return autoColor; }
            set { autoColor = value; }
        }

		/// <summary>
		/// 站点颜色
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.zhandianyanse.Name", "C_cityfcstI_Property.zhandianyanse.Description", "C_cityfcstI_Property.zhandianyanse.Category")]

		public Color zhandianyanse
		{
			get { return stationColor; }
			set
			{
				// Unlike zhanhaoyanse, this setter leaves autoColor unchanged.
				stationColor = value;
			}
		}

		/// <summary>
		/// 温度颜色12
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.wenduyanse12.Name", "C_cityfcstI_Property.wenduyanse12.Description", "C_cityfcstI_Property.wenduyanse12.Category")]

		public Color wenduyanse12
		{
			get { return tempColor12; }
			set
			{
				tempColor12 = value;
			}
		}

		/// <summary>
		/// 温度颜色24
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.wenduyanse24.Name", "C_cityfcstI_Property.wenduyanse24.Description", "C_cityfcstI_Property.wenduyanse24.Category")]

		public Color wenduyanse24
		{
			get { return tempColor24; }
			set
			{
				tempColor24 = value;
			}
		}

		/// <summary>
		/// 风颜色12
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.fengyanse12.Name", "C_cityfcstI_Property.fengyanse12.Description", "C_cityfcstI_Property.fengyanse12.Category")]

		public Color fengyanse12
		{
			get { return windColor12; }
			set
			{
				windColor12 = value;
			}
		}

		/// <summary>
		/// 风颜色24
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.fengyanse24.Name", "C_cityfcstI_Property.fengyanse24.Description", "C_cityfcstI_Property.fengyanse24.Category")]

		public Color fengyanse24
		{
			get { return windColor24; }
			set
			{
				windColor24 = value;
			}
		}

		/// <summary>
		/// 符号颜色12
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.fuhaoyanse12.Name", "C_cityfcstI_Property.fuhaoyanse12.Description", "C_cityfcstI_Property.fuhaoyanse12.Category")]

		public Color fuhaoyanse12
		{
			get { return symbolColor12; }
			set
			{
				symbolColor12 = value;
			}
		}

		/// <summary>
		/// 符号颜色24
		/// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.fuhaoyanse24.Name", "C_cityfcstI_Property.fuhaoyanse24.Description", "C_cityfcstI_Property.fuhaoyanse24.Category")]

		public Color fuhaoyanse24
		{
			get { return symbolColor24; }
			set
			{
				symbolColor24 = value;
			}
		}

        /// <summary>
        /// 版本号
        /// </summary>
		[GlobalizedProperty("C_cityfcstI_Property.banben.Name", "C_cityfcstI_Property.banben.Description", "C_cityfcstI_Property.banben.Category")]

        public string banben
        {
            // Filled from a resource string by the constructors and editable afterwards.
            get { return appVersion; }
            set { appVersion = value; }
        }

		#endregion

	}


}
