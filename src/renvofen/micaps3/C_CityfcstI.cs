using System;
using System.Collections.Generic;
using System.Text;
using renvofen.micaps3;
using cityfcstI;
using Micaps.Core;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using MICAPS3;
using System.Drawing;
using System.Drawing.Drawing2D;
using Micaps.Message;
using Micaps.Core.ES;


namespace renvofen.micaps3
{
	public class C_CityfcstI : C_ChartBase, IInteractive
	{
		#region 变量
		
		/// <summary>
		/// Missing-value markers. Draw skips any temperature, wind or weather value equal to either
		/// one. read16File and disposeChanges use NO_DATA2 to mean that no temperature is given.
		/// </summary>
		protected const int NO_DATA  = 999999;
        protected const int NO_DATA2 = 9999;
        /// <summary>
        /// Draw checks this flag only after a file has been read, and then returns at once. When it
        /// is false, neither the stations, the selection outline nor the item symbols are drawn.
        /// </summary>
        private bool state=true;            //表示该图层是否显示
        /// <summary>
        /// The constructor replaces this instance with a new one whose ci points back to this
        /// layer. It holds the display switches, colours, sizes, forecast time fields and the save
        /// file name used by the dialog saves.
        /// </summary>
        private C_cityfcstI_Property property  =new C_cityfcstI_Property(GlobalRes.iniObjFilename);   //菜单属性
        /// <summary>
        /// Set by ReadFile and by read16File. Before its first overwrite, saveChange2file copies
        /// this file to the same name plus .bak.
        /// </summary>
        private  string openFilename="";    //用于保存打开的当前图表的文件名（包括该文件的路径（保存为备份文件的时候使用））
        /// <summary>
        /// Created on the first mouse event while no file is loaded. Its FileOk handler, Open,
        /// loads the chosen file before the dialog closes.
        /// </summary>
        private OpenFileDialog fileOpenDialog;
        /// <summary>
        /// Receives one UndoStruct2 per Confirmation2Graphics call, pairing this layer's operation
        /// number with the sub-chart's serial and operation number.
        /// </summary>
        System.Collections.ArrayList undoList;//撤销组
        /// <summary> 全局标记当前数据的日期
        ///</summary>
        private DateTime dataDT;
        //核心数据节点  pNode用于指向报文；
        //			   interactiveNode用于指向用户选择的将要操作的站点数据；
        private S_CF[] pNode;//表示读到的站点数据
        /// <summary>
        /// Number of stations in pNode. Every station loop runs to this count, so it must not
        /// exceed pNode's length; Draw returns early if it does.
        /// </summary>
        private int totalStations;//表示读到的站数

        private string validTime;

        /// <summary>
        /// Holds the same S_CF objects as pNode, not copies, because S_CF is a class. Edits made
        /// through this array already change the loaded data.
        /// </summary>
        private S_CF[] interactiveNode; //表示将要操作的站点数据
        private int interactiveStations;//表示将要操作的站数

        /// <summary>
        /// Set only after a successful read. Until then Draw skips all station plotting but still
        /// draws the outline and the item symbols.
        /// </summary>
        private bool haveReadFile;          //表示是否读过文件的标志（用于绘图）
        /// <summary>
        /// Result of the last polygon selection: true when at least one station fell inside the
        /// fitted outline.
        /// </summary>
        private bool canInteractive;        //是否可以交互
        /// <summary>
        /// oldCenLon, oldCenLat and oldProjType keep the map centre and projection seen by the last
        /// Draw. Station screen positions are recomputed only when one of them changes.
        /// </summary>
        private float oldCenLon ;
        private float oldCenLat;
        private int oldProjType;
        /// <summary>
        /// Recomputed at the start of each Draw. It is true only for the call that first sees a new
        /// centre or projection.
        /// </summary>
        private bool needReTY;
        #region C_CityfcstI全局信息存储池（用于选取一组同一类型站点）
        /// <summary>
        /// 全局信息存储池（用于选取一组同一类型站点）
        /// </summary>
        public static class MousePool
        {
            /// <summary>
            /// Tool that owns the collected vertices. A left click with a different polygon tool
            /// discards them by resetting count to 0.
            /// </summary>
            public static string toolId;
            /// <summary>
            /// Fixed capacity of 500 vertices. lon and lat hold each click in map coordinates; xx
            /// and yy hold the same point in the memory coordinates used for spline fitting.
            /// </summary>
            public static float[] lon = new float[500];
            public static float[] lat = new float[500];
            public static float[] xx = new float[500];
            public static float[] yy = new float[500];
            /// <summary>
            /// Number of vertices collected so far. A right click resets it to 0, whether it ends
            /// the polygon or finds fewer than three points.
            /// </summary>
            public static int count = 0;
        }
        #endregion
        /// <summary>
        /// Static, so setting Z_Order on any instance changes it for every city forecast layer.
        /// </summary>
        protected static int z_order = 9991;
        #endregion

        #region 撤销相关变量
        /// <summary>
        /// Returned by Description(). It starts as a localized label and is replaced by the third
        /// header token of a type 8 file or by SetDescription.
        /// </summary>
        private string description; //图层描述

        /// <summary>
        /// Undo record that links one of this layer's operation numbers to the chart serial and
        /// operation number of the sub-chart that triggered it.
        /// </summary>
        private class UndoStruct2
        {
            public int subChartSerialNo;
            public int operationNo;
            public int subOperationNo;
        }
        #endregion

        /// <summary>
        /// Set after ReadFile succeeds, which makes Draw project every station once. Draw clears it
        /// at its end.
        /// </summary>
        private bool firstDraw;
        /// <summary>
        /// Counts how often the open dialog was offered. ProcessMouseEvent shows the dialog only
        /// while this is 0.
        /// </summary>
        private int openDlgDisplayNum;
		FormChange frmchange;
        #region 撤销相关变量
        /// <summary>
        /// Shared by all instances. Each Confirmation2Graphics call increments it before use, so
        /// the first number issued is 1.
        /// </summary>
        protected static int operationNo = 0;
        #endregion

        //弹出确认对话框
        private Confirmation operationCompleted;//暴露1个事件供撤销使用

        /// <summary>
        /// cutList and items are handed to GlobalUndo by Undo. Undo also reads the operation number
        /// of the last cutList entry.
        /// </summary>
        public System.Collections.ArrayList cutList;
        public System.Collections.ArrayList items;
        /// <summary>
        /// Interactive symbols, such as polygon outlines and area plot symbols. Draw paints them
        /// after the stations on every call, and the cut tool removes them.
        /// </summary>
        private System.Collections.ArrayList item;

        #region 风向风速 DLL

        /// <summary>
        /// Native reader that returns a float buffer. The buffer holds six header values (year,
        /// month, day, hour, the value kept in yubaoshijian_yubaoshixiao, station count), then
        /// twelve values per station. It must be released with freecPointer.
        /// </summary>
        [DllImport(@"micapsBaseA.dll",CharSet=CharSet.Ansi,CallingConvention=CallingConvention.StdCall)]
        public static unsafe extern float* ReadMicapsData8(string filename);

        /// <summary>
        /// Releases a buffer obtained from ReadMicapsData8. ReadFile calls it on both the
        /// empty-count path and the filled path.
        /// </summary>
        [DllImport(@"micapsBaseA.dll", CallingConvention = CallingConvention.StdCall)]
        public static unsafe extern void freecPointer(float* anaValue);

        #endregion

        #region 天气现象字模
        /// <summary>
        /// Draws a symbol from the Weather stroke tables. The two marker ids draw nothing, ids
        /// outside 4..199 or equal to 100 or 101 are ignored, and ids 102..199 fold onto 2..99.
        /// Example: id 160 becomes 60 and selects Weather[58], which is MW60.
        /// </summary>
        private void DrawWeather(GLGraphics pDC, float x, float y, int id, float bl, Pen pen)
        {
            switch (id)
            {
                // Both marker cases end the switch without drawing; only the default branch
                // reaches the tables.
                case NO_DATA2://9999
                    break;
                case 9999999:
                    break;
                default:
                    if ((id < 4) || (id > 199) || (id == 100) || (id == 101)) { return; }
                    // Folding keeps the table lookup in range: after the checks above, id is
                    // between 4 and 99, so id - 2 stays inside the 99-entry array.
                    if (id >= 100) { id -= 100; }
                    // Code 31, after folding, gets a width 2 pen and every other code width 1. The
                    // Pen object is changed in place, so the caller's pen keeps the new width
                    // afterwards.
                    if (id == 31)
                    {
                        pen.Width = 2;
                    }
                    else
                    {
                        pen.Width = 1;
                    }
                    // Weather[k] holds MW(k+2), so id - 2 picks the table whose name carries the
                    // same number as id.
                    DrawSymbolDM(pDC, x, y, (int[,])Weather[id - 2], bl, pen);
                    break;
            }
        }

        /// <summary>
        /// 按字模数据绘制符号（888画线，999移动，777画实心圆，0结束）
        /// </summary>
        private void DrawSymbolDM(GLGraphics pDC, float bx, float by, int[,] pS, float bl, Pen pen)
        {
            // Reads the stroke table row by row until opcode 0. Opcode 888 draws a line to the
            // current point plus (dx, -dy), 999 moves there without drawing, and 777 fills a
            // circle of radius dx at the current point. Offsets are multiplied by bl. Example with
            // bl 1 from (10, 10): {999,0,-30} moves to (10,40), then {888,60,0} draws to (70,40).
            float endX = bx;
            float endY = by;
            float startX = endX;
            float startY = endY;
            // A null table draws nothing. Otherwise the table must end with a row whose opcode is
            // 0, as every table below does.
            if (pS == null)
                return;
            for (int i = 0; pS[i, 0] != 0; i++)
            {
                // The offsets are scaled here but not divided by the map scale. Stroke lengths
                // therefore follow bl alone, while the circle size in the 777 case below is also
                // divided by ScalefX and ScalefY.
                float dx = pS[i, 1] * bl;
                float dy = pS[i, 2] * bl;
                switch (pS[i, 0])
                {
                    case 888:
                        endX = startX + dx;
                        // y is decreased by dy, so positive dy in a table moves toward smaller y
                        // values.
                        endY = startY - dy;
                        pDC.DrawLine(pen.Color, startX, startY, endX, endY, pen.Width);
                        startX = endX;
                        startY = endY;
                        break;
                    case 777:
                        // Fills an ellipse whose box starts at the current point minus dx on both
                        // axes, with width 2*dx/ScalefX and height 2*dx/ScalefY. The current point
                        // does not move, so the next row continues from the circle's centre.
                        pDC.FillEllipse(new basic.OPENGL.Entities.SolidBrushs(pen.Color), endX - dx, endY - dx, (dx + dx) / map.ScalefX, (dx + dx) / map.ScalefY);
                        break;
                    case 999:
                        // A move updates both the end point and the start point, so the next 888
                        // line starts from here.
                        endX = startX + dx;
                        endY = startY - dy;
                        startX = endX;
                        startY = endY;
                        break;
                }
            }
        }

        /// <summary>
        /// draw00, draw01 and draw02 differ only in the third argument to DrawCloudAmount: 0, 4 and
        /// 8. DrawSymbolCF uses them for weather codes 0, 1 and 2. Each shifts the symbol by
        /// 2/ScalefX in y and uses 0.03 times bl as its size, with bl set to fuhaodaxiao / 2.
        /// </summary>
        public void draw00(GLGraphics pDC, float bx, float by, float bl, Pen pen)
        {
            pDC.DrawCloudAmount(bx, by - 2f / map.ScalefX, 0, 0.03f * bl, pen.Color, 1);
        }

        public void draw01(GLGraphics pDC, float bx, float by, float bl, Pen pen)
        {
            pDC.DrawCloudAmount(bx, by - 2f / map.ScalefX, 4, 0.03f * bl, pen.Color, 1);
        }

        public void draw02(GLGraphics pDC, float bx, float by, float bl, Pen pen)
        {
            pDC.DrawCloudAmount(bx, by - 2f / map.ScalefX, 8, 0.03f * bl, pen.Color, 1);
        }

        /// <summary>
        /// 注册交互按钮并设置各类属性的缺省值
        /// </summary>
        private static void InitialProperty()
        {
            // Creates one instance of each property type and shares it among all buttons of that
            // kind. The defaults assigned after the loop therefore reach every button that holds
            // the object.
            TextProperty textProperty = new TextProperty();
            FillAreaProperty fillAreaProperty = new FillAreaProperty();
            ArrowheadProperty arrowheadProperty = new ArrowheadProperty();
            PointSignProperty pointSignProperty = new PointSignProperty();
            LineProperty lineProperty = new LineProperty();
            LinewidthProperty linewidthProperty = new LinewidthProperty();
            LinePropertySM linePropertySM = new LinePropertySM();
            // The order of this list is the order in which buttons are added to
            // GlobalRes.AllMutualButtons. The NULL id appears twice, so two separate buttons with
            // that id are registered.
            string[] buttonIds = {
                "RENVOFEN_MICAPS3_INTERACTIVE_WuFeng",
                "RENVOFEN_MICAPS3_INTERACTIVE_3Feng",
                "RENVOFEN_MICAPS3_INTERACTIVE_4Feng",
                "RENVOFEN_MICAPS3_INTERACTIVE_5Feng",
                "RENVOFEN_MICAPS3_INTERACTIVE_6Feng",
                "RENVOFEN_MICAPS3_INTERACTIVE_7Feng",
                "RENVOFEN_MICAPS3_INTERACTIVE_8Feng",
                "RENVOFEN_MICAPS3_INTERACTIVE_9Feng",
                "RENVOFEN_MICAPS3_INTERACTIVE_10Feng",
                "RENVOFEN_MICAPS3_INTERACTIVE_11Feng",
                "RENVOFEN_MICAPS3_INTERACTIVE_12Feng",
                "RENVOFEN_MICAPS3_INTERACTIVE_XiaoYu",
                "RENVOFEN_MICAPS3_INTERACTIVE_ZhongYu",
                "RENVOFEN_MICAPS3_INTERACTIVE_DaYu",
                "RENVOFEN_MICAPS3_INTERACTIVE_BaoYu",
                "RENVOFEN_MICAPS3_INTERACTIVE_DaBaoYu",
                "RENVOFEN_MICAPS3_INTERACTIVE_TeDaBaoYu",
                "RENVOFEN_MICAPS3_INTERACTIVE_ZhenYu",
                "RENVOFEN_MICAPS3_INTERACTIVE_QingDongYu",
                "RENVOFEN_MICAPS3_INTERACTIVE_DongYu",
                "RENVOFEN_MICAPS3_INTERACTIVE_YuXue",
                "RENVOFEN_MICAPS3_INTERACTIVE_XiaoXue",
                "RENVOFEN_MICAPS3_INTERACTIVE_ZhongXue",
                "RENVOFEN_MICAPS3_INTERACTIVE_DaXue",
                "RENVOFEN_MICAPS3_INTERACTIVE_BaoXue",
                "RENVOFEN_MICAPS3_INTERACTIVE_ZhenXue",
                "RENVOFEN_MICAPS3_INTERACTIVE_FuChen",
                "RENVOFEN_MICAPS3_INTERACTIVE_YangSha",
                "RENVOFEN_MICAPS3_INTERACTIVE_QiangShaBao",
                "RENVOFEN_MICAPS3_INTERACTIVE_ShaBao",
                "RENVOFEN_MICAPS3_INTERACTIVE_QingTian",
                "RENVOFEN_MICAPS3_INTERACTIVE_DuoYun",
                "RENVOFEN_MICAPS3_INTERACTIVE_YingTian",
                "RENVOFEN_MICAPS3_INTERACTIVE_QingWu",
                "RENVOFEN_MICAPS3_INTERACTIVE_Wu",
                "RENVOFEN_MICAPS3_INTERACTIVE_LeiBao",
                "RENVOFEN_MICAPS3_INTERACTIVE_BingBao",
                "RENVOFEN_MICAPS3_INTERACTIVE_ShuangDong",
                "RENVOFEN_MICAPS3_INTERACTIVE_XuanZhuanFeng",
                "RENVOFEN_MICAPS3_INTERACTIVE_TaiFeng",
                "RENVOFEN_MICAPS3_INTERACTIVE_Yan",
                "RENVOFEN_MICAPS3_INTERACTIVE_Mai",
                "RENVOFEN_MICAPS3_INTERACTIVE_NULL",
                "RENVOFEN_MICAPS3_INTERACTIVE_NULL",
                "RENVOFEN_MICAPS3_INTERACTIVE_ISOLINESingelCalArea",
                "RENVOFEN_MICAPS3_INTERACTIVE_CaoXian",
                "RENVOFEN_MICAPS3_INTERACTIVE_NuanFengM",
                "RENVOFEN_MICAPS3_INTERACTIVE_GuQiuFengM",
                "RENVOFEN_MICAPS3_INTERACTIVE_JingZhiFengM",
                "RENVOFEN_MICAPS3_INTERACTIVE_LengFengM",
                "RENVOFEN_MICAPS3_INTERACTIVE_Arrowhead",
                "RENVOFEN_MICAPS3_INTERACTIVE_ShuangShiXian",
                "RENVOFEN_MICAPS3_INTERACTIVE_WenDuXian",
                "RENVOFEN_MICAPS3_INTERACTIVE_ShuangDongXian",
                "RENVOFEN_MICAPS3_INTERACTIVE_ISOLINECreateClosed",
                "RENVOFEN_MICAPS3_INTERACTIVE_FillArea",
                "RENVOFEN_MICAPS3_INTERACTIVE_ZhuShi",
                "RENVOFEN_MICAPS3_INTERACTIVE_GD",
                "RENVOFEN_MICAPS3_INTERACTIVE_NL",
                "RENVOFEN_MICAPS3_INTERACTIVE_PointSign",
                "RENVOFEN_MICAPS3_INTERACTIVE_ISOLINECreate",
                "RENVOFEN_MICAPS3_INTERACTIVE_ISOLINEModify",
                "RENVOFEN_MICAPS3_INTERACTIVE_ISOLINEModifyLabel"
            };
            // One new SymbolButton per id. Buttons are never shared, only their property objects
            // are.
            global::SymbolButton[] buttons = new global::SymbolButton[buttonIds.Length];
            for (int i = 0; i < buttonIds.Length; i++)
            {
                buttons[i] = new global::SymbolButton();
                buttons[i].ID = buttonIds[i];
                // Properties are chosen by substring and the first match wins. ISOLINECreate also
                // matches ISOLINECreateClosed, so both get the line width property; ids that match
                // none of the tests get null.
                if (buttonIds[i].Contains("ZhuShi"))
                    buttons[i].property = textProperty;
                else if (buttonIds[i].Contains("FillArea"))
                    buttons[i].property = fillAreaProperty;
                else if (buttonIds[i].Contains("Arrowhead"))
                    buttons[i].property = arrowheadProperty;
                else if (buttonIds[i].Contains("PointSign"))
                    buttons[i].property = pointSignProperty;
                else if (buttonIds[i].Contains("CaoXian"))
                    buttons[i].property = lineProperty;
                else if (buttonIds[i].Contains("FengM") || buttonIds[i].Contains("ShuangDongXian") || buttonIds[i].Contains("WenDuXian") || buttonIds[i].Contains("ISOLINECreate"))
                    buttons[i].property = linewidthProperty;
                else if (buttonIds[i].Contains("Strong") || buttonIds[i].Contains("ShuangShiXian"))
                    buttons[i].property = linePropertySM;
                else
                    buttons[i].property = null;
                // Added to the global list once per id. InitialProperty runs only from the static
                // constructor, so the list does not grow when more layers are created.
                GlobalRes.AllMutualButtons.Add(buttons[i]);
            }

            //注释文字
            textProperty.pTxtColor = Color.Red;
            // Font defaults depend on GlobalRes.language at the moment the type is first used. A
            // later language change does not reset them here.
            if (GlobalRes.language == "中文")
                textProperty.pTxtFont = new Font("黑体", 30f, FontStyle.Bold);
            else
                textProperty.pTxtFont = new Font("Arial", 30f, FontStyle.Bold);
            textProperty.pTxtAngle = 0;
            // The annotation text starts empty. Only colour, font and angle carry defaults.
            textProperty.pText = "";

            //线型
            if (GlobalRes.language == "中文")
                lineProperty.strLineType = "实线";
            else
                lineProperty.strLineType = "Solid";

            //箭头
            if (GlobalRes.language == "中文")
                arrowheadProperty.strArrowType = "双线箭头_前";
            else
                arrowheadProperty.strArrowType = "Crewel_Arrow_front";
            // ARGB colour with alpha 220 of 255, so arrows are drawn slightly transparent.
            arrowheadProperty.pArrowColor = Color.FromArgb(220, 34, 87, 213);

            //点符号
            if (GlobalRes.language == "中文")
                pointSignProperty.strPointSign = "a_实心圆";
            else
                pointSignProperty.strPointSign = "a_solieCircle";

            //填充区
            if (GlobalRes.language == "中文")
            {
                // The Chinese branch sets both fill fields and returns, so the English values
                // below apply only when the language is not Chinese.
                fillAreaProperty.strQXFillType = "雨区";
                fillAreaProperty.strFillAreaStyle = "颜色填充";
                return;
            }
            fillAreaProperty.strQXFillType = "RainArea";
            fillAreaProperty.strFillAreaStyle = "Color_Fill";
        }

