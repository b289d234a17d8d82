using System;
using System.Windows.Forms;

/// <summary>
/// Compares the running version with the latest one the update service names.
/// </summary>
public class FenreraUpdateDialog : Form
{
    private Label labelRunningVersion;
    private Label labelLatestVersion;
    private Label labelVerdict;

    public FenreraUpdateDialog()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.labelRunningVersion = new System.Windows.Forms.Label();
        this.labelLatestVersion = new System.Windows.Forms.Label();
        this.labelVerdict = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // labelRunningVersion
        // 
        this.labelRunningVersion.Location = new System.Drawing.Point(16, 16);
        this.labelRunningVersion.Name = "labelRunningVersion";
        this.labelRunningVersion.Size = new System.Drawing.Size(328, 20);
        // 
        // labelLatestVersion
        // 
        this.labelLatestVersion.Location = new System.Drawing.Point(16, 42);
        this.labelLatestVersion.Name = "labelLatestVersion";
        this.labelLatestVersion.Size = new System.Drawing.Size(328, 20);
        // 
        // labelVerdict
        // 
        this.labelVerdict.Location = new System.Drawing.Point(16, 72);
        this.labelVerdict.Name = "labelVerdict";
        this.labelVerdict.Size = new System.Drawing.Size(328, 40);
        // 
        // FenreraUpdateDialog
        // 
        this.ClientSize = new System.Drawing.Size(360, 124);
        this.Controls.Add(this.labelRunningVersion);
        this.Controls.Add(this.labelLatestVersion);
        this.Controls.Add(this.labelVerdict);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FenreraUpdateDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Check for update";
        this.ResumeLayout(false);
    }

    public static Version RunningVersion
    {
        get { return typeof(FenreraUpdateDialog).Assembly.GetName().Version; }
    }

    /// <summary>
    /// The latest version when it is newer than the running one, else null.
    /// </summary>
    public static string GetNewerVersion()
    {
        Version latest;
        string named = UpdateService.GetLatestVersion();
        return named != null && Version.TryParse(named, out latest) && latest > RunningVersion ? named : null;
    }

    public void CheckForUpdate()
    {
        string latest = UpdateService.GetLatestVersion();
        Version latestVersion;
        labelRunningVersion.Text = "Running version: " + RunningVersion;
        labelLatestVersion.Text = "Latest version: " + (latest ?? "unknown");
        if (latest == null || !Version.TryParse(latest, out latestVersion))
        {
            labelVerdict.Text = "Cannot tell whether a newer version exists.";
        }
        else if (latestVersion > RunningVersion)
        {
            labelVerdict.Text = "A newer version is available.";
        }
        else
        {
            labelVerdict.Text = "This is the latest version.";
        }
    }
}
