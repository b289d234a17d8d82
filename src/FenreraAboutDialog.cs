using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Shows the product name and the running version.
/// </summary>
public class FenreraAboutDialog : Form
{
    private Label labelProductName;
    private Label labelVersion;
    private Button buttonOk;

    public FenreraAboutDialog()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.labelProductName = new System.Windows.Forms.Label();
        this.labelVersion = new System.Windows.Forms.Label();
        this.buttonOk = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // labelProductName
        // 
        this.labelProductName.Location = new System.Drawing.Point(16, 16);
        this.labelProductName.Name = "labelProductName";
        this.labelProductName.Size = new System.Drawing.Size(268, 20);
        // 
        // labelVersion
        // 
        this.labelVersion.Location = new System.Drawing.Point(16, 42);
        this.labelVersion.Name = "labelVersion";
        this.labelVersion.Size = new System.Drawing.Size(268, 20);
        // 
        // buttonOk
        // 
        this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.buttonOk.Location = new System.Drawing.Point(204, 74);
        this.buttonOk.Name = "buttonOk";
        this.buttonOk.Size = new System.Drawing.Size(80, 28);
        this.buttonOk.Text = "OK";
        // 
        // FenreraAboutDialog
        // 
        this.AcceptButton = this.buttonOk;
        this.ClientSize = new System.Drawing.Size(300, 114);
        this.Controls.Add(this.labelProductName);
        this.Controls.Add(this.labelVersion);
        this.Controls.Add(this.buttonOk);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FenreraAboutDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "About";
        this.ResumeLayout(false);
    }

    public void UpdateLableContent()
    {
        Assembly assembly = typeof(FenreraAboutDialog).Assembly;
        labelProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
        labelVersion.Text = "Version " + assembly.GetName().Version;
    }
}
