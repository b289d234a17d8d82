/*
 * Reacts to native sign-in events, shows the linked account and stores user settings from the
 * form's controls. Sign-in handlers may be called off the UI thread, so they check InvokeRequired
 * and re-enter themselves through Invoke before touching controls. Each settings control passes
 * its new value to a Module1 setter and then calls Module1.SaveGlobalSetting to persist it. Every
 * user-visible string is read through resMgr. Dispose releases the component container, the base
 * form and the embedded web browser, in that order.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using FenreraFileSystem;
using System.Runtime.ExceptionServices;
using System.Resources;

namespace obnoza
{
    public partial class ObnoZaMainForm : Form, FenreraUI
    {
        /// <summary>
        /// Disposed last in Dispose, inside a finally block, so it is released even if disposing
        /// the components or the base form throws.
        /// </summary>
        readonly System.Windows.Forms.WebBrowser webBrowser = new WebBrowser();

        private FenreraUpdateDialog updateDlg = null;
        private bool bExitingApp;
        private bool bSignedIn;
        private bool bSignedOutByUser;
        private bool bFirstSignIn;
        private bool bOnetimeUpdatePromptFlag;
        private string authCode;
        private bool bHandlingAuth2Err;
        /// <summary>
        /// Every message and label text here is read through this manager, so it must be assigned
        /// before any handler below runs, or GetString throws a NullReferenceException.
        /// </summary>
        private ResourceManager resMgr;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private Button btnScanFiles;
        private Button btnRemoveAllFolders;
        private CheckBox checkBoxAutoLoginAtAppStart;
        private Label labelAppEventMsg;
        private ToolStripMenuItem menuItemAboutFenreraHub;
        private TextBox textBoxHubName;
        private GroupBox groupBox_Hub;
        private GroupBox groupBox_Account;
        private Label label_DisplayName;
        private Button button_LinkAccount;
        private Label label_AccountName;
        private PictureBox pictureBox_UserImg;
        private CheckBox checkBoxAutoLoginAtSysStart;
        private TabPage tabPageAdvanced;
        private GroupBox groupBoxHubAccess;
        private CheckBox checkBoxAllowFriendAccess;
        private GroupBox groupBoxConcurrentStreaming;
        private Label label1;
        private NumericUpDown numericMaxConcurrentStreaming;
        private GroupBox groupBox1;
        private ListView listViewStreamingDevices;
        private ColumnHeader columnHeader_UserName;
        private ColumnHeader columnHeader_FileName;
        private ColumnHeader columnHeader_Device;
        private ImageList imageListRosterImg;
        private ToolTip toolTip_PublicFolder;

        /// <summary>
        /// Disposes the container that owns the image lists, notify icon, context menu and tooltip,
        /// because InitializeComponent creates them with this.components. The null check covers a
        /// form disposed before InitializeComponent assigned the container.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// On a worker thread, Invoke runs this same method synchronously on the UI thread and the
        /// else branch does the work. The warning box is modal, so the signed-out reset only runs
        /// after the user closes it.
        /// </summary>
        private void handleJingleEvent_LoginFailure()
        {
            if (buttonSignIn.InvokeRequired)
            {
                this.Invoke(new DelegateJingleEvent(handleJingleEvent_LoginFailure));
            }
            else
            {
                ShowErrorDialog(this.resMgr.GetString("String3_LoginFailedTitle"), this.resMgr.GetString("String4_LoginFailedMessage"));
                handleJingleEvent_SignedOut();
            }
        }

        /// <summary>
        /// Shows a wait cursor and a "signing in" caption, disables the sign-in button and every
        /// control that edits the hub name, shared folders or linked account, and clears the event
        /// message.
        /// </summary>
        private void handleJingleEvent_SigningIn_UpdateUI()
        {
            if (buttonSignIn.InvokeRequired)
            {
                this.Invoke(new DelegateJingleEvent(handleJingleEvent_SigningIn_UpdateUI));
            }
            else
            {
                this.UseWaitCursor = true;
                buttonSignIn.Text = resMgr.GetString("String1_SigningIn");
                buttonSignIn.Enabled = false;
                textBoxHubName.Enabled = false;
                listBoxShareFolders.Enabled = false;
                buttonRemoveShareFolder.Enabled = false;
                buttonAddShareFolder.Enabled = false;
                button_LinkAccount.Enabled = false;
                btnScanFiles.Enabled = false;
                btnRemoveAllFolders.Enabled = false;
                labelAppEventMsg.Text = "";

            }
            
        }


        private void btnScanFiles_Click(object sender, EventArgs e)
        {
            StartFileScanThread(false);
        }


        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link target comes from the resource file. OpenHelpLink opens it with the
            // shell's default handler.
            OpenHelpLink(resMgr.GetString("String21_Link_CannotAccessGoogleAccount"));
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenHelpLink(resMgr.GetString("String22_Link_CreateNewGoogleAccount"));
        }

        /// <summary>
        /// CheckedChanged also fires when Checked is set from code, so loading the setting into
        /// this box writes it back through SaveGlobalSetting.
        /// </summary>
        private void checkBoxAutoLoginAtAppStart_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAutoLoginAtAppStart.Checked)
            {
                Module1.SetAutoLoginAtAppStart(true);
            }
            else
            {
                Module1.SetAutoLoginAtAppStart(false);
            }
            Module1.SaveGlobalSetting();
        }

        /// <summary>
        /// A form shown with ShowDialog is not disposed when it closes, so it is disposed
        /// explicitly here.
        /// </summary>
        private void menuItemAboutFenreraHub_Click(object sender, EventArgs e)
        {
            FenreraAboutDialog aboutDialog = new FenreraAboutDialog();
            aboutDialog.UpdateLableContent();
            aboutDialog.ShowDialog();
            aboutDialog.Dispose();
        }

        private unsafe void button1_Click(object sender, EventArgs e)
        {
            Module1.SignOutJingleClientThread(Module1.jingleClientThread);
        }


        private void textBoxHubName_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs after the PictureBox draws its image, so a solid light-blue border is painted over
        /// the edge of the client area on every repaint.
        /// </summary>
        private void pictureBoxUserImage_Paint(Object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            ControlPaint.DrawBorder(g, pictureBox_UserImg.ClientRectangle, Color.LightSkyBlue, ButtonBorderStyle.Solid);
        }

        void ShowErrorDialog(String title, String msg)
        {
            MessageBox.Show(this, msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        void ShowInfoDialog(String title, String msg)
        {
            MessageBox.Show(this, msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns true only when the user picks Yes.
        /// </summary>
        bool ShowConfirmDialog(String title, String msg)
        {
            DialogResult dialogResult = MessageBox.Show(this, msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            return dialogResult == DialogResult.Yes;
        }

        /// <summary>
        /// Fills the account group from native strings. The image keys must match names in
        /// imageList_Icons. An empty display name falls back to a resource string, and an empty
        /// picture URL resets the box to its InitialImage.
        /// </summary>
        unsafe void UpdateUserInfoOnUi(bool linked)
        {
            if (linked)
            {
               // new string(char*) copies characters up to the first null char, so Module1 must
               // return null-terminated UTF-16 buffers.
               string accountName = new string(Module1.GetAccountName());
               string displayName = new string(Module1.GetDisplayName());
               string accountImgUrl = new string(Module1.GetAccountPicture());

                button_LinkAccount.Text = resMgr.GetString("String30_Unlink");
                button_LinkAccount.ImageKey = "ic_action_lock_open.png";
                label_AccountName.Text = accountName;

                if (displayName != "")
                {
                    label_DisplayName.Text = displayName;

                }
                else
                {
                    label_DisplayName.Text = resMgr.GetString("String42_YourCurAccount");
                }

                if (accountImgUrl != "")
                {
                    // Setting ImageLocation makes the PictureBox load the picture from this path
                    // or URL itself.
                    pictureBox_UserImg.ImageLocation = accountImgUrl;
                }
                else
                {
                    pictureBox_UserImg.Image = pictureBox_UserImg.InitialImage;
                }
            }
            else
            {
                button_LinkAccount.Text = resMgr.GetString("String32_ClickToLink");
                button_LinkAccount.ImageKey = "ic_action_link.png";
                pictureBox_UserImg.Image = pictureBox_UserImg.InitialImage;
                label_DisplayName.Text = resMgr.GetString("String31_PleaseLink");
                button_LinkAccount.Text = resMgr.GetString("String32_ClickToLink");
                label_AccountName.Text = resMgr.GetString("String33_NoLinkedAccount");
            }

            
        }

        private void checkBoxAllowFriendAccess_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAllowFriendAccess.Checked)
            {
                Module1.SetAllowFriendAccess(true);
            }
            else
            {
                Module1.SetAllowFriendAccess(false);
            }
            Module1.SaveGlobalSetting();
        }

        /// <summary>
        /// The control only accepts 1 to 5, and ReadOnly blocks typing, so only the arrows change
        /// it. For example, stepping up from 2 calls SetMaxConcurrentStreams(3) and then saves.
        /// </summary>
        private void numericMaxConcurrentStreaming_ValueChanged(object sender, EventArgs e)
        {
            Module1.SetMaxConcurrentStreams((int)numericMaxConcurrentStreaming.Value);
            Module1.SaveGlobalSetting();
        }

        /// <summary>
        /// Lets parameterless event handlers pass themselves to Control.Invoke when called off the
        /// UI thread.
        /// </summary>
        private delegate void DelegateJingleEvent();

        private delegate void DelegateAddRosterImg(String key, String data_b64);

        /// <summary>
        /// The attribute lets the finally blocks run even when the native side raises a
        /// corrupted-state exception such as an access violation on .NET Framework. The nested
        /// finally blocks make sure base.Dispose and the browser disposal still run if an earlier
        /// step throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose(bool disposing)
        {
            // Clean up any components being used.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {

                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)this.webBrowser).Dispose();
                    }
                }
            }
            else
            {
                // On the finalizer path only the base form is released, because other managed
                // objects such as the browser may already be finalized.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Pointer array parameters require unsafe. Each element points to a native struct that
        /// must stay valid while the call is marshalled to the UI thread.
        /// </summary>
        unsafe private delegate void DelegateOnRosterSubscriptionMsgReceived(_FenreraRosterSubscriptionMsg*[] myArray);
        unsafe private delegate void DelegateOnRemoteDeviceActivity(_FenreraStreamingDevice*[] myArray);
    }

}
