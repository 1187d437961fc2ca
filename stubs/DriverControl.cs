// Stand-in for the host editor's library ComSystem.BaseClasses.EditDriver: the base of a setting
// panel, which moves values between its controls and the driver's settings.
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
  public class DriverControl : UserControl, IDriverControl
  {
    /// <summary>
    /// Title shown in the summary for each setting key.
    /// </summary>
    protected Hashtable m_TitleTbl = new Hashtable();

    // Keys in the order exchanged since the last summary began, and what each key's controls showed
    // at their first exchange.
    private List<string> m_Keys = new List<string>();
    private Dictionary<string, string> m_Default = new Dictionary<string, string>();
    private HashSet<Control> m_Exchanged = new HashSet<Control>();

    public Dictionary<string, string> DriverAPIs { get; set; }

    public string Group { get; set; }

    public virtual uint DoDataExchange(bool bSave)
    {
      return 0;
    }

    /// <summary>
    /// A child control by its Name, or null.
    /// </summary>
    public Control ControlGet(string strName)
    {
      Control[] aFound = Controls.Find(strName, true);
      return aFound.Length > 0 ? aFound[0] : null;
    }

    protected void DDX_Text(bool bSave, Control ctl, string strKey)
    {
      Remember(ctl, strKey, ctl.Text, true);
      string strValue;
      if(bSave)
        DriverAPIs[strKey] = ctl.Text;
      else if(DriverAPIs.TryGetValue(strKey, out strValue))
        ctl.Text = strValue;
    }

    protected void DDX_Radio(bool bSave, RadioButton rb, string strKey, string strValue)
    {
      // Of the radios that share a key, the checked one's value is the default, else the first one's.
      Remember(rb, strKey, strValue, rb.Checked);
      string strStored;
      if(bSave)
      {
        if(rb.Checked)
          DriverAPIs[strKey] = strValue;
      }
      else if(DriverAPIs.TryGetValue(strKey, out strStored))
        rb.Checked = (strStored == strValue);
    }

    protected void DDX_Check(bool bSave, CheckBox cb, string strKey)
    {
      string strChecked = cb.Checked ? "1" : "0";
      Remember(cb, strKey, strChecked, true);
      string strStored;
      if(bSave)
        DriverAPIs[strKey] = strChecked;
      else if(DriverAPIs.TryGetValue(strKey, out strStored))
        cb.Checked = (strStored == "1");
    }

    private void Remember(Control ctl, string strKey, string strShown, bool bDefault)
    {
      if(!m_Keys.Contains(strKey))
        m_Keys.Add(strKey);
      if(m_Exchanged.Add(ctl) && (!m_Default.ContainsKey(strKey) || bDefault))
        m_Default[strKey] = strShown;
    }

    /// <summary>
    /// Stores back each key's default and, when bLoad is true, loads the panel again.
    /// </summary>
    protected void SetDefaultValue(bool bLoad)
    {
      foreach(KeyValuePair<string, string> kv in m_Default)
        DriverAPIs[kv.Key] = kv.Value;
      if(bLoad)
        DoDataExchange(false);
    }

    /// <summary>
    /// Loads the panel, then gives a line for each key it exchanged: its title and stored value.
    /// </summary>
    public object GetSummary()
    {
      m_Keys.Clear();
      DoDataExchange(false);
      StringBuilder sb = new StringBuilder();
      foreach(string strKey in m_Keys)
      {
        string strValue;
        DriverAPIs.TryGetValue(strKey, out strValue);
        sb.AppendFormat("{0}: {1}\r\n", m_TitleTbl.ContainsKey(strKey) ? m_TitleTbl[strKey] : strKey, strValue);
      }
      return sb.ToString();
    }
  }
}