        /// <summary>
        /// Static constructor. It runs once, before the first instance is created or any static
        /// member is used, so the buttons are registered a single time no matter how many layers
        /// exist.
        /// </summary>
        static C_CityfcstI()
        {
            InitialProperty();
        }

        #region Weather字模数据
        /// <summary>
        /// Index k holds table MW(k+2), 99 tables in all. Static fields are initialized before any
        /// instance field initializer runs, so every entry is a filled table when an instance is
        /// built.
        /// </summary>
        object[] Weather = {
							MW2, MW3, MW4, MW5, MW6, MW7, MW8, MW9, MW10, MW11,         //2---11
							MW12, MW13, MW14, MW15, MW16, MW17, MW18, MW19, MW20, MW21,//12--21 
							MW22, MW23, MW24, MW25, MW26, MW27, MW28, MW29, MW30, MW31,//22--31
							MW32, MW33, MW34, MW35, MW36, MW37, MW38, MW39, MW40, MW41,//32--41
							MW42, MW43, MW44, MW45, MW46, MW47, MW48, MW49, MW50, MW51,//42--51
							MW52, MW53, MW54, MW55, MW56, MW57, MW58, MW59, MW60, MW61,//52--61
							MW62, MW63, MW64, MW65, MW66, MW67, MW68, MW69, MW70, MW71,//62--71
							MW72, MW73, MW74, MW75, MW76, MW77, MW78, MW79, MW80, MW81,//72--81
							MW82, MW83, MW84, MW85, MW86, MW87, MW88, MW89, MW90, MW91,//82--91
							MW92, MW93, MW94, MW95, MW96, MW97, MW98, MW99, MW100		//92--101
						};
        /// <summary>
        /// Each row is {opcode, dx, dy} for DrawSymbolDM. Trace with bl 1 from the anchor: a move
        /// to (5, 10), lines to (30, 60), (55, 10) and back to (5, 10), which closes a triangle,
        /// then a final move to (60, 0) that draws nothing.
        /// </summary>
        private static int[,] MW2 =				//飑线
	{
            {999, 5, -10},
            {888, 25, -50},
            {888, 25, 50},
            {888, -50, 0},
            {999, 55, 10},
            {0, 0, 0}
						};

        /// <summary>
        /// The three rows {888,0,10}, {888,0,-10}, {888,-10,0} draw a short stroke out and back
        /// before the last short line, so part of the path is painted twice.
        /// </summary>
        private static int[,] MW3 =				//台风
	{
            {999, 1, -65},
            {888, 0, 60},
            {888, 45, 0},
            {888, -20, -20},
            {888, 20, -40},
            {888, 0, 10},
            {888, 0, -10},
            {888, -10, 0},
            {999, 15, 65},
            {0, 0, 0}
						};

        private static int[,] MW4 =				//台风中心
	{
            {999, 10, -60},
            {888, 0, 40},
            {888, 10, 0},
            {888, 10, -10},
            {888, 5, 0},
            {888, 10, 10},
            {888, 5, 0},
            {888, 10, -10},
            {999, 0, 30},
            {0, 0, 0}
						};

        /// <summary>
        /// Every stroke after the first move is a connected 888 line, so this table is drawn as one
        /// unbroken polyline before the final move.
        /// </summary>
        private static int[,] MW5 =				//尘卷风
	{
            {999, 30, -30},
            {888, 0, -10},
            {888, -10, -10},
            {888, -10, 0},
            {888, -10, 10},
            {888, 0, 10},
            {888, 10, 10},
            {888, 10, 0},
            {888, 10, -10},
            {888, 10, 10},
            {888, 10, 0},
            {888, 10, -10},
            {888, 0, -10},
            {888, -10, -10},
            {888, -10, 0},
            {888, -10, 10},
            {999, 30, 40},
            {0, 0, 0}
						};
        private static int[,] MW6 =				//龙卷风
	{
	{999 , 40 , -10} ,
	{888 , -10 , 10} ,
	{888 , -10 , 0} ,
	{888 , -10 , -10} ,
	{888 , 0 , -10} ,
	{888 , 30 , -20} ,
	{888 , 0 , -10} ,
	{888 , -10 , -10} ,
	{888 , -10 , 0} ,
	{888 , -10 , 10} ,
	{999 , 60 , 60} ,
	{0 , 0 , 0}
						};

        private static int[,] MW7 =				//沙尘暴
	{
	{999 , 50 , -30} ,
	{888 , -5 , 10} ,
	{888 , -20 , 0} ,
	{888 , -10 , -5} ,
	{888 , 0 , -10} ,
	{888 , 35 , -10} ,
	{888 , 0 , -10} ,
	{888 , -10 , -5} ,
	{888 , -20 , 0} ,
	{888 , -5 , 10} ,

	{999 , 17 , -20} ,
	{888 , 0 , 75} ,
	{888 , -10 , -10} ,
	{888 , 10 , 10} ,
	{888 , 10 , -10} ,

	{999 , 17 , 5} ,
	{0 , 0 , 0}
						};
        private static int[,] MW8 =				//扬沙
	{
	{999 , 40 , 10} ,
	{888 , -20 , -20} ,
	{888 , 0 , -15} ,
	{888 , 10 , -5} ,
	{888 , 10 , 0} ,
	{888 , 10 , 5} ,
	{888 , 0 , 10} ,
	{888 , -10 , 5} ,
	{888 , -10 , 0} ,
	{888 , -10 , -5} ,

	{888 , -5 , -15} ,
	{888 , 0 , -10} ,
	{888 , 5 , -15} ,
	{888 , 10 , -5} ,
	{888 , 10 , 0} ,
	{888 , 10 , 5} ,
	{888 , 0 , 10} ,
	{888 , -10 , 5} ,
	{888 , -10 , 0} ,
	{888 , -10 , -5} ,

	{888 , 0 , -15} ,
	{888 , 20 , -20} ,
	{999 , 30 , 80} ,
	{0 , 0 , 0}
						};
        private static int[,] MW9 =			//强沙尘暴
	{
	{999 , 5 , -5} ,
	{888 , -10 , -20} ,
	{888 , 0 , -20} ,
	{888 , 10 , -20} ,

	{999 , -5 , 65} ,
	{999 , 40 , -10} ,
	{888 , -5 , 10} ,
	{888 , -10 , 0} ,
	{888 , -5 , -10} ,
	{888 , 0 , -15} ,
	{888 , 20 , -20} ,
	{888 , 0 , -15} ,
	{888 , -5 , -10} ,
	{888 , -10 , 0} ,
	{888 , -5 , 10} ,

	{999 , -10 , 25} ,
	{888 , 50 , 0} ,
	{888 , -10 , 10} ,
	{888 , 10 , -10} ,
	{888 , -10 , -10} ,

	{999 , 5 , 40} ,
	{888 , 10 , -20} ,
	{888 , 0 , -20} ,
	{888 , -10 , -20} ,

	{999 , 10 , 65} ,
	{0 , 0 , 0}
						};
        /// <summary>
        /// Trace with bl 1 from (0, 0): a move to (0, 30), a line to (60, 30), a move to (60, 60),
        /// a line back to (0, 60), then a move to (65, 10). The result is two parallel 60-unit
        /// strokes 30 units apart.
        /// </summary>
        private static int[,] MW10 =		//结冰
	{
	{999 ,0 , -30} ,
	{888 ,60 , 0} ,
	{999 ,0 , -30} ,
	{888 , -60 , 0} ,
	{999 , 65 , 50} ,
	{0 , 0 , 0}
						};
        private static int[,] MW11 =		//雨凇
	{
	{999 ,0 , -20} ,
	{888 ,20 , 0} ,
	{999 ,20 , 0} ,
	{888 ,20 , 0} ,

	{999 ,0 , -20} ,
	{888 , -20 , 0} ,
	{999 , -20 , 0} ,
	{888 , -20 , 0} ,

	{999 ,0 , -20} ,
	{888 ,20 , 0} ,
	{999 ,20 , 0} ,
	{888 ,20 , 0} ,

	{999 ,0 , 60} ,
	{0 , 0 , 0}
						};
        private static int[,] MW12 =		//露凇
	{
	{999 ,0 , -20} ,
	{888 ,20 , 0} ,
	{999 ,20 , 0} ,
	{888 ,20 , 0} ,

	{999 ,0 , -20} ,
	{888 , -20 , 0} ,
	{999 , -20 , 0} ,
	{888 , -20 , 0} ,

	{999 ,0 , -20} ,
	{888 ,60 , 0} ,

	{999 , 0 , 60} ,
	{0 , 0 , 0}
						};
        private static int[,] MW13 =		//锥形云
	{
	{999 ,40 , 0} ,
	{888 , -30 , -30} ,
	{888 ,40 , -40} ,
	{888 , -10 , 20} ,
	{888 ,10 , -20} ,
	{888 , -20 , 10} ,

	{999 ,20 , 60} ,
	{0 , 0 , 0}
						};
        /// <summary>
        /// The 777 row fills a circle of radius 5 times bl at (25, 20) from the anchor. The pen
        /// stays there, so the following move to (-5, 30) is relative to the circle's centre.
        /// </summary>
        private static int[,] MW14 =			//光 环
	{
	{999 , 25 , -20} ,
	{777 , 5 , 0} ,
	{999 , -30 , -10} ,
	{888 , 20 , -20} ,
	{888 , 20 , 0} ,
	{888 , 20 , 20} ,

	{999 , 0 , 30} ,
	{0 , 0 , 0}
						};
        private static int[,] MW15 =			//日 晕
	{
	{999 , 25 , -35} ,
	{777 , 5 , 0} ,
	{999 , -30 , -30} ,
	{888 , 15 , 20} ,
	{888 , 0 , 20} ,
	{888 , -10 , 20} ,

	{999 , 60 , 0} ,
	{888 , -15 , -20} ,
	{888 , 0 , -20} ,
	{888 , 15 , -20} ,

	{999 , 0 , 65} ,
	{0 , 0 , 0}
						};
        private static int[,] MW16 =		//月 晕
	{
	{999 , 25 , -35} ,
	{777 , 5 , 0} ,
	{999 , -15 , 30} ,
	{888 , -15 , -20} ,
	{888 , 0 , -20} ,
	{888 , 15 , -20} ,

	{999 , 30 , 0} ,
	{888 , 15 , 20} ,
	{888 , 0 , 20} ,
	{888 , -15 , 20} ,

	{999 , 15 , 5} ,
	{0 , 0 , 0}
						};
        private static int[,] MW17 =			//闪 电
	{
	{999 , 10 , -10} ,
	{888 , -10 , -15} ,
	{888 , 0 , -20} ,
	{888 , 10 , -15} ,

	{999 , 15 , 5} ,
	{888 , 0 , 40} ,
	{888 , 30 , 0} ,
	{888 , -15 , -15} ,
	{888 , 15 , -25} ,
	{888 , 5 , 10} ,
	{888 , -5 , -10} ,
	{888 , -10 , 5} ,

	{999 , 20 , -10} ,
	{888 , 10 , 15} ,
	{888 , 0 , 20} ,
	{888 , -15 , 15} ,

	{999 , 10 , 10} ,
	{0 , 0 , 0}
						};
        private static int[,] MW18 =		//龙
	{
	{999 , 10 , 0} ,
	{888 , 20 , -70} ,
	{888 , 20 , 70} ,
	{888 , -20 , -20} ,
	{888 , -20 , 20} ,

	{999 , 50 , 0} ,
	{0 , 0 , 0}
						};
        /// <summary>
        /// This table starts with a drawing row instead of a move, so its first stroke begins at
        /// the anchor point itself.
        /// </summary>
        private static int[,] MW19 =		//虹
	{
	{888 , 20 , -10} ,
	{888 , 0 , -50} ,
	{888 , -20 , -10} ,

	{999 , 60 , 0} ,
	{888 , -20 , 10} ,
	{888 , 0 , 50} ,
	{888 , 20 , 10} ,

	{999 , 0 , 0} ,
	{0 , 0 , 0}
						};
        /// <summary>
        /// The outline rows draw three sides of a 60 by 70 box: right, then 70 in the -dy
        /// direction, then left. The 777 row puts a radius-8 dot at (30, 100) from the anchor,
        /// inside the box's span.
        /// </summary>
        private static int[,] MW20 =		//宝塔状云
	{
	{999 , 0 , -70} ,
	{888 , 60 , 0} ,
	{888 , 0 , 70} ,
	{888 , -60 , 0} ,

	{999 , 30 , -30} ,
	{777 , 8 , 0} ,

	{999 , 10 , -5} ,
	{888 , -25 , -20} ,

	{999 , 45 , 55} ,
	{0 , 0 , 0}
						};

        private static int[,] MW21 =		//跳 火
	{
	{999 , 0 , -70} ,
	{888 , 60 , 0} ,
	{888 , 0 , 70} ,
	{888 , -60 , 0} ,

	{999 , 30 , -35} ,
	{777 , 8 , 0} ,

	{999 , 30 , 35} ,
	{0 , 0 , 0}
						};

        private static int[,] MW22 =			//星状极光
	{
	{999 , 0 , -70} ,
	{888 , 60 , 0} ,
	{888 , 0 , 70} ,
	{888 , -60 , 0} ,

	{999 , 10 , -15} ,
	{888 , 40 , -40} ,
	{999 , -40 , 0} ,
	{888 , 40 , 40} ,

	{999 , 0 , -20} ,
	{888 , -40 , 0} ,

	{999 , 50 , 35} ,
	{0 , 0 , 0}
						};

        private static int[,] MW23 =			//弧状极光
	{
	{999 , 0 , -70} ,
	{888 , 60 , 0} ,
	{888 , 0 , 70} ,
	{888 , -60 , 0} ,

	{999 , 10 , -20} ,
	{888 , 40 , -50} ,
	{999 , -40 , 0} ,
	{888 , 40 , 50} ,

	{999 , 0 , -25} ,
	{888 , -40 , 0} ,

	{999 , 20 , 30} ,
	{777 , 6 , 0} ,

	{999 , 25 , 15} ,

	{0 , 0 , 0}
						};
        private static int[,] MW24 =		//幕
	{
	{999 , 0 , -70} ,
	{888 , 60 , 0} ,
	{888 , 0 , 70} ,
	{888 , -60 , 0} ,

	{999 , 15 , -50} ,
	{888 , -5 , 10} ,
	{888 , 0 , 10} ,
	{888 , 5 , 10} ,
	{888 , 10 , 0} ,
	{888 , 10 , -30} ,
	{888 , 5 , 0} ,
	{888 , 10 , 10} ,
	{888 , 0 , 10} ,
	{888 , -2 , 10} ,

	{999 , 20 , 20} ,
	{0 , 0 , 0}
						};
        private static int[,] MW25 =			//冕
	{
	{999 , 0 , -70} ,
	{888 , 60 , 0} ,
	{888 , 0 , 70} ,
	{888 , -60 , 0} ,

	{999 , 15 , -30} ,
	{888 , 15 , -30} ,
	{888 , 15 , 30} ,
	{888 , -30 , 0} ,

	{999 , 15 , 10} ,
	{777 , 3 , 0} ,
	{999 , 30 , 20} ,

	{0 , 0 , 0}
						};
        private static int[,] MW26 =			//弧状极光
	{
	{999 , 0 , -70} ,
	{888 , 60 , 0} ,
	{888 , 0 , 70} ,
	{888 , -60 , 0} ,

	{999 , 10 , -40} ,
	{888 , 20 , -20} ,
	{888 , 20 , 20} ,
	{888 , -40 , 0} ,

	{999 , 5 , 30} ,
	{888 , 30 , -20} ,

	{999 , -30 , 0} ,
	{888 , 30 , 20} ,
	{888 , 0 , -10} ,
	{888 , -39 , 0} ,

	{999 , 45 , 20} ,
	{0 , 0 , 0}
						};
        private static int[,] MW27 =			//光环
	{
	{999 , 0 , -70} ,
	{888 , 60 , 0} ,
	{888 , 0 , 70} ,
	{888 , -60 , 0} ,

	{999 , 15 , -30} ,
	{888 , 15 , 20} ,
	{888 , 15 , -20} ,
	{888 , -30 , 0} ,

	{999 , 0 , -10} ,
	{888 , 30 , 0} ,
	{888 , -15 , -20} ,
	{888 , -15 , 20} ,

	{999 , 45 , 40} ,
	{0 , 0 , 0}
						};
        private static int[,] MW28 =		//光 柱
	{
	{999 , 0 , -70} ,
	{888 , 60 , 0} ,
	{888 , 0 , 70} ,
	{888 , -60 , 0} ,

	{999 , 10 , -20} ,
	{888 , 40 , 0} ,
	{999 , 0 , -15} ,
	{888 , -40 , 0} ,
	{999 , 0 , -15} ,
	{888 , 40 , 0} ,

	{999 , 15 , 50} ,
	{0 , 0 , 0}
						};
        private static int[,] MW29 =		//火 焰
	{
	{888 , 60 , 0} ,
	{888 , 0 , -70} ,
	{888 , -60 , 0} ,

	{999 , 15 , 15} ,
	{888 , 0 , 40} ,
	{888 , 30 , 0} ,
	{888 , -15 , -15} ,
	{888 , 15 , -25} ,
	{888 , 5 , 10} ,
	{888 , -5 , -10} ,
	{888 , -10 , 5} ,

	{999 , 25 , 50} ,
	{0 , 0 , 0}
						};
        private static int[,] MW30 =			//雪暴
	{
	{999 , 30 , -10} ,
	{888 , -5 , 10} ,
	{888 , -10 , 0} ,
	{888 , -5 , -10} ,
	{888 , 0 , -15} ,
	{888 , 20 , -20} ,
	{888 , 0 , -15} ,
	{888 , -5 , -10} ,
	{888 , -10 , 0} ,
	{888 , -5 , 10} ,

	{999 , -10 , 25} ,
	{888 , 50 , 0} ,
	{888 , -10 , 10} ,
	{888 , 10 , -10} ,
	{888 , -10 , -10} ,

	{999 , 20 , -25} ,
	{888 , 0 , 70} ,

	{999 , 0 , 0} ,

	{0 , 0 , 0}
						};
        private static int[,] MW31 =			//雪暴
	{
	{999 , 40 , -10} ,
	{888 , -5 , 10} ,
	{888 , -10 , 0} ,
	{888 , -5 , -10} ,
	{888 , 0 , -15} ,
	{888 , 20 , -20} ,
	{888 , 0 , -15} ,
	{888 , -5 , -10} ,
	{888 , -10 , 0} ,
	{888 , -5 , 10} ,

	{999 , -10 , 25} ,
	{888 , 50 , 0} ,
	{888 , -10 , 10} ,
	{888 , 10 , -10} ,
	{888 , -10 , -10} ,

	{999 , 10 , 45} ,
	{0 , 0 , 0}
						};
        private static int[,] MW32 =			//雪暴
	{
	{999 , 40 , -10} ,
	{888 , -5 , 10} ,
	{888 , -10 , 0} ,
	{888 , -5 , -10} ,
	{888 , 0 , -15} ,
	{888 , 20 , -20} ,
	{888 , 0 , -15} ,
	{888 , -5 , -10} ,
	{888 , -10 , 0} ,
	{888 , -5 , 10} ,

	{999 , -10 , 25} ,
	{888 , 50 , 0} ,
	{888 , -10 , 10} ,
	{888 , 10 , -10} ,
	{888 , -10 , -10} ,

	{999 , -50 , -25} ,
	{888 , 0 , 70} ,

	{999 , 60 , 0} ,

	{0 , 0 , 0}
						};
        private static int[,] MW33 =			//雪暴
	{
	{999 , 30 , -10} ,
	{888 , -5 , 10} ,
	{888 , -10 , 0} ,
	{888 , -5 , -10} ,
	{888 , 0 , -15} ,
	{888 , 20 , -20} ,
	{888 , 0 , -15} ,
	{888 , -5 , -10} ,
	{888 , -10 , 0} ,
	{888 , -5 , 10} ,

	{999 , -10 , 15} ,
	{888 , 40 , 0} ,
	{999 , 0 , 10} ,
	{888 , -40 , 0} ,

	{999 , 50 , -5} ,
	{888 , -20 , 10} ,
	{888 , 20 , -10} ,
	{888 , -20 , -10} ,

	{999 , 30 , -20} ,
	{888 , 0 , 70} ,

	{999 , 0 , 0} ,

	{0 , 0 , 0}
						};
        private static int[,] MW34 =			//雪暴
	{
	{999 , 40 , -10} ,
	{888 , -5 , 10} ,
	{888 , -10 , 0} ,
	{888 , -5 , -10} ,
	{888 , 0 , -15} ,
	{888 , 20 , -20} ,
	{888 , 0 , -15} ,
	{888 , -5 , -10} ,
	{888 , -10 , 0} ,
	{888 , -5 , 10} ,

	{999 , -10 , 15} ,
	{888 , 40 , 0} ,
	{999 , 0 , 10} ,
	{888 , -40 , 0} ,

	{999 , 50 , -5} ,
	{888 , -20 , 10} ,
	{888 , 20 , -10} ,
	{888 , -20 , -10} ,

	{999 , 20 , 50} ,

	{0 , 0 , 0}
						};
        private static int[,] MW35 =			//雪暴
	{
	{999 , 40 , -10} ,
	{888 , -5 , 10} ,
	{888 , -10 , 0} ,
	{888 , -5 , -10} ,
	{888 , 0 , -15} ,
	{888 , 20 , -20} ,
	{888 , 0 , -15} ,
	{888 , -5 , -10} ,
	{888 , -10 , 0} ,
	{888 , -5 , 10} ,

	{999 , -10 , 15} ,
	{888 , 40 , 0} ,
	{999 , 0 , 10} ,
	{888 , -40 , 0} ,

	{999 , 50 , -5} ,
	{888 , -20 , 10} ,
	{888 , 20 , -10} ,
	{888 , -20 , -10} ,

	{999 , -40 , 50} ,
	{888 , 0 , -70} ,

	{999 , 70 , 70} ,
	{0 , 0 , 0}
						};
        private static int[,] MW36 =			//吹 雪
	{
	{999 , 30 , 0} ,
	{888 , 0 , -70} ,
	{888 , -10 , 10} ,
	{888 , 10 , -10} ,
	{888 , 10 , 10} ,

	{999 , -40 , 25} ,
	{888 , 60 , 0} ,
	{888 , -10 , -10} ,
	{888 , 10 , 10} ,
	{888 , -10 , 10} ,

	{999 , 10 , 25} ,
	{0 , 0 , 0}
						};

