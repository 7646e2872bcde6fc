/*
 * Shows and edits the FW device's external pressure sensor settings. The constructor fills the
 * type and rating combos. The form's Load event and the Load button pass holding registers to
 * refreshView, which maps the type id and the rating upper/lower pair back onto the controls. The
 * checkbox enables or clears the combos, and Save packs type id, upper and lower into three values
 * and writes them only in an allowed device state. Types are matched by their localized text from
 * ShowMessages.get, so combo items and lookups must use the same text.
 */
using FWOperator.Common;
using FWOperator.Config;
using FWOperator.FW;
using ModbusMaster;
using NLog;
using System;
using System.Windows.Forms;

namespace FWOperator.Form
{
  public partial class PSensorForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Id is the value held in the EXT_PSENSOR register, Text is a message key shown through
    /// ShowMessages.get, and IsAdvanced keeps the entry out of the combo unless advanced mode is
    /// on.
    /// </summary>
    private class SensorType
    {
      public int Id { get; set; }
      public string Text { get; set; }
      public bool IsAdvanced { get; set; }
    }
    /// <summary>
    /// Id must equal the entry's index in PSensorInfos and in the rating combo, because refreshView
    /// uses it directly as SelectedIndex.
    /// </summary>
    private class PSensorRatingInfo
    {
      public int Id { get; set; }
      public string Text { get; set; }
      public short Upper { get; set; }
      public short Lower { get; set; }
    }
    private static Logger logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Linear search for the first entry with this Id. It returns null for an id not in the table,
    /// which refreshView treats as no sensor.
    /// </summary>
    private SensorType getSensorType(SensorType[] types, int id)
    {
      SensorType type = null;
      for (int i = 0; i < types.Length; i++)
      {
        if (types[i].Id == id)
        {
          type = types[i];
          break;
        }
      }
      return type;
    }
    /// <summary>
    /// Compares the localized display text, not the message key, and returns null when no entry
    /// matches.
    /// </summary>
    private SensorType getSensorType(SensorType[] types, String text)
    {
      SensorType type = null;
      for (int i = 0; i < types.Length; i++)
      {
        if (ShowMessages.get(types[i].Text) == text)
        {
          type = types[i];
          break;
        }
      }
      return type;
    }

    /// <summary>
    /// Ids run 1 to 3 and 0 is absent, so a register value of 0 or any unknown value reads back as
    /// disabled.
    /// </summary>
    private SensorType[] PSensorTypes = new SensorType[]
    {
      new SensorType(){ Id=1, Text="PSensor_Normal", IsAdvanced=true },
      new SensorType(){ Id=2, Text="PSensor_Dispo", IsAdvanced=false },
      new SensorType(){ Id=3, Text="PSensor_Simple", IsAdvanced=true }
    };

    /// <summary>
    /// Listed in Id order, so Id 0 is index 0 and Id 1 is index 1.
    /// </summary>
    private PSensorRatingInfo[] PSensorInfos = new PSensorRatingInfo[]
    {
      new PSensorRatingInfo(){ Id=0, Text="0~300 kPa", Upper=300, Lower=0 },
      new PSensorRatingInfo(){ Id=1, Text="0~500 kPa", Upper=500, Lower=0 }
    };


    public PSensorForm()
    {
      InitializeComponent();

      // Combo order follows this array minus the hidden advanced entries, so a combo index is not
      // a type Id. Outside advanced mode only the Dispo entry is added, at index 0.
      for (int i = 0; i < PSensorTypes.Length; i++)
      {
        if (!PSensorTypes[i].IsAdvanced)
        {
          this.ExtPSensorTypeCombo.Items.Add(ShowMessages.get(PSensorTypes[i].Text));
        }
        else
        {
          if (ConfigUtil.GetConfig().IsAdvancedMode)
          {
            this.ExtPSensorTypeCombo.Items.Add(ShowMessages.get(PSensorTypes[i].Text));
          }
        }
      }
      for (int i = 0; i < PSensorInfos.Length; i++)
      {
        this.ExtPSensorRatingCombo.Items.Add(PSensorInfos[i].Text);
      }
      // A rating is always selected, so Save has one before any load too.
      this.ExtPSensorRatingCombo.SelectedIndex = 0;
    }

