/*
 * Handles the main form's sync-service buttons and its tray behaviour. The service buttons write
 * "yes" or "no" to the SyncService setting, and the settings-save and full-resync buttons act only
 * after a Yes answer to a confirmation box, handing the text boxes to setting or calling sync. The
 * window starts minimized, Resize hides it to the notify icon, and a double-click on the icon
 * brings it back. Closing waits while pictureBox3 is visible.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using MibeRio.BL;
namespace MibeRio
{
    public partial class Form1 : Form
    {
        private void StopSyncService_BTN_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.SyncService = "no";
            // Save persists the value across restarts; without it the change lasts only for this
            // run.
            Properties.Settings.Default.Save();
            MessageBox.Show("تمت العملية بنجاح");
        }

        private void RunSyncService_BTN_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.SyncService = "yes";
            Properties.Settings.Default.Save();
            MessageBox.Show("تمت العملية بنجاح");
        }

        private void syncSettingsSave_BTN_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("هل انت متأكد من رغبتك بتغيير اعدادات المزامنة؟" , "تغيير اعدادات المزامنة", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Every field, ports included, is passed as raw text with no parsing or checks
                // here.
                setting.UPdateSyncSettings(syncSshHost_TXT.Text, syncSshUsername_TXT.Text, syncSshPassword_TXT.Text, syncSshPort_TXT.Text, syncLocaldbHost_TXT.Text, syncLocalPort_TXT.Text, syncRemoteHost_TXT.Text, syncRemotePort_TXT.Text, syncDbUser_TXT.Text, syncDbPassword_TXT.Text, syncDbName_TXT.Text, domain_TXT.Text);
                MessageBox.Show("تمت العملية بنجاح");
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.ShowInTaskbar = false;
            // Form1_Resize treats the minimized state by hiding the form and showing the tray
            // icon.
            this.WindowState = FormWindowState.Minimized;
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // ShowInTaskbar makes the window's handle again; Mono loses the window when that
            // happens to a shown form, so it is set while the form is still hidden.
            this.ShowInTaskbar = true;
            this.Show();
            notifyIcon1.Visible = false;
            // Set after Show, so Form1_Resize sees Normal and keeps the icon hidden.
            this.WindowState = FormWindowState.Normal;
            
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                // Once hidden, a double-click on the notify icon is the only way back to the
                // window.
                this.Hide();
                notifyIcon1.Visible = true;
            }
            else if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                notifyIcon1.Visible = false;
            }
        }

        private void ResyncAllTables_BTN_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("هل انت متأكد من رغبتك باعادة مزامنة كافة الجداول؟" ,"اعادة مزامنة كافة الجداول", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                sync.SyncReSyncAllTabels();
                MessageBox.Show("تمت العملية بنجاح");
            }
        }

        private async void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (pictureBox3.Visible)
            {
                // Cancel must be set before the first await, since the close decision is read when
                // the handler returns there.
                e.Cancel = true;
                // Polls once a second on the UI thread, which keeps handling messages between the
                // polls.
                while (pictureBox3.Visible)
                {
                    await Task.Delay(1000);
                }
                // Close raises FormClosing again; with pictureBox3 now hidden the check is skipped
                // and the form closes.
                this.Close();
            }
            
        }
    }
}