        private static int[,] MW37 =			//吹 雪
	{
	{999 , 30 , 0} ,
	{888 , 0 , -70} ,
	{888 , -10 , 10} ,
	{888 , 10 , -10} ,
	{888 , 10 , 10} ,

	{999 , -40 , 20} ,
	{888 , 50 , 0} ,
	{999 , 10 , 5} ,
	{888 , -15 , 10} ,
	{999 , -45 , -5} ,
	{888 , 50 , 0} ,
	{888 , 10 , -5} ,
	{888 , -15 , -10} ,

	{999 , 15 , 45} ,
	{0 , 0 , 0}
						};

        private static int[,] MW38 =		//大 雪
	{
	{999 , 30 , -70} ,
	{888 , 0 , 70} ,
	{888 , -10 , -10} ,
	{888 , 10 , 10} ,
	{888 , 10 , -10} ,

	{999 , -40 , -25} ,
	{888 , 60 , 0} ,
	{888 , -10 , -10} ,
	{888 , 10 , 10} ,
	{888 , -10 , 10} ,

	{999 , 10 , 25} ,
	{0 , 0 , 0}
						};

        private static int[,] MW39 =		//大 雪
	{
	{999 , 30 , -70} ,
	{888 , 0 , 70} ,
	{888 , -10 , -10} ,
	{888 , 10 , 10} ,
	{888 , 10 , -10} ,

	{999 , -40 , -30} ,
	{888 , 50 , 0} ,
	{999 , 10 , 5} ,
	{888 , -15 , 10} ,
	{999 , -45 , -5} ,
	{888 , 50 , 0} ,
	{888 , 10 , -5} ,
	{888 , -15 , -10} ,

	{999 , 15 , 45} ,
	{0 , 0 , 0}
						};

        private static int[,] MW40 =			//雪罩
	{
	{999 , 10 , 0} ,
	{888 , -10 , -15} ,
	{888 , 0 , -20} ,
	{888 , 10 , -15} ,

	{999 , 10 , 10} ,
	{888 , 30 , 0} ,
	{999 , 0 , 15} ,
	{888 , -30 , 0} ,
	{999 , 0 , 15} ,
	{888 , 30 , 0} ,

	{999 , 10 , 10} ,
	{888 , 10 , -15} ,
	{888 , 0 , -20} ,
	{888 , -10 , -10} ,

	{999 , 10 , 60} ,
	{0 , 0 , 0}
						};

        private static int[,] MW41 =		//雪罩
	{
	{999 , 0 , -20} ,
	{888 , 20 , 0} ,
	{999 , 20 , 0} ,
	{888 , 20 , 0} ,

	{999 , 0 , -20} ,
	{888 , -60 , 0} ,

	{999 , 0 , -20} ,
	{888 , 20 , 0} ,
	{999 , 20 , 0} ,
	{888 , 20 , 0} ,

	{999 , 0 , 60} ,

	{0 , 0 , 0}
						};
        private static int[,] MW42 =		//雪罩
	{
		{999 , 0 , -20} ,
	{888 , 15 , 0} ,
	{999 , 15 , 0} ,
	{888 , 15 , 0} ,

	{999 , 0 , -20} ,
	{888 , -45 , 0} ,

	{999 , 0 , -20} ,
	{888 , 45 , 0} ,

	{999 , 15 , -10} ,
	{888 , 0 , 70} ,

	{999 , 0 , 0} ,

	{0 , 0 , 0}
						};
        private static int[,] MW43 =		//雪罩
	{
	{999 , 0 , -20} ,
	{888 , 45 , 0} ,

	{999 , 0 , -20} ,
	{888 , -45 , 0} ,

	{999 , 0 , -20} ,
	{888 , 45 , 0} ,

	{999 , 15 , -10} ,
	{888 , 0 , 70} ,

	{999 , 0 , 0} ,

	{0 , 0 , 0}
						};
        private static int[,] MW44 =		//雪罩
	{
	{999 , 0 , -20} ,
	{888 , 20 , 0} ,
	{999 , 20 , 0} ,
	{888 , 20 , 0} ,

	{999 , 0 , -20} ,
	{888 , -60 , 0} ,

	{999 , 0 , -20} ,
	{888 , 60 , 0} ,

	{999 , 0 , 60} ,

	{0 , 0 , 0}
						};

        private static int[,] MW45 =		//雪罩
	{
	{999 , 0 , -20} ,
	{888 , 60 , 0} ,

	{999 , 0 , -20} ,
	{888 , -60 , 0} ,

	{999 , 0 , -20} ,
	{888 , 60 , 0} ,

	{999 , 0 , 60} ,
	{0 , 0 , 0}
						};
        /// <summary>
        /// Starts with a 70-unit stroke drawn straight from the anchor, then moves away. The stroke
        /// and the later lines do not join.
        /// </summary>
        private static int[,] MW46 =		//米字雪暴
	{
	{888 , 0 , -70} ,

	{999 , 15 , 50} ,
	{888 , 15 , 0} ,
	{999 , 15 , 0} ,
	{888 , 15 , 0} ,

	{999 , 0 , -20} ,
	{888 , -45 , 0} ,

	{999 , 0 , -20} ,
	{888 , 45 , 0} ,

	{999 , 0 , 60} ,
	{0 , 0 , 0}
						};
        private static int[,] MW47 =		//米字雪暴
	{
	{888 , 0 , -70} ,

	{999 , 15 , 50} ,
	{888 , 45 , 0} ,

	{999 , 0 , -20} ,
	{888 , -45 , 0} ,

	{999 , 0 , -20} ,
	{888 , 45 , 0} ,

	{999 , 0 , 50} ,

	{0 , 0 , 0}
						};

        private static int[,] MW48 =			//雷 雪
	{
	{999 , 0 , -20} ,
	{888 , 15 , 0} ,
	{888 , 15 , -40} ,
	{888 , 15 , 40} ,
	{888 , 15 , 0} ,

	{999 , -10 , -20} ,
	{888 , -40 , 0} ,
	{999 , -10 , -20} ,
	{888 , 60 , 0} ,

	{999 , 0 , 60} ,

	{0 , 0 , 0}
						};

        private static int[,] MW49 =			//雷 雪
	{
	{999 , 0 , -20} ,
	{888 , 60 , 0} ,

	{999 , -15 , 0} ,
	{888 , -15 , -40} ,
	{888 , -15 , 40} ,

	{999 , -5 , -20} ,
	{888 , 40 , 0} ,

	{999 , 10 , -20} ,
	{888 , -60 , 0} ,

	{999 , 60 , 60} ,

	{0 , 0 , 0}
						};

        /// <summary>
        /// Two 777 rows in a row fill two circles with the same centre, radius 3 and then radius
        /// 10, because 777 never moves the pen. The larger one is painted over the smaller.
        /// </summary>
        private static int[,] MW50 =				//雨 凇
	{
	{999 , 30 , -25} ,
	{777 , 3 , 0} ,
	{777 , 10 , 0} ,
	{999 , 10 , -2} ,
	{888 , -25 , -25} ,

	{999 , 45 , 65} ,

	{0 , 0 , 0}
						};

        private static int[,] MW51 =				//雨 凇
	{
	{999 , 10 , -25} ,
	{777 , 5 , 10} ,
	{777 , 10 , 10} ,
	{999 , 10 , -5} ,
	{888 , -25 , -25} ,

	{999 , 55 , 30} ,

	{777 , 10 , 10} ,
	{777 , 5 , 10} ,
	{999 , 10 , -5} ,
	{888 , -25 , -25} ,

	{999 , 25 , 55} ,
	{0 , 0 , 0}
						};

        private static int[,] MW52 =				//雨 凇
	{
	{999 , 30 , -5} ,
	{777 , 6 , 10} ,
	{999 , 10 , -5} ,

	{888 , -25 , -25} ,

	{999 , 15 , -5} ,
	{777 , 6 , 10} ,
	{999 , 10 , -5} ,
	{888 , -25 , -25} ,

	{999 , 45 , 70} ,
	{0 , 0 , 0}
						};

        private static int[,] MW53 =				//雨 凇
	{
	{999 , 30 , -5} ,
	{777 , 5 , 10} ,
	{999 , 10 , -5} ,

	{888 , -15 , -15} ,

	{999 , -15 , -20} ,
	{777 , 5 , 0} ,
	{999 , 10 , -5} ,

	{888 , -15 , -15} ,

	{999 , 45 , 20} ,
	{777 , 5 , 0} ,

	{999 , 10 , -5} ,

	{888 , -15 , -15} ,

	{999 , 15 , 65} ,
	{0 , 0 , 0}
						};

        private static int[,] MW54 =				//雨 凇
	{
	{999 , 35 , -5} ,
	{777 , 5 , 0} ,

	{999 , 5 , -5} ,

	{888 , -10 , -10} ,

	{999 , 5 , -10} ,
	{777 , 5 , 0} ,

	{999 , 5 , -5} ,
	{888 , -10 , -10} ,

	{999 , 5 , -10} ,
	{777 , 5 , 0} ,

	{999 , 5 , -5} ,
	{888 , -10 , -10} ,

	{999 , 35 , 70} ,
	{0 , 0 , 0}
						};

        private static int[,] MW55 =				//雨 凇
	{
	{999 , 30 , -5} ,
	{777 , 5 , 0} ,

	{999 , 5 , -5} ,

	{888 , -10 , -10} ,

	{999 , -20 , -10} ,
	{777 , 5 , 0} ,

	{999 , 5 , -5} ,
	{888 , -10 , -10} ,

	{999 , 55 , 15} ,
	{777 , 5 , 0} ,

	{999 , 5 , -5} ,
	{888 , -10 , -10} ,

	{999 , -20 , -15} ,
	{777 , 5 , 0} ,

	{999 , 5 , -5} ,
	{888 , -10 , -10} ,

	{999 , 35 , 70} ,
	{0 , 0 , 0}
						};

        private static int[,] MW56 =			//雨 凇
	{
	{999 , 0 , -50} ,
	{888 , 0 , 20} ,

	{888 , 10 , 10} ,
	{888 , 10 , 0} ,
	{888 , 20 , -30} ,
	{888 , 10 , 0} ,
	{888 , 10 , 10} ,
	{888 , 0 , 20} ,

	{999 , -45 , -25} ,

	{777 , 5 , 0} ,

	{999 , 5 , -5} ,
	{888 , -10 , -15} ,

	{999 , 50 , 65} ,
	{0 , 0 , 0}
						};

        private static int[,] MW57 =				//雨 凇
	{
	{999 , 0 , -50} ,
	{888 , 0 , 20} ,

	{888 , 10 , 10} ,
	{888 , 10 , 0} ,

	{888 , 20 , -30} ,

	{888 , 10 , 0} ,
	{888 , 10 , 10} ,
	{888 , 0 , 20} ,

	{999 , -45 , -25} ,

	{777 , 5 , 0} ,

	{999 , 5 , -5} ,

	{888 , -10 , -15} ,

	{999 , 35 , 40} ,

	{777 , 5 , 0} ,

	{999 , 5 , -5} ,
	{888 , -10 , -15} ,

	{999 , 20 , 45} ,
	{0 , 0 , 0}
						};

        private static int[,] MW58 =				//雨 凇
	{
	{999 , 30 , -5} ,
	{777 , 6 , 0} ,
	{999 , 0 , -30} ,
	{777 , 8 , 0} ,

	{999 , 10 , -5} ,
	{888 , -15 , -25} ,

	{999 , 35 , 70} ,
	{0 , 0 , 0}
						};

        private static int[,] MW59 =				//雨 凇
	{
	{999 , 35 , -5} ,
	{777 , 5 , 0} ,

	{999 , 5 , -5} ,

	{888 , -10 , -10} ,

	{999 , 5 , -15} ,
	{777 , 5 , 0} ,

	{999 , 0 , -20} ,

	{777 , 5 , 0} ,

	{999 , 5 , -5} ,

	{888 , -10 , -10} ,

	{999 , 35 , 70} ,
	{0 , 0 , 0}
						};

        /// <summary>
        /// Only filled circles and moves: radius 10, then radius 5, at the same point (30, 35) from
        /// the anchor.
        /// </summary>
        private static int[,] MW60 =				//雨 凇
	{
	{999 , 30 , -35} ,
	{777 , 10 , 0} ,
	{777 , 5 , 0} ,

	{999 , 30 , 35} ,

	{0 , 0 , 0}
						};

        private static int[,] MW61 =				//雨 凇
	{
	{999 , 10 , -35} ,
	{777 , 8 , 0} ,

	{999 , 40 , 0} ,
	{777 , 8 , 0} ,

	{999 , 10 , 35} ,

	{0 , 0 , 0}
						};

        private static int[,] MW62 =				//雨 凇
	{
	{999 , 30 , -15} ,
	{777 , 8 , 0} ,

	{999 , 0 , -30} ,

	{777 , 8 , 0} ,
	{999 , 30 , 45} ,

	{0 , 0 , 0}
						};

        private static int[,] MW63 =				//雨 凇
	{
	{999 , 30 , -10} ,
	{777 , 8 , 0} ,

	{999 , -20 , -40} ,
	{777 , 8 , 0} ,

	{999 , 40 , 0} ,

	{777 , 8 , 0} ,

	{999 , 10 , 50} ,
	{0 , 0 , 0}
						};

        private static int[,] MW64 =				//雨 凇
	{
	{999 , 30 , -5} ,
	{777 , 5 , 0} ,

	{999 , 0 , -25} ,
	{777 , 5 , 0} ,

	{999 , 0 , -25} ,
	{777 , 5 , 0} ,

	{999 , 30 , 55} ,

	{0 , 0 , 0}
						};

        private static int[,] MW65 =				//雨 凇
	{
	{999 , 30 , -5} ,
	{777 , 6 , 0} ,

	{999 , -25 , -25} ,
	{777 , 6 , 0} ,

	{999 , 50 , 0} ,
	{777 , 6 , 0} ,

	{999 , -25 , -25} ,
	{777 , 6 , 0} ,

	{999 , 30 , 55} ,

	{0 , 0 , 0}
						};
        private static int[,] MW66 =				//雨 凇
	{
	{999 , 0 , -50} ,
	{888 , 0 , 20} ,

	{888 , 10 , 10} ,
	{888 , 10 , 0} ,
	{888 , 20 , -30} ,
	{888 , 10 , 0} ,
	{888 , 10 , 10} ,
	{888 , 0 , 20} ,

	{999 , -45 , -25} ,

	{777 , 5 , 0} ,

	{999 , 45 , 45} ,

	{0 , 0 , 0}
						};

        private static int[,] MW67 =				//雨 凇
	{
	{999 , 0 , -50} ,
	{888 , 0 , 20} ,

	{888 , 10 , 10} ,
	{888 , 10 , 0} ,
	{888 , 20 , -30} ,
	{888 , 10 , 0} ,
	{888 , 10 , 10} ,
	{888 , 0 , 20} ,

	{999 , -45 , -25} ,

	{777 , 5 , 0} ,

	{999 , 30 , 20} ,
	{777 , 5 , 0} ,
	{999 , 15 , 25} ,

	{0 , 0 , 0}
						};
        private static int[,] MW68 =				//雨 凇
	{
	{999 , 30 , -15} ,
	{777 , 5 , 0} ,
	{999 , -20 , -25} ,

	{888 , 40 , -30} ,
	{999 , -40 , 0} ,

	{888 , 40 , 30} ,

	{999 , 0 , -15} ,
	{888 , -40 , 0} ,

	{999 , 50 , 55} ,

	{0 , 0 , 0}
						};

        private static int[,] MW69 =				//雨 凇
	{
	{999 , 15 , 0} ,
	{888 , 30 , -25} ,
	{999 , 0 , 20} ,
	{888 , -30 , -20} ,

	{999 , 0 , 10} ,
	{888 , 30 , 0} ,

	{999 , -15 , -25} ,
	{777 , 5 , 0} ,

	{999 , -15 , -15} ,
	{888 , 30 , -20} ,
	{999 , -30 , 0} ,
	{888 , 30 , 20} ,

	{999 , 0 , -10} ,
	{888 , -30 , 0} ,

	{999 , 45 , 60} ,

	{0 , 0 , 0}
						};

        private static int[,] MW70 =				//雨 凇
	{
	{999 , 10 , -10} ,
	{888 , 40 , -50} ,

	{999 , 0 , 50} ,
	{888 , -40 , -50} ,

	{999 , -5 , 25} ,
	{888 , 50 , 0} ,

	{999 , 5 , 35} ,
	{0 , 0 , 0}
						};

        private static int[,] MW71 =				//雨 凇
	{
	{999 , 5 , -20} ,
	{888 , 25 , -30} ,
	{999 , 0 , 30} ,
	{888 , -25 , -30} ,

	{999 , -5 , 15} ,
	{888 , 35 , 0} ,


	{999 , 20 , 0} ,
	{888 , 35 , 0} ,
	{999 , -5 , -15} ,
	{888 , -25 , 30} ,
	{999 , 0 , -30} ,
	{888 , 25 , 30} ,

	{999 , 5 , 20} ,

	{0 , 0 , 0}
						};

        private static int[,] MW72 =				//雨 凇
	{
	{999 , 15 , 0} ,
	{888 , 30 , -30} ,
	{999 , 0 , 30} ,
	{888 , -30 , -30} ,

	{999 , -5 , 15} ,
	{888 , 40 , 0} ,

	{999 , -5 , -25} ,
	{888 , -30 , -30} ,
	{999 , 30 , 0} ,
	{888 , -30 , 30} ,

	{999 , -5 , -15} ,
	{888 , 40 , 0} ,

	{999 , 10 , 55} ,
	{0 , 0 , 0}
						};

        private static int[,] MW73 =				//雨 凇
	{
	{999 , 20 , 0} ,
	{888 , 25 , -25} ,
	{999 , 0 , 25} ,
	{888 , -25 , -25} ,

	{999 , -5 , 13} ,
	{888 , 35 , 0} ,

	{999 , 25 , -28} ,
	{888 , -25 , -30} ,
	{999 , 0 , 30} ,
	{888 , 25 , -30} ,
	{999 , 0 , 15} ,
	{888 , -25 , 0} ,

	{999 , -20 , 0} ,
	{888 , -25 , 0} ,
	{999 , 0 , 15} ,
	{888 , 25 , -30} ,
	{999 , 0 , 30} ,
	{888 , -25 , -30} ,

	{999 , 70 , 70} ,
	{0 , 0 , 0}
						};

        private static int[,] MW74 =				//雨 凇
	{
	{999 , 20 , 0} ,
	{888 , 25 , -20} ,
	{999 , 0 , 20} ,
	{888 , -25 , -20} ,

	{999 , -5 , 10} ,
	{888 , 35 , 0} ,

	{999 , 0 , -25} ,
	{888 , -35 , 0} ,

	{999 , 5 , 10} ,
	{888 , 25 , -20} ,
	{999 , 0 , 20} ,
	{888 , -25 , -20} ,

	{999 , 0 , -5} ,
	{888 , 25 , -20} ,
	{999 , 0 , 20} ,
	{888 , -25 , -20} ,

	{999 , -5 , 10} ,
	{888 , 35 , 0} ,

	{999 , 10 , 60} ,
	{0 , 0 , 0}
						};

        private static int[,] MW75 =				//雨 凇
	{
	{999 , 25 , 0} ,
	{888 , 25 , -20} ,
	{999 , 0 , 20} ,
	{888 , -25 , -20} ,

	{999 , -5 , 10} ,
	{888 , 35 , 0} ,

	{999 , 15 , -15} ,
	{888 , -20 , -20} ,
	{999 , 0 , 20} ,
	{888 , 20 , -20} ,

	{999 , 5 , 10} ,
	{888 , -30 , 0} ,

	{999 , -15 , 0} ,
	{888 , -30 , 0} ,
	{999 , 5 , 10} ,

	{888 , 20 , -20} ,
	{999 , -20 , 0} ,
	{888 , 20 , 20} ,

	{999 , 0 , -25} ,
	{888 , 25 , -20} ,
	{999 , 0 , 20} ,
	{888 , -25 , -20} ,

	{999 , -5 , 10} ,
	{888 , 35 , 0} ,

	{999 , 20 , 60} ,

	{0 , 0 , 0}
						};

