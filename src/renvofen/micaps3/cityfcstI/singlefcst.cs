/*
 * Shows one station's 12- and 24-hour forecast (weather, wind direction, wind force, temperature)
 * for editing and turns the edits into a change record. The constructor fills the six combo boxes
 * from C_CityfcstL.readLists, where entry 0 means no change. setValue converts the station's codes
 * to list indexes and snapshots what is shown. The OK handler compares each control with that
 * snapshot and writes only the differing fields into temp; all other fields keep the unchanged
 * value from C_CityfcstL.setUnchanged. After the dialog closes, the caller reads usefulChanged,
 * getTemperatureWay and getChangedData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Micaps.Util;
using Micaps.Core;
using Micaps.Framework.Util;

namespace renvofen.micaps3.cityfcstI
{
    /// <summary>
    /// 单站城市预报修改类：修改一个站点的12小时和24小时预报（天气、风向、风力、温度）
    /// </summary>
    public class singlefcst : Form
    {
        /// <summary>
        /// Holds the change record returned by getChangedData; OK treats -1 in its TQ, DD and FF
        /// fields as unchanged.
        /// </summary>
        private C_CityfcstI.S_CF temp;
        /// <summary>
        /// Returned by getTemperatureWay; it always holds one of the two StringParser.Parse results
        /// set in this class.
        /// </summary>
        private string temperatureWay;
        private bool temperatureChanged;
        public bool usefulChanged;//数据修改是否有效的一个标志，为真则有效（也就是数据发生修改）；为假则无效，也就是没有修改数据

        // The indexes and texts shown by setValue. OK compares the controls against them, so only
        // the fields the user actually changed go into the changed data.
        private int shownWeather12 = -1;
        /// <summary>
        /// The starting value -1 equals SelectedIndex of an empty combo box, so with no lists
        /// loaded OK sees no change.
        /// </summary>
        private int shownWinddirection12 = -1;
        private int shownWindspeed12 = -1;
        private int shownWeather24 = -1;
        private int shownWinddirection24 = -1;
        private int shownWindspeed24 = -1;
        /// <summary>
        /// Stored trimmed, because isTemperatureChanged compares them with the trimmed current
        /// text.
        /// </summary>
        private string shownTemperature12 = "";
        private string shownTemperature24 = "";

        /// <summary>
        /// Missing-data markers; isMissing checks both, and temperatureText shows either as an
        /// empty box.
        /// </summary>
        private const int NO_DATA = 999999;
        private const int NO_DATA2 = 9999;

        private Label labelStation;
        private Label stationID;
        private GroupBox group12;
        private Label label12weather;
        private Label label12winddirection;
        private Label label12windspeed;
        private Label label12temperature;
        private ComboBox weather12;
        private ComboBox winddirection12;
        private ComboBox windspeed12;
        private TextBox temperature12;
        private GroupBox group24;
        private Label label24weather;
        private Label label24winddirection;
        private Label label24windspeed;
        private Label label24temperature;
        private ComboBox weather24;
        private ComboBox winddirection24;
        private ComboBox windspeed24;
        private TextBox temperature24;
        private Button buttonOK;
        private Button buttonCancel;
        private IContainer components;

        public singlefcst()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            GlobalUtil.UpdateText(this);

            temp = new C_CityfcstI.S_CF();
            C_CityfcstL.setUnchanged(temp);
            temperatureWay = StringParser.Parse("温度不变");//缺省状态为保持原有状态
            temperatureChanged = false;
            usefulChanged = false;

            // The combo boxes stay empty when the ini file cannot be read; setValue and OK cope
            // with empty lists.
            string[] wind_direction, wind_speed, weatherList;
            // Returning early skips rememberShownValues; the initial -1 and "" snapshot still
            // matches the empty controls.
            if (!C_CityfcstL.readLists(out wind_direction, out wind_speed, out weatherList))
                return;

            // The 12- and 24-hour boxes get the same arrays, so one code maps to the same index in
            // both.
            winddirection12.Items.AddRange(wind_direction);
            windspeed12.Items.AddRange(wind_speed);
            weather12.Items.AddRange(weatherList);
            winddirection24.Items.AddRange(wind_direction);
            windspeed24.Items.AddRange(wind_speed);
            weather24.Items.AddRange(weatherList);

            // Entry 0 is the "no change" entry of every list.
            selectIndex(weather12, 0);
            selectIndex(winddirection12, 0);
            selectIndex(windspeed12, 0);
            selectIndex(weather24, 0);
            selectIndex(winddirection24, 0);
            selectIndex(windspeed24, 0);
            // Taking the snapshot here means pressing OK without calling setValue records no
            // change.
            rememberShownValues();
        }

        /// <summary>
        /// 显示站点的当前预报
        /// </summary>
        /// <param name="station">要修改的站点</param>
        public void setValue(C_CityfcstI.S_CF station)
        {
            // A null station leaves the controls, the snapshot and temp exactly as they were.
            if (station == null)
                return;

            stationID.Text = station.ID.ToString();

            // Weather and wind force codes sit one entry after "no change"; a missing or unknown
            // code shows entry 0.
            selectIndex(weather12, codeToIndex(station.TQ12, weather12));
            selectIndex(windspeed12, codeToIndex(station.FF12, windspeed12));
            // Directions use directionToIndex, which groups degrees into 45° steps instead of
            // taking the code directly.
            selectIndex(winddirection12, directionToIndex(station.DD12, winddirection12));
            selectIndex(weather24, codeToIndex(station.TQ24, weather24));
            selectIndex(windspeed24, codeToIndex(station.FF24, windspeed24));
            selectIndex(winddirection24, directionToIndex(station.DD24, winddirection24));

            // The temperature is shown rounded the same way the map draws it.
            temperature12.Text = temperatureText(station.TT12);
            temperature24.Text = temperatureText(station.TT24);

            // The snapshot must come after the controls are filled; taking it earlier would make
            // every displayed value look like a user edit.
            rememberShownValues();
            // Resetting temp here keeps a reused dialog from carrying the previous station's
            // changes.
            C_CityfcstL.setUnchanged(temp);
            temperatureWay = StringParser.Parse("温度不变");
            temperatureChanged = false;
            usefulChanged = false;
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            // temp is rebuilt from scratch on every OK, so pressing OK again does not add to
            // earlier results.
            C_CityfcstL.setUnchanged(temp);
            temperatureChanged = false;
            usefulChanged = false;

            // Only a control that differs from what setValue showed goes into the changed data.
            // Picking entry 0 ("no change") gives -1, which is the unchanged value.
            if (weather12.SelectedIndex != shownWeather12)
                temp.TQ12 = indexToCode(weather12.SelectedIndex);
            // Example: weather12 shown at index 3 (code 2) and changed to index 5 gives TQ12 = 4.
            if (winddirection12.SelectedIndex != shownWinddirection12)
                temp.DD12 = C_CityfcstL.indexToDirection(winddirection12.SelectedIndex);
            if (windspeed12.SelectedIndex != shownWindspeed12)
                temp.FF12 = indexToCode(windspeed12.SelectedIndex);
            if (weather24.SelectedIndex != shownWeather24)
                temp.TQ24 = indexToCode(weather24.SelectedIndex);
            if (winddirection24.SelectedIndex != shownWinddirection24)
                temp.DD24 = C_CityfcstL.indexToDirection(winddirection24.SelectedIndex);
            if (windspeed24.SelectedIndex != shownWindspeed24)
                temp.FF24 = indexToCode(windspeed24.SelectedIndex);

            float t;
            if (isTemperatureChanged(temperature12.Text, shownTemperature12, out t))
            {
                temp.TT12 = t;
                temperatureChanged = true;
            }
            if (isTemperatureChanged(temperature24.Text, shownTemperature24, out t))
            {
                temp.TT24 = t;
                temperatureChanged = true;
            }

            // Any field that is not -1, or any accepted temperature, marks the edit as useful.
            if (temp.TQ12 != -1 || temp.DD12 != -1 || temp.FF12 != -1 ||
                temp.TQ24 != -1 || temp.DD24 != -1 || temp.FF24 != -1 || temperatureChanged)
            {
                usefulChanged = true;
            }
            temperatureWay = temperatureChanged ? StringParser.Parse("指定温度") : StringParser.Parse("温度不变");
            this.Close();
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only the flag is cleared; the caller should use usefulChanged to tell a Cancel from
            // an OK.
            usefulChanged = false;
            this.Close();
        }

        /// <summary>
        /// Shared by both temperature boxes. '-' and '.' are accepted anywhere, so text like "1-2"
        /// gets through and is later dropped because it does not parse.
        /// </summary>
        private void temperature_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 8 is Backspace. Pasted text bypasses this filter, so OK still has to
            // handle bad input.
            if (!((e.KeyChar == 8) || (char.IsDigit(e.KeyChar)) || (e.KeyChar == '-') || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 获取对温度进行修改的方法
        /// </summary>
        /// <returns>"指定温度" when a temperature was changed, otherwise "温度不变"</returns>
        public string getTemperatureWay()
        {
            return temperatureWay;
        }

        public C_CityfcstI.S_CF getChangedData()
        {
            // SelectFlag 2 is stamped on each call, as C_CityfcstL does.
            temp.SelectFlag = 2;
            return temp;
        }

        /// <summary>
        /// Captures exactly what the user sees; OK compares against this and not against the
        /// station data.
        /// </summary>
        private void rememberShownValues()
        {
            shownWeather12 = weather12.SelectedIndex;
            shownWinddirection12 = winddirection12.SelectedIndex;
            shownWindspeed12 = windspeed12.SelectedIndex;
            shownWeather24 = weather24.SelectedIndex;
            shownWinddirection24 = winddirection24.SelectedIndex;
            shownWindspeed24 = windspeed24.SelectedIndex;
            shownTemperature12 = temperature12.Text.Trim();
            shownTemperature24 = temperature24.Text.Trim();
        }

        private static bool isMissing(int v)
        {
            // Unlike temperatureText, -1 also counts as missing for codes and directions.
            return v == NO_DATA || v == NO_DATA2 || v == -1;
        }

        /// <summary>
        /// Example: code 3 gives index 4 if the list has at least 5 entries; otherwise it gives 0,
        /// the "no change" entry.
        /// </summary>
        private static int codeToIndex(int code, ComboBox box)
        {
            if (isMissing(code) || code < 0)
                return 0;
            int index = code + 1;
            return index < box.Items.Count ? index : 0;
        }

        private static int directionToIndex(int direction, ComboBox box)
        {
            if (isMissing(direction) || direction < 0)
                return 0;
            // Integer division truncates: 90 and 100 both give 90/45+1 = 3; 360 gives 9, which
            // needs at least 10 entries.
            int index = direction / 45 + 1;
            return index < box.Items.Count ? index : 0;
        }

        private static int indexToCode(int index)
        {
            // Inverse of codeToIndex: index 4 gives 3, while entry 0 or -1 (empty list) gives the
            // unchanged value -1.
            return index > 0 ? index - 1 : -1;
        }

        private static void selectIndex(ComboBox box, int index)
        {
            // An out-of-range index falls back to entry 0, or to -1 on an empty list, which clears
            // the selection.
            if (index < 0 || index >= box.Items.Count)
                index = box.Items.Count > 0 ? 0 : -1;
            box.SelectedIndex = index;
        }

        private static string temperatureText(float v)
        {
            // Here -1 is an ordinary temperature, not a missing marker.
            if (v == NO_DATA || v == NO_DATA2)
                return "";
            // Positive values round half up (12.5 becomes 13, 12.4 becomes 12); negative values
            // subtract 0.4 and truncate (-3.5 becomes -3, -3.7 becomes -4).
            int shown = v >= 0 ? (int)(v + 0.5f) : (int)(v - 0.4f);
            return shown.ToString();
        }

        private static bool parseTemperature(string text, out float value)
        {
            text = text.Trim();
            // Invariant culture comes first so that '.' always works; current culture is the
            // fallback for pasted text in the local format.
            if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ||
                float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                // Text such as "NaN" or "Infinity" parses as a float, so it is rejected here.
                if (!float.IsNaN(value) && !float.IsInfinity(value))
                    return true;
            }
            value = NO_DATA2;
            return false;
        }

        /// <summary>
        /// A temperature counts as changed when its text differs from the text setValue showed,
        /// is a number within ±9999 (9999 itself marks missing data), and is not the number that
        /// was shown. Text that is not a number is ignored.
        /// </summary>
        private static bool isTemperatureChanged(string text, string shownText, out float value)
        {
            // Callers use value only when true is returned; false always leaves NO_DATA2 in it.
            value = NO_DATA2;
            string now = text.Trim();
            // Untouched text ends here: a shown value of "12" and typed text of " 12 " are equal
            // after trimming.
            if (now == shownText)
                return false;
            float v;
            if (!parseTemperature(now, out v))
                return false;
            // Rejects ±9999 and anything beyond, so a typed 9999 is never taken as a real
            // temperature.
            if (v >= NO_DATA2 || v <= -NO_DATA2)
                return false;
            float shownValue;
            // Comparing as numbers means retyping "12" as "12.0" is not a change. A shown "12" for
            // a stored 12.4 therefore keeps 12.4.
            if (shownText.Length > 0 && parseTemperature(shownText, out shownValue) && shownValue == v)
                return false;
            value = v;
            return true;
        }

        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container before the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStation = new System.Windows.Forms.Label();
            this.stationID = new System.Windows.Forms.Label();
            this.group12 = new System.Windows.Forms.GroupBox();
            this.label12weather = new System.Windows.Forms.Label();
            this.label12winddirection = new System.Windows.Forms.Label();
            this.label12windspeed = new System.Windows.Forms.Label();
            this.label12temperature = new System.Windows.Forms.Label();
            this.weather12 = new System.Windows.Forms.ComboBox();
            this.winddirection12 = new System.Windows.Forms.ComboBox();
            this.windspeed12 = new System.Windows.Forms.ComboBox();
            this.temperature12 = new System.Windows.Forms.TextBox();
            this.group24 = new System.Windows.Forms.GroupBox();
            this.label24weather = new System.Windows.Forms.Label();
            this.label24winddirection = new System.Windows.Forms.Label();
            this.label24windspeed = new System.Windows.Forms.Label();
            this.label24temperature = new System.Windows.Forms.Label();
            this.weather24 = new System.Windows.Forms.ComboBox();
            this.winddirection24 = new System.Windows.Forms.ComboBox();
            this.windspeed24 = new System.Windows.Forms.ComboBox();
            this.temperature24 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.group12.SuspendLayout();
            this.group24.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelStation
            // 
            this.labelStation.AutoSize = true;
            this.labelStation.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelStation.Location = new System.Drawing.Point(15, 12);
            this.labelStation.Name = "labelStation";
            this.labelStation.Size = new System.Drawing.Size(56, 16);
            this.labelStation.TabIndex = 0;
            this.labelStation.Text = "站号：";
            // 
            // stationID
            // 
            this.stationID.AutoSize = true;
            this.stationID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.stationID.Location = new System.Drawing.Point(77, 12);
            this.stationID.Name = "stationID";
            this.stationID.Size = new System.Drawing.Size(48, 16);
            this.stationID.TabIndex = 1;
            this.stationID.Text = "00000";
            // 
            // group12
            // 
            this.group12.Controls.Add(this.label12weather);
            this.group12.Controls.Add(this.weather12);
            this.group12.Controls.Add(this.label12winddirection);
            this.group12.Controls.Add(this.winddirection12);
            this.group12.Controls.Add(this.label12windspeed);
            this.group12.Controls.Add(this.windspeed12);
            this.group12.Controls.Add(this.label12temperature);
            this.group12.Controls.Add(this.temperature12);
            this.group12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.group12.Location = new System.Drawing.Point(12, 40);
            this.group12.Name = "group12";
            this.group12.Size = new System.Drawing.Size(250, 160);
            this.group12.TabIndex = 2;
            this.group12.TabStop = false;
            this.group12.Text = "12小时预报";
            // 
            // label12weather
            // 
            this.label12weather.AutoSize = true;
            this.label12weather.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12weather.Location = new System.Drawing.Point(12, 30);
            this.label12weather.Name = "label12weather";
            this.label12weather.Size = new System.Drawing.Size(40, 16);
            this.label12weather.TabIndex = 0;
            this.label12weather.Text = "${res:Weather}";
            // 
            // weather12
            // 
            this.weather12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weather12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.weather12.FormattingEnabled = true;
            this.weather12.Location = new System.Drawing.Point(80, 26);
            this.weather12.Name = "weather12";
            this.weather12.Size = new System.Drawing.Size(156, 24);
            this.weather12.TabIndex = 1;
            // 
            // label12winddirection
            // 
            this.label12winddirection.AutoSize = true;
            this.label12winddirection.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12winddirection.Location = new System.Drawing.Point(12, 62);
            this.label12winddirection.Name = "label12winddirection";
            this.label12winddirection.Size = new System.Drawing.Size(40, 16);
            this.label12winddirection.TabIndex = 2;
            this.label12winddirection.Text = "风向";
            // 
            // winddirection12
            // 
            this.winddirection12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.winddirection12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winddirection12.FormattingEnabled = true;
            this.winddirection12.Location = new System.Drawing.Point(80, 58);
            this.winddirection12.Name = "winddirection12";
            this.winddirection12.Size = new System.Drawing.Size(156, 24);
            this.winddirection12.TabIndex = 3;
            // 
            // label12windspeed
            // 
            this.label12windspeed.AutoSize = true;
            this.label12windspeed.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12windspeed.Location = new System.Drawing.Point(12, 94);
            this.label12windspeed.Name = "label12windspeed";
            this.label12windspeed.Size = new System.Drawing.Size(40, 16);
            this.label12windspeed.TabIndex = 4;
            this.label12windspeed.Text = "${res:WindSpeed}";
            // 
            // windspeed12
            // 
            this.windspeed12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.windspeed12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windspeed12.FormattingEnabled = true;
            this.windspeed12.Location = new System.Drawing.Point(80, 90);
            this.windspeed12.Name = "windspeed12";
            this.windspeed12.Size = new System.Drawing.Size(156, 24);
            this.windspeed12.TabIndex = 5;
            // 
            // label12temperature
            // 
            this.label12temperature.AutoSize = true;
            this.label12temperature.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12temperature.Location = new System.Drawing.Point(12, 126);
            this.label12temperature.Name = "label12temperature";
            this.label12temperature.Size = new System.Drawing.Size(40, 16);
            this.label12temperature.TabIndex = 6;
            this.label12temperature.Text = "温度";
            // 
            // temperature12
            // 
            this.temperature12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.temperature12.Location = new System.Drawing.Point(80, 122);
            this.temperature12.Name = "temperature12";
            this.temperature12.Size = new System.Drawing.Size(156, 26);
            this.temperature12.TabIndex = 7;
            this.temperature12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.temperature12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.temperature_KeyPress);
            // 
            // group24
            // 
            this.group24.Controls.Add(this.label24weather);
            this.group24.Controls.Add(this.weather24);
            this.group24.Controls.Add(this.label24winddirection);
            this.group24.Controls.Add(this.winddirection24);
            this.group24.Controls.Add(this.label24windspeed);
            this.group24.Controls.Add(this.windspeed24);
            this.group24.Controls.Add(this.label24temperature);
            this.group24.Controls.Add(this.temperature24);
            this.group24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.group24.Location = new System.Drawing.Point(274, 40);
            this.group24.Name = "group24";
            this.group24.Size = new System.Drawing.Size(250, 160);
            this.group24.TabIndex = 3;
            this.group24.TabStop = false;
            this.group24.Text = "24小时预报";
            // 
            // label24weather
            // 
            this.label24weather.AutoSize = true;
            this.label24weather.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24weather.Location = new System.Drawing.Point(12, 30);
            this.label24weather.Name = "label24weather";
            this.label24weather.Size = new System.Drawing.Size(40, 16);
            this.label24weather.TabIndex = 0;
            this.label24weather.Text = "${res:Weather}";
            // 
            // weather24
            // 
            this.weather24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weather24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.weather24.FormattingEnabled = true;
            this.weather24.Location = new System.Drawing.Point(80, 26);
            this.weather24.Name = "weather24";
            this.weather24.Size = new System.Drawing.Size(156, 24);
            this.weather24.TabIndex = 1;
            // 
            // label24winddirection
            // 
            this.label24winddirection.AutoSize = true;
            this.label24winddirection.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24winddirection.Location = new System.Drawing.Point(12, 62);
            this.label24winddirection.Name = "label24winddirection";
            this.label24winddirection.Size = new System.Drawing.Size(40, 16);
            this.label24winddirection.TabIndex = 2;
            this.label24winddirection.Text = "风向";
            // 
            // winddirection24
            // 
            this.winddirection24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.winddirection24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winddirection24.FormattingEnabled = true;
            this.winddirection24.Location = new System.Drawing.Point(80, 58);
            this.winddirection24.Name = "winddirection24";
            this.winddirection24.Size = new System.Drawing.Size(156, 24);
            this.winddirection24.TabIndex = 3;
            // 
            // label24windspeed
            // 
            this.label24windspeed.AutoSize = true;
            this.label24windspeed.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24windspeed.Location = new System.Drawing.Point(12, 94);
            this.label24windspeed.Name = "label24windspeed";
            this.label24windspeed.Size = new System.Drawing.Size(40, 16);
            this.label24windspeed.TabIndex = 4;
            this.label24windspeed.Text = "${res:WindSpeed}";
            // 
            // windspeed24
            // 
            this.windspeed24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.windspeed24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windspeed24.FormattingEnabled = true;
            this.windspeed24.Location = new System.Drawing.Point(80, 90);
            this.windspeed24.Name = "windspeed24";
            this.windspeed24.Size = new System.Drawing.Size(156, 24);
            this.windspeed24.TabIndex = 5;
            // 
            // label24temperature
            // 
            this.label24temperature.AutoSize = true;
            this.label24temperature.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24temperature.Location = new System.Drawing.Point(12, 126);
            this.label24temperature.Name = "label24temperature";
            this.label24temperature.Size = new System.Drawing.Size(40, 16);
            this.label24temperature.TabIndex = 6;
            this.label24temperature.Text = "温度";
            // 
            // temperature24
            // 
            this.temperature24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.temperature24.Location = new System.Drawing.Point(80, 122);
            this.temperature24.Name = "temperature24";
            this.temperature24.Size = new System.Drawing.Size(156, 26);
            this.temperature24.TabIndex = 7;
            this.temperature24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.temperature24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.temperature_KeyPress);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(355, 212);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "${res:ConfirmMidify}";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(449, 212);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "${res:Cancel}";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // singlefcst
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(536, 247);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.group24);
            this.Controls.Add(this.group12);
            this.Controls.Add(this.stationID);
            this.Controls.Add(this.labelStation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "singlefcst";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "${res:TitleSingleForecast}";
            this.group12.ResumeLayout(false);
            this.group12.PerformLayout();
            this.group24.ResumeLayout(false);
            this.group24.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
