/*
 * Dialog that edits one station's 12-hour or 24-hour temperature in place. The constructor fills
 * the labels and clamps the shown value into the box. Only the OK click writes the box value back
 * into the S_CF object passed in, so the caller sees the change through its own reference. Enter
 * and Escape reach the OK and Cancel handlers through AcceptButton and CancelButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Micaps.Util;
using Micaps.Core;

namespace renvofen.micaps3
{
    /// <summary>
    /// 修改单个站点12小时或24小时温度的对话框。确定时把数值写回站点（TT12 或 TT24），取消不做任何修改。
    /// </summary>
    public class FormChange : Form
    {
        private C_CityfcstI.S_CF station;//要修改的站点（直接修改该对象）
        private bool is12h;//true 修改12小时温度，false 修改24小时温度
        private Label labelStation;
        private Label stationID;
        private Label labelTemperature;
        private NumericUpDown temperature;
        private Button buttonOK;
        private Button buttonCancel;
        private IContainer components;

        public FormChange(C_CityfcstI.S_CF station, int shownTemperature, bool is12h)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            GlobalUtil.UpdateText(this);

            this.station = station;
            this.is12h = is12h;

            // A null station is accepted: the label stays empty and OK then changes nothing.
            stationID.Text = station != null ? station.ID.ToString() : "";
            labelTemperature.Text = is12h ? "12小时温度" : "24小时温度";

            // The value shown is the rounded number drawn on the map, kept inside the range of
            // the box so that a stray value cannot throw.
            decimal v = shownTemperature;
            // The box range is -99 to 99, set in InitializeComponent; for example, a shown 120
            // becomes 99.
            if (v < temperature.Minimum)
                v = temperature.Minimum;
            if (v > temperature.Maximum)
                v = temperature.Maximum;
            temperature.Value = v;
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            if (station != null)
            {
                // Replaces the station's stored float, not only the rounded figure that was shown.
                if (is12h)
                    station.TT12 = (float)temperature.Value;
                else
                    station.TT24 = (float)temperature.Value;
            }
            this.Close();
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.labelTemperature = new System.Windows.Forms.Label();
            this.temperature = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.temperature)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStation
            // 
            this.labelStation.AutoSize = true;
            this.labelStation.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelStation.Location = new System.Drawing.Point(15, 15);
            this.labelStation.Name = "labelStation";
            this.labelStation.Size = new System.Drawing.Size(56, 16);
            this.labelStation.TabIndex = 0;
            this.labelStation.Text = "站号：";
            // 
            // stationID
            // 
            this.stationID.AutoSize = true;
            this.stationID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.stationID.Location = new System.Drawing.Point(104, 15);
            this.stationID.Name = "stationID";
            this.stationID.Size = new System.Drawing.Size(48, 16);
            this.stationID.TabIndex = 1;
            this.stationID.Text = "00000";
            // 
            // labelTemperature
            // 
            this.labelTemperature.AutoSize = true;
            this.labelTemperature.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTemperature.Location = new System.Drawing.Point(15, 50);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(88, 16);
            this.labelTemperature.TabIndex = 2;
            this.labelTemperature.Text = "12小时温度";
            // 
            // temperature
            // 
            this.temperature.DecimalPlaces = 0;
            this.temperature.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.temperature.Location = new System.Drawing.Point(120, 46);
            this.temperature.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.temperature.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.temperature.Name = "temperature";
            this.temperature.Size = new System.Drawing.Size(100, 26);
            this.temperature.TabIndex = 3;
            this.temperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(40, 90);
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
            this.buttonCancel.Location = new System.Drawing.Point(135, 90);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "${res:Cancel}";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormChange
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(250, 126);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.temperature);
            this.Controls.Add(this.labelTemperature);
            this.Controls.Add(this.stationID);
            this.Controls.Add(this.labelStation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "${res:TitleChangeTemperature}";
            ((System.ComponentModel.ISupportInitialize)(this.temperature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