        private static int[,] MW76 =				//雾凇
	{
	{999 , 15 , -25} ,
	{888 , -15 , -10} ,
	{888 , 15 , -10} ,

	{999 , 30 , 0} ,

	{888 , 15 , 10} ,
	{888 , -15 , 10} ,

	{999 , 15 , -10} ,
	{888 , -60 , 0} ,

	{999 , 60 , 35} ,
	{0 , 0 , 0}
						};

        private static int[,] MW77 =				//雾凇
	{
	{999 , 30 , -5} ,
	{888 , -30 , -55} ,
	{888 , 60 , 0} ,
	{888 , -30 , 55} ,

	{999 , -30 , -30} ,

	{888 , 60 , 0} ,

	{999 , 0 , 35} ,
	{0 , 0 , 0}
						};

        private static int[,] MW78 =				//雾凇
	{
	{999 , 30 , -30} ,
	{888 , -15 , -5} ,
	{888 , 15 , -5} ,

	{999 , 50 , 0} ,

	{888 , 15 , 5} ,
	{888 , -15 , 5} ,

	{999 , 15 , -5} ,
	{888 , -80 , 0} ,

	{999 , 20 , 25} ,
	{888 , 40 , -50} ,
	{999 , 0 , 50} ,
	{888 , -40 , -50} ,

	{999 , 55 , 65} ,
	{0 , 0 , 0}
						};

        private static int[,] MW79 =				//雾凇
	{
	{999 , 30 , -5} ,
	{888 , -30 , -55} ,
	{888 , 60 , 0} ,
	{888 , -30 , 55} ,

	{999 , 0 , -35} ,
	{777 , 6 , 0} ,

	{999 , 30 , 40} ,

	{0 , 0 , 0}
						};

        private static int[,] MW80 =				//雾凇
	{
	{999 , 0 , -20} ,
	{888 , 30 , -50} ,
	{888 , 30 , 50} ,
	{888 , -60 , 0} ,

	{999 , 30 , 15} ,
	{777 , 6 , 0} ,

	{999 , 30 , 5} ,

	{0 , 0 , 0}
						};

        private static int[,] MW81 =				//雾凇
	{
	{999 , 0 , -20} ,
	{888 , 30 , -50} ,
	{888 , 30 , 50} ,
	{888 , -60 , 0} ,

	{999 , 15 , -20} ,
	{888 , 30 , 0} ,
	{999 , -15 , 35} ,
	{777 , 6 , 0} ,

	{999 , 30 , 5} ,
	{0 , 0 , 0}
						};

        private static int[,] MW82 =				//雾凇
	{
	{999 , 0 , -35} ,
	{888 , 30 , -50} ,
	{888 , 30 , 50} ,
	{888 , -60 , 0} ,

	{999 , 25 , 40} ,
	{777 , 4 , 0} ,

	{999 , 0 , -20} ,

	{777 , 4 , 0} ,

	{999 , 30 , 0} ,
	{0 , 0 , 0}
						};

        private static int[,] MW83 =				//雾凇
	{
	{999 , 0 , -35} ,
	{888 , 30 , -50} ,
	{888 , 30 , 50} ,
	{888 , -60 , 0} ,

	{999 , 10 , 40} ,

	{888 , 30 , -30} ,
	{999 , 0 , 30} ,
	{888 , -30 , -30} ,
	{999 , -5 , 15} ,
	{888 , 40 , 0} ,
	{999 , -20 , 20} ,
	{777 , 3 , 0} ,

	{999 , 30 , -10} ,
	{0 , 0 , 0}
						};

        /// <summary>
        /// 雾 - 中国沙尘暴天气图像符号集
        /// </summary>
        private static int[,] MW84 =
	{
	{999 , 0 , -30} ,
	{888 , 30 , -50} ,
	{888 , 30 , 50} ,
	{888 , -60 , 0} ,

	{999 , 15 , -20} ,
	{888 , 30 , 0} ,
	{999 , -30 , 60} ,

	{888 , 30 , -30} ,
	{999 , 0 , 30} ,
	{888 , -30 , -30} ,
	{999 , -5 , 15} ,
	{888 , 40 , 0} ,
	{999 , -20 , 20} ,
	{777 , 3 , 0} ,
	{999 , 30 , -10} ,
	{0 , 0 , 0}
						};

        private static int[,] MW85 =
	{
	{999 , 0 , -30} ,
	{888 , 30 , -50} ,
	{888 , 30 , 50} ,
	{888 , -60 , 0} ,

	{999 , 10 , 40} ,

	{888 , 30 , -30} ,
	{999 , 0 , 30} ,
	{888 , -30 , -30} ,
	{999 , -5 , 15} ,
	{888 , 40 , 0} ,

	{999 , 10 , 5} ,
	{0 , 0 , 0}
						};

        private static int[,] MW86 =
	{
	{999 , 0 , -30} ,
	{888 , 30 , -50} ,
	{888 , 30 , 50} ,
	{888 , -60 , 0} ,

	{999 , 15 , -20} ,
	{888 , 30 , 0} ,
	{999 , -30 , 60} ,

	{888 , 30 , -30} ,
	{999 , 0 , 30} ,
	{888 , -30 , -30} ,
	{999 , -5 , 15} ,
	{888 , 40 , 0} ,

	{999 , 10 , 5} ,

	{0 , 0 , 0}
						};
        private static int[,] MW87 =			//海市蜃楼
	{
	{999 , 30 , 5} ,
	{888 , -20 , -30} ,
	{888 , 40 , 0} ,
	{888 , -20 , 30} ,

	{999 , -30 , -40} ,

	{888 , 30 , -40} ,
	{888 , 30 , 40} ,
	{888 , -60 , 0} ,

	{999 , 60 , 35} ,

	{0 , 0 , 0}
						};


        private static int[,] MW88 =			//海市蜃楼
	{
	{999 , 30 , 5} ,
	{888 , -20 , -30} ,
	{888 , 40 , 0} ,
	{888 , -20 , 30} ,

	{999 , -30 , -40} ,

	{888 , 30 , -40} ,
	{888 , 30 , 40} ,
	{888 , -60 , 0} ,

	{999 , 25 , -15} ,

	{888 , 40 , 0} ,

	{999 , 15 , 50} ,

	{0 , 0 , 0}
						};

        private static int[,] MW89 =			//海市蜃楼
	{
	{999 , 30 , 5} ,
	{888 , -20 , -30} ,
	{888 , 40 , 0} ,
	{888 , -20 , 30} ,

	{888 , 0 , -30} ,
	{999 , 10 , 0} ,
	{888 , 0 , 15} ,

	{999 , -20 , 0} ,
	{888 , 0 , -15} ,

	{999 , -20 , -10} ,
	{888 , 30 , -40} ,
	{888 , 30 , 40} ,
	{888 , -60 , 0} ,

	{999 , 60 , 35} ,
	{0 , 0 , 0}
						};

        private static int[,] MW90 =			//海市蜃楼
	{
	{999 , 30 , 5} ,
	{888 , -20 , -30} ,
	{888 , 40 , 0} ,
	{888 , -20 , 30} ,

	{888 , 0 , -30} ,
	{999 , 10 , 0} ,
	{888 , 0 , 15} ,

	{999 , -20 , 0} ,
	{888 , 0 , -15} ,

	{999 , -20 , -10} ,
	{888 , 30 , -40} ,
	{888 , 30 , 40} ,
	{888 , -60 , 0} ,

	{999 , 15 , -15} ,
	{888 , 40 , 0} ,
	{999 , 15 , 50} ,

	{0 , 0 , 0}
						};

        /// <summary>
        /// The first three rows draw from the anchor without a move: 50 along x, 70 in the -dy
        /// direction, then 50 back, forming three sides of a frame.
        /// </summary>
        private static int[,] MW91 =				//冰雹
	{
	{888 , 50 , 0} ,
	{888 , 0 , -70} ,
	{888 , -50 , 0} ,

	{999 , 5 , 10} ,
	{888 , 0 , 45} ,
	{888 , 30 , 0} ,
	{888 , -15 , -20} ,
	{888 , 15 , -25} ,

	{888 , 0 , 10} ,
	{888 , 0 , -10} ,
	{888 , -10 , 3} ,

	{999 , 40 , 22} ,

	{777 , 4 , 0} ,

	{999 , 5 , 35} ,
	{0 , 0 , 0}
						};

        private static int[,] MW92 =				//冰雹
	{
	{888 , 50 , 0} ,
	{888 , 0 , -70} ,
	{888 , -50 , 0} ,

	{999 , 5 , 10} ,
	{888 , 0 , 45} ,
	{888 , 30 , 0} ,
	{888 , -15 , -20} ,
	{888 , 15 , -25} ,

	{888 , 0 , 10} ,
	{888 , 0 , -10} ,
	{888 , -10 , 3} ,

	{999 , 40 , 7} ,

	{777 , 4 , 0} ,
	{999 , 0 , 30} ,

	{777 , 4 , 0} ,
	{999 , 5 , 20} ,
	{0 , 0 , 0}
						};

        private static int[,] MW93 =				//冰雹
	{
	{888 , 50 , 0} ,
	{888 , 0 , -70} ,
	{888 , -50 , 0} ,

	{999 , 5 , 10} ,
	{888 , 0 , 45} ,
	{888 , 30 , 0} ,
	{888 , -15 , -20} ,
	{888 , 15 , -25} ,

	{888 , 0 , 10} ,
	{888 , 0 , -10} ,
	{888 , -13 , 3} ,

	{999 , 40 , 22} ,
	{888 , 30 , 0} ,

	{999 , -5 , 10} ,
	{888 , -20 , -20} ,

	{999 , 20 , 0} ,
	{888 , -20 , 20} ,
	{999 , 25 , 25} ,
	{0 , 0 , 0}
						};

        private static int[,] MW94 =				//冰雹
	{
	{888 , 50 , 0} ,
	{888 , 0 , -70} ,
	{888 , -50 , 0} ,

	{999 , 5 , 10} ,
	{888 , 0 , 45} ,
	{888 , 30 , 0} ,
	{888 , -15 , -20} ,
	{888 , 15 , -25} ,

	{888 , 0 , 10} ,
	{888 , 0 , -10} ,
	{888 , -10 , 3} ,

	{999 , 35 , 7} ,
	{888 , 30 , 0} ,

	{999 , -5 , 10} ,
	{888 , -20 , -20} ,
	{999 , 0 , 20} ,
	{888 , 20 , -20} ,
	{999 , 5 , 40} ,
	{888 , -30 , 0} ,

	{999 , 0 , -10} ,
	{888 , 20 , 20} ,
	{999 , 0 , -20} ,
	{888 , -20 , 20} ,

	{999 , 30 , 10} ,
	{0 , 0 , 0}
						};

        private static int[,] MW95 =			//空中曙暮光
	{
	{999 , 10 , -70} ,
	{888 , 0 , 50} ,
	{888 , 40 , 0} ,
	{888 , -20 , -25} ,
	{888 , 20 , -25} ,

	{888 , 0 , 10} ,
	{888 , 0 , -10} ,
	{888 , -10 , 0} ,

	{999 , -10 , 70} ,

	{777 , 4 , 0} ,

	{999 , 30 , 0} ,

	{0 , 0 , 0}
						};

        private static int[,] MW96 =			//空中曙暮光
	{
	{999 , 10 , -75} ,
	{888 , 0 , 45} ,
	{888 , 40 , 0} ,
	{888 , -20 , -20} ,
	{888 , 20 , -25} ,

	{888 , 0 , 10} ,
	{888 , 0 , -10} ,
	{888 , -10 , 0} ,

	{999 , -30 , 55} ,
	{888 , 20 , 25} ,
	{888 , 20 , -25} ,
	{888 , -40 , 0} ,

	{999 , 50 , 20} ,
	{0 , 0 , 0}
						};

        private static int[,] MW97 =			//空中曙暮光
	{
	{999 , 10 , -75} ,
	{888 , 0 , 45} ,
	{888 , 40 , 0} ,
	{888 , -15 , -15} ,
	{888 , 15 , -15} ,
	{888 , -20 , -20} ,

	{888 , 0 , 10} ,
	{888 , 0 , -10} ,
	{888 , 10 , 0} ,

	{999 , -10 , 75} ,

	{777 , 5 , 0} ,

	{999 , 30 , 0} ,
	{0 , 0 , 0}
						};

        private static int[,] MW98 =				//雷飑
	{
	{999 , 40 , 0} ,
	{888 , -5 , 5} ,
	{888 , -10 , 0} ,
	{888 , -5 , -5} ,
	{888 , 0 , -5} ,
	{888 , 20 , -10} ,
	{888 , 0 , -5} ,
	{888 , -5 , -5} ,
	{888 , -10 , 0} ,
	{888 , -5 , 5} ,

	{999 , -20 , 10} ,
	{888 , 60 , 0} ,
	{888 , -15 , 5} ,
	{888 , 15 , -5} ,
	{888 , -15 , -5} ,

	{999 , -35 , -60} ,
	{888 , 0 , 45} ,
	{888 , 40 , 0} ,
	{888 , -20 , -20} ,
	{888 , 20 , -25} ,
	{888 , -10 , 0} ,
	{888 , 10 , 0} ,
	{888 , 0 , 10} ,

	{999 , 10 , 65} ,
	{0 , 0 , 0}
						};

        private static int[,] MW99 =				//雷飑
	{
	{999 , 10 , -75} ,
	{888 , 0 , 45} ,
	{888 , 40 , 0} ,
	{888 , -15 , -15} ,
	{888 , 15 , -15} ,
	{888 , -20 , -20} ,
	{888 , 0 , 10} ,
	{888 , 0 , -10} ,
	{888 , 10 , 0} ,

	{999 , -10 , 80} ,

	{888 , -20 , -20} ,
	{888 , 40 , 0} ,
	{888 , -20 , 20} ,
	{999 , 30 , -5} ,
	{0 , 0 , 0}
						};

        /// <summary>
        /// Trace with bl 1: lines to (80, 0) and then (40, 30), a move to (40, -30), a line back to
        /// (80, 0), and a final move to (120, 20).
        /// </summary>
        private static int[,] MW100 =
    {
        {888 , 80 , 0} ,
        {888 , -40 , -30} ,
        {999 , 0 , 60} ,
        {888 , 40 , -30} ,

        {999 , 40 , -20} ,
        {0 , 0 , 0}
						};

        #endregion
        #region 天气现象字模相关的变量
       /// <summary>
       /// Text height passed to ShowNumber. Draw recomputes it as zitidaxiao / 11 before plotting;
       /// for example, a font size of 22 gives 2.
       /// </summary>
       private float fontsize = 10;//制作预报要素的高度
        #endregion
        #endregion

        /// <summary>
        /// Registers the string resources, resets the layer state and takes a fresh layer id from
        /// the shared pool. beforeDispose hands that id back.
        /// </summary>
        public C_CityfcstI()
		{
            // register string resources (for language files)
            ResourceService.RegisterStrings("C_CityfcstI.Strings", System.Reflection.Assembly.GetExecutingAssembly());
            //图层的初始化变量
            this.DeadDateTime = DateTime.MinValue;//初始化有效日期为最小
            state = true;
            // The new property gets ci = this, so property-side code can call back into this
            // layer. read16File goes through that link to call SetDescription.
            property = new C_cityfcstI_Property(GlobalRes.iniObjFilename);
            openFilename = "";
            property.ci = this;
            // Initial capacity only; item grows as symbols are added.
            item = new System.Collections.ArrayList(200);
            // Name under which the host identifies this layer type.
            RegisteredName = "RENVOFEN_MICAPS3_CITYFCSTI";//图层注册名

            //撤销相关的变量
            description = GlobalRes.language == "中文" ? "城市预报" : "City forecasts";
            // undoList starts empty; only Confirmation2Graphics adds to it.
            undoList = new System.Collections.ArrayList(100);
            layerId = GetMutualLayerId();
         }

        #region 图层的相关方法
        /// <summary>
        /// Picks the smallest id at or above count + 1 that is not already in
        /// GlobalRes.MutualLayerId, then adds it. Example: for {3, 4} the candidate 3 is taken, so
        /// 4 is tried, then 5, which is returned. For {1, 2, 3} the result is 4 at once.
        /// </summary>
        private int GetMutualLayerId()
        {
            int i = 1;
            int iCount = GlobalRes.MutualLayerId.Count;
            int newId = iCount + i;
            for (int j = 0; j < iCount; j++)
            {
                if ((int)GlobalRes.MutualLayerId[j] == newId)
                {
                    // Setting j to -1 restarts the scan at index 0 after the loop's j++. A bumped
                    // candidate may equal an entry that was already passed.
                    j = -1;
                    i += 1;
                    newId = iCount + i;
                }
            }
            GlobalRes.MutualLayerId.Add(newId);
            return newId;
        }
        public override void beforeDispose()
        {
            // Returns this layer's id to the shared pool so a later layer can reuse the number.
            this.deleteMutualLayerId(layerId);
        }
        private void deleteMutualLayerId(int id)
        {
            // Removes only the first entry equal to id. GetMutualLayerId never adds an id that is
            // already present, so one removal is enough.
            int count = GlobalRes.MutualLayerId.Count;
            for (int i = 0; i < count; i++)
            {
                if ((int)GlobalRes.MutualLayerId[i] == id)
                {
                    GlobalRes.MutualLayerId.RemoveAt(i);
                    return;
                }
            }
        }
        public override int Z_Order
        {
            // Reads and writes the static field, so the value is the same for every instance.
            get { return z_order; }
            set { z_order = value; }
        }

        public override void AddLayer(System.Collections.ArrayList list)
        {
            LayerZOrder o = new LayerZOrder();
            o.obj = this;
            // The layer enters the list with NO_DATA2 as its order value, not with the Z_Order
            // value.
            o.zOrder = NO_DATA2;
            list.Add(o);
        }

        public override object GetPropertyInstance()
        {
            // Returns the same property object on every call, so edits made through it apply
            // directly to this layer's drawing and saving.
            return property;
        }

        public override string Description()
        {
            return description;
        }

