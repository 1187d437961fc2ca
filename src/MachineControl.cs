/*
 * Provides the node settings page: an IP address field and two radio buttons for the model,
 * exchanged under the keys "[node],IpAddress" and "[node],model". The constructor records the
 * label captions under those same keys in m_TitleTbl. The default button resets the values through
 * the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.KOY_MODT
{
  public class MachineControl : ComSystem.BaseClasses.EditDriver.DriverControl
  {
    private System.Windows.Forms.Label lbIPAddress;
    private ComSystem.BaseClasses.EditDriver.IPControl ipControl;
    private System.Windows.Forms.Label lbDevName;
    private System.Windows.Forms.RadioButton rdDevName1;
    private System.Windows.Forms.RadioButton rdDevName2;
    private System.Windows.Forms.Button bnDefault;
    private System.ComponentModel.IContainer components;


    public MachineControl()
    {
      InitializeComponent();
      Group = "guimachinelan";

      // This must follow InitializeComponent, since the labels whose Text is read here are created
      // there.
      m_TitleTbl[string.Format("[node],{0}", NODE_IP_ADDRESS)]       = lbIPAddress.Text;
      m_TitleTbl[string.Format("[node],{0}", NODE_DEVICE_NAME)]        = lbDevName.Text;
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

    #region Component Designer generated code
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineControl));
      this.lbIPAddress = new System.Windows.Forms.Label();
      this.ipControl = new ComSystem.BaseClasses.EditDriver.IPControl();
      this.lbDevName = new System.Windows.Forms.Label();
      this.rdDevName1 = new System.Windows.Forms.RadioButton();
      this.rdDevName2 = new System.Windows.Forms.RadioButton();
      this.bnDefault = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lbIPAddress
      // 
      this.lbIPAddress.AccessibleDescription = resources.GetString("lbIPAddress.AccessibleDescription");
      this.lbIPAddress.AccessibleName = resources.GetString("lbIPAddress.AccessibleName");
      this.lbIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbIPAddress.Anchor")));
      this.lbIPAddress.AutoSize = ((bool)(resources.GetObject("lbIPAddress.AutoSize")));
      this.lbIPAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbIPAddress.Dock")));
      this.lbIPAddress.Enabled = ((bool)(resources.GetObject("lbIPAddress.Enabled")));
      this.lbIPAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbIPAddress.Font")));
      this.lbIPAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbIPAddress.Image")));
      this.lbIPAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIPAddress.ImageAlign")));
      this.lbIPAddress.ImageIndex = ((int)(resources.GetObject("lbIPAddress.ImageIndex")));
      this.lbIPAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbIPAddress.ImeMode")));
      this.lbIPAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbIPAddress.Location")));
      this.lbIPAddress.Name = "lbIPAddress";
      this.lbIPAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbIPAddress.RightToLeft")));
      this.lbIPAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbIPAddress.Size")));
      this.lbIPAddress.TabIndex = ((int)(resources.GetObject("lbIPAddress.TabIndex")));
      this.lbIPAddress.Text = resources.GetString("lbIPAddress.Text");
      this.lbIPAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIPAddress.TextAlign")));
      this.lbIPAddress.Visible = ((bool)(resources.GetObject("lbIPAddress.Visible")));
      // 
      // ipControl
      // 
      this.ipControl.AccessibleDescription = resources.GetString("ipControl.AccessibleDescription");
      this.ipControl.AccessibleName = resources.GetString("ipControl.AccessibleName");
      this.ipControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ipControl.Anchor")));
      this.ipControl.AutoScroll = ((bool)(resources.GetObject("ipControl.AutoScroll")));
      this.ipControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMargin")));
      this.ipControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMinSize")));
      this.ipControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ipControl.BackgroundImage")));
      this.ipControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ipControl.Dock")));
      this.ipControl.Enabled = ((bool)(resources.GetObject("ipControl.Enabled")));
      this.ipControl.Font = ((System.Drawing.Font)(resources.GetObject("ipControl.Font")));
      this.ipControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ipControl.ImeMode")));
      this.ipControl.Location = ((System.Drawing.Point)(resources.GetObject("ipControl.Location")));
      this.ipControl.Name = "ipControl";
      this.ipControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ipControl.RightToLeft")));
      this.ipControl.Size = ((System.Drawing.Size)(resources.GetObject("ipControl.Size")));
      this.ipControl.TabIndex = ((int)(resources.GetObject("ipControl.TabIndex")));
      this.ipControl.Visible = ((bool)(resources.GetObject("ipControl.Visible")));
      // 
      // lbDevName
      // 
      this.lbDevName.AccessibleDescription = resources.GetString("lbDevName.AccessibleDescription");
      this.lbDevName.AccessibleName = resources.GetString("lbDevName.AccessibleName");
      this.lbDevName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDevName.Anchor")));
      this.lbDevName.AutoSize = ((bool)(resources.GetObject("lbDevName.AutoSize")));
      this.lbDevName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDevName.Dock")));
      this.lbDevName.Enabled = ((bool)(resources.GetObject("lbDevName.Enabled")));
      this.lbDevName.Font = ((System.Drawing.Font)(resources.GetObject("lbDevName.Font")));
      this.lbDevName.Image = ((System.Drawing.Image)(resources.GetObject("lbDevName.Image")));
      this.lbDevName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDevName.ImageAlign")));
      this.lbDevName.ImageIndex = ((int)(resources.GetObject("lbDevName.ImageIndex")));
      this.lbDevName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDevName.ImeMode")));
      this.lbDevName.Location = ((System.Drawing.Point)(resources.GetObject("lbDevName.Location")));
      this.lbDevName.Name = "lbDevName";
      this.lbDevName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDevName.RightToLeft")));
      this.lbDevName.Size = ((System.Drawing.Size)(resources.GetObject("lbDevName.Size")));
      this.lbDevName.TabIndex = ((int)(resources.GetObject("lbDevName.TabIndex")));
      this.lbDevName.Text = resources.GetString("lbDevName.Text");
      this.lbDevName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDevName.TextAlign")));
      this.lbDevName.Visible = ((bool)(resources.GetObject("lbDevName.Visible")));
      // 
      // rdDevName1
      // 
      this.rdDevName1.AccessibleDescription = resources.GetString("rdDevName1.AccessibleDescription");
      this.rdDevName1.AccessibleName = resources.GetString("rdDevName1.AccessibleName");
      this.rdDevName1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdDevName1.Anchor")));
      this.rdDevName1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdDevName1.Appearance")));
      this.rdDevName1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdDevName1.BackgroundImage")));
      this.rdDevName1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDevName1.CheckAlign")));
      this.rdDevName1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdDevName1.Dock")));
      this.rdDevName1.Enabled = ((bool)(resources.GetObject("rdDevName1.Enabled")));
      this.rdDevName1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdDevName1.FlatStyle")));
      this.rdDevName1.Font = ((System.Drawing.Font)(resources.GetObject("rdDevName1.Font")));
      this.rdDevName1.Image = ((System.Drawing.Image)(resources.GetObject("rdDevName1.Image")));
      this.rdDevName1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDevName1.ImageAlign")));
      this.rdDevName1.ImageIndex = ((int)(resources.GetObject("rdDevName1.ImageIndex")));
      this.rdDevName1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdDevName1.ImeMode")));
      this.rdDevName1.Location = ((System.Drawing.Point)(resources.GetObject("rdDevName1.Location")));
      this.rdDevName1.Name = "rdDevName1";
      this.rdDevName1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdDevName1.RightToLeft")));
      this.rdDevName1.Size = ((System.Drawing.Size)(resources.GetObject("rdDevName1.Size")));
      this.rdDevName1.TabIndex = ((int)(resources.GetObject("rdDevName1.TabIndex")));
      this.rdDevName1.TabStop = true;
      this.rdDevName1.Text = resources.GetString("rdDevName1.Text");
      this.rdDevName1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDevName1.TextAlign")));
      this.rdDevName1.Visible = ((bool)(resources.GetObject("rdDevName1.Visible")));
      // 
      // rdDevName2
      // 
      this.rdDevName2.AccessibleDescription = resources.GetString("rdDevName2.AccessibleDescription");
      this.rdDevName2.AccessibleName = resources.GetString("rdDevName2.AccessibleName");
      this.rdDevName2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdDevName2.Anchor")));
      this.rdDevName2.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdDevName2.Appearance")));
      this.rdDevName2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdDevName2.BackgroundImage")));
      this.rdDevName2.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDevName2.CheckAlign")));
      this.rdDevName2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdDevName2.Dock")));
      this.rdDevName2.Enabled = ((bool)(resources.GetObject("rdDevName2.Enabled")));
      this.rdDevName2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdDevName2.FlatStyle")));
      this.rdDevName2.Font = ((System.Drawing.Font)(resources.GetObject("rdDevName2.Font")));
      this.rdDevName2.Image = ((System.Drawing.Image)(resources.GetObject("rdDevName2.Image")));
      this.rdDevName2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDevName2.ImageAlign")));
      this.rdDevName2.ImageIndex = ((int)(resources.GetObject("rdDevName2.ImageIndex")));
      this.rdDevName2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdDevName2.ImeMode")));
      this.rdDevName2.Location = ((System.Drawing.Point)(resources.GetObject("rdDevName2.Location")));
      this.rdDevName2.Name = "rdDevName2";
      this.rdDevName2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdDevName2.RightToLeft")));
      this.rdDevName2.Size = ((System.Drawing.Size)(resources.GetObject("rdDevName2.Size")));
      this.rdDevName2.TabIndex = ((int)(resources.GetObject("rdDevName2.TabIndex")));
      this.rdDevName2.Text = resources.GetString("rdDevName2.Text");
      this.rdDevName2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDevName2.TextAlign")));
      this.rdDevName2.Visible = ((bool)(resources.GetObject("rdDevName2.Visible")));
      // 
      // bnDefault
      // 
      this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
      this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
      this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
      this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
      this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
      this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
      this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
      this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
      this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
      this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
      this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
      this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
      this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
      this.bnDefault.Name = "bnDefault";
      this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
      this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
      this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
      this.bnDefault.Text = resources.GetString("bnDefault.Text");
      this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
      this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
      this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
      // 
      // MachineControl
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.Add(this.bnDefault);
      this.Controls.Add(this.rdDevName1);
      this.Controls.Add(this.ipControl);
      this.Controls.Add(this.lbIPAddress);
      this.Controls.Add(this.lbDevName);
      this.Controls.Add(this.rdDevName2);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "MachineControl";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.ResumeLayout(false);

    }
    #endregion

    #region ダイアログデータ交換

    const string NODE_IP_ADDRESS = "IpAddress";
    const string NODE_DEVICE_NAME =	"model";

	
    /// <summary>
    /// Returns 0 whatever the exchanges below do.
    /// </summary>
    public override uint DoDataExchange(bool bSave)
    {
      DDX_Text(bSave, ipControl, string.Format("[node],{0}", NODE_IP_ADDRESS));
      // Both radio buttons bind to one key, and the checked one carries its value, "0" or "1".
      DDX_Radio(bSave, rdDevName1, string.Format("[node],{0}", NODE_DEVICE_NAME), "0");
      DDX_Radio(bSave, rdDevName2, string.Format("[node],{0}", NODE_DEVICE_NAME), "1");
      return 0;
    }
    #endregion

    private void bnDefault_Click(object sender, System.EventArgs e)
    {
      SetDefaultValue(true);
    }
  }
}
