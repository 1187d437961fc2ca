/*
 * Fills the device-type combo box and the m_Tbl lookup with the address prefixes a device editor
 * offers, chosen by the editor group and the model number. The constructor creates m_Tbl empty.
 * ControlInitialize then writes entries keyed by DEVICE values cast to int, and adds the matching
 * prefixes to the ComboDeviceType control. Only the groups guidsystemdevice, guiworddevice and
 * guibitdevice with models 0 and 1 produce entries. Any other combination leaves both the list and
 * the table unchanged.
 */
using System.Windows.Forms;
using System.ComponentModel;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.KOY_MODT
{
  public class DeviceControl : ComSystem.BaseClasses.EditDriver.DeviceControl
  {
    private System.ComponentModel.IContainer components;

    public DeviceControl()
    {
      InitializeComponent();
      // The table starts empty. ControlInitialize fills it by indexer assignment, so writing an
      // existing key replaces its prefix rather than adding a second entry.
      m_Tbl = new System.Collections.Hashtable();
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

    /// <summary>
    /// The group selects which prefix set applies, and the model (0 or 1) selects between two
    /// naming schemes. The combo box is not cleared here, so each call appends to whatever items it
    /// already holds.
    /// </summary>
    public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
    {
      // The cast throws if the control returned under this name is not a ComboBox.
      ComboBox cComboBox = (ComboBox)ControlGet("ComboDeviceType");
      
      switch(strGroup)
      {
        // In the system-device group the separator button is hidden and four register kinds share
        // one prefix. The list gets a single item while m_Tbl gets four keys: for model 0,
        // LOCALREGISTER, INPUTDATAREGISTER, NETWORKINPUT and GATEWAYINPUT each map to "R".
        case "guidsystemdevice":
          ControlShow("BtnSep", false);
          if(usModel == 0)
          {
            cComboBox.Items.Add("R");
            m_Tbl[(int)DEVICE.LOCALREGISTER]	= "R";
            m_Tbl[(int)DEVICE.INPUTDATAREGISTER]= "R";
            m_Tbl[(int)DEVICE.NETWORKINPUT]= "R";
            m_Tbl[(int)DEVICE.GATEWAYINPUT]= "R";
          }	
          else if(usModel == 1)
          {
            cComboBox.Items.Add("V");  
            m_Tbl[(int)DEVICE.LOCALREGISTER]	= "V";
            m_Tbl[(int)DEVICE.INPUTDATAREGISTER]= "V";
            m_Tbl[(int)DEVICE.NETWORKINPUT]= "V";
            m_Tbl[(int)DEVICE.GATEWAYINPUT]= "V";
          }
          break;
        // In the word-device group every one of the fifteen DEVICE keys below maps to the single
        // word prefix, whether it is a relay, timer, counter or register. The prefix is R for
        // model 0 and V for model 1, so one combo item stands for all of them.
        case "guiworddevice":
          ControlShow("BtnSep", false);
          if(usModel == 0)
          {
            cComboBox.Items.Add("R");
            m_Tbl[(int)DEVICE.InputRelay]			= "R";  
            m_Tbl[(int)DEVICE.OutputRelay]			= "R";  
            m_Tbl[(int)DEVICE.GateWayInputRelay]	= "R";
            m_Tbl[(int)DEVICE.GateWayOutputRelay]	= "R";
            m_Tbl[(int)DEVICE.InternalRelay]		= "R";
            m_Tbl[(int)DEVICE.InternalSpecialRelay]	= "R";
            m_Tbl[(int)DEVICE.Timer]				= "R";
            m_Tbl[(int)DEVICE.Counter]				= "R";
            m_Tbl[(int)DEVICE.FlashMemory]				= "R";

            m_Tbl[(int)DEVICE.INPUTDISCRETE]		= "R";
            m_Tbl[(int)DEVICE.COIL]					= "R";
            m_Tbl[(int)DEVICE.LOCALREGISTER]	= "R";
            m_Tbl[(int)DEVICE.INPUTDATAREGISTER]= "R";
            m_Tbl[(int)DEVICE.NETWORKINPUT]= "R";
            m_Tbl[(int)DEVICE.GATEWAYINPUT]= "R";

          }	
          else if(usModel == 1)
          {
            cComboBox.Items.Add("V");  
            m_Tbl[(int)DEVICE.InputRelay]			= "V";  
            m_Tbl[(int)DEVICE.OutputRelay]			= "V";  
            m_Tbl[(int)DEVICE.GateWayInputRelay]= "V";
            m_Tbl[(int)DEVICE.GateWayOutputRelay]	= "V";
            m_Tbl[(int)DEVICE.InternalRelay]		= "V";
            m_Tbl[(int)DEVICE.InternalSpecialRelay]= "V";
            m_Tbl[(int)DEVICE.Timer]						= "V";
            m_Tbl[(int)DEVICE.Counter]					= "V";
            m_Tbl[(int)DEVICE.FlashMemory]						= "V";

            m_Tbl[(int)DEVICE.INPUTDISCRETE]		= "V";
            m_Tbl[(int)DEVICE.COIL]							= "V";
            m_Tbl[(int)DEVICE.LOCALREGISTER]	= "V";
            m_Tbl[(int)DEVICE.INPUTDATAREGISTER]= "V";
            m_Tbl[(int)DEVICE.NETWORKINPUT]= "V";
            m_Tbl[(int)DEVICE.GATEWAYINPUT]= "V";
          }
          break;
        // In the bit-device group a "." separator is set and each bit kind gets its own prefix and
        // combo item, while the four register kinds still share one. Model 0 thus yields ten combo
        // items and thirteen table keys.
        case "guibitdevice":

          SetSeparator(".");
          switch(usModel)
          {
            case 0:
              cComboBox.Items.Add("I");
              m_Tbl[(int)DEVICE.InputRelay]			= "I";
              cComboBox.Items.Add("Q");
              m_Tbl[(int)DEVICE.OutputRelay]			= "Q";
              cComboBox.Items.Add("GI");
              m_Tbl[(int)DEVICE.GateWayInputRelay]			= "GI";
              cComboBox.Items.Add("GQ");
              m_Tbl[(int)DEVICE.GateWayOutputRelay]			= "GQ";
              cComboBox.Items.Add("M");
              m_Tbl[(int)DEVICE.InternalRelay]			= "M";
              cComboBox.Items.Add("SP");
              m_Tbl[(int)DEVICE.InternalSpecialRelay]	= "SP";
              cComboBox.Items.Add("T");
              m_Tbl[(int)DEVICE.Timer]				= "T";
              cComboBox.Items.Add("C");		
              m_Tbl[(int)DEVICE.Counter]				= "C";
              cComboBox.Items.Add("S");
              m_Tbl[(int)DEVICE.FlashMemory]			= "S";
              cComboBox.Items.Add("R");
              m_Tbl[(int)DEVICE.LOCALREGISTER]	= "R";
              m_Tbl[(int)DEVICE.INPUTDATAREGISTER]= "R";
              m_Tbl[(int)DEVICE.NETWORKINPUT]= "R";
              m_Tbl[(int)DEVICE.GATEWAYINPUT]= "R";
              break;
            // Model 1 gives some letters to other kinds: C here is the internal relay, whereas
            // model 0 uses C for the counter, which becomes CT here.
            case 1:
              cComboBox.Items.Add("X");
              m_Tbl[(int)DEVICE.InputRelay]			= "X";
              cComboBox.Items.Add("Y");
              m_Tbl[(int)DEVICE.OutputRelay]			= "Y";
              cComboBox.Items.Add("GX");
              m_Tbl[(int)DEVICE.GateWayInputRelay]			= "GX";
              cComboBox.Items.Add("GY");
              m_Tbl[(int)DEVICE.GateWayOutputRelay]			= "GY";
              cComboBox.Items.Add("C");
              m_Tbl[(int)DEVICE.InternalRelay]			= "C";
              cComboBox.Items.Add("SP");
              m_Tbl[(int)DEVICE.InternalSpecialRelay]	= "SP";
              cComboBox.Items.Add("T");
              m_Tbl[(int)DEVICE.Timer]				= "T";
              cComboBox.Items.Add("CT");		
              m_Tbl[(int)DEVICE.Counter]				= "CT";
              cComboBox.Items.Add("S");
              m_Tbl[(int)DEVICE.FlashMemory]			= "S";
              cComboBox.Items.Add("V");
              m_Tbl[(int)DEVICE.LOCALREGISTER]	= "V";
              m_Tbl[(int)DEVICE.INPUTDATAREGISTER]= "V";
              m_Tbl[(int)DEVICE.NETWORKINPUT]= "V";
              m_Tbl[(int)DEVICE.GATEWAYINPUT]= "V";
              
              break;
          }
          break;
      }
    }
  }
}