        /// <summary>
        /// Station plotting happens only when a file has been read and state is true. The selection
        /// outline and the item symbols follow even without a file. firstDraw is cleared at the
        /// end, which ends the forced projection pass after a read.
        /// </summary>
        public override void Draw(GLGraphics pDC)
        {
            if (haveReadFile)
            {
                if (!state)
                    return;

                #region 声明了一大堆常量

                // deltaArr and flagX only place the station number: it is shifted by 1 * 6 /
                // ScalefX on the x axis.
                int deltaArr = 6;
                int flagX = 1;

                float xtmp = 0, ytmp = 0;
                double angle;

                PointF p = new PointF();
                // Maps a wind force 0..9 to the speed argument of ShowWind. Force 3 gives 12,
                // forces above 9 give 34 and negative forces give 0.
                float[] convert = { 0.0f, 8, 10, 12, 16, 20, 22, 26, 30, 34 };
                float x1 = 0, y1 = 0, xx = 0, yy = 0;
                // FF is reused in the 24 hour branch, first for the correction angle and then for
                // the speed.
                float FF = 0;
                #endregion

                #region  前提判断条件

                // Guards against a count that exceeds the loaded array, which would put the
                // station loop out of range.
                if (pNode == null || pNode.Length < totalStations)//只用到了文件头和pNode
                    return;
				// symbolPen is rebuilt for each station below with the 12 or 24 hour colour.
				// zhandianColorF is likewise overwritten for each station.
				Pen symbolPen = new Pen(property.fuhaoyanse12);
				Color zhandianColorF=property.zhandianyanse;

				#endregion

                #region 地图放大或移动后改变符号拟合度
                // Reset on every call, so only the Draw that sees a new centre or projection
                // reprojects the stations.
                this.needReTY = false;
                if (this.oldCenLon != this.map.centerLon)
                {
                    this.needReTY = true;
                    this.oldCenLon = this.map.centerLon;
                }
                if (this.oldCenLat != this.map.centerLat)
                {
                    this.needReTY = true;
                    this.oldCenLat = this.map.centerLat;
                }
                if (this.oldProjType != this.map.projType)
                {
                    this.needReTY = true;
                    this.oldProjType = this.map.projType;
                }
                #endregion

                #region 改变符号的大小
                // A global font request changes this layer's sizes on each Draw while the flag
                // stays set. Mode 1 grows zitidaxiao (by 6 above 18, else by 2, capped at 120);
                // mode 2 shrinks it to 80% with a floor of 6. Inside 6..18, fuhaodaxiao follows as
                // zitidaxiao - 2.
                if (GlobalRes.changeBaseFontSize != 0 || GlobalRes.IschangeBaseFontColor)
                {
                    if (GlobalRes.changeBaseFontSize == 1)
                    {  
                        // Example: 12 becomes 14 and fuhaodaxiao 12. 20 becomes 26, which is
                        // outside 6..18, so fuhaodaxiao only grows by 2 and is capped at 16.
                        if(property.zitidaxiao >18)
						   property.zitidaxiao = property.zitidaxiao + 6;
                        else
                            property.zitidaxiao = property.zitidaxiao + 2;
                        if (property.zitidaxiao > 120)
                            property.zitidaxiao = 120;
                        if (property.zitidaxiao >= 6 && property.zitidaxiao <= 18)
                            property.fuhaodaxiao = property.zitidaxiao - 2;
                        else
                            property.fuhaodaxiao = property.fuhaodaxiao + 2;
                        if (property.fuhaodaxiao > 16)
                            property.fuhaodaxiao = 16;
                    }
                    else if (GlobalRes.changeBaseFontSize == 2)
                    {
                        // Example: 20 becomes 16 and fuhaodaxiao 14. 7 becomes 5.6 and is raised
                        // to 6; fuhaodaxiao becomes 4 and is raised to 6.
                        property.zitidaxiao = property.zitidaxiao * 0.8f;
                        if (property.zitidaxiao < 6)
                           property.zitidaxiao = 6;
                        if (property.zitidaxiao >= 6 && property.zitidaxiao <= 18)
                            property.fuhaodaxiao = property.zitidaxiao - 2;
                        if (property.fuhaodaxiao < 6)
                            property.fuhaodaxiao = 6;
                    }
                }
                else
                {
                    // Without a size step or colour request, an active base-font change sets
                    // zitidaxiao straight to the global size and leaves fuhaodaxiao alone.
                    if (GlobalRes.changeBaseFont)
                        property.zitidaxiao = GlobalRes.baseFont1Size;
                }
                
                // Example: a font size of 22 gives a ShowNumber height of 2, and 11 gives 1.
                fontsize = property.zitidaxiao/11;
                #endregion

                #region 显示区域内的测站符号（风、温度、天气等）
                // Station screen positions are cached in each station's xx and yy. They are
                // refreshed only when the view moved, the widget size changed or a file was just
                // read; otherwise the previous Draw's positions are used. The direct edit tools
                // also hit-test against these cached values.
                for (int n = 0; n < totalStations; n++)
                {
                    //必须放在这里不然不正确
                    if (needReTY || this.map.sizeChanged || this.firstDraw)
                        map.MemTY(pNode[n].JD, pNode[n].WD, ref pNode[n].xx, ref pNode[n].yy);
                    // The plot anchor for all of this station's items is the cached position, not
                    // a fresh projection.
                    float plotx = pNode[n].xx;
                    float ploty = pNode[n].yy;

                    // Only stations inside the viewport are drawn. The projection above still runs
                    // for every station when a refresh is due.
                    if (map.ViewWidget.WetherAmIInViewPort(pNode[n].xx, pNode[n].yy))
                    {
                        #region 06:画站号
                        if (property.xianshizhanhao)
                        {
                            // The number sits 6/ScalefX from the station on x. On y it is offset
                            // by twice the height of the digit 1 at the current font size, divided
                            // by ScalefX.
                            float plotCTX = plotx - flagX * deltaArr / map.ScalefX;
                            float plotCTY = ploty - pDC.MeasureString("1", property.zitidaxiao).Height * 2 / map.ScalefX;
                            pDC.ShowNumber(pNode[n].ID.ToString("d") , plotCTX, plotCTY,fontsize, fontsize, property.zhanhaoyanse, property.zhanhaoyanse, 1);
                        }
                        #endregion

                        #region 05:画台站
                        if (property.xianshizhandian)
                        {
                            // SelectFlag 0 uses the reliability colour, 1 (set by a polygon or
                            // single pick) uses AliceBlue, 2 uses Brown, and any other value draws
                            // black.
                            if (pNode[n].SelectFlag == 0)
                            {
                                // reliability starts at 2.0 and is lowered only by checkReliability.
                                // Any value above 1 means no score was computed, so the normal
                                // station colour is used.
                                if (pNode[n].reliability > 1)
                                {
                                    zhandianColorF = property.zhandianyanse;
                                }
                                else
                                {
                                    if (property.AutoStationColor)
                                    {
                                        // Red stays 255 while green and blue scale with the score:
                                        // 0.5 gives (255,127,127), 0 gives pure red and 1.0 gives
                                        // white.
                                        zhandianColorF = Color.FromArgb(255, 255, (int)(255 * pNode[n].reliability),
                                                          (int)(255 * pNode[n].reliability));
                                    }
                                    else
                                    {
                                        zhandianColorF = property.zhandianyanse;
                                    }
                                    // A fully reliable score produces white, which is replaced by
                                    // the normal station colour.
                                    if (zhandianColorF.ToArgb() == Color.White.ToArgb())
                                        zhandianColorF = property.zhandianyanse;
                                }
                            }
                            else if (pNode[n].SelectFlag == 1)
                                zhandianColorF = Color.AliceBlue;
                            else if (pNode[n].SelectFlag == 2)
                                zhandianColorF = Color.Brown;
                            else
                                zhandianColorF = Color.Black;
                            pDC.ShowCircularity(plotx, ploty, 0.02f, 0.02f, zhandianColorF, zhandianColorF, 1);
                        }
                        #endregion

                        #region 02、03:画12和24小时的温度数
                        #region 12小时的温度数
                        // Both markers are checked because the type 8 path can carry either value
                        // and read16File writes NO_DATA2.
                        if (pNode[n].TT12 != NO_DATA && pNode[n].TT12 != NO_DATA2 && property.xianshiwendu12)
                        {
                            // Rounds to the nearest whole degree, with halves on the negative side
                            // going toward zero: 12.5 gives 13, -2.6 becomes -3.0 and gives -3,
                            // -2.5 becomes -2.9 and gives -2.
                            float tt12 = pNode[n].TT12 >= 0 ? pNode[n].TT12 + 0.5f : pNode[n].TT12 - 0.4f;
                            String T12 = ((int)tt12).ToString("d").Trim();
                            // The x offset is (1 + 1.1 times the text width), truncated to an int,
                            // divided by 1.5*ScalefX. The 12 hour value is placed on the + side in
                            // y, the 24 hour value below on the - side, each by the text height
                            // divided by 1.2*ScalefX.
                            float plotTX = plotx - (int)(flagX + 1.1f * pDC.MeasureString(T12, property.zitidaxiao).Width) / (1.5f * map.ScalefX);
                            float plotTY = ploty + pDC.MeasureString(T12, property.zitidaxiao).Height / (1.2f * map.ScalefX);
                            pDC.ShowNumber(T12, plotTX, plotTY,fontsize, fontsize, property.wenduyanse12, property.wenduyanse12, 1);
                        }
                        #endregion

                        #region 24小时的温度数
                        if (pNode[n].TT24 != NO_DATA && pNode[n].TT24 != NO_DATA2 && property.xianshiwendu24)
                        {
                            // Same rounding as the 12 hour value.
                            float tt24 = pNode[n].TT24 >= 0 ? pNode[n].TT24 + 0.5f : pNode[n].TT24 - 0.4f;
                            String T24 = ((int)tt24).ToString("d").Trim();
                            
                            float plotTX = plotx - (int)(flagX + 1.1f * pDC.MeasureString(T24, property.zitidaxiao).Width) / (1.5f * map.ScalefX);
                            float plotTY = ploty - pDC.MeasureString(T24, property.zitidaxiao).Height / (1.2f * map.ScalefX);
                            pDC.ShowNumber(T24, plotTX, plotTY, fontsize, fontsize, property.wenduyanse24, property.wenduyanse24, 1);
                        }
                        #endregion
                        #endregion

                        #region 06:画12小时的风向风速
                        // A force of exactly 0 draws no barb, so setting force index 0 through
                        // ChangeWind hides this barb.
                        if (property.xianshifeng12 && pNode[n].FF12 != NO_DATA && pNode[n].DD12 != NO_DATA && pNode[n].FF12 != NO_DATA2 && pNode[n].DD12 != NO_DATA2 && pNode[n].FF12 !=0)
						{
							// The 12 hour barb is anchored 4/ScalefX to the left and 8/ScalefX
							// along +y from the station; ChangeWind hit-tests the same point.
							p.X=plotx-4/map.ScalefX;
							p.Y=ploty+8/map.ScalefX;
							//计算风向
							int t;
							// The hemisphere flag comes from the latitude sign: WD of 0 or more
							// passes true to ShowWind, negative latitudes pass false.
							if (pNode[n].WD>=0) t=0;
							else t=1;//半球标记
							// The direction is turned by 180 degrees and wrapped once: 270 gives
							// 90, and 90 gives 270.
							angle=pNode[n].DD12+180;
							if (angle>=360)
                                angle-=360;
							angle=angle*Math.PI/180.0;
							//修正风向角度
							map.MemTY(pNode[n].JD, pNode[n].WD,ref xtmp, ref ytmp);
							// The second point is the station moved one degree of latitude lower.
							// The screen vector between the two projections gives the meridian's
							// direction on screen, and its angle plus about pi/2 (1.570795) is
							// subtracted. If MemTY fails for that point, no correction is applied.
							x1=pNode[n].JD;
							y1=pNode[n].WD-1;
							if (map.MemTY(x1,y1,ref xx,ref yy))
							{
                                angle = angle - (Math.Atan2((ytmp - yy), (xtmp - xx)) + 1.570795);
							}
						
							// Forces 0..9 index the convert table, negative forces give 0 and
							// larger forces give the last entry, 34.
							if (pNode[n].FF12>=0 && pNode[n].FF12<=9)
                                FF = convert[pNode[n].FF12];
							else if (pNode[n].FF12<0)
								FF=0;
							else FF=convert[9];
                            //判断用北半球风羽方向
                            if (t == 0)
                                pDC.ShowWind(FF, p.X, p.Y, 1 + (property.fuhaodaxiao / 45), 1 + (property.fuhaodaxiao / 45), property.fengyanse12, (float)(360 - angle * 180 / Math.PI),true);
                            else
                                pDC.ShowWind(FF, p.X, p.Y, 1 + (property.fuhaodaxiao / 45), 1 + (property.fuhaodaxiao / 45), property.fengyanse12, (float)(360 - angle * 180 / Math.PI),false);
                        }
                        #endregion

                        #region 07:画24小时的风向风速
                        // Same steps as the 12 hour barb, with the 24 hour values, anchor and
                        // colour.
                        if (property.xianshifeng24 && pNode[n].FF24 != NO_DATA && pNode[n].DD24 != NO_DATA && pNode[n].FF24 != NO_DATA2 && pNode[n].DD24 != NO_DATA2 && pNode[n].FF24 != 0)
						{
                            // The anchor is (-1, -12)/ScalefX, and ShowWind below adds 16/ScalefX
                            // on x. The barb therefore sits at (+15, -12), the point ChangeWind
                            // tests for 24 hour edits.
                            p.X = plotx - 1 / map.ScalefX;
                            p.Y = ploty - 12 / map.ScalefX;
							
							//计算风向
							int t;
							if (pNode[n].WD>=0) t=0; else t=1;//半球标记
							angle=pNode[n].DD24+180;
							if (angle>=360)
                                angle-=360;
							angle=angle*Math.PI/180.0;
							//修正风向角度
							map.MemTY(pNode[n].JD, pNode[n].WD,ref xtmp, ref ytmp);
							x1=pNode[n].JD;
							y1=pNode[n].WD-1;
							if (map.MemTY(x1,y1,ref xx,ref yy)){
                                // FF briefly holds the correction angle here and is overwritten
                                // with the speed a few lines below.
                                FF=(float)(Math.Atan2((ytmp - yy), (xtmp - xx)) + 1.570795);
                                angle = angle - FF;
							}
							if (pNode[n].FF24>=0 && pNode[n].FF24<=9)
                                FF = convert[pNode[n].FF24];
							else if (pNode[n].FF24<0)
								FF=0;
							else FF=convert[9];

                            //判断用北半球风羽方向
                            if (t == 0) 
                                pDC.ShowWind(FF, p.X + 16 / map.ScalefX, p.Y, 1 + (property.fuhaodaxiao / 45), 1 + (property.fuhaodaxiao / 45), property.fengyanse24, (float)(360 - angle * 180 / Math.PI),true);
                            else
                                pDC.ShowWind(FF, p.X + 16 / map.ScalefX, p.Y, 1 + (property.fuhaodaxiao / 45), 1 + (property.fuhaodaxiao / 45), property.fengyanse24, (float)(360 - angle * 180 / Math.PI),false);
                        }
                        #endregion

                        #region 04:画12小时的天气符号
                        //12小时 天气符号
						symbolPen = new Pen(property.fuhaoyanse12);
						// DrawSymbolCF draws nothing for codes outside 0..31, so the -1 written by
						// read16File leaves this spot empty.
						if (property.xianshitianqi12 && pNode[n].TQ12!=NO_DATA && pNode[n].TQ12!=NO_DATA2)
						{
                            // The 12 hour weather anchor is (+6, +13)/ScalefX from the station.
                            // ChangeWeather's target for it is shifted by half the symbol size.
                            xx = pNode[n].xx + 6 / map.ScalefX;
                            yy = pNode[n].yy + 13 / map.ScalefX;

							DrawSymbolCF(pDC, xx,yy, pNode[n].TQ12, 1, symbolPen);
						}
						#endregion

                        #region 05:画24小时的天气符号
                        //24小时 天气符号
                        symbolPen = new Pen(property.fuhaoyanse24);
						if (property.xianshitianqi24 && pNode[n].TQ24!=NO_DATA && pNode[n].TQ24!=NO_DATA2)
						{
                            // The 24 hour weather anchor is (+6, -7)/ScalefX, on the opposite side
                            // from the 12 hour symbol.
                            xx = pNode[n].xx + 6 / map.ScalefX;
                            yy = pNode[n].yy - 7 / map.ScalefX;

							DrawSymbolCF(pDC, xx, yy, pNode[n].TQ24, 1, symbolPen);
						}
						#endregion
                    }
                }

                #endregion
            }

            #region 画选中的直线，该直线及直线两端的十字表示选中的一串用于交互的站点
            //选中的直线
            if (MousePool.count > 0)
            {
                // The outline is drawn only for the two polygon tools. A cross marks the first
                // vertex, and each later vertex gets a segment from its predecessor plus its own
                // cross.
                if (MousePool.toolId == "RENVOFEN_MICAPS3_CITYFCSTI_C12" || MousePool.toolId == "RENVOFEN_MICAPS3_CITYFCSTI_C24")
                {
                    float xtmp = 0, ytmp = 0;
                    // Vertices are reprojected from lon and lat on every Draw, so the outline
                    // follows panning and zooming. The stored xx and yy from click time are not
                    // used here.
                    map.MemTY(MousePool.lon[0], MousePool.lat[0], ref xtmp, ref ytmp);
                    pDC.DrawLine(Color.Red, xtmp - 3 / map.ScalefX, ytmp, xtmp + 3 / map.ScalefX, ytmp, 1);
                    pDC.DrawLine(Color.Red, xtmp, ytmp - 3 / map.ScalefX, xtmp, ytmp + 3 / map.ScalefX, 1);
                    float x11 = 0, y11 = 0, x22 = 0, y22 = 0;
                    for (int i = 1; i < MousePool.count; i++)
                    {
                        map.MemTY(MousePool.lon[i - 1], MousePool.lat[i - 1], ref x11, ref y11);
                        map.MemTY(MousePool.lon[i], MousePool.lat[i], ref x22, ref y22);
                        pDC.DrawLine(Color.Red, x11, y11, x22, y22, 1);
                        pDC.DrawLine(Color.Red, x22 - 3 / map.ScalefX, y22, x22 + 3 / map.ScalefX, y22, 1);
                        pDC.DrawLine(Color.Red, x22, y22 - 3 / map.ScalefX, x22, y22 + 3 / map.ScalefX, 1);
                    }
                }
            }
            #endregion

            // Runs whether or not a file has been read, provided Draw did not return early above.
            foreach (C_InteractiveSymbol_Base symbol in item)
            {
                symbol.Draw(pDC, true);
            }

			// Cleared only at the end, so the first Draw after a read projects every station
			// before the flag drops.
			firstDraw = false;
        }

        /// <summary>
        /// Maps a weather code 0..31 to one drawing call: 0..2 are cloud amounts, the rest go to
        /// GLGraphics.DrawWeather or DrawWeatherPre with a symbol number. Each code is tested
        /// separately, and codes outside 0..31 draw nothing. The bl argument is ignored and rebuilt
        /// from fuhaodaxiao.
        /// </summary>
        protected void DrawSymbolCF(GLGraphics g, float bx, float by, int wea, float bl, Pen pen)
        {
            // For the cloud codes the size is half of fuhaodaxiao: 12 gives 6, which draw00 to
            // draw02 multiply by 0.03.
            bl = property.fuhaodaxiao / 2;
            //绘制天气现象字模
            if (wea == 0)
            {
                draw00(g, bx, by, bl, pen);//微云
            }
            if ((wea == 1))
            {
                draw01(g, bx, by, bl, pen);//半云
            }
            if ((wea == 2))
            {
                draw02(g, bx, by, bl, pen);//密云
            }
            // For every other code the size is (fuhaodaxiao/8 - 1)/10 added to a base value.
            // Example: fuhaodaxiao 16 gives 0.1, so a 0.16 base becomes 0.26; fuhaodaxiao 8 adds
            // nothing.
            bl = property.fuhaodaxiao / 8 - 1;
            bl = bl / 10;
            if ((wea == 3))
                g.DrawWeather(bx - 4 / map.ScalefX, by , 80, 0.16f + bl, pen.Color, 1);
            if ((wea == 4))
                g.DrawWeather(bx , by, 95, 0.16f+bl, pen.Color, 1);//时强雪
            if ((wea == 5))
                g.DrawWeather(bx, by, 96, 0.16f + bl, pen.Color, 1);//强雪时
            // Codes 6 and 8 are lowered by 2/ScalefX in y, and code 3 is shifted by 4/ScalefX on
            // x; the others draw at the anchor.
            if ((wea == 6))
                g.DrawWeather(bx, by + 2 / map.ScalefX, 68, 0.21f + bl, pen.Color, 1);
            if ((wea == 7))
                g.DrawWeather(bx, by, 60, 0.16f + bl, pen.Color, 1);//雨
            if ((wea == 8))
                g.DrawWeather(bx, by + 2 / map.ScalefX, 61, 0.16f + bl, pen.Color, 1);//小雨
            if ((wea == 9))
                g.DrawWeather(bx, by , 63, 0.16f + bl, pen.Color, 1);
            if ((wea == 10))
                g.DrawWeather(bx , by, 65, 0.18f + bl, pen.Color, 1);//大雨
            // The DrawWeatherPre calls take an index 0..9 and an extra (+4, -4)/ScalefX shift,
            // with base sizes 0.22 or 0.2 instead of 0.16.
            if ((wea == 11))
                g.DrawWeatherPre(bx + 4 / map.ScalefX, by - 4 / map.ScalefX, 0, 0.22f + bl, pen.Color, 1);
            if ((wea == 12))
                g.DrawWeatherPre(bx + 4 / map.ScalefX, by - 4 / map.ScalefX, 1, 0.22f + bl, pen.Color, 1);
            if ((wea == 13))
                g.DrawWeather(bx, by, 83, 0.16f + bl, pen.Color, 1);
            if ((wea == 14))
                g.DrawWeather(bx , by, 70, 0.16f + bl, pen.Color, 1);
            if ((wea == 15))
                g.DrawWeather(bx , by, 71, 0.16f + bl, pen.Color, 1);//雪
            if ((wea == 16))
                g.DrawWeather(bx, by, 73, 0.16f + bl, pen.Color, 1);//小雪
            if ((wea == 17))
                g.DrawWeather(bx, by, 75, 0.16f + bl, pen.Color, 1);//大雪
            if ((wea == 18))
                g.DrawWeather(bx, by, 45, 0.16f + bl, pen.Color, 1);//雾
            if ((wea == 19))
                g.DrawWeather(bx , by, 67, 0.16f + bl, pen.Color, 1);//雨夹雪
            if ((wea == 20))
                g.DrawWeather(bx, by, 31, 0.16f + bl, pen.Color, 1);
            if ((wea == 21))
                g.DrawWeatherPre(bx + 4 / map.ScalefX, by - 4 / map.ScalefX, 2, 0.2f + bl, pen.Color, 1);// 扬沙
            if ((wea == 22))
                g.DrawWeatherPre(bx + 4 / map.ScalefX, by - 4 / map.ScalefX, 3, 0.2f + bl, pen.Color, 1);// 浮尘
            if ((wea == 23))
                g.DrawWeatherPre(bx + 4 / map.ScalefX, by - 4 / map.ScalefX, 4, 0.2f + bl, pen.Color, 1);// 沙尘暴
            if ((wea == 24))
                g.DrawWeatherPre(bx + 4 / map.ScalefX, by - 4 / map.ScalefX, 5, 0.2f + bl, pen.Color, 1);// 强沙尘暴
            if ((wea == 25))
                g.DrawWeatherPre(bx + 4 / map.ScalefX, by - 4 / map.ScalefX, 6, 0.2f + bl, pen.Color, 1);
            if ((wea == 26))
                g.DrawWeatherPre(bx + 4 / map.ScalefX, by - 4 / map.ScalefX, 7, 0.2f + bl, pen.Color, 1);
            if ((wea == 27))
                g.DrawWeatherPre(bx + 4 / map.ScalefX, by - 4 / map.ScalefX, 8, 0.2f + bl, pen.Color, 1);
            if ((wea == 28))
                g.DrawWeatherPre(bx + 4 / map.ScalefX, by - 4 / map.ScalefX, 9, 0.2f + bl, pen.Color, 1);
            if ((wea == 29))
                g.DrawWeather(bx, by, 6, 0.16f + bl, pen.Color, 1);
            if ((wea == 30))
                g.DrawWeather(bx, by, 7, 0.16f + bl, pen.Color, 1);
            // Code 31 is the highest code handled; nothing maps higher codes to a symbol.
            if ((wea == 31))
                g.DrawWeather(bx, by, 34, 0.16f + bl, pen.Color, 1);
		}


