#region using
using System;
#endregion

/// <summary>
/// 交互按钮：按钮 ID 及其对应的属性对象（可为 null），由 GlobalRes.AllMutualButtons 收集。
/// </summary>
public class SymbolButton
{
    /// <summary>
    /// 按钮 ID，如 "RENVOFEN_MICAPS3_INTERACTIVE_ZhuShi"。
    /// </summary>
    public string ID;
    /// <summary>
    /// 按钮的属性对象（TextProperty、LineProperty 等），在属性表中编辑。
    /// </summary>
    public object property;
}
