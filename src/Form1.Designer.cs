#pragma warning disable CS0108 // هذا العضو يخفي العضو الموروث؛ يلزم توفير كلمة new مساعدة
namespace MibeRio
{
    partial class Form1
    {
        /// <summary>
        /// مطلوب متغير المصمم.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// تنظيف الموارد المستخدمة.
        /// </summary>
        /// <param name="disposing">صحيح إذا كان يجب التخلص من الموارد المدارة؛ خطأ بخلاف ذلك.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// الطريقة المطلوبة لدعم المصمم - لا تعدل
        /// محتويات هذه الطريقة باستخدام محرر الشفرة.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Sync_PNL = new System.Windows.Forms.Panel();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.ResyncAllTables_BTN = new System.Windows.Forms.Button();
            this.domain_TXT = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.StopSyncService_BTN = new System.Windows.Forms.Button();
            this.RunSyncService_BTN = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.DatabaseName_TXT = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LocalServerSettingsSave_BTN = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SyncDataGridView = new System.Windows.Forms.DataGridView();
            this.syncLocaldbHost_TXT = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.CurentStatus_TXT = new System.Windows.Forms.TextBox();
            this.syncSettingsSave_BTN = new System.Windows.Forms.Button();
            this.syncDbName_TXT = new System.Windows.Forms.TextBox();
            this.syncDbPassword_TXT = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.syncDbUser_TXT = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.syncRemotePort_TXT = new System.Windows.Forms.TextBox();
            this.syncRemoteHost_TXT = new System.Windows.Forms.TextBox();
            this.syncLocalPort_TXT = new System.Windows.Forms.TextBox();
            this.syncSshHost_TXT = new System.Windows.Forms.TextBox();
            this.syncSshPort_TXT = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.syncSshPassword_TXT = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.syncSshUsername_TXT = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.SyncTestConnection_BTN = new System.Windows.Forms.Button();
            this.ServerIP_TXT = new System.Windows.Forms.TextBox();
            this.ServerUserPass_TXT = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ServerUserName_TXT = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ErrorStatus_TXT = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.Sync_PNL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SyncDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // Sync_PNL
            // 
            this.Sync_PNL.Controls.Add(this.pictureBox33);
            this.Sync_PNL.Controls.Add(this.ResyncAllTables_BTN);
            this.Sync_PNL.Controls.Add(this.domain_TXT);
            this.Sync_PNL.Controls.Add(this.label5);
            this.Sync_PNL.Controls.Add(this.StopSyncService_BTN);
            this.Sync_PNL.Controls.Add(this.RunSyncService_BTN);
            this.Sync_PNL.Controls.Add(this.pictureBox2);
            this.Sync_PNL.Controls.Add(this.DatabaseName_TXT);
            this.Sync_PNL.Controls.Add(this.label3);
            this.Sync_PNL.Controls.Add(this.label4);
            this.Sync_PNL.Controls.Add(this.LocalServerSettingsSave_BTN);
            this.Sync_PNL.Controls.Add(this.button2);
            this.Sync_PNL.Controls.Add(this.textBox14);
            this.Sync_PNL.Controls.Add(this.groupBox1);
            this.Sync_PNL.Controls.Add(this.SyncTestConnection_BTN);
            this.Sync_PNL.Controls.Add(this.ServerIP_TXT);
            this.Sync_PNL.Controls.Add(this.ServerUserPass_TXT);
            this.Sync_PNL.Controls.Add(this.label1);
            this.Sync_PNL.Controls.Add(this.ServerUserName_TXT);
            this.Sync_PNL.Controls.Add(this.label2);
            this.Sync_PNL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Sync_PNL.Location = new System.Drawing.Point(0, 0);
            this.Sync_PNL.Margin = new System.Windows.Forms.Padding(2);
            this.Sync_PNL.Name = "Sync_PNL";
            this.Sync_PNL.Size = new System.Drawing.Size(979, 597);
            this.Sync_PNL.TabIndex = 2;
            // 
            // pictureBox33
            // 
            this.pictureBox33.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox33.Image")));
            this.pictureBox33.Location = new System.Drawing.Point(876, 498);
            this.pictureBox33.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(98, 89);
            this.pictureBox33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox33.TabIndex = 55;
            this.pictureBox33.TabStop = false;
            // 
            // ResyncAllTables_BTN
            // 
            this.ResyncAllTables_BTN.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ResyncAllTables_BTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ResyncAllTables_BTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResyncAllTables_BTN.ForeColor = System.Drawing.Color.LemonChiffon;
            this.ResyncAllTables_BTN.Location = new System.Drawing.Point(28, 507);
            this.ResyncAllTables_BTN.Margin = new System.Windows.Forms.Padding(2);
            this.ResyncAllTables_BTN.Name = "ResyncAllTables_BTN";
            this.ResyncAllTables_BTN.Size = new System.Drawing.Size(113, 51);
            this.ResyncAllTables_BTN.TabIndex = 21;
            this.ResyncAllTables_BTN.Text = "إعادة مزامنة";
            this.ResyncAllTables_BTN.UseVisualStyleBackColor = true;
            this.ResyncAllTables_BTN.Click += new System.EventHandler(this.ResyncAllTables_BTN_Click);
            // 
            // domain_TXT
            // 
            this.domain_TXT.Location = new System.Drawing.Point(153, 165);
            this.domain_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.domain_TXT.Name = "domain_TXT";
            this.domain_TXT.Size = new System.Drawing.Size(94, 23);
            this.domain_TXT.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(272, 167);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 15);
            this.label5.TabIndex = 52;
            this.label5.Text = "الدومين :";
            // 
            // StopSyncService_BTN
            // 
            this.StopSyncService_BTN.BackColor = System.Drawing.Color.Maroon;
            this.StopSyncService_BTN.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.StopSyncService_BTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StopSyncService_BTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopSyncService_BTN.ForeColor = System.Drawing.Color.White;
            this.StopSyncService_BTN.Location = new System.Drawing.Point(163, 507);
            this.StopSyncService_BTN.Margin = new System.Windows.Forms.Padding(2);
            this.StopSyncService_BTN.Name = "StopSyncService_BTN";
            this.StopSyncService_BTN.Size = new System.Drawing.Size(120, 51);
            this.StopSyncService_BTN.TabIndex = 22;
            this.StopSyncService_BTN.Text = "إيقاف الخدمة";
            this.StopSyncService_BTN.UseVisualStyleBackColor = false;
            this.StopSyncService_BTN.Click += new System.EventHandler(this.StopSyncService_BTN_Click);
            // 
            // RunSyncService_BTN
            // 
            this.RunSyncService_BTN.BackColor = System.Drawing.Color.Green;
            this.RunSyncService_BTN.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.RunSyncService_BTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RunSyncService_BTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RunSyncService_BTN.ForeColor = System.Drawing.Color.White;
            this.RunSyncService_BTN.Location = new System.Drawing.Point(300, 507);
            this.RunSyncService_BTN.Margin = new System.Windows.Forms.Padding(2);
            this.RunSyncService_BTN.Name = "RunSyncService_BTN";
            this.RunSyncService_BTN.Size = new System.Drawing.Size(128, 51);
            this.RunSyncService_BTN.TabIndex = 23;
            this.RunSyncService_BTN.Text = "تشغيل الخدمة";
            this.RunSyncService_BTN.UseVisualStyleBackColor = false;
            this.RunSyncService_BTN.Click += new System.EventHandler(this.RunSyncService_BTN_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(428, 443);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(66, 53);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 46;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // DatabaseName_TXT
            // 
            this.DatabaseName_TXT.Location = new System.Drawing.Point(128, 190);
            this.DatabaseName_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.DatabaseName_TXT.Name = "DatabaseName_TXT";
            this.DatabaseName_TXT.Size = new System.Drawing.Size(119, 23);
            this.DatabaseName_TXT.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(250, 193);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 15);
            this.label3.TabIndex = 40;
            this.label3.Text = "أسم قاعدة البيانات : ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(437, 165);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.label4.TabIndex = 45;
            this.label4.Text = "حالة المزامنة :";
            // 
            // LocalServerSettingsSave_BTN
            // 
            this.LocalServerSettingsSave_BTN.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.LocalServerSettingsSave_BTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LocalServerSettingsSave_BTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocalServerSettingsSave_BTN.ForeColor = System.Drawing.Color.LemonChiffon;
            this.LocalServerSettingsSave_BTN.Location = new System.Drawing.Point(300, 262);
            this.LocalServerSettingsSave_BTN.Margin = new System.Windows.Forms.Padding(2);
            this.LocalServerSettingsSave_BTN.Name = "LocalServerSettingsSave_BTN";
            this.LocalServerSettingsSave_BTN.Size = new System.Drawing.Size(117, 64);
            this.LocalServerSettingsSave_BTN.TabIndex = 20;
            this.LocalServerSettingsSave_BTN.Text = "حفظ";
            this.LocalServerSettingsSave_BTN.UseVisualStyleBackColor = true;
            this.LocalServerSettingsSave_BTN.Click += new System.EventHandler(this.LocalServerSettingsSave_BTN_Click);
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.LemonChiffon;
            this.button2.Location = new System.Drawing.Point(708, 229);
            this.button2.Margin = new System.Windows.Forms.Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(252, 23);
            this.button2.TabIndex = 25;
            this.button2.Text = "safsaf";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(538, 229);
            this.textBox14.Margin = new System.Windows.Forms.Padding(2);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(154, 23);
            this.textBox14.TabIndex = 44;
            this.textBox14.Text = "safsafasf";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SyncDataGridView);
            this.groupBox1.Controls.Add(this.syncLocaldbHost_TXT);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.CurentStatus_TXT);
            this.groupBox1.Controls.Add(this.syncSettingsSave_BTN);
            this.groupBox1.Controls.Add(this.syncDbName_TXT);
            this.groupBox1.Controls.Add(this.syncDbPassword_TXT);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.syncDbUser_TXT);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.syncRemotePort_TXT);
            this.groupBox1.Controls.Add(this.syncRemoteHost_TXT);
            this.groupBox1.Controls.Add(this.syncLocalPort_TXT);
            this.groupBox1.Controls.Add(this.syncSshHost_TXT);
            this.groupBox1.Controls.Add(this.syncSshPort_TXT);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.syncSshPassword_TXT);
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.syncSshUsername_TXT);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Enabled = false;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(515, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(462, 470);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "سجل المزامنة";
            // 
            // SyncDataGridView
            // 
            this.SyncDataGridView.AllowUserToAddRows = false;
            this.SyncDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SyncDataGridView.Location = new System.Drawing.Point(177, 12);
            this.SyncDataGridView.Margin = new System.Windows.Forms.Padding(2);
            this.SyncDataGridView.Name = "SyncDataGridView";
            this.SyncDataGridView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SyncDataGridView.RowHeadersWidth = 62;
            this.SyncDataGridView.RowTemplate.Height = 28;
            this.SyncDataGridView.Size = new System.Drawing.Size(273, 131);
            this.SyncDataGridView.TabIndex = 56;
            // 
            // syncLocaldbHost_TXT
            // 
            this.syncLocaldbHost_TXT.Location = new System.Drawing.Point(11, 62);
            this.syncLocaldbHost_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncLocaldbHost_TXT.Name = "syncLocaldbHost_TXT";
            this.syncLocaldbHost_TXT.Size = new System.Drawing.Size(114, 23);
            this.syncLocaldbHost_TXT.TabIndex = 13;
            this.syncLocaldbHost_TXT.Text = "127.0.0.1";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(176, 64);
            this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(120, 15);
            this.label38.TabIndex = 47;
            this.label38.Text = "(هوست القاعدة المحلي) : ";
            // 
            // CurentStatus_TXT
            // 
            this.CurentStatus_TXT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurentStatus_TXT.Location = new System.Drawing.Point(11, 226);
            this.CurentStatus_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.CurentStatus_TXT.Multiline = true;
            this.CurentStatus_TXT.Name = "CurentStatus_TXT";
            this.CurentStatus_TXT.ReadOnly = true;
            this.CurentStatus_TXT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.CurentStatus_TXT.Size = new System.Drawing.Size(439, 201);
            this.CurentStatus_TXT.TabIndex = 55;
            // 
            // syncSettingsSave_BTN
            // 
            this.syncSettingsSave_BTN.BackColor = System.Drawing.Color.White;
            this.syncSettingsSave_BTN.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.syncSettingsSave_BTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.syncSettingsSave_BTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syncSettingsSave_BTN.ForeColor = System.Drawing.Color.Purple;
            this.syncSettingsSave_BTN.Location = new System.Drawing.Point(12, 431);
            this.syncSettingsSave_BTN.Margin = new System.Windows.Forms.Padding(2);
            this.syncSettingsSave_BTN.Name = "syncSettingsSave_BTN";
            this.syncSettingsSave_BTN.Size = new System.Drawing.Size(119, 35);
            this.syncSettingsSave_BTN.TabIndex = 20;
            this.syncSettingsSave_BTN.Text = "حفظ الأعدادات";
            this.syncSettingsSave_BTN.UseVisualStyleBackColor = false;
            this.syncSettingsSave_BTN.Click += new System.EventHandler(this.syncSettingsSave_BTN_Click);
            // 
            // syncDbName_TXT
            // 
            this.syncDbName_TXT.Location = new System.Drawing.Point(129, 196);
            this.syncDbName_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncDbName_TXT.Name = "syncDbName_TXT";
            this.syncDbName_TXT.Size = new System.Drawing.Size(199, 23);
            this.syncDbName_TXT.TabIndex = 15;
            // 
            // syncDbPassword_TXT
            // 
            this.syncDbPassword_TXT.Location = new System.Drawing.Point(11, 88);
            this.syncDbPassword_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncDbPassword_TXT.Name = "syncDbPassword_TXT";
            this.syncDbPassword_TXT.Size = new System.Drawing.Size(158, 23);
            this.syncDbPassword_TXT.TabIndex = 20;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(336, 201);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(82, 15);
            this.label32.TabIndex = 49;
            this.label32.Text = "أسم قاعدة البيانات : ";
            // 
            // syncDbUser_TXT
            // 
            this.syncDbUser_TXT.Location = new System.Drawing.Point(11, 137);
            this.syncDbUser_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncDbUser_TXT.Name = "syncDbUser_TXT";
            this.syncDbUser_TXT.Size = new System.Drawing.Size(158, 23);
            this.syncDbUser_TXT.TabIndex = 18;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(184, 90);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(115, 15);
            this.label19.TabIndex = 48;
            this.label19.Text = "(كلمة سر القاعدة) : ";
            // 
            // syncRemotePort_TXT
            // 
            this.syncRemotePort_TXT.Location = new System.Drawing.Point(11, 164);
            this.syncRemotePort_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncRemotePort_TXT.Name = "syncRemotePort_TXT";
            this.syncRemotePort_TXT.Size = new System.Drawing.Size(114, 23);
            this.syncRemotePort_TXT.TabIndex = 17;
            // 
            // syncRemoteHost_TXT
            // 
            this.syncRemoteHost_TXT.Location = new System.Drawing.Point(129, 171);
            this.syncRemoteHost_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncRemoteHost_TXT.Name = "syncRemoteHost_TXT";
            this.syncRemoteHost_TXT.Size = new System.Drawing.Size(199, 23);
            this.syncRemoteHost_TXT.TabIndex = 14;
            // 
            // syncLocalPort_TXT
            // 
            this.syncLocalPort_TXT.Location = new System.Drawing.Point(11, 110);
            this.syncLocalPort_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncLocalPort_TXT.Name = "syncLocalPort_TXT";
            this.syncLocalPort_TXT.Size = new System.Drawing.Size(158, 23);
            this.syncLocalPort_TXT.TabIndex = 19;
            this.syncLocalPort_TXT.Text = "3307";
            // 
            // syncSshHost_TXT
            // 
            this.syncSshHost_TXT.Location = new System.Drawing.Point(129, 36);
            this.syncSshHost_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncSshHost_TXT.Name = "syncSshHost_TXT";
            this.syncSshHost_TXT.Size = new System.Drawing.Size(199, 23);
            this.syncSshHost_TXT.TabIndex = 11;
            this.syncSshHost_TXT.Text = "ssh.sync-host.example";
            // 
            // syncSshPort_TXT
            // 
            this.syncSshPort_TXT.Location = new System.Drawing.Point(11, 37);
            this.syncSshPort_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncSshPort_TXT.Name = "syncSshPort_TXT";
            this.syncSshPort_TXT.Size = new System.Drawing.Size(158, 23);
            this.syncSshPort_TXT.TabIndex = 16;
            this.syncSshPort_TXT.Text = "7822";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(197, 39);
            this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(105, 15);
            this.label37.TabIndex = 44;
            this.label37.Text = "(منفذ البرنامج) : ";
            // 
            // syncSshPassword_TXT
            // 
            this.syncSshPassword_TXT.Location = new System.Drawing.Point(129, 64);
            this.syncSshPassword_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncSshPassword_TXT.Name = "syncSshPassword_TXT";
            this.syncSshPassword_TXT.Size = new System.Drawing.Size(199, 23);
            this.syncSshPassword_TXT.TabIndex = 12;
            this.syncSshPassword_TXT.Text = "YOUR_SSH_PASSWORD";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(344, 66);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(74, 15);
            this.label36.TabIndex = 43;
            this.label36.Text = "(ssh كلمة سر ) : ";
            // 
            // syncSshUsername_TXT
            // 
            this.syncSshUsername_TXT.Location = new System.Drawing.Point(129, 8);
            this.syncSshUsername_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.syncSshUsername_TXT.Name = "syncSshUsername_TXT";
            this.syncSshUsername_TXT.Size = new System.Drawing.Size(199, 23);
            this.syncSshUsername_TXT.TabIndex = 10;
            this.syncSshUsername_TXT.Text = "syncuser01";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(350, 37);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(90, 15);
            this.label35.TabIndex = 42;
            this.label35.Text = "(ssh أسم ) : ";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(292, 112);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(147, 15);
            this.label24.TabIndex = 40;
            this.label24.Text = "(منفذ الأونلاين المحلي) : ";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(176, 139);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(130, 15);
            this.label34.TabIndex = 39;
            this.label34.Text = "(أسم مستخدم القاعدة) : ";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(275, 9);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(164, 15);
            this.label28.TabIndex = 36;
            this.label28.Text = "(السورفر رمز وصول ssh) : ";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(331, 173);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(95, 15);
            this.label33.TabIndex = 38;
            this.label33.Text = "(أونلاين دومين) : ";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(314, 39);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(126, 15);
            this.label29.TabIndex = 37;
            this.label29.Text = "(السورفر منفذ ssh) : ";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(259, 199);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(178, 15);
            this.label31.TabIndex = 41;
            this.label31.Text = "(المنفذ الذي يذهب به للأونلاين) : ";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(344, 10);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(99, 15);
            this.label30.TabIndex = 35;
            this.label30.Text = "(أونلاين هوست) : ";
            // 
            // SyncTestConnection_BTN
            // 
            this.SyncTestConnection_BTN.BackColor = System.Drawing.Color.White;
            this.SyncTestConnection_BTN.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.SyncTestConnection_BTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SyncTestConnection_BTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SyncTestConnection_BTN.ForeColor = System.Drawing.Color.Purple;
            this.SyncTestConnection_BTN.Location = new System.Drawing.Point(153, 442);
            this.SyncTestConnection_BTN.Margin = new System.Windows.Forms.Padding(2);
            this.SyncTestConnection_BTN.Name = "SyncTestConnection_BTN";
            this.SyncTestConnection_BTN.Size = new System.Drawing.Size(130, 52);
            this.SyncTestConnection_BTN.TabIndex = 19;
            this.SyncTestConnection_BTN.Text = "اختبار الأتصال";
            this.SyncTestConnection_BTN.UseVisualStyleBackColor = false;
            this.SyncTestConnection_BTN.Click += new System.EventHandler(this.SyncTestConnection_BTN_Click);
            // 
            // ServerIP_TXT
            // 
            this.ServerIP_TXT.Location = new System.Drawing.Point(12, 8);
            this.ServerIP_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.ServerIP_TXT.Name = "ServerIP_TXT";
            this.ServerIP_TXT.Size = new System.Drawing.Size(285, 23);
            this.ServerIP_TXT.TabIndex = 9;
            // 
            // ServerUserPass_TXT
            // 
            this.ServerUserPass_TXT.Location = new System.Drawing.Point(12, 91);
            this.ServerUserPass_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.ServerUserPass_TXT.Name = "ServerUserPass_TXT";
            this.ServerUserPass_TXT.Size = new System.Drawing.Size(285, 23);
            this.ServerUserPass_TXT.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(301, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 15);
            this.label1.TabIndex = 34;
            this.label1.Text = "(هوست) : ";
            // 
            // ServerUserName_TXT
            // 
            this.ServerUserName_TXT.Location = new System.Drawing.Point(12, 48);
            this.ServerUserName_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.ServerUserName_TXT.Name = "ServerUserName_TXT";
            this.ServerUserName_TXT.Size = new System.Drawing.Size(285, 23);
            this.ServerUserName_TXT.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(302, 93);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 15);
            this.label2.TabIndex = 33;
            this.label2.Text = "(كلمة مرور المستخدم) : ";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ErrorStatus_TXT
            // 
            this.ErrorStatus_TXT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorStatus_TXT.Location = new System.Drawing.Point(28, 355);
            this.ErrorStatus_TXT.Margin = new System.Windows.Forms.Padding(2);
            this.ErrorStatus_TXT.Multiline = true;
            this.ErrorStatus_TXT.Name = "ErrorStatus_TXT";
            this.ErrorStatus_TXT.ReadOnly = true;
            this.ErrorStatus_TXT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ErrorStatus_TXT.Size = new System.Drawing.Size(456, 83);
            this.ErrorStatus_TXT.TabIndex = 56;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(386, 310);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 41);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 57;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "قم بمزامنة جهازك";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(28, 444);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(45, 51);
            this.pictureBox3.TabIndex = 58;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(979, 597);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.ErrorStatus_TXT);
            this.Controls.Add(this.Sync_PNL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form1";
            this.Text = "Sales Sync";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.Sync_PNL.ResumeLayout(false);
            this.Sync_PNL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SyncDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel Sync_PNL;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView SyncDataGridView;
        private System.Windows.Forms.TextBox syncLocaldbHost_TXT;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox CurentStatus_TXT;
        private System.Windows.Forms.Button syncSettingsSave_BTN;
        private System.Windows.Forms.TextBox syncDbName_TXT;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox syncDbPassword_TXT;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox syncDbUser_TXT;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox syncRemotePort_TXT;
        private System.Windows.Forms.TextBox ErrorStatus_TXT;
        private System.Windows.Forms.TextBox syncRemoteHost_TXT;
        private System.Windows.Forms.TextBox syncLocalPort_TXT;
        private System.Windows.Forms.TextBox syncSshHost_TXT;
        private System.Windows.Forms.TextBox syncSshPort_TXT;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox syncSshPassword_TXT;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox syncSshUsername_TXT;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button SyncTestConnection_BTN;
        private System.Windows.Forms.TextBox ServerIP_TXT;
        private System.Windows.Forms.TextBox ServerUserPass_TXT;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ServerUserName_TXT;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox DatabaseName_TXT;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button LocalServerSettingsSave_BTN;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button StopSyncService_BTN;
        private System.Windows.Forms.Button RunSyncService_BTN;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox domain_TXT;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.Button ResyncAllTables_BTN;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
#pragma warning restore CS0108 // هذا العضو يخفي العضو الموروث؛ يلزم توفير كلمة new مساعدة