        #region 读取文件
        /// <summary>    打开指定文件
        /// </summary>
        /// <param name="filename">指定文件全路径</param>
        /// <returns></returns>
        public override string ReadFile(string filename)
        {
            // 读文件
            if (!File.Exists(filename))
            {
                // A missing file shows a message unless message boxes are suppressed and returns a
                // status string instead of throwing. Only Success means that new station data is
                // in place.
                if (!GlobalRes.noMessageBox)
                 MessageBox.Show(StringParser.Parse("${res:2010413155231735.MessageBox}"));
                return "file not exists";
            }
            //去除文件只读属性
            if (File.Exists(filename))
            {
                FileInfo file = new FileInfo(filename);
                // The attribute flags are tested by their text form, so ReadOnly is found even
                // when combined with other flags.
                string fileAttribute = file.Attributes.ToString();
                // For a read-only file the user may clear the attribute. Answering No leaves it
                // read-only and the read continues anyway.
                if (fileAttribute.IndexOf("ReadOnly") != -1)
                {
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult result = MessageBox.Show(StringParser.Parse("${res:2010413155231751.MessageBox}"), "MICAPS3", buttons);
                    if (result == DialogResult.Yes)
                        file.Attributes = FileAttributes.Normal;
                }
            }
            StreamReader fileReader = null;
            #region 打开指定文件
            try
            {
                // The header is read with Encoding.Default, while both save methods write GB2312.
                fileReader = new StreamReader(File.OpenRead(filename), Encoding.Default);
            }
            catch (Exception e)//不该出现得时候会出现
            {
                if (!GlobalRes.noMessageBox)
                MessageBox.Show(e.ToString());
                // An open failure returns the same text as a missing file.
                return "File Not Exist";
            }
            // cb_filename and cb_fileType are set before the header is checked, so a rejected file
            // still changes them. A type 16 file switches cb_fileType to 16 below.
            this.cb_filename = filename;
            this.cb_fileType = 8;
            #endregion

            #region 解析文件头
            //打开文件之后，先寻找合法数据行的开始
            string line = this.getNextLine(fileReader);

            //解析获得的首行(格式：diamond 天气类型 ID 内容)
            string[] strArr = line.Split(' ');
            if (strArr == null)
            {
                if (!GlobalRes.noMessageBox)
                MessageBox.Show(StringParser.Parse("${res:2010413155231766.MessageBox}"));
                return "File Not Exist";
            }
            // Splitting on single spaces produces empty tokens for runs of spaces, so only
            // non-empty tokens are counted. Example: "diamond  8 title" splits into diamond, an
            // empty token, 8 and title, and num reaches 1, 2 and 3 on diamond, 8 and title.
            int num = 0;
            for (int i = 0; i < strArr.Length; i++)
            {
                if (strArr[i].Trim() != "")
                {
                    num++;
                    // Anything other than diamond as the first word rejects the file after closing
                    // the reader.
                    if (num == 1 && strArr[i].Trim() != "diamond")
                    {
                        fileReader.Close();
                        if (!GlobalRes.noMessageBox)
                        MessageBox.Show(StringParser.Parse("${res:2010413155231782.MessageBox}"));
                        return "Failed";
                    }
                    else if (num == 2)
                    {
                        // A second token of 16 hands over to read16File, which reopens the file
                        // itself. Any value other than 8 or 16 is rejected.
                        if (strArr[i].Trim() == "16")//读单站预报格式
                        {
                            fileReader.Close();
                            this.cb_fileType = 16;
                            return read16File(filename);
                        }
                        else if (strArr[i].Trim() != "8")
                        {
                            fileReader.Close();
                            
                            if (!GlobalRes.noMessageBox)
                            MessageBox.Show(StringParser.Parse("${res:2010413155231797.MessageBox}"));
                            return "Failed";
                        }
                    }
                    else if (num == 3)
                        this.description = strArr[i].Trim();
                }
            }

            // Only the third token becomes the description, so a title containing spaces keeps
            // just its first word. openFilename is recorded here, before the data read, so it
            // changes even if that read fails.
            this.openFilename = filename;//记录打开文件名（包括文件路径）
            if (strArr == null)
            {
                if (!GlobalRes.noMessageBox)
                MessageBox.Show(StringParser.Parse("${res:2010413155231813.MessageBox}"));
                return "Failed";
            }
            #endregion

            #region 设置当前文件目录(设置为下次保存提示的路径）
            // The save path is everything up to the last directory separator. A name with no separator gives
            // an empty path.
            string[] paths = filename.Split(Path.DirectorySeparatorChar);
            // The save path is the part of the name before the last separator, separator included.
            // Example: D:\data\f.txt gives D:\data\.
            string path = "";
            for (int i = 0; i < paths.Length - 1; i++)
            {
                path += paths[i];
                path += Path.DirectorySeparatorChar;
            }
            property.savePath = path;
            #endregion

            // Pushes the description into property before the data is read, so the property's
            // description is set even when the read below fails.
            property.SetFileDescription(description);

            #region 读取完整数据

            // 关闭文件
            fileReader.Close();
            unsafe
            {
                // The native reader parses the file on its own. The StreamReader above served only
                // for the header check and is already closed.
                float* anaValue = ReadMicapsData8(filename);

                if ((IntPtr)anaValue != IntPtr.Zero)
                {
                    // The first buffer value is the year. It is lifted by 2000 only when below
                    // 1000, so a four-digit year passes through unchanged.
                    int TYear = (int)*anaValue;
                    if (TYear < 1000)//时间中的年份为 09（没有加2000）
                        TYear += 2000;

                    // Minutes and seconds are 0. An out-of-range month, day or hour makes the
                    // DateTime constructor throw.
                    this.dataDT = new DateTime(TYear, (int)(*(anaValue + 1)), (int)(*(anaValue + 2)), (int)(*(anaValue + 3)), 0, 0);

					// Count check: an empty or negative count frees the buffer, shows a message
					// and fails. pNode keeps its previous contents, but totalStations already
					// holds the new count.
					this.totalStations= (int)(*(anaValue + 5));
					if (this.totalStations <= 0)
					{
						freecPointer(anaValue);
						if (!GlobalRes.noMessageBox)
						MessageBox.Show(StringParser.Parse("${res:2010413155231829.MessageBox}"));
						return "Failed";
					}
                    // property keeps the raw year from the buffer, not the value lifted by 2000
                    // for dataDT, so a save writes the year back as it was read.
                    property.yubaoshijian_nian = (int)(*anaValue);
                    property.yubaoshijian_yue = (int)(*(anaValue + 1));
                    property.yubaoshijian_ri = (int)(*(anaValue + 2));
                    property.yubaoshijian_shi = (int)(*(anaValue + 3));
                    property.yubaoshijian_yubaoshixiao = (int)(*(anaValue + 4));
                    // zhandianshu is the count written into the second header line by the save
                    // methods.
                    property.zhandianshu = (int)(*(anaValue + 5));

                    // Station i starts at offset 6 + 12*i: station 0 uses 6..17, station 2 uses
                    // 30..41. The order is ID, lon, lat, HB, TQ12, DD12, FF12, TT12, TT24, TQ24,
                    // DD24, FF24. Integer fields are truncating casts of the floats, while lon,
                    // lat, TT12 and TT24 keep their decimals.
                    pNode = new S_CF[this.totalStations];
                    for (int i = 0; i < totalStations; i++)
                    {
                        pNode[i] = new S_CF();
                        pNode[i].ID = (int)(*(anaValue + 6 + i * 12));
                        pNode[i].JD = *(anaValue + 6 + i * 12 + 1);
                        pNode[i].WD = *(anaValue + 6 + i * 12 + 2);
                        pNode[i].HB = (int)(*(anaValue + 6 + i * 12 + 3));
                        pNode[i].TQ12 = (int)(*(anaValue + 6 + i * 12 + 4));
                        pNode[i].DD12 = (int)(*(anaValue + 6 + i * 12 + 5));
                        pNode[i].FF12 = (int)(*(anaValue + 6 + i * 12 + 6));
                        pNode[i].TT12 = *(anaValue + 6 + i * 12 + 7);
                        pNode[i].TT24 = *(anaValue + 6 + i * 12 + 8);
                        pNode[i].TQ24 = (int)(*(anaValue + 6 + i * 12 + 9));
                        pNode[i].DD24 = (int)(*(anaValue + 6 + i * 12 + 10));
                        pNode[i].FF24 = (int)(*(anaValue + 6 + i * 12 + 11));
                        // New stations start unselected and keep reliability 2.0 until
                        // checkReliability runs below.
                        pNode[i].SelectFlag = 0;
                    }
                    // Freed once all stations are copied; nothing reads the pointer after this.
                    freecPointer(anaValue);
                }
                else
                {
                    if (!GlobalRes.noMessageBox)
                    MessageBox.Show(StringParser.Parse("${res:2010413155231844.MessageBox}"));
                    return "Failed";
                }
            }
            // haveReadFile enables station plotting, and firstDraw makes the next Draw project
            // every station.
            haveReadFile = true;
            firstDraw = true;
            // The loaded file also becomes the save target used by the dialog edits in
            // ProcessMouseEvent.
            property.baocunwenjian = filename;
            // Scores every station now, so Draw can colour the dots on the first paint.
            checkReliability();
            return "Success";
            #endregion
        }

        /// <summary>
        /// Returns the first non-empty line, or null at the end of the stream. A line holding only
        /// spaces counts as non-empty.
        /// </summary>
        public  string getNextLine(StreamReader fileReader)
        {
            string line;
            ///获得首行
            line = fileReader.ReadLine();
            if (line == null) return null;
            //获得合法首行
            while (line.Length < 1)
            {
                line = fileReader.ReadLine();
                if (line == null) return null;
            }                            //到此页可以开始内容的解析
            return line;
        }

        private string read16File(string filename)
        {
            string line;
            StreamReader fileReader;
            try
            { fileReader = new StreamReader(File.OpenRead(filename), Encoding.Default); }
            catch (Exception e)
            {
                if (!GlobalRes.noMessageBox)
                MessageBox.Show(e.ToString());
                return "File Not Exist";
            }

            // The first line is read directly, so blank lines are not skipped. It is split on
            // single spaces, so doubled spaces change the token count.
            line = fileReader.ReadLine();

            string[] strArr = line.Split(' ');

            // With three tokens, the count is the first token and the next line is skipped. With
            // four tokens, the count is the fourth. Any other token count fails after closing the
            // reader.
            if (strArr.Length == 3)
            {
                line = this.getNextLine(fileReader);
                // A non-numeric count makes Convert.ToInt32 throw out of read16File.
                totalStations = System.Convert.ToInt32(strArr[0]);
            }
            else if (strArr.Length == 4)
            {
                totalStations = System.Convert.ToInt32(strArr[3]);
            }
            else
            {
                fileReader.Close();
                return "Failed";
            }

            // The description is set through property.ci, which the constructor points at this
            // layer, to a resource label followed by the file name.
            property.ci.SetDescription(StringParser.Parse("${res:2010413155231860.TEXT}") + filename);
            // The file carries no forecast time on this path, so the current local time fills
            // dataDT and the year, month, day and hour fields. The forecast period field keeps its
            // earlier value.
            dataDT = System.DateTime.Now;
            property.yubaoshijian_nian = dataDT.Year;
            property.yubaoshijian_yue = dataDT.Month;
            property.yubaoshijian_ri = dataDT.Day;
            property.yubaoshijian_shi = dataDT.Hour;
            property.zhandianshu = totalStations;

            // SetFileDescription is called without arguments here. ReadFile passes the header
            // description instead.
            property.SetFileDescription();
            property.SetSaveFilename();
            // After SetSaveFilename, openFilename is taken from property.baocunwenjian. That file
            // is the one saveChange2file copies to .bak.
            this.openFilename = property.baocunwenjian;

			pNode = new S_CF[totalStations];

            for (int i = 0; i < totalStations; i++)           //ID经度纬度T高度风向风速TTemp
            {
                line = this.getNextLine(fileReader);
                // Token 1 is the station number, token 2 the latitude and token 3 the longitude.
                // Both coordinates are given as whole degrees times 100 plus minutes.
                String[] line1 = GlobalRes.ToStringArray(line);

                pNode[i] = new S_CF();
                int lon = System.Convert.ToInt32(line1[3]);
                int lat = System.Convert.ToInt32(line1[2]);
                pNode[i].ID = System.Convert.ToInt32(line1[1]);
                // Example: 11630 gives 116 + 30/60 = 116.5, and 3945 gives 39 + 45/60 = 39.75.
                // Results are rounded to two decimals. lon / 100 is integer division, so the
                // fraction comes only from lon % 100.
                pNode[i].JD = (float)(Decimal.Round((decimal)(lon / 100 + (lon % 100) / 60.0), 2));
                pNode[i].WD = (float)(Decimal.Round((decimal)(lat / 100 + (lat % 100) / 60.0), 2));
                // Forecast values start as markers: NO_DATA2 for height and temperatures, which
                // Draw skips, and -1 for weather and wind, which DrawSymbolCF ignores.
                pNode[i].HB = NO_DATA2;
                pNode[i].TQ12 = -1;
                pNode[i].DD12 = -1;
                pNode[i].FF12 = -1;
                pNode[i].TT12 = NO_DATA2;
                pNode[i].TT24 = NO_DATA2;
                pNode[i].TQ24 = -1;
                pNode[i].DD24 = -1;
                pNode[i].FF24 = -1;
                // checkReliability is not run on this path, so every station keeps the unscored
                // value 2.0 and Draw uses the normal station colour.
                pNode[i].SelectFlag = 0;
            }
            fileReader.Close();
            // Setting haveReadFile lets Draw plot these stations on its next call.
            haveReadFile = true;
            return "Success";
        }
        #endregion

        /// <summary>  一般MICAPS文件使用本打开方式
        /// </summary>
        private void Open(object sender, EventArgs e)
        {
            // Runs as the dialog's FileOk handler. It loads the file and redraws the whole map
            // without checking the status string from ReadFile.
            ReadFile(fileOpenDialog.FileName);
            GLGraphics g = this.map.ViewWidget.GetGraphic();
            map.GraphicsData.Draw(g);
			g.viewWidget.RefreshPainter();
        }

        //左键功能标记（十字）
        private void MarkPoint(GLGraphics canvas, Pen redPen, float xtmp, float ytmp)
        {
            // Draws a red cross with arms of 3/ScalefX on each side of the point and flushes the
            // canvas at once.
            canvas.DrawLine(Color.Red, xtmp - 3 / map.ScalefX, ytmp, xtmp + 3 / map.ScalefX, ytmp, 1);
            canvas.DrawLine(Color.Red, xtmp, ytmp - 3 / map.ScalefX, xtmp, ytmp + 3 / map.ScalefX, 1);
            canvas.Flush();//更改并 refresh画面
        }

