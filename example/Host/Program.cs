// Example host: does the editor's part. It loads the driver, shows the setting panels named on the
// command line in turn, and prints the driver's names and summaries.
using System;
using System.Drawing;
using System.Windows.Forms;
using ComSystem.BaseClasses.EditDriver;

namespace Host
{
  static class Program
  {
    [STAThread]
    static void Main(string[] args)
    {
      const uint uiDriverID = 1;
      DriverProperty drvProp = new ComSystem.Drivers.KOY_MODT.DriverProperty();

      foreach(string strGroup in args)
      {
        IDriverControl iDrvCtl = drvProp.NewGUI(uiDriverID, strGroup);
        if(iDrvCtl == null)
        {
          Console.WriteLine("{0}: unknown group", strGroup);
          continue;
        }
        // The device panels offer the prefixes of the model chosen in the station panel.
        DeviceControl devCtl = iDrvCtl as DeviceControl;
        if(devCtl != null)
          devCtl.ControlInitialize(strGroup, (ushort)drvProp.InQuiry(uiDriverID, "[node],model"), "");
        iDrvCtl.DoDataExchange(false);
        if(ShowPanel(strGroup, (Control)iDrvCtl) == DialogResult.OK)
          iDrvCtl.DoDataExchange(true);
      }

      Console.WriteLine("Name: {0}", drvProp.GetPropertyName(uiDriverID));
      Console.WriteLine("Maker: {0}", drvProp.GetPropertyMakerName(uiDriverID));
      Console.Write("[node,summary]\n{0}", drvProp.GetPropertySummary(uiDriverID, "[node,summary]"));
      Console.Write("[lan,summary]\n{0}", drvProp.GetPropertySummary(uiDriverID, "[lan,summary]"));
    }

    static DialogResult ShowPanel(string strGroup, Control ctl)
    {
      using(Form dlg = new Form())
      {
        Button btnOK = new Button();
        btnOK.Text = "OK";
        btnOK.DialogResult = DialogResult.OK;
        btnOK.Location = new Point(8, ctl.Height + 8);
        Button btnCancel = new Button();
        btnCancel.Text = "Cancel";
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new Point(88, ctl.Height + 8);
        dlg.Text = strGroup;
        dlg.ClientSize = new Size(Math.Max(ctl.Width, 170), ctl.Height + 40);
        dlg.Controls.Add(ctl);
        dlg.Controls.Add(btnOK);
        dlg.Controls.Add(btnCancel);
        dlg.AcceptButton = btnOK;
        dlg.CancelButton = btnCancel;
        DialogResult dr = dlg.ShowDialog();
        // The panel outlives the dialog, which would dispose it with its own controls.
        dlg.Controls.Remove(ctl);
        return dr;
      }
    }
  }
}
