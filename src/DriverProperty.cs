/*
 * Creates the editor control for a requested group and answers name and summary queries for this
 * driver. NewGUI maps the group string to a control, then hands it the driver's API object and the
 * group. GetPropertySummary builds a control through NewGUI and returns that control's summary.
 * The two name queries read strings from the assembly's resources.
 */
using System;
using System.Resources;
using System.Reflection;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.KOY_MODT
{
  public class DriverProperty : ComSystem.BaseClasses.EditDriver.DriverProperty
  {
    public DriverProperty()
    {
    }

    #region IDriverProperty メンバ

    /// <summary>
    /// ドライバの属性値編集用ダイアログボックスの作成を行います。
    /// </summary>
    public override IDriverControl NewGUI(uint DriverID, string Group)
    {
      IDriverControl iDrvCtl = null;

      // The three device groups share DeviceControl, which later picks its prefix set from the
      // Group assigned below.
      switch(Group)
      {
        case "guiportlan":
          iDrvCtl = new PortLANControl();
          break;
        case "guimachinelan":
          iDrvCtl = new MachineControl();
          break;
        case "guibitdevice":
          iDrvCtl = new DeviceControl();
          break;
        case "guiworddevice":
          iDrvCtl = new DeviceControl();
          break;
        case "guidsystemdevice":
          iDrvCtl = new DeviceControl();
          break;
      }
      
      // An unknown group returns null before the casts below are reached.
      if(iDrvCtl == null)
        return null;

      ((DriverControl)iDrvCtl).DriverAPIs	= DriverAPIs(DriverID);
      ((DriverControl)iDrvCtl).Group		= Group;

      return iDrvCtl;
    }

    public override UInt32 InQuiry(UInt32 DriverID, string Key)
    {
      return base.InQuiry (DriverID, Key);
    }

    public override object GetPropertySummary(UInt32 DriverID, string strKey)
    {
      DriverControl driverCtl = null;

      switch(strKey)
      {
        case "[node,summary]":
          driverCtl = NewGUI(DriverID, "guimachinelan") as DriverControl;
          break;
        case "[lan,summary]":
          driverCtl = NewGUI(DriverID, "guiportlan") as DriverControl;
          break;
      }

      if(driverCtl == null)
        return null;
		
      return driverCtl.GetSummary();
    }

    public override object GetPropertyName(uint DriverID)
    {
      // The resource base name is the namespace plus ".String", here
      // ComSystem.Drivers.KOY_MODT.String. ResourceManager.GetString returns null when the key is
      // missing.
      string str = string.Format("{0}.String", this.GetType().Namespace);
      ResourceManager rm = new ResourceManager(str, Assembly.GetExecutingAssembly());
      return rm.GetString("Name");
    }

    public override object GetPropertyMakerName(uint DriverID)
    {
      string str = string.Format("{0}.String", this.GetType().Namespace);
      ResourceManager rm = new ResourceManager(str, Assembly.GetExecutingAssembly());
      return rm.GetString("MakerName");
    }
    #endregion
  }
}