        /// <summary>
        /// 鼠标事件处理主窗口
        /// </summary>
        /// <param name="mouseId">鼠标的情况值（左键为0、右键为2）</param>
        /// <param name="statusId">鼠标按键的按下和弹起的情况(按下、弹起和移动,取值为:MouseDown=0,MouseUp=1, MouseMove=2)</param>
        /// <param name="KEYStatus">键盘Ctrl的情况（按下、没按下,取值为:CtrlUp=0,CtrlDown=1）</param>
        /// <param name="x">鼠标的X轴位置（屏幕位置）</param>
        /// <param name="y">鼠标的Y轴位置（屏幕位置）</param>
        /// <param name="toolId">激活（点击）的按钮名（与ToolStripMenuItem.Name相同(主菜单和右键菜单有效)）</param>
        public void ProcessMouseEvent(int mouseId, int statusId, int KEYStatus, int x, int y, String toolId)
        {
            // Load check first, then the cut tool, then the dialog-based tools, and finally the
            // direct edit tools on any left press. All coordinates arrive as screen positions and
            // are converted with RevScrTY before testing.
            float clickLon = 0, clickLat = 0, vertexLon = 0, vertexLat = 0, vertexX = 0, vertexY = 0;
            #region 首先读取数据文件（首先检测当前图层文件是否存在，然后将该图层文件读出来）
            GLGraphics g = this.map.ViewWidget.GetGraphic();
            //当第一次加载该图层时启用预报文档打开对话框
            if (property.baocunwenjian == null && this.openDlgDisplayNum == 0)
            {
                // The counter makes the open dialog appear only on the first mouse event. If that
                // attempt leaves no save file, later events return at the check below.
                this.openDlgDisplayNum++;

                fileOpenDialog = new OpenFileDialog();
                fileOpenDialog.Filter = "All Files(*.*)|*.*";
                fileOpenDialog.FileOk += new System.ComponentModel.CancelEventHandler(Open);
                fileOpenDialog.Title =StringParser.Parse("${res:2010413155231876.TEXT}");
                if (fileOpenDialog.ShowDialog() != DialogResult.OK)
                    return;
            }
            // Every tool is ignored until a file is loaded, because all dialog edits are saved
            // back to property.baocunwenjian.
            if (property.baocunwenjian == null)//如果不存在则直接退出
                return;
            #endregion
            #region 剪切相关
            // Cut tool: collects every item symbol under the cursor, then acts only on mouse-down
            // and returns without reaching the other tools.
            if (toolId == "RENVOFEN_MICAPS3_MAIN_CUT")
            {
                ArrayList removeList = new ArrayList(100);//用来保存选定的历史痕迹
                GLGraphics g1 = this.map.ViewWidget.GetGraphic();

                for (int i = 0; i < this.item.Count; i++)
                {
                    C_InteractiveSymbol_Base symbol = this.item[i] as C_InteractiveSymbol_Base;

                    //将屏幕坐标转换为经纬度坐标
                    float lon = 0, lat = 0;
                    // The click is converted once per symbol, with the same result each time.
                    map.RevScrTY(x, y, ref lon, ref lat);

                    if (symbol.Selected(g1, lon, lat, x, y))
                    {
                        removeList.Add(symbol);
                    }
                }

                switch (mouseId)
                {
                    case 0://左
                        // A left press removes only the first symbol found under the cursor and
                        // redraws.
                        if (statusId == 0)//鼠标按键按下
                        {
                            if (removeList.Count > 0)
                            {
                                //触发历史痕迹的清除操作
                                this.item.Remove(removeList[0]);

                                map.GraphicsData.Draw(g1);
                                g1.viewWidget.RefreshPainter();
                            }
                        }
                        break;

                    case 2://右键
                        // A right press clears all item symbols, but only when at least one symbol
                        // lies under the cursor.
                        if (statusId == 0)//鼠标按键按下
                        {
                            if (removeList.Count > 0)
                            {
                                //触发清除所有图元的操作
                                this.item.Clear();

                                map.GraphicsData.Draw(g1);
                                g1.viewWidget.RefreshPainter();
                            }
                        }
                        break;
                }
                return;
            }
            #endregion

            #region 普通站点预报交互
            switch (toolId)
			{
				// Single-station tool: a left or right press picks the station nearest the click,
				// shows its values in a dialog and saves if anything useful changed.
				case "RENVOFEN_MICAPS3_CITYFCSTI_Single":      //用来交互单站的
					if (mouseId==0 || mouseId==2)                   //左键和右键
					{
                        if (statusId == 0)
                        {
                            map.RevScrTY(x, y, ref clickLon, ref clickLat);
                            GLGraphics canvas = this.map.ViewWidget.GetGraphic();
                            // selectSingle marks the hit station with SelectFlag 1 and returns the
                            // live object, so dialog edits change pNode directly.
                            S_CF refetchStation = selectSingle(canvas, clickLon, clickLat);
                            // An ID of -1 is selectSingle's no-hit result; the press is then
                            // ignored.
                            if (refetchStation.ID == -1)
                                break;
                            // interactiveNode is rebuilt with just this station, so disposeChanges
                            // and saveChange2Mem work on a one-element list, as they do on the
                            // polygon path.
                            this.interactiveStations = 1;
                            this.interactiveNode = new S_CF[this.interactiveStations];
                            this.interactiveNode[0] = refetchStation;
                            cityfcstI.singlefcst dlgSinglefcst = new cityfcstI.singlefcst();
                            dlgSinglefcst.Location = new System.Drawing.Point(48, 48);
                            dlgSinglefcst.setValue(refetchStation);
                            dlgSinglefcst.ShowDialog();
                            // Nothing is written unless the dialog returns OK and reports a useful
                            // change; otherwise a notice is shown.
                            if (dlgSinglefcst.DialogResult == DialogResult.OK && dlgSinglefcst.usefulChanged)
                            {
                                disposeChanges(dlgSinglefcst.getChangedData(), dlgSinglefcst.getTemperatureWay(),ref interactiveNode,interactiveStations);
                                // The whole station list is rewritten to the save file.
                                // saveChange2file makes the .bak copy only if none exists yet.
                                string success = saveChange2file(property.baocunwenjian);
                                if ("Success" == success)
                                {
                                    GlobalRes.currentGraphics.Refresh();
                                    break;//修改并保存文件成功 
                                }
                                else if ("Failed" == success)
                                {
                                    MessageBox.Show(StringParser.Parse("${res:2010413155231891.MessageBox}"));
                                    break;
                                }
                                else
                                {
                                    MessageBox.Show(StringParser.Parse("${res:2010413155231907.MessageBox}"));
                                    break;
                                }
                            }
                            else
                            {
                                MessageBox.Show(StringParser.Parse("${res:2010413155231922.MessageBox}"));
                                break;
                            }
                        }
					}
					break;

				// Polygon tools: left presses collect vertices, and a right press fits a closed
				// spline, selects the stations inside it and offers the group edit dialog for 12
				// or 24 hours.
				case "RENVOFEN_MICAPS3_CITYFCSTI_C12":     //用来交互序列（选多个站的，天气区使用的）
				case "RENVOFEN_MICAPS3_CITYFCSTI_C24":
					if(mouseId==0)                                  //鼠标左键
					{
						if (statusId==0)                                //鼠标按键按下
						{
							// The context menu is disabled while vertices are collected. A right
							// press with no vertices turns it back on.
							Micaps.Message.Commands.SendDisableContextMenuMessage();
                            // Switching between the two polygon tools discards any vertices
                            // collected with the other one.
                            if (C_CityfcstI.MousePool.toolId != toolId)
                            {
                                C_CityfcstI.MousePool.count = 0;
                                C_CityfcstI.MousePool.toolId = toolId;
                            }
                            //当不支持分页面操作或支持分页面操作且为空页面时，直接绘图
                            if (!GlobalRes.IndividualViewCard && C_CityfcstI.MousePool.count == 0)
                            {
                                g.viewWidget.RefreshPainter();
                            }

                            //单屏状态下画一个界面显示已经选择的站点
                            if (!GlobalRes.IndividualViewCard && C_CityfcstI.MousePool.count != 0)
                            {
                                g.viewWidget.RefreshPainter();
                            }
							// Both the map and the memory coordinates of the click are stored. The
							// memory values feed the spline; the map values feed the red outline
							// in Draw.
							map.RevScrTY(x,y, ref vertexLon, ref vertexLat);
							  
							   C_CityfcstI.MousePool.lon[C_CityfcstI.MousePool.count] = vertexLon;
							   C_CityfcstI.MousePool.lat[C_CityfcstI.MousePool.count] = vertexLat;

                                map.MemTY(C_CityfcstI.MousePool.lon[C_CityfcstI.MousePool.count], C_CityfcstI.MousePool.lat[C_CityfcstI.MousePool.count], ref vertexX, ref vertexY);
							   
								C_CityfcstI.MousePool.xx[C_CityfcstI.MousePool.count] = vertexX;
								C_CityfcstI.MousePool.yy[C_CityfcstI.MousePool.count] = vertexY;
								
								// Each click triggers a repaint so Draw shows the outline with the
								// new vertex.
								C_CityfcstI.MousePool.count++;
								map.ViewWidget.RefreshPainter();
						}
					}
					else if(mouseId==2)				                //鼠标右键
                        switch (statusId)
                        {
							case 0:
                                if (C_CityfcstI.MousePool.count == 0)
                                    Micaps.Message.Commands.SendEnableContextMenuMessage();
								// A polygon needs at least three vertices. With fewer, the
								// vertices are discarded and nothing else happens.
								if (C_CityfcstI.MousePool.count<3)
								{
									C_CityfcstI.MousePool.count=0;
									break;
								}
								//存储原始的点
								PointF[] srcSplinePS=new PointF[C_CityfcstI.MousePool.count+1];
								// The first vertex is repeated at the end so the spline closes on
								// its start: 4 clicks give 5 input points.
								for(int i=0;i<C_CityfcstI.MousePool.count;i++){
									srcSplinePS[i].X=C_CityfcstI.MousePool.xx[i];
									srcSplinePS[i].Y=C_CityfcstI.MousePool.yy[i];
								}
								
								srcSplinePS[C_CityfcstI.MousePool.count].X=srcSplinePS[0].X;
								srcSplinePS[C_CityfcstI.MousePool.count].Y=srcSplinePS[0].Y;
								// 执行曲线拟合
								PointF[] dstSplinePS;
								int giHowManyPointsOfSpline = 0;
								// Spline3 returns the fitted points and reports their number
								// through giHowManyPointsOfSpline. Only that many entries are read
								// back.
								dstSplinePS=GlobalRes.Spline3(C_CityfcstI.MousePool.count+1, srcSplinePS, 0,C_CityfcstI.MousePool.count, 3, ref giHowManyPointsOfSpline);
								
								//获取拟合点
								PointF[] allPoints=new PointF[giHowManyPointsOfSpline];
								// Reset before the dialog, so the next left click starts a new
								// outline.
								C_CityfcstI.MousePool.count=0;
								for (int i=0;i<giHowManyPointsOfSpline;i++)
								{
									map.RevMemTY(dstSplinePS[i].X,dstSplinePS[i].Y, ref vertexLon, ref vertexLat);
                                    // Negative longitudes are shifted by 360 (-60 becomes 300)
                                    // before being stored for the outline symbol and the station
                                    // test.
                                    if (vertexLon < 0)
                                        vertexLon += 360;
									allPoints[i].X=vertexLon;
									allPoints[i].Y=vertexLat;
								}

                                // The fitted outline stays in item as a drawn symbol after the
                                // dialog closes, whatever the result; the cut tool removes it.
                                C_CityLineSymbol symbol = new C_CityLineSymbol();
                                symbol.data = allPoints;
                                symbol.map = this.map;
                                symbol.GlobalMicapsID = toolId;

                                this.item.Add(symbol);
                                GLGraphics canvas = this.map.ViewWidget.GetGraphic();

                                canvas.viewWidget.RefreshPainter();

                                // selectStations sets SelectFlag 1 on every station inside the
                                // outline, so they are drawn highlighted even if the dialog is
                                // cancelled.
                                canInteractive = selectStations(allPoints, giHowManyPointsOfSpline
                                                    , pNode, totalStations
                                                    , out interactiveNode, out interactiveStations);

                                cityfcstI.C_CityfcstL frmArea = new cityfcstI.C_CityfcstL();
                                // The dialog is labelled for 12 or 24 hours according to the tool.
                                // The data it returns decides which fields change.
                                if (toolId == "RENVOFEN_MICAPS3_CITYFCSTI_C12")
                                    frmArea.set12or24(StringParser.Parse("${res:2010413155231938.TEXT}"));
                                else
                                    frmArea.set12or24(StringParser.Parse("${res:2010413155231954.TEXT}"));
                                frmArea.ShowDialog();
                                
                                // Both a non-empty selection and an OK with changes are required.
                                // An empty selection leads to the notice in the else branch, even
                                // after OK.
                                if (canInteractive && frmArea.DialogResult == DialogResult.OK && frmArea.usefulChanged)
                                {                           
                                    disposeChanges(frmArea.getChangedData(), frmArea.getTemperatureWay(),ref interactiveNode,interactiveStations);
                                    string success = saveChange2file(property.baocunwenjian);
                                    if ("Success" == success)
                                    {
                                        GlobalRes.currentGraphics.Refresh();
                                        return;//修改并保存文件成功 
                                    }
                                    else if ("Failed" == success)
                                    {
                                        MessageBox.Show(StringParser.Parse("${res:2010413155231969.MessageBox}"));
                                        return;
                                    }
                                    else
                                    {
                                        MessageBox.Show(StringParser.Parse("${res:2010413155231985.MessageBox}"));
									    return;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(StringParser.Parse("${res:2010413155232110.MessageBox}"));
                                    return;
                                }
                            case 1:
                                break;
                            case 2:
                                break;
                            case 3:
                                break;
                        }
					break;

                    #region 区域预报
                    // Area forecast tools: each left press places one plot symbol of the tool's
                    // kind at the clicked position.
                    case "RENVOFEN_MICAPS3_INTERACTIVE_XiaoYu":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_ZhongYu":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_DaYu":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_ZhenYu":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_QingDongYu":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_DongYu":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_YuXue":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_XiaoXue":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_ZhongXue":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_DaXue":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_BaoXue":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_ZhenXue":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_FuChen":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_YangSha":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_QiangShaBao":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_QingTian":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_DuoYun":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_YingTian":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_QingWu":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_Wu":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_LeiBao":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_BingBao":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_ShuangDong":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_XuanZhuanFeng":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_TaiFeng":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_WuFeng":
                    case "RENVOFEN_MICAPS3_INTERACTIVE_BaoYu":
                        if (mouseId == 0)
                        {
                            if (statusId == 0)
                            {
                                //创建交互对象
                                C_SurfacePlotSymbol interactiveObject = new C_SurfacePlotSymbol();
                                // The tool id is stored on the symbol so it can draw the matching
                                // sign.
                                interactiveObject.GlobalMicapsID = toolId;

                                float lon = 0, lat = 0;
                                // The symbol's single point is stored in map coordinates. It is
                                // reprojected when drawn, so it follows the map.
                                map.RevScrTY(x, y, ref lon, ref lat);

                                PointF[] pArray = new PointF[1];
                                pArray[0].X = lon;
                                pArray[0].Y = lat;
                                interactiveObject.data = pArray;
                                interactiveObject.map = this.map;

                                // Stored in item, so Draw repaints it on every call and the cut
                                // tool can remove it.
                                this.item.Add(interactiveObject);

                                GLGraphics canvas = this.map.ViewWidget.GetGraphic();
                                // Drawn immediately onto the canvas, then the view is refreshed.
                                interactiveObject.Draw(canvas, true);
                                canvas.viewWidget.RefreshPainter();
                            }
                        }
                        break;
                    #endregion
                    }
                    //直接对站点进行修改的方式
                    if (mouseId == 0 && statusId == 0)
                    {
                        // Runs after the switch above on every left press. None of the tool ids
                        // handled above match these cases. Weather tools pass the code from the
                        // tool name, wind tools pass indexes 0..7 for the force ranges, and NUMBER
                        // opens the temperature editor.
                        switch (toolId)
                        {
                            case "RENVOFEN_MICAPS3_CITYFCSTI_0":
                                ChangeWeather(x, y, 0);
                                break;

                            case "RENVOFEN_MICAPS3_CITYFCSTI_1":
                                ChangeWeather(x, y, 1);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_2":
                                ChangeWeather(x, y, 2);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_3":
                                ChangeWeather(x, y, 3);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_4":
                                ChangeWeather(x, y, 4);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_6":
                                ChangeWeather(x, y, 6);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_7":
                                ChangeWeather(x, y, 7);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_8":
                                ChangeWeather(x, y, 8);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_9":
                                ChangeWeather(x, y, 9);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_10":
                                ChangeWeather(x, y, 10);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_11":
                                ChangeWeather(x, y, 11);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_12":
                                ChangeWeather(x, y, 12);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_13":
                                ChangeWeather(x, y, 13);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_14":
                                ChangeWeather(x, y, 14);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_15":
                                ChangeWeather(x, y, 15);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_16":
                                ChangeWeather(x, y, 16);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_17":
                                ChangeWeather(x, y, 17);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_18":
                                ChangeWeather(x, y, 18);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_19":
                                ChangeWeather(x, y, 19);
                                break;
                            // The wind ranges map to indexes 0..7, which Draw turns into barb
                            // speeds through its convert table: index 3 gives 12, and index 0
                            // draws no barb.
                            case "RENVOFEN_MICAPS3_CITYFCSTI_0-3":
                                ChangeWind(x, y, 0);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_3-4":
                                ChangeWind(x, y, 1);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_4-5":
                                ChangeWind(x, y, 2);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_5-6":
                                ChangeWind(x, y, 3);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_6-7":
                                ChangeWind(x, y, 4);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_7-8":
                                ChangeWind(x, y, 5);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_8-9":
                                ChangeWind(x, y, 6);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_9-10":
                                ChangeWind(x, y, 7);
                                break;
                            case "RENVOFEN_MICAPS3_CITYFCSTI_NUMBER":
                                ChangeNUMBER(x, y, map.ViewWidget.GlGraphics);
                                break;
                        }
                    }            
#endregion
        }

        /// <summary>
        /// Converts the click to memory coordinates and sets TQ12 or TQ24 on the first station
        /// whose weather target lies within 12/ScalefX. Stations are tested in file order, the 12
        /// hour target before the 24 hour one of the same station.
        /// </summary>
        public void ChangeWeather(int mouseX, int mouseY, int weather)
        {
            float lon = 0, lat = 0;
            map.RevScrTY(mouseX, mouseY, ref lon , ref lat );
            float memX = 0,memY = 0;
            map.MemTY(lon, lat, ref memX, ref memY);
            for (int n = 0; n < pNode.Length; n++)
            {
                // The targets sit half a symbol size away from Draw's anchors (6, 13) and (6, -7).
                // With fuhaodaxiao 8, the 12 hour target is (2, 17)/ScalefX from the station.
                float PlotTQX = pNode[n].xx + (6 - property.fuhaodaxiao / 2) / map.ScalefX;
                float PlotTQY = pNode[n].yy + (13 + property.fuhaodaxiao / 2) / map.ScalefX;
                if ((MyFunctions.distance(memX, memY, PlotTQX, PlotTQY) < 12 / (map.ScalefX)))
                {
                    // Only memory changes here; the file is not rewritten. The edit lasts only if
                    // saveFile or a later dialog save writes the station list.
                    pNode[n].TQ12 = weather;
                     this.map.ViewWidget.Refresh();
                    return;
                }
                PlotTQX = pNode[n].xx + (6 - property.fuhaodaxiao / 2) / map.ScalefX;
                PlotTQY = pNode[n].yy - (7 + property.fuhaodaxiao / 2) / map.ScalefX;
                if ((MyFunctions.distance(memX, memY, PlotTQX, PlotTQY) < 12 / (map.ScalefX)))
                {
                    pNode[n].TQ24 = weather;
                    this.map.ViewWidget.Refresh();
                    return;
                }

            }

        }

        /// <summary>
        /// Same pattern as ChangeWeather, but it sets the wind force. The targets are the barb
        /// anchors used in Draw: (-4, +8) for 12 hours and (+15, -12) for 24 hours, each divided by
        /// ScalefX, with radius 12/ScalefX.
        /// </summary>
        public void ChangeWind(int mouseX, int mouseY, int wind)
        {
            float lon = 0, lat = 0;
            map.RevScrTY(mouseX, mouseY, ref lon , ref lat );
            float memX = 0,memY = 0;
            map.MemTY(lon, lat, ref memX, ref memY);
            for (int n = 0; n < pNode.Length; n++)
            {
              float PlotTQX = pNode[n].xx - 4 / map.ScalefX;
              float PlotTQY = pNode[n].yy + 8 / map.ScalefX;
              if (MyFunctions.distance(memX, memY, PlotTQX, PlotTQY) < 12 / (map.ScalefX))
              {
                     // wind is a force index, not a speed. Setting 0 makes Draw skip this barb,
                     // because it skips zero forces.
                     pNode[n].FF12= wind;
                     this.map.ViewWidget.Refresh();
                     return;
               }
              // Same anchor as the 24h barb in Draw (-1 + 16, -12).
              PlotTQX = pNode[n].xx + 15 / map.ScalefX;
              PlotTQY = pNode[n].yy - 12 / map.ScalefX;
              if (MyFunctions.distance(memX, memY, PlotTQX, PlotTQY) < 12 / (map.ScalefX))
                {
                  pNode[n].FF24 = wind;
                  this.map.ViewWidget.Refresh();
                  return;
                }
             }

        }
	
        /// <summary>
        /// Opens FormChange for the first station whose 12 or 24 hour temperature target lies
        /// within 10/ScalefX of the click. The form receives the station object itself, then the
        /// view is refreshed.
        /// </summary>
        public void ChangeNUMBER(int mouseX, int mouseY,GLGraphics pDC)
        {
            float lon = 0, lat = 0;
            map.RevScrTY(mouseX, mouseY, ref lon, ref lat);
            float memX = 0,memY = 0;
            map.MemTY(lon, lat, ref memX, ref memY);
            for (int n = 0; n < pNode.Length; n++)
            {
                // The target is measured from the raw float text of TT12 with a factor of 1.3 and
                // half of Draw's offsets, so it lies near the drawn number but not exactly on it.
                float plotTX = pNode[n].xx - (int)(1f + 1.3f * (pDC.MeasureString(pNode[n].TT12.ToString(), property.zitidaxiao)).Width) / (1.5f * map.ScalefX)/2;
                float plotTY = pNode[n].yy + pDC.MeasureString(pNode[n].TT12.ToString(), property.zitidaxiao).Height / (1.2f * map.ScalefX) / 2;
                if (MyFunctions.distance(memX, memY, plotTX, plotTY) < 10 / map.ScalefX)
                {
                    // If the 12 hour target is hit but the value is NO_DATA2, the station's 24
                    // hour target is not tried and the loop moves on to the next station.
                    if (pNode[n].TT12 != NO_DATA2)
                    {
                        // Same rounding as in Draw. The true flag marks the 12 hour slot, and
                        // false below marks the 24 hour slot.
                        float tt12 = pNode[n].TT12 >= 0 ? pNode[n].TT12 + 0.5f : pNode[n].TT12 - 0.4f;
                        frmchange=new FormChange(pNode[n],(int)tt12, true);
						frmchange.ShowDialog();
                        this.map.ViewWidget.Refresh();
                        return;
                    }
                }
                else
                {
                    plotTX = pNode[n].xx - (int)(1f + 1.3f * (pDC.MeasureString(pNode[n].TT24.ToString(), property.zitidaxiao)).Width) / (1.5f * map.ScalefX)/2;
                    plotTY = pNode[n].yy - pDC.MeasureString(pNode[n].TT24.ToString(), property.zitidaxiao).Height / (1.2f * map.ScalefX) / 2;
                    if (MyFunctions.distance(memX, memY, plotTX, plotTY) < 10 / map.ScalefX && pNode[n].TT24 != NO_DATA2)
                    {
                        float tt24 = pNode[n].TT24 >= 0 ? pNode[n].TT24 + 0.5f : pNode[n].TT24 - 0.4f;
						frmchange=new FormChange(pNode[n],(int)tt24, false);
						frmchange.ShowDialog();
                        map.ViewWidget.Refresh();
                        return;
                    }
                }
            }
        }

        #region 用于预报结果检验用的方法
        /// <summary>
        /// Returns the string error. The three overrides below throw, so time stepping and XML
        /// reading must not be used with this layer.
        /// </summary>
        public override string ReadDB(object param)
        {
            return "error";
        }

        public override DateTime NextDateTime()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override DateTime PreviousDateTime()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override string ReadXmlFile(string filename)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region 气象因子说明文件(Micaps 1.4)
        /// <summary>
        /// Writes nothing to the stream.
        /// </summary>
        public void SaveMicaps14(StreamWriter sw)
        {

        }
        #endregion

        /// <summary>
        /// Subscribers receive the UndoStruct built by Confirmation2Graphics. Undo passes the same
        /// delegate to GlobalUndo.
        /// </summary>
        public event Confirmation OperationCompleted
        {
            add { operationCompleted += value; }
            remove { operationCompleted -= value; }
        }
		/// <summary>
		/// Issues a new operation number, tells subscribers with an UndoStruct carrying this
		/// layer's chart serial, and records an UndoStruct2 that ties the number to the incoming
		/// sub-chart operation.
		/// </summary>
		public void Confirmation2Graphics(UndoStruct us0)
		{
			// operationNo is static, so numbers are unique across all city forecast layers, not
			// per layer.
			operationNo++;
			UndoStruct us = new UndoStruct();
			us.chartSerialNo = this.chartSerialNo;
			us.operationNo = operationNo;
			// With no subscriber the notification is skipped, but the UndoStruct2 record below is
			// still stored.
			if (operationCompleted != null)//如果观察窗中有人订阅
			{
				operationCompleted(us);//就把撤销条目发送给观察窗
			}
			UndoStruct2 us2 = new UndoStruct2();
            us2.subChartSerialNo = us0.chartSerialNo;
            us2.subOperationNo = us0.operationNo;
			us2.operationNo = operationNo;

			undoList.Add(us2);
		}

        public void Undo(UndoStruct us0)
        {
            // Returns only when both the chart serial differs and the operation number differs
            // from the last cut entry; a match on either lets the undo proceed. cutList must hold
            // at least one UndoStruct for this test.
            if (us0.chartSerialNo != this.chartSerialNo && us0.operationNo != (this.cutList[this.cutList.Count - 1] as UndoStruct).operationNo)
                return;

            // Hands items and cutList to GlobalUndo as a cancel-cut operation, along with this
            // layer's event delegate.
            GlobalUndo.FireOperationCompleted(this.chartSerialNo, this.items, this.cutList, this.operationCompleted, null, null, GlobalUndo.OperationType.CancelCut);
        }

        public void SetDescription(string str)
        {
            // Read back by Description(). read16File reaches this method through property.ci.
            this.description = str;
        }
        /// <summary>
        /// Parses a 12-character file name as two-digit year, month, day and hour, one skipped
        /// character, and three digits of forecast hours. It returns base time plus forecast hours,
        /// or MinValue for any other name length.
        /// </summary>
        public override DateTime getDateTimeFromFilename(string filename, out DateTime basetime
                                                       , out int fcstminutes)
        {
            DateTime dt = DateTime.MinValue;
            string name = filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1, filename.Length - filename.LastIndexOf(Path.DirectorySeparatorChar) - 1);
            basetime = DateTime.MinValue;
            fcstminutes = -1;
            if (name.Length == 12)
            {
                try
                {
                    // On a parse or date error, the catch shows the message and the method returns
                    // MinValue with basetime MinValue. fcstminutes keeps -1 only if one of the
                    // number conversions failed.
                    int year = System.Convert.ToInt32(name.Substring(0, 2)) + 2000;
                    int month = System.Convert.ToInt32(name.Substring(2, 2));
                    int day = System.Convert.ToInt32(name.Substring(4, 2));
                    int hour = System.Convert.ToInt32(name.Substring(6, 2));
                    // Character 8 is skipped, and characters 9..11 are forecast hours: 024 gives
                    // fcstminutes 1440 and a result 24 hours after the base time.
                    int fcst = System.Convert.ToInt32(name.Substring(9, 3));
                    fcstminutes = fcst * 60;//单位为分钟
                    dt = new DateTime(year, month, day);
                    dt = dt.AddHours(hour);
                    basetime = dt;
                    dt = dt.AddHours(fcst);
                }
                catch (Exception e)
                {
                    if (!GlobalRes.noMessageBox)
                        MessageBox.Show(e.ToString());
                }
            }
            return dt;

        }
        public override string getFilenameByTimeInterval(string fullPathFile
                                        , int prevOrNext, DateTime specialTime, out double realInterval)
        {
            // A missing reference file returns the text error with a zero interval.
            if (!File.Exists(fullPathFile))
            {
                realInterval = 0;
                return "error";
            }
            // Searches only the folder of fullPathFile, over every file in it.
            string path = fullPathFile.Substring(0, fullPathFile.LastIndexOf(Path.DirectorySeparatorChar));
            string[] filenames = Directory.GetFiles(path, "*.*");
            // After sorting, ties go to the first name in sort order, because only a strictly
            // smaller gap replaces the current pick.
            System.Array.Sort<string>(filenames);//文件名按时间大小排序

            DateTime dt = DateTime.MinValue;
            DateTime thisDT;
            TimeSpan ts;
            TimeSpan interval = TimeSpan.MaxValue;//2 DateTime的相差时间间隔   
            double itval;
            double itvalOld = interval.TotalMinutes;
            string nextFile = "--";

            for (int i = 0; i < filenames.Length; i++)
            {
                int fcst;
                DateTime baseDT;
                thisDT = this.getDateTimeFromFilename(filenames[i], out baseDT, out fcst);
                // Names that cannot be parsed, such as the .bak copies that saving leaves, are
                // skipped.
                if (thisDT == dt)
                {
                    continue;
                }
                // Absolute gap in minutes: a file 90 minutes before or after specialTime scores 90
                // either way.
                ts = thisDT - specialTime;
                itval = ts.TotalMinutes;
                if (itval < 0)
                {
                    itval = -itval;
                }
                if (itvalOld > itval)
                {
                    itvalOld = itval;
                    nextFile = filenames[i];
                }
            }
            // "--" when no name in the folder parses.
            realInterval = itvalOld;
            return nextFile;
        }

