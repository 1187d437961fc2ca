/*
 * Tests drive the driver's entry point the way the host program does. NewGUI builds a panel for a
 * group, bound to the settings dictionary of one driver id. DoDataExchange(false) loads the panel
 * from that dictionary and DoDataExchange(true) saves the panel into it. InQuiry,
 * GetPropertySummary and DriverAPIs then read the stored values back, so each test checks a panel
 * through what reaches the store.
 */
using System.Windows.Forms;
using ComSystem.BaseClasses.EditDriver;
using Xunit;
using Driver = ComSystem.Drivers.KOY_MODT;

// Windows Forms controls are made on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComSystem.Drivers.KOY_MODT.Tests
{
  public class DriverTests
  {
    /// <summary>
    /// xUnit makes a new instance of the class for each test, so each test starts with an empty
    /// settings store.
    /// </summary>
    private Driver.DriverProperty m_Property = new Driver.DriverProperty();

    [Theory]
    [InlineData("guiportlan")]
    [InlineData("guibitdevice")]
    [InlineData("guiworddevice")]
    [InlineData("guidsystemdevice")]
    [InlineData("guimachinelan")]
    public void NewGUIGivesThePanelOfTheGroup(string strGroup)
    {
      // The cast needs every group's panel to derive from DriverControl. Assert.Same checks that
      // the panel writes into the store's own dictionary, which DriverAPIs returns for the same id
      // each time.
      DriverControl ctl = (DriverControl)m_Property.NewGUI(7, strGroup);
      Assert.Equal(strGroup, ctl.Group);
      Assert.Same(m_Property.DriverAPIs(7), ctl.DriverAPIs);
      // The host program relies on this null to print "unknown group".
      Assert.Null(m_Property.NewGUI(7, "guiunknown"));
    }

    [Fact]
    public void StationSettingsShowInTheSummaryAndGoBackToDefaults()
    {
      DriverControl ctl = (DriverControl)m_Property.NewGUI(4, "guimachinelan");
      // The first exchange is when Remember records each key's shown value as its default; the
      // default button is expected to bring those values back further down.
      ctl.DoDataExchange(false);
      ctl.ControlGet("ipControl").Text = "127.0.0.1";
      ((RadioButton)ctl.ControlGet("rdDevName2")).Checked = true;
      ctl.DoDataExchange(true);
      // The second radio's stored value parses to 1 through InQuiry.
      Assert.Equal(1u, m_Property.InQuiry(4, "[node],model"));
      // Lines come in exchange order, and each uses its key's title from m_TitleTbl.
      Assert.Equal("IP address: 127.0.0.1\r\nModel: 1\r\n", m_Property.GetPropertySummary(4, "[node,summary]"));

      ((Button)ctl.ControlGet("bnDefault")).PerformClick();
      Assert.Equal("", ctl.ControlGet("ipControl").Text);
      Assert.True(((RadioButton)ctl.ControlGet("rdDevName1")).Checked);
      // After the defaults are restored, the model key holds the first radio's value again, which
      // reads as 0.
      Assert.Equal(0u, m_Property.InQuiry(4, "[node],model"));
    }

    [Fact]
    public void LanSummaryAndUnknownSummary()
    {
      DriverControl ctl = (DriverControl)m_Property.NewGUI(5, "guiportlan");
      // Setting Text goes through the panel's UpDown subclass, so Value follows it. No load comes
      // first, so the store holds only what this save writes.
      UpDown(ctl, "udRetry").Text = "4";
      ctl.DoDataExchange(true);
      // These lines show raw keys, which GetSummary prints when m_TitleTbl has no title for a key.
      Assert.Equal("[lan],portauto: 0\r\n[lan],myport: 1024\r\n[lan],timeout: 3\r\n[lan],retry: 4\r\n[lan],txwait: 0\r\n",
        m_Property.GetPropertySummary(5, "[lan,summary]"));
      Assert.Null(m_Property.GetPropertySummary(5, "[unknown,summary]"));
    }

    [Fact]
    public void NamesComeFromTheStringResource()
    {
      Assert.Equal("KOY_MODT", m_Property.GetPropertyName(1));
      Assert.Equal("KOY", m_Property.GetPropertyMakerName(1));
    }

    private Driver.DeviceControl Device(string strGroup, ushort usModel)
    {
      // ControlInitialize fills both the prefix list and m_Tbl from the group and the model. The
      // host passes the model stored under "[node],model".
      Driver.DeviceControl ctl = (Driver.DeviceControl)m_Property.NewGUI(1, strGroup);
      ctl.ControlInitialize(strGroup, usModel, "");
      return ctl;
    }

    private static string Items(DeviceControl ctl)
    {
      ComboBox cComboBox = (ComboBox)ctl.ControlGet("ComboDeviceType");
      string[] aItems = new string[cComboBox.Items.Count];
      cComboBox.Items.CopyTo(aItems, 0);
      return string.Join(" ", aItems);
    }

    [Fact]
    public void BitPrefixesFollowTheModel()
    {
      Driver.DeviceControl ctl = Device("guibitdevice", 0);
      Assert.Equal("I Q GI GQ M SP T C S R", Items(ctl));
      Assert.Equal("C", ctl.m_Tbl[(int)DEVICE.Counter]);
      Assert.Equal("M", ctl.m_Tbl[(int)DEVICE.InternalRelay]);
      Assert.Equal(".", ctl.ControlGet("BtnSep").Text);
      Assert.True(ctl.ControlGet("BtnSep").Visible);

      ctl = Device("guibitdevice", 1);
      // Model 1 reuses "C", but for InternalRelay rather than Counter.
      Assert.Equal("X Y GX GY C SP T CT S V", Items(ctl));
      Assert.Equal("CT", ctl.m_Tbl[(int)DEVICE.Counter]);
      Assert.Equal("C", ctl.m_Tbl[(int)DEVICE.InternalRelay]);
      Assert.Equal("V", ctl.m_Tbl[(int)DEVICE.GATEWAYINPUT]);
    }

    [Fact]
    public void WordGroupHasOnePrefixForAllIds()
    {
      Driver.DeviceControl ctl = Device("guiworddevice", 1);
      Assert.Equal("V", Items(ctl));
      // Every one of the 15 DEVICE values maps to the single prefix, and the separator button is
      // hidden for this group.
      Assert.Equal(15, ctl.m_Tbl.Count);
      foreach(object strPrefix in ctl.m_Tbl.Values)
        Assert.Equal("V", strPrefix);
      Assert.False(ctl.ControlGet("BtnSep").Visible);

      ctl = Device("guidsystemdevice", 0);
      Assert.Equal("R", Items(ctl));
      // The system group maps only four ids.
      Assert.Equal(4, ctl.m_Tbl.Count);
      Assert.Equal("R", ctl.m_Tbl[(int)DEVICE.LOCALREGISTER]);
    }

    [Theory]
    [InlineData("guibitdevice")]
    [InlineData("guiworddevice")]
    public void UnknownModelLeavesBothEmpty(string strGroup)
    {
      // Model 2 has no prefix set, so nothing is filled.
      Driver.DeviceControl ctl = Device(strGroup, 2);
      Assert.Equal("", Items(ctl));
      Assert.Empty(ctl.m_Tbl);
    }

    private static NumericUpDown UpDown(DriverControl ctl, string strName)
    {
      return (NumericUpDown)ctl.ControlGet(strName);
    }

    [Fact]
    public void LanValuesSavedAreLoadedByAFreshPanel()
    {
      DriverControl ctl = (DriverControl)m_Property.NewGUI(2, "guiportlan");
      ctl.DoDataExchange(false);
      ((CheckBox)ctl.ControlGet("chAutoAlloc")).Checked = true;
      UpDown(ctl, "udMyPort").Text = "5000";
      UpDown(ctl, "udTimeout").Text = "10";
      UpDown(ctl, "udRetry").Text = "2";
      UpDown(ctl, "udTxWait").Text = "50";
      ctl.DoDataExchange(true);

      DriverControl ctlFresh = (DriverControl)m_Property.NewGUI(2, "guiportlan");
      ctlFresh.DoDataExchange(false);
      Assert.True(((CheckBox)ctlFresh.ControlGet("chAutoAlloc")).Checked);
      // Value is a decimal, so these compare by number.
      Assert.Equal(5000, UpDown(ctlFresh, "udMyPort").Value);
      Assert.Equal(10, UpDown(ctlFresh, "udTimeout").Value);
      Assert.Equal(2, UpDown(ctlFresh, "udRetry").Value);
      Assert.Equal(50, UpDown(ctlFresh, "udTxWait").Value);
    }

    [Fact]
    public void LanValuesOutOfRangeGoBack()
    {
      DriverControl ctl = (DriverControl)m_Property.NewGUI(3, "guiportlan");
      // 80 is below the 1024 this panel starts with, and 200 is above its usual range. The test
      // expects both boxes to save their starting values instead.
      UpDown(ctl, "udMyPort").Text = "80";
      UpDown(ctl, "udTimeout").Text = "200";
      ctl.DoDataExchange(true);
      Assert.Equal("1024", m_Property.DriverAPIs(3)["[lan],myport"]);
      Assert.Equal("3", m_Property.DriverAPIs(3)["[lan],timeout"]);

      UpDown(ctl, "udMyPort").Text = "2000";
      ctl.DoDataExchange(true);
      // 123456 is above the box's Maximum of 99999, so the previous save of 2000 stays in the
      // store.
      UpDown(ctl, "udMyPort").Text = "123456";
      ctl.DoDataExchange(true);
      Assert.Equal("2000", m_Property.DriverAPIs(3)["[lan],myport"]);
    }

    [Fact]
    public void LanValuesThatAreNoNumbersGoBack()
    {
      DriverControl ctl = (DriverControl)m_Property.NewGUI(6, "guiportlan");
      // Typed into each box's edit field, as a user types, so the text is not checked before the save.
      string[] aTyped = { "", "ab", "-1", "" };
      string[] aNames = { "udMyPort", "udTimeout", "udRetry", "udTxWait" };
      for(int i = 0; i < aNames.Length; i++)
      {
        // Writing into the inner TextBox skips the Text override. Empty, non-numeric and negative
        // input must fall back to the starting values 1024, 3, 0 and 0.
        foreach(Control ctlEdit in UpDown(ctl, aNames[i]).Controls)
          if(ctlEdit is TextBox)
            ctlEdit.Text = aTyped[i];
      }
      ctl.DoDataExchange(true);
      Assert.Equal("[lan],portauto: 0\r\n[lan],myport: 1024\r\n[lan],timeout: 3\r\n[lan],retry: 0\r\n[lan],txwait: 0\r\n",
        m_Property.GetPropertySummary(6, "[lan,summary]"));
    }
  }
}
