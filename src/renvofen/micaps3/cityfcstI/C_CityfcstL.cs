/*
 * A small Windows Forms dialog that gathers edits to one city forecast record for either the
 * 12-hour or the 24-hour period: wind direction, wind speed, weather and temperature. The
 * constructor fills the three drop-down lists through readLists and then resets a working
 * C_CityfcstI.S_CF record through setUnchanged, so every field holds a "no change" marker.
 * set12or24 must be called with the matching localized title before the user edits, because each
 * change handler writes only when the label text equals the 12-hour or 24-hour title, and
 * otherwise drops the edit. Once the dialog closes, the caller reads usefulChanged,
 * getTemperatureWay and getChangedData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Micaps.Util;
using Micaps.Core;
using Micaps.Framework.Util;

namespace renvofen.micaps3.cityfcstI
{
    /// <summary>
    /// 城市预报属性修改类
    /// </summary>
    public class C_CityfcstL : Form
    {
        /// <summary>
        /// Working record that the change handlers fill in; a field still at its setUnchanged
        /// marker (-1, or 9999 for temperatures) was not edited.
        /// </summary>
        private C_CityfcstI.S_CF temp;
        /// <summary>
        /// Holds the last result of getTemperatureWay.
        /// </summary>
        private string temperatureWay; 
        /// <summary>
        /// Set by either temperature control; buttonOK_Click combines it with the drop-down indices
        /// to decide usefulChanged.
        /// </summary>
        private bool temperatureChanged;
        public bool usefulChanged;//数据修改是否有效的一个标志，为真则有效（也就是数据发生修改）；为假则无效，也就是没有修改数据
        private Button buttonOK;
        private Label label1;
        private Label label2;
        private Label label3;
        private NumericUpDown adjustTemperature;
        private ComboBox windspeed;
        private ComboBox winddirection;
        private ComboBox weather;
        private Button buttonCancel;
        private Label fcst12or24;
        private TabControl tabtemperature;
        private TabPage AddorMinus;
        private TabPage define;
        private TextBox defineTemperature;
        private IContainer components;

        public C_CityfcstL()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            GlobalUtil.UpdateText(this);

            string[] wind_direction, wind_speed, weatherList;
            // When the lists can't be read, the constructor stops here: the drop-downs stay empty
            // and the rest of the setup, including the working record, is skipped.
            if (!readLists(out wind_direction, out wind_speed, out weatherList))
            {
                return;
            }

            winddirection.Items.AddRange(wind_direction);
            windspeed.Items.AddRange(wind_speed);
            weather.Items.AddRange(weatherList);

            temp = new C_CityfcstI.S_CF();
            setUnchanged(temp);
            temperatureWay = StringParser.Parse("温度不变");//缺省状态为保持原有状态
            temperatureChanged = false;
            usefulChanged = false;
        }

        /// <summary>
        /// 从cityfcsti.ini读取风向、风速和天气列表（singlefcst 也用），出错时返回false
        /// </summary>
        internal static bool readLists(out string[] wind_direction, out string[] wind_speed, out string[] weatherList)
        {
            // Out parameters must be assigned on every path, so a caller that gets false also gets
            // null arrays.
            wind_direction = wind_speed = weatherList = null;
            string pathCityfcst = "error";//每个插件所对应的目录
            GlobalRes.DeployModual.TryGetValue("RENVOFEN_MICAPS3_CITYFCSTI", out pathCityfcst);

            // A lookup result equal to "error" ends the read with false, while a null result falls
            // back to the default add-in folder below.
            if (pathCityfcst == "error")
            {
                // The warning is suppressed when GlobalRes.noMessageBox is set, and false is
                // returned either way.
                if (GlobalRes.noMessageBox == false)
                {
                    MessageBox.Show("error occur when reading the cityfcsti.ini file");
                }
                return false;
            }

            if (pathCityfcst == null)
            {//为null的话换成下面这个目录
                pathCityfcst = AppDomain.CurrentDomain.BaseDirectory + "\\AddIns\\cityfcstI";
            }

            IniFile f = new IniFile(pathCityfcst + @"\cityfcsti.ini");//对数据进行读取
            // When GlobalRes.language is "中文" the section and keys use the Chinese names,
            // otherwise "Setup" and the English keys; "" is passed as the default value.
            string windd = f.ReadString(GlobalRes.language == "中文" ? "设置" : "Setup", GlobalRes.language == "中文" ? "风向" : "Winddirection", "");
            string winds = f.ReadString(GlobalRes.language == "中文" ? "设置" : "Setup", GlobalRes.language == "中文" ? "风速" : "Windvelocity", "");
            string weaT = f.ReadString(GlobalRes.language == "中文" ? "设置" : "Setup", GlobalRes.language == "中文" ? "天气" : "Weather", "");

            // Empty entries are dropped, so "a,,b," gives two items and a missing key gives an
            // empty array; the items are not trimmed.
            wind_direction = windd.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            wind_speed = winds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            weatherList = weaT.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return true;
        }

        /// <summary>
        /// 把所有字段设为“不修改”的值（singlefcst 也用）
        /// </summary>
        internal static void setUnchanged(C_CityfcstI.S_CF temp)
        {
            temp.ID = -1;
            temp.JD = -1;
            temp.WD = -1;
            temp.HB = -1;
            temp.LEV = -1;
            temp.GD = -1;
            // The temperatures use 9999 rather than -1 as their marker, and SelectFlag stays -1
            // until getChangedData sets it.
            temp.TT12 = 9999;
            temp.TT24 = 9999;
            temp.DD12 = -1;
            temp.FF12 = -1;
            temp.DD24 = -1;
            temp.FF24 = -1;
            temp.TQ12 = -1;
            temp.TQ24 = -1;
            temp.SelectFlag = -1;
        }

        /// <summary>
        /// 风向列表的序号转为风向（singlefcst 也用）：0（不变）为 -1，1 为 0 度，其后每项加 45 度
        /// </summary>
        internal static int indexToDirection(int index)
        {
            // Index 1 gives 0 and index 8 gives 315. No selection (-1) also gives -1.
            return index > 0 ? (index - 1) * 45 : -1;
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            // Index 0 of each list stands for "unchanged", so only a later entry or a temperature
            // edit counts. A user who picks an entry and then goes back to index 0 still gets no
            // change here.
            if (winddirection.SelectedIndex > 0 || windspeed.SelectedIndex > 0 ||
                weather.SelectedIndex > 0 || temperatureChanged)
            {
                usefulChanged = true;
            }
            // The designer gives both buttons a DialogResult, so a ShowDialog caller sees OK or
            // Cancel.
            this.Close();
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void winddirection_SelectedValueChanged(object sender, EventArgs e)
        {
            if (fcst12or24.Text == StringParser.Parse("12小时城市预报"))
            {
                // For example, index 3 gives (3-1)*45 = 90. A list longer than 9 entries yields
                // values past 315.
                temp.DD12 = indexToDirection(winddirection.SelectedIndex);
            }
            else if (fcst12or24.Text == StringParser.Parse("24小时城市预报"))
            {
                temp.DD24 = indexToDirection(winddirection.SelectedIndex);
            }
        }

        void windspeed_SelectedValueChanged(object sender, EventArgs e)
        {
            if (fcst12or24.Text == StringParser.Parse("12小时城市预报"))
            {
                // The index is shifted down by one, so entry 0 becomes -1 ("unchanged") and, for
                // example, index 3 stores 2; the weather handler uses the same mapping.
                temp.FF12 = windspeed.SelectedIndex - 1;
            }
            else if (fcst12or24.Text == StringParser.Parse("24小时城市预报"))
            {
                temp.FF24 = windspeed.SelectedIndex - 1;
            }

        }

        void weather_SelectedValueChanged(object sender, EventArgs e)
        {
            if (fcst12or24.Text == StringParser.Parse("12小时城市预报"))
            {
                temp.TQ12 = weather.SelectedIndex -1;
            }
            else if (fcst12or24.Text == StringParser.Parse("24小时城市预报"))
            {
                temp.TQ24 = weather.SelectedIndex - 1;
            }
        }

        void adjustTemperature_ValueChanged(object sender, EventArgs e)
        {
            // Any value change counts as an edit, even stepping back to 0. The control is
            // read-only, so the value changes only through its arrows.
            temperatureChanged = true;
            if (fcst12or24.Text == StringParser.Parse("12小时城市预报"))
            {
                // The amount goes into the same TT12/TT24 field that the set-temperature tab
                // writes, so the later edit on either tab wins; only getTemperatureWay's report of
                // the selected tab tells the caller how to read it.
                temp.TT12 = (float)adjustTemperature.Value;
            }
            else if (fcst12or24.Text == StringParser.Parse("24小时城市预报"))
            {
                temp.TT24 = (float)adjustTemperature.Value;
            }
        }

        void defineTemperature_TextChanged(object sender, EventArgs e)
        {
            
            // Partial or empty text such as "-", "." or "" makes Convert.ToSingle throw; the catch
            // ignores it, so the value stored before stays in place.
            try
            {
                float tempFloat = Convert.ToSingle(defineTemperature.Text);
                
                // Matches the NumericUpDown range of ±9999. An out-of-range value is not stored,
                // and temperatureChanged stays as it was.
                if (tempFloat > 9999 || tempFloat < -9999)
                {
                    if (GlobalRes.noMessageBox == false)
                    {
                        MessageBox.Show(StringParser.Parse("${res:2010413154913438.MessageBox}"));
                    }
                    
                }
                else
                {
                    temperatureChanged = true;
                    if (fcst12or24.Text == StringParser.Parse("12小时城市预报"))
                    {
                        temp.TT12 = tempFloat;
                    }
                    else if (fcst12or24.Text == StringParser.Parse("24小时城市预报"))
                    {
                        temp.TT24 = tempFloat;
                    }
                }

            }
            catch
            {
                return;
            }

            
        }

        /// <summary>
        /// 获取对温度进行修改的方法
        /// </summary>
        /// <returns></returns>
        public string getTemperatureWay()
        {
            // The selected tab's caption is compared with the localized tab names, and any other
            // caption gives "温度不变".
            if (StringParser.Parse("温度调整") == tabtemperature.SelectedTab.Text)
            {
                temperatureWay = StringParser.Parse("温度调整");
            }
            else if (StringParser.Parse("指定温度") == tabtemperature.SelectedTab.Text)
            {
                temperatureWay = StringParser.Parse("指定温度");
            }
            else
            {
                temperatureWay = StringParser.Parse("温度不变");
            }
            return temperatureWay;
        }

        public C_CityfcstI.S_CF getChangedData()
        {
            // SelectFlag is set to 2 on every call, replacing the -1 that setUnchanged gave it.
            temp.SelectFlag = 2;
            return temp;
        }

        public void set12or24(string fcstlabel)
        {
            // The text must match the parsed "12小时城市预报" or "24小时城市预报" exactly, or every handler
            // ignores edits.
            fcst12or24.Text = fcstlabel;
        }

        private void defineTemperature_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace (8), digits, '-' and '.' reach the box. Pasted text skips this
            // filter, so the TextChanged conversion still checks the value.
            if (!((e.KeyChar == 8) || (char.IsDigit(e.KeyChar)) ||(e.KeyChar == '-') || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and base.Dispose
            // releases the child controls.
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
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.adjustTemperature = new System.Windows.Forms.NumericUpDown();
            this.windspeed = new System.Windows.Forms.ComboBox();
            this.winddirection = new System.Windows.Forms.ComboBox();
            this.weather = new System.Windows.Forms.ComboBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.fcst12or24 = new System.Windows.Forms.Label();
            this.tabtemperature = new System.Windows.Forms.TabControl();
            this.AddorMinus = new System.Windows.Forms.TabPage();
            this.define = new System.Windows.Forms.TabPage();
            this.defineTemperature = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.adjustTemperature)).BeginInit();
            this.tabtemperature.SuspendLayout();
            this.AddorMinus.SuspendLayout();
            this.define.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(165, 216);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "${res:ConfirmMidify}";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(15, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "风向";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(15, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "${res:WindSpeed}";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(15, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "${res:Weather}";
            // 
            // adjustTemperature
            // 
            this.adjustTemperature.Location = new System.Drawing.Point(76, 6);
            this.adjustTemperature.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.adjustTemperature.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.adjustTemperature.Name = "adjustTemperature";
            this.adjustTemperature.ReadOnly = true;
            this.adjustTemperature.Size = new System.Drawing.Size(116, 26);
            this.adjustTemperature.TabIndex = 5;
            this.adjustTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adjustTemperature.ValueChanged += new System.EventHandler(this.adjustTemperature_ValueChanged);
            // 
            // windspeed
            // 
            this.windspeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.windspeed.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windspeed.FormattingEnabled = true;
            this.windspeed.Location = new System.Drawing.Point(104, 69);
            this.windspeed.Name = "windspeed";
            this.windspeed.Size = new System.Drawing.Size(120, 24);
            this.windspeed.TabIndex = 7;
            this.windspeed.SelectedValueChanged += new System.EventHandler(this.windspeed_SelectedValueChanged);
            // 
            // winddirection
            // 
            this.winddirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.winddirection.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winddirection.FormattingEnabled = true;
            this.winddirection.Location = new System.Drawing.Point(104, 35);
            this.winddirection.Name = "winddirection";
            this.winddirection.Size = new System.Drawing.Size(120, 24);
            this.winddirection.TabIndex = 8;
            this.winddirection.SelectedValueChanged += new System.EventHandler(this.winddirection_SelectedValueChanged);
            // 
            // weather
            // 
            this.weather.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weather.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.weather.FormattingEnabled = true;
            this.weather.Location = new System.Drawing.Point(104, 104);
            this.weather.Name = "weather";
            this.weather.Size = new System.Drawing.Size(120, 24);
            this.weather.TabIndex = 9;
            this.weather.SelectedValueChanged += new System.EventHandler(this.weather_SelectedValueChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(75, 216);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "${res:Cancel}";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // fcst12or24
            // 
            this.fcst12or24.AutoSize = true;
            this.fcst12or24.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fcst12or24.Location = new System.Drawing.Point(12, 5);
            this.fcst12or24.Name = "fcst12or24";
            this.fcst12or24.Size = new System.Drawing.Size(49, 19);
            this.fcst12or24.TabIndex = 11;
            this.fcst12or24.Text = " 000";
            // 
            // tabtemperature
            // 
            this.tabtemperature.Controls.Add(this.AddorMinus);
            this.tabtemperature.Controls.Add(this.define);
            this.tabtemperature.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabtemperature.Location = new System.Drawing.Point(23, 134);
            this.tabtemperature.Name = "tabtemperature";
            this.tabtemperature.SelectedIndex = 0;
            this.tabtemperature.Size = new System.Drawing.Size(206, 67);
            this.tabtemperature.TabIndex = 12;
            // 
            // AddorMinus
            // 
            this.AddorMinus.Controls.Add(this.adjustTemperature);
            this.AddorMinus.Location = new System.Drawing.Point(4, 25);
            this.AddorMinus.Name = "AddorMinus";
            this.AddorMinus.Padding = new System.Windows.Forms.Padding(3);
            this.AddorMinus.Size = new System.Drawing.Size(198, 38);
            this.AddorMinus.TabIndex = 0;
            this.AddorMinus.Text = "${res:TemperatureAdjust}";
            this.AddorMinus.UseVisualStyleBackColor = true;
            // 
            // define
            // 
            this.define.Controls.Add(this.defineTemperature);
            this.define.Location = new System.Drawing.Point(4, 25);
            this.define.Name = "define";
            this.define.Padding = new System.Windows.Forms.Padding(3);
            this.define.Size = new System.Drawing.Size(198, 38);
            this.define.TabIndex = 1;
            this.define.Text = "${res:SetTemperature}";
            this.define.UseVisualStyleBackColor = true;
            // 
            // defineTemperature
            // 
            this.defineTemperature.Location = new System.Drawing.Point(77, 6);
            this.defineTemperature.Name = "defineTemperature";
            this.defineTemperature.Size = new System.Drawing.Size(114, 26);
            this.defineTemperature.TabIndex = 0;
            this.defineTemperature.TextChanged += new System.EventHandler(this.defineTemperature_TextChanged);
            this.defineTemperature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.defineTemperature_KeyPress);
            // 
            // C_CityfcstL
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(263, 242);
            this.Controls.Add(this.tabtemperature);
            this.Controls.Add(this.fcst12or24);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.weather);
            this.Controls.Add(this.winddirection);
            this.Controls.Add(this.windspeed);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "C_CityfcstL";
            this.Text = "${res:TitleCityForecast}";
            ((System.ComponentModel.ISupportInitialize)(this.adjustTemperature)).EndInit();
            this.tabtemperature.ResumeLayout(false);
            this.AddorMinus.ResumeLayout(false);
            this.define.ResumeLayout(false);
            this.define.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