        /// <summary>
        /// A class, so arrays of S_CF share objects. Selection and edit code that copies entries
        /// between arrays still changes the same station.
        /// </summary>
        public class S_CF
        {
            public int ID;                  //站点编号
            public float JD;                //经度（数值型）
            public float WD;                //纬度（数值型）
            /// <summary>
            /// Positions cached by Draw through map.MemTY. They reflect the view of the last Draw
            /// that reprojected the stations.
            /// </summary>
            public float xx;                //经度（画图用）
            public float yy;                //纬度（画图用）
            /// <summary>
            /// Used by checkReliability: each 100 units of height difference shift the neighbour's
            /// 12 hour temperature by one degree before comparison.
            /// </summary>
            public int HB;                  //海拔（米）
            public int LEV;                 //等级
            public float GD;                //高度
            public float TT12;              //12小时气温
            public float TT24;              //24小时气温
            public int DD12;                //12小时风向
            /// <summary>
            /// A force index, not a speed. Draw maps 0..9 through its convert table, and 0 draws no
            /// barb.
            /// </summary>
            public int FF12;                //12小时风力
            public int DD24;                //24小时风向
            public int FF24;                //24小时风力
            public int TQ12;                //12小时天气现象
            public int TQ24;                //24小时天气现象
            /// <summary>
            /// 0 means normal and 1 means picked by a polygon or single selection. Draw also has
            /// colours for 2 and for any other value.
            /// </summary>
            public int SelectFlag;          //是否被选中
            /// <summary>
            /// 2.0 means not scored. Scores computed by checkReliability are between 0 and 1.
            /// </summary>
            public float reliability = 2.0f;//可信度
        }




        /// <summary>
        /// 选取目标站点
        /// </summary>
        /// <param name="enclose">站点范围</param>
        /// <param name="encloseNum">选取点的数量</param>
        /// <param name="pNode">选取的站点</param>
        /// <param name="totalStations">站点的数量</param>
        /// <param name="interactiveNode"></param>
        /// <param name="interactiveStations"></param>
        /// <returns></returns>
        private bool selectStations(PointF[] enclose, int encloseNum
                                                    , S_CF[] pNode, int totalStations
                                                    , out S_CF[] interactiveNode, out int interactiveStations)
        {
            //用Point数组来存放画Polygon的各个点
            float xx1 = 0, yy1 = 0;
            // Projects the outline to memory coordinates, builds a region and tests each station's
            // projected position. Stations inside get SelectFlag 1 and are collected in file
            // order. The result is false when none is inside; interactiveNode is then an empty
            // array.
            PointF p = new PointF();
            PointF[] polygonPoints = new PointF[encloseNum];
            //计算多边型
            for (int i = 0; i < encloseNum; i++)
            {
                map.MemTY(enclose[i].X, enclose[i].Y, ref xx1,ref yy1);
                polygonPoints[i].X = xx1;
                polygonPoints[i].Y = yy1;
            }

            //创建区域和路径
            GraphicsPath compassPath = new GraphicsPath();
            compassPath.AddPolygon(polygonPoints);
            System.Drawing.Region compassRegion = new System.Drawing.Region(compassPath);

            //将在区域中站点选中
            ArrayList tmpList = new ArrayList();
            for (int i = 0; i < totalStations; i++)
            {
                map.MemTY(pNode[i].JD, pNode[i].WD, ref xx1,ref yy1);
                p = new PointF(xx1, yy1);
                // GraphicsPath uses the alternate fill mode by default, so where a self-crossing
                // outline covers an area twice, that area counts as outside.
                if (compassRegion.IsVisible(p))
                {
                    pNode[i].SelectFlag = 1;
                    tmpList.Add(pNode[i]);
                }
            }
            // The region and path are GDI+ objects and are released as soon as the test is done.
            compassRegion.Dispose();
            compassPath.Dispose();

            //复制交互站点列表
            interactiveNode = new S_CF[tmpList.Count];

            interactiveStations = tmpList.Count;
            for (int i = 0; i < tmpList.Count; i++)
            {
                interactiveNode[i] = (S_CF)tmpList[i];
            }

            // The count is still set when the result is false, so callers can read 0 stations
            // either way.
            if (interactiveStations == 0)
                return false;

            return true;
        }
        
        /// <summary>
        /// //将用户选择的修改数据进行处理，返回到全局跟新变量
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="aboutTemperature"></param>
        /// <param name="interactiveNode"></param>
        /// <param name="interactiveStations"></param>
        private void disposeChanges(S_CF temp, string aboutTemperature,ref S_CF[] interactiveNode,int interactiveStations)
        {
            //修改温度条件（不修改改为9999）
            switch (aboutTemperature)
            {
                // The three mode strings come from the dialog. The first leaves temperatures
                // alone, the second adds the given amounts, and the third replaces the values.
                case "温度不变":
                    break;
                // Example: an adjustment of -2 on a station at 15.3 gives 13.3. NO_DATA2 in either
                // dialog field leaves that hour untouched.
                case "温度调整":
                    if (temp.TT12 != NO_DATA2)
                    {
                        for (int i = 0; i < interactiveStations; i++)
                        {
                            interactiveNode[i].TT12 = interactiveNode[i].TT12 + temp.TT12;
                        }
                    }
                    if (temp.TT24 != NO_DATA2)
                    {
                        for (int i = 0; i < interactiveStations; i++)
                        {
                            interactiveNode[i].TT24 = interactiveNode[i].TT24 + temp.TT24;
                        }
                    }
                    break;
                // Every selected station gets the same value, whatever it had before.
                case "指定温度":
                    if (temp.TT12 != NO_DATA2)
                    {
                        for (int i = 0; i < interactiveStations; i++)
                        {
                            interactiveNode[i].TT12 = temp.TT12;
                        }
                    }
                    if (temp.TT24 != NO_DATA2)
                    {
                        for (int i = 0; i < interactiveStations; i++)
                        {
                            interactiveNode[i].TT24 = temp.TT24;
                        }
                    }
                    break;
            }
            //修改风向风速、天气条件
            if (temp.DD12 != -1)
                for (int i = 0; i < interactiveStations; i++)
                {
                    interactiveNode[i].DD12 = temp.DD12;
                }
		  if (temp.FF12 != -1)
                    for (int i = 0; i < interactiveStations; i++)
                    {
                        interactiveNode[i].FF12 = temp.FF12;
                    } 
            if (temp.DD24 != -1)
                for (int i = 0; i < interactiveStations; i++)
                {
                    interactiveNode[i].DD24 = temp.DD24;
                }
            if (temp.FF24 != -1)
                for (int i = 0; i < interactiveStations; i++)
                {
                    interactiveNode[i].FF24 = temp.FF24;
                }
            if (temp.TQ12 != -1)
                for (int i = 0; i < interactiveStations; i++)
                {
                    interactiveNode[i].TQ12 = temp.TQ12;
                }
            if (temp.TQ24 != -1)
                for (int i = 0; i < interactiveStations; i++)
                {
                    interactiveNode[i].TQ24 = temp.TQ24;
                }
            // SelectFlag is copied too, so the dialog decides whether the stations stay
            // highlighted after the edit.
            if (temp.SelectFlag != -1)
                for (int i = 0; i < interactiveStations; i++)
                {
                    interactiveNode[i].SelectFlag = temp.SelectFlag;
                }
            // Writes the edited objects back into pNode by ID. They are normally the same objects
            // already; see S_CF.
            saveChange2Mem(ref pNode, totalStations,interactiveNode, interactiveStations);
        }

        /// <summary>
        /// 将修改后的站点信息，保存到全局修改信息中
        /// </summary>
        /// <param name="pNode">全局修改信息</param>
        /// <param name="totalStations">站点总数</param>
        /// <param name="interactiveNode">修改后的站点信息</param>
        /// <param name="interactiveStations"></param>
        private void saveChange2Mem(ref S_CF[] pNode, int totalStations, S_CF[] interactiveNode, int interactiveStations)
        {
            // For each edited station, the first pNode entry with the same ID is replaced; with
            // duplicate IDs only the first one is updated. The lookup is linear, so the cost grows
            // as edited stations times total stations.
            for (int i = 0; i < interactiveStations; i++)
            {
                int j = 0;
                while (j < totalStations)
                {
                    if (interactiveNode[i].ID == pNode[j].ID)
                        break;
                    j++;
                }
                pNode[j] = interactiveNode[i];
            }
        }

        /// <summary>
        /// 将修改保存到文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private string saveChange2file(string filename)
        {
            // Checks the target folder, backs up the opened file once, then overwrites the target
            // with a two-line header and one row per station. Returns Success, Failed or Cancel,
            // and callers show a different message for each.
            StreamWriter fileWriter = null;
            //备份原始文件
            string bakFilename = this.openFilename + ".bak";

            //提取完整路径信息
            string[] fullnames = filename.Split(Path.DirectorySeparatorChar);
            // The folder is everything before the last separator. A missing folder is created only
            // after the user confirms in the note dialog; declining returns Cancel.
            string fullpath = "";
            for (int i = 0; i < fullnames.Length - 1; i++)
            {
                fullpath += fullnames[i];
                fullpath += Path.DirectorySeparatorChar;
            }
            if (!Directory.Exists(fullpath))
            {
                cityfcstI.note dlg = new cityfcstI.note();
                dlg.label1.Text =StringParser.Parse("${res:2010413155232126.TEXT}");
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        Directory.CreateDirectory(fullpath);
                    }
                    catch (Exception e)
                    {
                        if (!GlobalRes.noMessageBox)
                        MessageBox.Show(e.ToString());
                        return "Failed";
                    }
                }
                else
                    return "Cancel";
            }
            #region 备份源文件
            try
            {
                // The backup is made only when no .bak exists, so it keeps the file as it was
                // before the first save, not before the latest one. Missing-folder and
                // missing-file errors are passed over without a message.
                if (!File.Exists(bakFilename))
                {
                    File.Copy(this.openFilename, bakFilename, true);
                }
            }
            catch (DirectoryNotFoundException)
            {
            }
            catch (FileNotFoundException)
            {
            }
            catch (Exception e)
            {
                if (!GlobalRes.noMessageBox)
                MessageBox.Show(e.ToString() + StringParser.Parse("${res:2010413155232141.MessageBox}"));
            }
            #endregion
            #region 以GB2312编码存储文件
            try
            {
                // Overwrites the target with GB2312 text. If it cannot be opened, a message is
                // shown and Failed is returned.
                fileWriter = new StreamWriter(filename, false, Encoding.GetEncoding("GB2312"));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString() + StringParser.Parse("${res:2010413155232157.MessageBox}"));
                return "Failed";
            }
            #endregion

            #region 新建文件之后添加文件头部信息
            //写文件头  diamond （8资料种类）（类别）
            string fileheader = "diamond  8 " + property.wenjianshuoming;
            // Two spaces separate diamond and 8, and the description follows. ReadFile counts only
            // non-empty tokens, so it accepts this header.
            fileWriter.WriteLine(fileheader);
            // The second header line holds year, month, day, hour, the forecast period field and
            // the station count, separated by two spaces. zhandianshu is written as stored, while
            // the loop below writes totalStations rows.
            string fileheader2 = " " + property.yubaoshijian_nian + "  " + property.yubaoshijian_yue + "  " + property.yubaoshijian_ri
                + "  " + property.yubaoshijian_shi + "  " + property.yubaoshijian_yubaoshixiao + "  " + property.zhandianshu + "  ";
            fileWriter.WriteLine(fileheader2);
            #endregion

            #region 添加数据
            for (int i = 0; i < totalStations; i++)//输出文件
            {
                // Fields are separated by five spaces and follow the reader's twelve-value order.
                // Example: ID 5 gives 00005, 116.5 gives 116.50, 39.75 gives 039.75, and HB 52
                // gives 0052. Temperatures use default float text, so 13.3 stays 13.3.
                fileheader = pNode[i].ID.ToString("00000") + "     " + pNode[i].JD.ToString("000.00")
                    + "     " + pNode[i].WD.ToString("000.00") + "     " + pNode[i].HB.ToString("D4")
                    + "     " + pNode[i].TQ12.ToString() + "     " + pNode[i].DD12.ToString()
                    + "     " + pNode[i].FF12.ToString() + "     " + pNode[i].TT12.ToString()
                    + "     " + pNode[i].TT24.ToString() + "     " + pNode[i].TQ24.ToString()
                    + "     " + pNode[i].DD24.ToString() + "     " + pNode[i].FF24.ToString();
                fileWriter.WriteLine(fileheader);
            }
            fileWriter.Close();
            #endregion

            return "Success";
        }

        /// <summary>
        /// Same writer without the backup step. It is used by saveFile and writes a new file as
        /// well as an existing one.
        /// </summary>
        private string saveChange2file2(string filename)
        {
            // Apart from the missing backup, it writes the same header lines and station rows as
            // saveChange2file, so files from either path read back the same way.
            StreamWriter fileWriter = null;
            //提取完整路径信息
            string[] fullnames = filename.Split(Path.DirectorySeparatorChar);
            string fullpath = "";
            for (int i = 0; i < fullnames.Length - 1; i++)
            {
                fullpath += fullnames[i];
                fullpath += Path.DirectorySeparatorChar;
            }
            if (!Directory.Exists(fullpath))
            {
                cityfcstI.note dlg = new cityfcstI.note();
                dlg.label1.Text=StringParser.Parse("${res:2010413155232172.TEXT}");
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        Directory.CreateDirectory(fullpath);
                    }
                    catch (Exception e)
                    {
                        if (!GlobalRes.noMessageBox)
                        MessageBox.Show(e.ToString());
                        return "Failed";
                    }
                }
                else
                    return "Cancel";
            }
            #region 以GB2312编码存储文件
            try
            {
                fileWriter = new StreamWriter(filename, false, Encoding.GetEncoding("GB2312"));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString() + StringParser.Parse("${res:2010413155232188.MessageBox}"));
                return "Failed";
            }
            #endregion

            #region 新建文件之后添加文件头部信息
            //写文件头  diamond （8资料种类）（类别）
            string fileheader = "diamond  8 " + property.wenjianshuoming;
            fileWriter.WriteLine(fileheader);
            string fileheader2 = " " + property.yubaoshijian_nian + "  " + property.yubaoshijian_yue + "  " + property.yubaoshijian_ri
                + "  " + property.yubaoshijian_shi + "  " + property.yubaoshijian_yubaoshixiao + "  " + property.zhandianshu + "  ";
            fileWriter.WriteLine(fileheader2);
            #endregion

            #region 添加数据
            for (int i = 0; i < totalStations; i++)//输出文件
            {
                fileheader = pNode[i].ID.ToString("00000") + "     " + pNode[i].JD.ToString("000.00")
                    + "     " + pNode[i].WD.ToString("000.00") + "     " + pNode[i].HB.ToString("D4")
                    + "     " + pNode[i].TQ12.ToString() + "     " + pNode[i].DD12.ToString()
                    + "     " + pNode[i].FF12.ToString() + "     " + pNode[i].TT12.ToString()
                    + "     " + pNode[i].TT24.ToString() + "     " + pNode[i].TQ24.ToString()
                    + "     " + pNode[i].DD24.ToString() + "     " + pNode[i].FF24.ToString();
                fileWriter.WriteLine(fileheader);
            }
            fileWriter.Close();
            #endregion


            return "Success";
        }
        /// <summary>
        /// 单站
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="lon"></param>
        /// <param name="lat"></param>
        /// <returns></returns>
        private S_CF selectSingle(GLGraphics canvas, float lon, float lat)
        {
            // Returns the first station whose projected position lies within 3.0 memory units of
            // the click and marks it with SelectFlag 1. If none does, it returns a fresh station
            // with ID -1, which the caller treats as no hit.
            float xtmp = 0, ytmp = 0, xx = 0, yy = 0;

            S_CF errorStation = new S_CF();
            errorStation.ID = -1;
            map.MemTY(lon, lat, ref xtmp,ref ytmp);
                for (int i = 0; i < totalStations; i++)
                {
                    map.MemTY(pNode[i].JD, pNode[i].WD, ref xx,ref yy);
                    double dis=Math.Sqrt((xtmp-xx)*(xtmp-xx)+(ytmp-yy)*(ytmp-yy));
                    // The 3.0 threshold is not divided by ScalefX, unlike the other hit tests in
                    // this class.
                    if (dis < 3.0)
                    {
                        pNode[i].SelectFlag = 1;
                        return pNode[i];
                    }
                }
            return errorStation;
        }

        /// <summary>
        /// Scores each station's 12 hour temperature against all stations within 2 degrees, itself
        /// included. A pair counts as reliable when the height-adjusted gap per degree of distance
        /// is at most 2. The score is the reliable share and is written only when more than four
        /// stations are in range.
        /// </summary>
        public void checkReliability()
        {
            for (int i = 0; i < totalStations; i++)
            {
                float dis = 0f;
                int coNum = 0;
                int reliableNo = 0, unrelNo = 0;
                for (int j = 0; j < totalStations; j++)
                {
                    // Longitude and latitude are treated as plane coordinates. Neighbours are
                    // those closer than 2 degrees.
                    dis = (float)Math.Sqrt((pNode[i].JD - pNode[j].JD) * (pNode[i].JD - pNode[j].JD) + (pNode[i].WD - pNode[j].WD) * (pNode[i].WD - pNode[j].WD));
                    
                    if (dis < 2f)
                    {
                        coNum++;
                        // tho is the HB difference divided by 100 and is subtracted from the
                        // neighbour's TT12. With HB 100 here and 300 there, a neighbour at 18
                        // counts as 16.
                        float tho = (float)((pNode[j].HB - pNode[i].HB) / 100d);
						// Example: a gap of 4 at distance 1 gives 4 > 2, so the pair is
						// unreliable. For the station itself, 0/0 gives NaN and the comparison is
						// false, so it counts as reliable; another station at the same position
						// with a different value gives infinity and counts as unreliable.
						if (Math.Abs(pNode[i].TT12 - (pNode[j].TT12-tho)) / dis > 2f)
                        {
                            unrelNo++;
                        }
                        else
                        {
                            reliableNo++;
                        }
                    }
                }
                // A score needs at least five stations in range, the station itself included; the
                // rest keep 2.0 and are drawn in the normal colour. Example: 4 reliable of 6 gives
                // about 0.67.
                if (coNum > 4)
                {
					pNode[i].reliability = (float)reliableNo / (unrelNo + reliableNo);
                }
            }
        }
        public override void saveFile(string filename)
        {
            // The literal text null, not a null reference, asks for a target through a save
            // dialog. Cancelling writes nothing, and the status string from saveChange2file2 is
            // discarded on both paths.
            if (filename == "null")
            {
                SaveFileDialog dlg = new SaveFileDialog();
                if (dlg.ShowDialog() == DialogResult.OK)
                    saveChange2file2(dlg.FileName);
            }
            else
            {
                saveChange2file2(filename);
            }
        }
        #endregion
}
}
