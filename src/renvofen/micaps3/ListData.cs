/*
 * Five enums for arrow, point, line, fill and weather-area choices, each paired with a static
 * class of display names. The converters in PropertyHelpers feed these arrays to the property grid
 * as drop-down lists.
 */
#region using
using System;
#endregion
namespace renvofen.micaps3
{
    // 各下拉列表的名称按 GlobalRes.language 取中文或英文。
    // 列表下标直接转换为对应的枚举值，所以列表与枚举的顺序必须一致。

    #region 箭头
    /// <summary>
    /// 箭头类型，顺序同 ListDataArrowType.strArrowTypeName。
    /// </summary>
    public enum ArrowType
    {
        SingleArrowFront,
        SingleArrowBack,
        CrewelArrowFront,
        CrewelArrowBack,
        SolidArrowFront,
        SolidArrowBack
    }

    public static class ListDataArrowType
    {
        /// <summary>
        /// Six names per language, one per ArrowType member; the second, 单线箭头_后 or
        /// Single_Arrow_back, maps to SingleArrowBack.
        /// </summary>
        private static readonly string[] nameCN = { "单线箭头_前", "单线箭头_后", "双线箭头_前", "双线箭头_后", "实心箭头_前", "实心箭头_后" };
        private static readonly string[] nameEN = { "Single_Arrow_front", "Single_Arrow_back", "Crewel_Arrow_front", "Crewel_Arrow_back", "Solid_Arrow_front", "Solid_Arrow_back" };

        public static string[] strArrowTypeName
        {
            // The getter returns the shared array itself, not a copy, so a caller that writes into
            // it changes the list for every later reader.
            get { return GlobalRes.language == "中文" ? nameCN : nameEN; }
        }
    }
    #endregion

    #region 点符号
    /// <summary>
    /// 点符号，顺序同 ListDataPointSign.strPointSignName。
    /// </summary>
    public enum PointSign
    {
        solidCircle,
        hollowCircle,
        solidSquare,
        hollowSquare,
        triangle
    }

    public static class ListDataPointSign
    {
        /// <summary>
        /// The letter prefixes are part of the displayed names; matching is still by position, so
        /// index 4 is triangle.
        /// </summary>
        private static readonly string[] nameCN = { "a_实心圆", "b_空心圆", "c_实心方块", "d_空心方块", "e_三角形" };
        private static readonly string[] nameEN = { "a_solieCircle", "b_hollowCircle", "c_solidSquare", "d_hollowSquare", "e_triangle" };

        public static string[] strPointSignName
        {
            get { return GlobalRes.language == "中文" ? nameCN : nameEN; }
        }
    }
    #endregion

    #region 线型
    /// <summary>
    /// 线型，顺序同 ListDataLineType.strLineTypeName（LineEditor 的预览图也按此顺序）。
    /// </summary>
    public enum E_LineType
    {
        Solid,
        Dash,
        DashDot,
        DashDotDot,
        Dot
    }

    public static class ListDataLineType
    {
        /// <summary>
        /// Index 2 is 点划线 / DashDot and index 3 the double-dotted style. A new style must go in at
        /// the same position in the enum and in both arrays.
        /// </summary>
        private static readonly string[] nameCN = { "实线", "虚线", "点划线", "双点划线", "点线" };
        private static readonly string[] nameEN = { "Solid", "Dash", "DashDot", "DashDotDot", "Dot" };

        public static string[] strLineTypeName
        {
            get { return GlobalRes.language == "中文" ? nameCN : nameEN; }
        }
    }
    #endregion

    #region 填充方式
    /// <summary>
    /// 填充方式，顺序同 ListDataFillAreaStyle.strFillAreaStyleName，下标 4 为天气区填充。
    /// </summary>
    public enum FillAreaStyle
    {
        colorFill,
        gradientFill,
        hatchFill,
        patternFill,
        weatherFillArea
    }

    public static class ListDataFillAreaStyle
    {
        /// <summary>
        /// Both arrays must stay at five entries to match FillAreaStyle; a name at index 5 would
        /// convert to a value no member defines.
        /// </summary>
        private static readonly string[] nameCN = { "颜色填充", "渐变填充", "阴影填充", "图案填充", "天气区填充" };
        private static readonly string[] nameEN = { "Color_Fill", "Gradient_Fill", "Hatch_Fill", "Pattern_Fill", "WeatherArea_Fill" };

        public static string[] strFillAreaStyleName
        {
            get { return GlobalRes.language == "中文" ? nameCN : nameEN; }
        }
    }
    #endregion

    #region 天气区类型
    /// <summary>
    /// 天气区类型，顺序同 ListDataQXFillType.strQXFillTypeName。
    /// </summary>
    public enum QXFillType
    {
        RainArea,
        SnowArea,
        FogArea,
        DustArea,
        ThunderArea
    }

    public static class ListDataQXFillType
    {
        /// <summary>
        /// The same positional rule applies here: 雾区 / FogArea at index 2 converts to
        /// QXFillType.FogArea.
        /// </summary>
        private static readonly string[] nameCN = { "雨区", "雪区", "雾区", "沙尘区", "雷暴区" };
        private static readonly string[] nameEN = { "RainArea", "SnowArea", "FogArea", "DustArea", "ThunderArea" };

        public static string[] strQXFillTypeName
        {
            get { return GlobalRes.language == "中文" ? nameCN : nameEN; }
        }
    }
    #endregion
}
