// Stand-in for the host editor's library ComSystem.BaseClasses.EditDriver: the IP address box and
// the base panels for device address entry and for the LAN port.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
  /// <summary>
  /// IP address entry. Its Text is the address typed in it.
  /// </summary>
  public class IPControl : UserControl
  {
    private TextBox m_Edit = new TextBox();

    public IPControl()
    {
      m_Edit.Dock = DockStyle.Fill;
      Controls.Add(m_Edit);
    }

    public override string Text
    {
      get { return m_Edit.Text; }
      set { m_Edit.Text = value; }
    }
  }

  /// <summary>
  /// Device address entry: a prefix list and a button that shows the separator.
  /// </summary>
  public class DeviceControl : DriverControl
  {
    /// <summary>
    /// Prefix for each device id.
    /// </summary>
    public Hashtable m_Tbl;

    public DeviceControl()
    {
      ComboBox cComboBox = new ComboBox();
      cComboBox.Name = "ComboDeviceType";
      cComboBox.Location = new Point(8, 8);
      Button btnSep = new Button();
      btnSep.Name = "BtnSep";
      btnSep.Location = new Point(136, 8);
      btnSep.Size = new Size(32, 22);
      Controls.Add(cComboBox);
      Controls.Add(btnSep);
      Size = new Size(176, 40);
    }

    public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
    {
    }

    protected void ControlShow(string strName, bool bShow)
    {
      ControlGet(strName).Visible = bShow;
    }

    protected void SetSeparator(string strSep)
    {
      ControlGet("BtnSep").Text = strSep;
    }
  }

  /// <summary>
  /// LAN port settings: automatic port, own port, timeout, retry count and send wait.
  /// </summary>
  public class PortLANControl : DriverControl
  {
    public enum enMode
    {
      Cicnt
    }

    public enMode TcpMode { get; set; }

    public PortLANControl()
    {
      CheckBox chkAutoAlloc = new CheckBox();
      chkAutoAlloc.Name = "chAutoAlloc";
      chkAutoAlloc.Text = "Auto port";
      chkAutoAlloc.Location = new Point(8, 8);
      Controls.Add(chkAutoAlloc);
      AddUpDown("udMyPort", "Port", 99999, 1024, 36);
      AddUpDown("udTimeout", "Timeout", 999, 3, 64);
      AddUpDown("udRetry", "Retry", 999, 0, 92);
      AddUpDown("udTxWait", "Send wait", 999, 0, 120);
      Size = new Size(240, 150);
    }

    /// <summary>
    /// Mono's NumericUpDown keeps its changing-text flag where setting Value leaves the text as it
    /// was, and then takes the next Text for its own, so Value misses it. The flag is cleared first.
    /// </summary>
    private class UpDown : NumericUpDown
    {
      public override string Text
      {
        get { return base.Text; }
        set
        {
          ChangingText = false;
          base.Text = value;
        }
      }
    }

    private void AddUpDown(string strName, string strLabel, int iMax, int iValue, int iTop)
    {
      Label lbl = new Label();
      lbl.Text = strLabel;
      lbl.Location = new Point(8, iTop + 2);
      NumericUpDown ud = new UpDown();
      ud.Name = strName;
      ud.Maximum = iMax;
      ud.Value = iValue;
      ud.Location = new Point(112, iTop);
      Controls.Add(lbl);
      Controls.Add(ud);
    }
  }
}
