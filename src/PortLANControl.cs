/*
 * Edits the LAN port settings: automatic port allocation, own port number, timeout, retry count
 * and transmit wait. DoDataExchange runs one helper per setting. Each numeric helper checks the
 * control's text and puts back the last accepted value if the text is too long or not a number,
 * or, on saving, if it falls outside its range. It then exchanges the value under its "[lan]" key
 * and keeps the control's value as the next fallback. The four fields hold those fallbacks, which
 * start at 0, 0, 3 and 1024.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.KOY_MODT
{
  public class PortLANControl : ComSystem.BaseClasses.EditDriver.PortLANControl
  {
    private System.ComponentModel.IContainer components;

    private decimal decRetryOldVal = 0;
    private decimal decTxWaitOldVal = 0;
    private decimal decTimeoutOldVal = 3;
    private decimal decMyPortOldVal = 1024;

    public PortLANControl()
    {
      TcpMode = enMode.Cicnt;
      InitializeComponent();
    }

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region コンポーネント デザイナ生成コード
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
    #endregion

    #region ダイアログデータ交換

    const string NODE_PORT_AUTO = "portauto";

    const string NODE_MY_PORT_NO = "myport";

    const string NODE_TIMEOUT = "timeout";
    const string NODE_RETRY = "retry";
    const string NODE_TX_WAIT = "txwait";
	
    public override uint DoDataExchange(bool bSave)
    {
      CheckPortAuto(bSave);
      SetMyPortNo(bSave);
      SetTimeoutValue(bSave);
      SetRetryValue(bSave);
      SetTxWaitValue(bSave);
		
      return 0;
    }

    private void CheckPortAuto(bool bSave)
    {
      CheckBox chkAutoAlloc = (CheckBox)ControlGet("chAutoAlloc");
      DDX_Check(bSave, chkAutoAlloc, string.Format("[lan],{0}", NODE_PORT_AUTO));
    }

    private void SetMyPortNo(bool bSave)
    {
      NumericUpDown udMyPort = (NumericUpDown)ControlGet("udMyPort");

      ulong MyPort;
      // Five characters cover every valid port. Saving "80" or "65536" parses but lies outside
      // 1024 to 65535, so the field is reset to the previous value, which is 1024 on the first
      // exchange.
      if((udMyPort.Text.Length <= 5) && ulong.TryParse(udMyPort.Text, out MyPort))
      {
        if(bSave == true)
        {
          if((MyPort < 1024) || (MyPort > 65535))
          {
            udMyPort.Text = decMyPortOldVal.ToString();
            udMyPort.Value = decMyPortOldVal;
          }
        }
      }
      else
      {
        // Text longer than 5 characters, or that is no number, is reverted whether loading or saving.
        udMyPort.Text = decMyPortOldVal.ToString();
        udMyPort.Value = decMyPortOldVal;
      }
		
      DDX_Text(bSave, udMyPort, string.Format("[lan],{0}", NODE_MY_PORT_NO));

      // Whatever the control holds after the exchange, including a reverted value, becomes the
      // fallback for the next call.
      decMyPortOldVal = udMyPort.Value;
    }

    private void SetTimeoutValue(bool bSave)
    {
      NumericUpDown udTimeout = (NumericUpDown)ControlGet("udTimeout");
      uint Value;
      // On saving, the timeout accepts 1 to 127. Three characters allow up to 999, so "200" is
      // reverted to the last value, which starts at 3.
      if((udTimeout.Text.Length <= 3) && uint.TryParse(udTimeout.Text, out Value))
      {
        if(bSave == true)
        {
          if((Value < 1) || (Value > 127))
          {
            udTimeout.Text = decTimeoutOldVal.ToString();
            udTimeout.Value = decTimeoutOldVal;
          }
        }
      }
      else
      {
        udTimeout.Text = decTimeoutOldVal.ToString();
        udTimeout.Value = decTimeoutOldVal;
      }
      
      DDX_Text(bSave, udTimeout, string.Format("[lan],{0}", NODE_TIMEOUT));

      decTimeoutOldVal = udTimeout.Value;
    }

    private void SetRetryValue(bool bSave)
    {
      NumericUpDown udRetry = (NumericUpDown)ControlGet("udRetry");
      uint Value;
      if((udRetry.Text.Length <= 3) && uint.TryParse(udRetry.Text, out Value))
      {
        if(bSave == true)
        {
          // Value is unsigned, so only the upper bound of 255 can reject it: "300" is reverted
          // while "0" is kept.
          if((Value < 0) || (Value > 255))
          {
            udRetry.Text = decRetryOldVal.ToString();
            udRetry.Value = decRetryOldVal;
          }
        }
      }
      else
      {
        udRetry.Text = decRetryOldVal.ToString();
        udRetry.Value = decRetryOldVal;
      }
      
      DDX_Text(bSave, udRetry, string.Format("[lan],{0}", NODE_RETRY));

      decRetryOldVal = udRetry.Value;
    }

    private void SetTxWaitValue(bool bSave)
    {
      NumericUpDown udTxWait = (NumericUpDown)ControlGet("udTxWait");
      uint Value;
      if((udTxWait.Text.Length <= 3) && uint.TryParse(udTxWait.Text, out Value))
      {
        if(bSave == true)
        {
          // The transmit wait follows the same rule as the retry count: 0 to 255, reverted to the
          // last value, which starts at 0.
          if((Value < 0) || (Value > 255))
          {
            udTxWait.Text = decTxWaitOldVal.ToString();
            udTxWait.Value = decTxWaitOldVal;
          }
        }
      }
      else
      {
        udTxWait.Text = decTxWaitOldVal.ToString();
        udTxWait.Value = decTxWaitOldVal;
      }
      
      DDX_Text(bSave, udTxWait, string.Format("[lan],{0}", NODE_TX_WAIT));

      decTxWaitOldVal = udTxWait.Value;
    }
    #endregion
  }
}
