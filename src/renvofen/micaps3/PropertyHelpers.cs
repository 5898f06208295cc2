/*
 * Property-grid support: an attribute giving each property a sort key, and an expandable converter
 * that orders child properties by that key. It also has converters that supply drop-down lists,
 * either free integer widths or fixed name lists from ListData. The name-list converters read
 * their arrays on each call, so the current GlobalRes.language decides which names the grid offers
 * when a list opens.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
#endregion
namespace renvofen.micaps3
{
    /// <summary>
    /// 属性在属性表中的显示顺序，由 MyPropertyConverter 使用，小的在前。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private readonly int order;
        public PropertyOrderAttribute(int order)
        {
            this.order = order;
        }

        public int Order
        {
            get { return order; }
        }
    }

    /// <summary>
    /// 可展开的属性转换器：属性按 PropertyOrderAttribute 排序，
    /// 没有该特性的属性按原顺序排在后面。
    /// </summary>
    public class MyPropertyConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returning true makes the grid show an expand box and call GetProperties for the
        /// children.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if (value == null)
                return PropertyDescriptorCollection.Empty;
            // Takes the value's own properties, filtered by attributes, and only reorders them; no
            // property is added or removed.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);

            List<KeyValuePair<int, int>> orders = new List<KeyValuePair<int, int>>(pdc.Count); // (顺序, 原下标)
            for (int i = 0; i < pdc.Count; i++)
            {
                PropertyOrderAttribute poa = pdc[i].Attributes[typeof(PropertyOrderAttribute)] as PropertyOrderAttribute;
                // Example: A (no attribute), B (order 2) and C (order 1) give keys (max,0), (2,1)
                // and (1,2), and so the order C, B, A.
                orders.Add(new KeyValuePair<int, int>(poa != null ? poa.Order : int.MaxValue, i));
            }
            // 先比顺序，再比原下标，保证排序稳定
            orders.Sort(delegate(KeyValuePair<int, int> a, KeyValuePair<int, int> b)
            {
                int r = a.Key.CompareTo(b.Key);
                return r != 0 ? r : a.Value.CompareTo(b.Value);
            });

            string[] names = new string[orders.Count];
            for (int i = 0; i < orders.Count; i++)
                names[i] = pdc[orders[i].Value].Name;
            // pdc.Sort returns a new collection arranged by the name list; pdc itself keeps its
            // order.
            return pdc.Sort(names);
        }
    }

    /// <summary>
    /// 只有线宽和线色的线属性（锋面、等值线等），缺省线宽 3、红色：即 LinePropertySM，
    /// InitialProperty 用这个名字给等值线按钮。
    /// </summary>
    public class LinewidthProperty : LinePropertySM
    {
    }

    #region 下拉列表转换器
    /// <summary>
    /// 线宽：下拉列表为 1 到 10，也可以输入其他值。
    /// </summary>
    public class levelKindConverter : Int32Converter
    {
        /// <summary>
        /// The list offers 1 to 10, but because GetStandardValuesExclusive returns false, a typed
        /// value such as 12 is still accepted through Int32Converter's conversion.
        /// </summary>
        private static readonly int[] widths = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(widths);
        }
    }

    /// <summary>
    /// 字符串下拉列表转换器的公共部分：只能从列表中选择。
    /// </summary>
    public abstract class strListConverter : StringConverter
    {
        /// <summary>
        /// Each subclass returns one ListData name array, read on every GetStandardValues call
        /// rather than stored.
        /// </summary>
        protected abstract string[] Names { get; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive, so the grid offers only the listed names instead of free text.
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Names);
        }
    }

    /// <summary>箭头类型（ListDataArrowType.strArrowTypeName）。</summary>
    public class strArrowTypeConverter : strListConverter
    {
        protected override string[] Names
        {
            get { return ListDataArrowType.strArrowTypeName; }
        }
    }

    /// <summary>点符号（ListDataPointSign.strPointSignName）。</summary>
    public class strPointSignConverter : strListConverter
    {
        protected override string[] Names
        {
            get { return ListDataPointSign.strPointSignName; }
        }
    }

    /// <summary>线型（ListDataLineType.strLineTypeName）。</summary>
    public class strLineTypeConverter : strListConverter
    {
        protected override string[] Names
        {
            get { return ListDataLineType.strLineTypeName; }
        }
    }

    /// <summary>填充方式（ListDataFillAreaStyle.strFillAreaStyleName）。</summary>
    public class strFillAreaStyleConverter : strListConverter
    {
        protected override string[] Names
        {
            get { return ListDataFillAreaStyle.strFillAreaStyleName; }
        }
    }

    /// <summary>天气区类型（ListDataQXFillType.strQXFillTypeName）。</summary>
    public class strQXFillTypeConverter : strListConverter
    {
        protected override string[] Names
        {
            get { return ListDataQXFillType.strQXFillTypeName; }
        }
    }
    #endregion
}