    /// <summary>
    /// 読み込み（画面表示後、初回のみ）
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ExternalSensorForm_Load(object sender, EventArgs e)
    {
      // The form's Load event reads registers from the status object and only when connected.
      // Otherwise the controls keep the constructor's defaults.
      var status = FWController.GetFWStatus();
      if (FWController.IsConnected)
      {
        this.refreshView(status.HoldingRegisterInternals, status.InputRegisters);
      }
    }
    /// <summary>
    /// FW設定の圧力センサ情報を再描画します
    /// </summary>
    /// <param name="holdRegsInternal"></param>
    /// <param name="inputRegs"></param>
    private void refreshView(ushort[] holdRegsInternal, ushort[] inputRegs)
    {
      if (FWController.IsConnected)
      {
        // 外部圧センサー
        var psensorConfig = getSensorType(PSensorTypes, (int)holdRegsInternal[(int)FWConnectorExt.HoldingRegisterInternal.EXT_PSENSOR]);
        if (psensorConfig == null)
        {
          this.ExtPSensorCheckBox.CheckState = CheckState.Unchecked;
          this.ExtPSensorTypeCombo.SelectedIndex = -1;
          this.ExtPSensorTypeCombo.Enabled = false;
          this.ExtPSensorRatingCombo.Enabled = false;
        }
        else
        {
          // Setting Checked here can raise CheckedChanged, which selects item 0. The type
          // selection made below then overrides that.
          this.ExtPSensorCheckBox.CheckState = CheckState.Checked;
          // FindString returns -1 when the type is an advanced one hidden outside advanced mode;
          // the device's type is then listed too, so the box is not checked with no type selected
          // and saving keeps the type.
          int typeIndex = this.ExtPSensorTypeCombo.FindString(
            ShowMessages.get(psensorConfig.Text)
          );
          this.ExtPSensorTypeCombo.SelectedIndex = typeIndex >= 0 ? typeIndex : this.ExtPSensorTypeCombo.Items.Add(ShowMessages.get(psensorConfig.Text));
          this.ExtPSensorTypeCombo.Enabled = true;
          this.ExtPSensorRatingCombo.Enabled = true;
        }
        // Falls back to the first rating when no entry matches both registers. For example, upper
        // 300 and lower 0 match Id 0, while upper 1000 matches nothing and shows 0~300 kPa.
        PSensorRatingInfo sensorRating = PSensorInfos[0];
        foreach (PSensorRatingInfo r in PSensorInfos)
        {
          if (r.Upper == holdRegsInternal[(int)FWConnectorExt.HoldingRegisterInternal.EXT_PSENSOR_RATING_UPPER] &&
            r.Lower == holdRegsInternal[(int)FWConnectorExt.HoldingRegisterInternal.EXT_PSENSOR_RATING_LOWER])
          {
            sensorRating = r;
            break;
          }
        }
        this.ExtPSensorRatingCombo.SelectedIndex = sensorRating.Id;
      }
    }
    /// <summary>
    /// 圧力センサチェック状態変更
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ExtPSensorCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // When checked, the first combo item is selected: Normal in advanced mode, Dispo otherwise.
      if (this.ExtPSensorCheckBox.CheckState == CheckState.Unchecked)
      {
        this.ExtPSensorTypeCombo.SelectedIndex = -1;
        this.ExtPSensorTypeCombo.Enabled = false;
        this.ExtPSensorRatingCombo.Enabled = false;
      }
      else
      {
        this.ExtPSensorTypeCombo.SelectedIndex = 0;
        this.ExtPSensorTypeCombo.Enabled = true;
        this.ExtPSensorRatingCombo.Enabled = true;
      }
    }
    /// <summary>
    /// 読み込みボタンクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LoadButton_Click(object sender, EventArgs e)
    {
      try
      {
        var status = FWController.GetFWStatus();
        // The holding registers are re-read from the device here rather than taken from the status
        // object, while input registers still come from the status object.
        ushort[] holdRegsInternal = FWController.GetHoldingResisterInternalsSync();
        this.refreshView(holdRegsInternal, status.InputRegisters);
        MessageBox.Show(Messages.get("FWO_406"));
        logger.Info(Messages.get("FWO_406"));
      }
      catch (ModbusDataLinkException ex)
      {
        // A data-link failure is logged at Info level. A Modbus application error is logged at
        // Warn level with its function and exception codes.
        MessageBox.Show(Messages.get("FWO_204", ex.Message));
        logger.Info(ex, Messages.get("FWO_204", ex.Message));
      }
      catch (ModbusApplicationException mex)
      {
        MessageBox.Show(Messages.get("FWO_220", mex.FunctionCode.ToString(), mex.ExceptionCode.ToString()));
        logger.Warn(mex, Messages.get("FWO_220", mex.FunctionCode.ToString(), mex.ExceptionCode.ToString()));
      }
    }
    /// <summary>
    /// 保存ボタンクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SaveButton_Click(object sender, EventArgs e)
    {
      var status = FWController.GetFWStatus();
      // Settings are written only while the flow is waiting or zero-adjusting and the wing is
      // stopped; in any other state nothing is sent and only a message is shown.
      if ((status.FlowState == global::FW.FWConnector.FlowState.WAIT ||
        status.FlowState == global::FW.FWConnector.FlowState.ZERO_ADJUST)
        && status.WingState == global::FW.FWConnector.WingState.STOPPED
      )
      {
        try
        {
          // The layout is [0] type id, [1] rating upper, [2] rating lower.
          var psensorConfigs = new ushort[]
          {
            0, 0, 0,
          };
          SensorType pType = null;
          if (this.ExtPSensorTypeCombo.SelectedItem != null)
          {
            pType = getSensorType(PSensorTypes, this.ExtPSensorTypeCombo.SelectedItem.ToString());
          }
          // pType is null when the box is unchecked (SelectedIndex -1), so 0 is written and the
          // device reads back as disabled.
          if (pType == null)
          {
            psensorConfigs[0] = 0;
          }
          else
          {
            psensorConfigs[0] = (ushort)pType.Id;
          }

          // A rating is always selected: the constructor selects the first, refreshView the
          // device's.
          var ratingIndex = this.ExtPSensorRatingCombo.SelectedIndex;
          // The short bounds are cast to ushort for the register write. Every listed bound is
          // non-negative.
          psensorConfigs[1] = (ushort)PSensorInfos[ratingIndex].Upper;
          psensorConfigs[2] = (ushort)PSensorInfos[ratingIndex].Lower;

          FWController.SetPSensorConfigsSyncExternal(psensorConfigs);
          // This text is only for the message and log, not sent to the device.
          var psensorTypeText = "Disabled";
          if (this.ExtPSensorTypeCombo.SelectedItem != null)
          {
            psensorTypeText = this.ExtPSensorTypeCombo.SelectedItem.ToString();
          }
          MessageBox.Show(Messages.get("FWO_405", psensorTypeText));
          logger.Info(Messages.get("FWO_405", psensorTypeText));
        }
        catch (ModbusDataLinkException ex)
        {
          MessageBox.Show(Messages.get("FWO_204", ex.Message));
          logger.Info(ex, Messages.get("FWO_204", ex.Message));
        }
        catch (ModbusApplicationException mex)
        {
          MessageBox.Show(Messages.get("FWO_220", mex.FunctionCode.ToString(), mex.ExceptionCode.ToString()));
          logger.Warn(mex, Messages.get("FWO_220", mex.FunctionCode.ToString(), mex.ExceptionCode.ToString()));
        }
      }
      else
      {
        // In any other flow or wing state nothing is sent to the device.
        MessageBox.Show(Messages.get("FWO_411"));
      }
    }
  }
}
