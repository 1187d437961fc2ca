// Stand-in for the host editor's library ComSystem.BaseClasses.EditDriver: the driver interface
// and the settings store that the host keeps for each driver.
using System;
using System.Collections.Generic;

namespace ComSystem.BaseClasses.EditDriver
{
  /// <summary>
  /// A setting panel as the host sees it.
  /// </summary>
  public interface IDriverControl
  {
    uint DoDataExchange(bool bSave);
  }

  /// <summary>
  /// Base of a driver's entry point. It keeps the settings of each driver id.
  /// </summary>
  public class DriverProperty
  {
    private Dictionary<uint, Dictionary<string, string>> m_Settings = new Dictionary<uint, Dictionary<string, string>>();

    /// <summary>
    /// The settings of one driver (key to value), the same object for the same id.
    /// </summary>
    public Dictionary<string, string> DriverAPIs(uint DriverID)
    {
      if(!m_Settings.ContainsKey(DriverID))
        m_Settings[DriverID] = new Dictionary<string, string>();
      return m_Settings[DriverID];
    }

    public virtual IDriverControl NewGUI(uint DriverID, string Group)
    {
      return null;
    }

    /// <summary>
    /// The setting stored under Key as a number, 0 where there is none.
    /// </summary>
    public virtual UInt32 InQuiry(UInt32 DriverID, string Key)
    {
      string strValue;
      UInt32 uiValue;
      if(DriverAPIs(DriverID).TryGetValue(Key, out strValue) && UInt32.TryParse(strValue, out uiValue))
        return uiValue;
      return 0;
    }

    public virtual object GetPropertySummary(UInt32 DriverID, string strKey)
    {
      return null;
    }

    public virtual object GetPropertyName(uint DriverID)
    {
      return null;
    }

    public virtual object GetPropertyMakerName(uint DriverID)
    {
      return null;
    }
  }
}
