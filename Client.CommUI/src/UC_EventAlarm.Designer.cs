namespace Client.CommUI
{
    partial class UC_EventAlarm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.scPnlContain = new System.Windows.Forms.SplitContainer();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpEventTime = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEdnTime = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.grpAlarmEvent = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRecordTimes = new System.Windows.Forms.TextBox();
            this.txtPlayCount = new System.Windows.Forms.TextBox();
            this.btnVieoFile = new System.Windows.Forms.Button();
            this.btnTryTest = new System.Windows.Forms.Button();
            this.lblRecordTimes = new System.Windows.Forms.Label();
            this.cbkSoundList = new System.Windows.Forms.ComboBox();
            this.lblPlayCount = new System.Windows.Forms.Label();
            this.lblSoundFile = new System.Windows.Forms.Label();
            this.cbkMapLock = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkAramEvenRecord = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkAudioAlarm = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkVideoView = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh16 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh8 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh15 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh7 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh14 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh6 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh13 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh5 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh12 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh4 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh11 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh3 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh10 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh9 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh2 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkCh1 = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbkAlarmType = new System.Windows.Forms.ComboBox();
            this.lblAlarmType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scPnlContain)).BeginInit();
            this.scPnlContain.Panel2.SuspendLayout();
            this.scPnlContain.SuspendLayout();
            this.grpEventTime.SuspendLayout();
            this.grpAlarmEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // scPnlContain
            // 
            this.scPnlContain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPnlContain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scPnlContain.Location = new System.Drawing.Point(0, 0);
            this.scPnlContain.Name = "scPnlContain";
            this.scPnlContain.Panel2.Controls.Add(this.btnSaveAs);
            this.scPnlContain.Panel2.Controls.Add(this.btnSave);
            this.scPnlContain.Panel2.Controls.Add(this.grpEventTime);
            this.scPnlContain.Panel2.Controls.Add(this.grpAlarmEvent);
            this.scPnlContain.Panel2.Controls.Add(this.cbkAlarmType);
            this.scPnlContain.Panel2.Controls.Add(this.lblAlarmType);
            this.scPnlContain.Size = new System.Drawing.Size(1017, 733);
            this.scPnlContain.SplitterDistance = 258;
            this.scPnlContain.TabIndex = 0;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.AutoSize = true;
            this.btnSaveAs.Location = new System.Drawing.Point(598, 428);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(117, 23);
            this.btnSaveAs.TabIndex = 6;
            this.btnSaveAs.Text = "保存到多个终端";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(492, 428);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpEventTime
            // 
            this.grpEventTime.Controls.Add(this.label2);
            this.grpEventTime.Controls.Add(this.dtpEdnTime);
            this.grpEventTime.Controls.Add(this.dtpStartTime);
            this.grpEventTime.Location = new System.Drawing.Point(31, 329);
            this.grpEventTime.Name = "grpEventTime";
            this.grpEventTime.Size = new System.Drawing.Size(684, 68);
            this.grpEventTime.TabIndex = 4;
            this.grpEventTime.TabStop = false;
            this.grpEventTime.Text = "布防时间";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(154, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "-";
            // 
            // dtpEdnTime
            // 
            this.dtpEdnTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpEdnTime.Location = new System.Drawing.Point(183, 34);
            this.dtpEdnTime.Name = "dtpEdnTime";
            this.dtpEdnTime.Size = new System.Drawing.Size(109, 21);
            this.dtpEdnTime.TabIndex = 0;
            this.dtpEdnTime.Value = new System.DateTime(2018, 8, 31, 23, 59, 59, 0);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpStartTime.Location = new System.Drawing.Point(32, 34);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(109, 21);
            this.dtpStartTime.TabIndex = 0;
            this.dtpStartTime.Value = new System.DateTime(2018, 8, 31, 0, 0, 0, 0);
            // 
            // grpAlarmEvent
            // 
            this.grpAlarmEvent.Controls.Add(this.label3);
            this.grpAlarmEvent.Controls.Add(this.label1);
            this.grpAlarmEvent.Controls.Add(this.txtRecordTimes);
            this.grpAlarmEvent.Controls.Add(this.txtPlayCount);
            this.grpAlarmEvent.Controls.Add(this.btnVieoFile);
            this.grpAlarmEvent.Controls.Add(this.btnTryTest);
            this.grpAlarmEvent.Controls.Add(this.lblRecordTimes);
            this.grpAlarmEvent.Controls.Add(this.cbkSoundList);
            this.grpAlarmEvent.Controls.Add(this.lblPlayCount);
            this.grpAlarmEvent.Controls.Add(this.lblSoundFile);
            this.grpAlarmEvent.Controls.Add(this.cbkMapLock);
            this.grpAlarmEvent.Controls.Add(this.cbkAramEvenRecord);
            this.grpAlarmEvent.Controls.Add(this.cbkAudioAlarm);
            this.grpAlarmEvent.Controls.Add(this.cbkVideoView);
            this.grpAlarmEvent.Controls.Add(this.cbkCh16);
            this.grpAlarmEvent.Controls.Add(this.cbkCh8);
            this.grpAlarmEvent.Controls.Add(this.cbkCh15);
            this.grpAlarmEvent.Controls.Add(this.cbkCh7);
            this.grpAlarmEvent.Controls.Add(this.cbkCh14);
            this.grpAlarmEvent.Controls.Add(this.cbkCh6);
            this.grpAlarmEvent.Controls.Add(this.cbkCh13);
            this.grpAlarmEvent.Controls.Add(this.cbkCh5);
            this.grpAlarmEvent.Controls.Add(this.cbkCh12);
            this.grpAlarmEvent.Controls.Add(this.cbkCh4);
            this.grpAlarmEvent.Controls.Add(this.cbkCh11);
            this.grpAlarmEvent.Controls.Add(this.cbkCh3);
            this.grpAlarmEvent.Controls.Add(this.cbkCh10);
            this.grpAlarmEvent.Controls.Add(this.cbkCh9);
            this.grpAlarmEvent.Controls.Add(this.cbkCh2);
            this.grpAlarmEvent.Controls.Add(this.cbkCh1);
            this.grpAlarmEvent.Location = new System.Drawing.Point(31, 61);
            this.grpAlarmEvent.Name = "grpAlarmEvent";
            this.grpAlarmEvent.Size = new System.Drawing.Size(684, 258);
            this.grpAlarmEvent.TabIndex = 3;
            this.grpAlarmEvent.TabStop = false;
            this.grpAlarmEvent.Text = "报警联动";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(351, 296);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "(30-1800s)";
            this.label3.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(351, 222);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "(1-10)";
            // 
            // txtRecordTimes
            // 
            this.txtRecordTimes.Location = new System.Drawing.Point(156, 291);
            this.txtRecordTimes.Name = "txtRecordTimes";
            this.txtRecordTimes.Size = new System.Drawing.Size(188, 21);
            this.txtRecordTimes.TabIndex = 5;
            this.txtRecordTimes.Text = "300";
            this.txtRecordTimes.Visible = false;
            // 
            // txtPlayCount
            // 
            this.txtPlayCount.Location = new System.Drawing.Point(156, 217);
            this.txtPlayCount.Name = "txtPlayCount";
            this.txtPlayCount.Size = new System.Drawing.Size(188, 21);
            this.txtPlayCount.TabIndex = 5;
            this.txtPlayCount.Text = "1";
            // 
            // btnVieoFile
            // 
            this.btnVieoFile.Location = new System.Drawing.Point(443, 178);
            this.btnVieoFile.Name = "btnVieoFile";
            this.btnVieoFile.Size = new System.Drawing.Size(93, 23);
            this.btnVieoFile.TabIndex = 4;
            this.btnVieoFile.Text = "预览";
            this.btnVieoFile.UseVisualStyleBackColor = true;
            this.btnVieoFile.Click += new System.EventHandler(this.btnVieoFile_Click);
            // 
            // btnTryTest
            // 
            this.btnTryTest.Location = new System.Drawing.Point(350, 178);
            this.btnTryTest.Name = "btnTryTest";
            this.btnTryTest.Size = new System.Drawing.Size(87, 23);
            this.btnTryTest.TabIndex = 4;
            this.btnTryTest.Text = "试听";
            this.btnTryTest.UseVisualStyleBackColor = true;
            this.btnTryTest.Click += new System.EventHandler(this.btnTryTest_Click);
            // 
            // lblRecordTimes
            // 
            this.lblRecordTimes.AutoSize = true;
            this.lblRecordTimes.Location = new System.Drawing.Point(78, 294);
            this.lblRecordTimes.Name = "lblRecordTimes";
            this.lblRecordTimes.Size = new System.Drawing.Size(53, 12);
            this.lblRecordTimes.TabIndex = 2;
            this.lblRecordTimes.Text = "录像时间";
            this.lblRecordTimes.Visible = false;
            // 
            // cbkSoundList
            // 
            this.cbkSoundList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkSoundList.FormattingEnabled = true;
            this.cbkSoundList.Location = new System.Drawing.Point(156, 181);
            this.cbkSoundList.Name = "cbkSoundList";
            this.cbkSoundList.Size = new System.Drawing.Size(188, 20);
            this.cbkSoundList.TabIndex = 3;
            // 
            // lblPlayCount
            // 
            this.lblPlayCount.AutoSize = true;
            this.lblPlayCount.Location = new System.Drawing.Point(78, 220);
            this.lblPlayCount.Name = "lblPlayCount";
            this.lblPlayCount.Size = new System.Drawing.Size(53, 12);
            this.lblPlayCount.TabIndex = 2;
            this.lblPlayCount.Text = "播放次数";
            // 
            // lblSoundFile
            // 
            this.lblSoundFile.AutoSize = true;
            this.lblSoundFile.Location = new System.Drawing.Point(78, 186);
            this.lblSoundFile.Name = "lblSoundFile";
            this.lblSoundFile.Size = new System.Drawing.Size(53, 12);
            this.lblSoundFile.TabIndex = 2;
            this.lblSoundFile.Text = "声音文件";
            // 
            // cbkMapLock
            // 
            this.cbkMapLock.AutoSize = true;
            this.cbkMapLock.Depth = 0;
            this.cbkMapLock.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkMapLock.Location = new System.Drawing.Point(40, 339);
            this.cbkMapLock.Margin = new System.Windows.Forms.Padding(0);
            this.cbkMapLock.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkMapLock.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkMapLock.Name = "cbkMapLock";
            this.cbkMapLock.Ripple = true;
            this.cbkMapLock.Size = new System.Drawing.Size(121, 30);
            this.cbkMapLock.TabIndex = 1;
            this.cbkMapLock.Text = "电子地图锁定";
            this.cbkMapLock.UseVisualStyleBackColor = true;
            this.cbkMapLock.Visible = false;
            // 
            // cbkAramEvenRecord
            // 
            this.cbkAramEvenRecord.AutoSize = true;
            this.cbkAramEvenRecord.Depth = 0;
            this.cbkAramEvenRecord.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkAramEvenRecord.Location = new System.Drawing.Point(40, 258);
            this.cbkAramEvenRecord.Margin = new System.Windows.Forms.Padding(0);
            this.cbkAramEvenRecord.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkAramEvenRecord.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkAramEvenRecord.Name = "cbkAramEvenRecord";
            this.cbkAramEvenRecord.Ripple = true;
            this.cbkAramEvenRecord.Size = new System.Drawing.Size(121, 30);
            this.cbkAramEvenRecord.TabIndex = 1;
            this.cbkAramEvenRecord.Text = "报警联动录像";
            this.cbkAramEvenRecord.UseVisualStyleBackColor = true;
            this.cbkAramEvenRecord.Visible = false;
            // 
            // cbkAudioAlarm
            // 
            this.cbkAudioAlarm.AutoSize = true;
            this.cbkAudioAlarm.Depth = 0;
            this.cbkAudioAlarm.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkAudioAlarm.Location = new System.Drawing.Point(40, 145);
            this.cbkAudioAlarm.Margin = new System.Windows.Forms.Padding(0);
            this.cbkAudioAlarm.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkAudioAlarm.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkAudioAlarm.Name = "cbkAudioAlarm";
            this.cbkAudioAlarm.Ripple = true;
            this.cbkAudioAlarm.Size = new System.Drawing.Size(90, 30);
            this.cbkAudioAlarm.TabIndex = 1;
            this.cbkAudioAlarm.Text = "声音报警";
            this.cbkAudioAlarm.UseVisualStyleBackColor = true;
            // 
            // cbkVideoView
            // 
            this.cbkVideoView.AutoSize = true;
            this.cbkVideoView.Depth = 0;
            this.cbkVideoView.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkVideoView.Location = new System.Drawing.Point(40, 31);
            this.cbkVideoView.Margin = new System.Windows.Forms.Padding(0);
            this.cbkVideoView.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkVideoView.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkVideoView.Name = "cbkVideoView";
            this.cbkVideoView.Ripple = true;
            this.cbkVideoView.Size = new System.Drawing.Size(90, 30);
            this.cbkVideoView.TabIndex = 1;
            this.cbkVideoView.Text = "视频预览";
            this.cbkVideoView.UseVisualStyleBackColor = true;
            // 
            // cbkCh16
            // 
            this.cbkCh16.AutoSize = true;
            this.cbkCh16.Depth = 0;
            this.cbkCh16.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh16.Location = new System.Drawing.Point(600, 91);
            this.cbkCh16.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh16.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh16.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh16.Name = "cbkCh16";
            this.cbkCh16.Ripple = true;
            this.cbkCh16.Size = new System.Drawing.Size(62, 30);
            this.cbkCh16.TabIndex = 0;
            this.cbkCh16.Text = "Ch16";
            this.cbkCh16.UseVisualStyleBackColor = true;
            // 
            // cbkCh8
            // 
            this.cbkCh8.AutoSize = true;
            this.cbkCh8.Depth = 0;
            this.cbkCh8.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh8.Location = new System.Drawing.Point(600, 61);
            this.cbkCh8.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh8.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh8.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh8.Name = "cbkCh8";
            this.cbkCh8.Ripple = true;
            this.cbkCh8.Size = new System.Drawing.Size(54, 30);
            this.cbkCh8.TabIndex = 0;
            this.cbkCh8.Text = "Ch8";
            this.cbkCh8.UseVisualStyleBackColor = true;
            // 
            // cbkCh15
            // 
            this.cbkCh15.AutoSize = true;
            this.cbkCh15.Depth = 0;
            this.cbkCh15.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh15.Location = new System.Drawing.Point(531, 91);
            this.cbkCh15.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh15.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh15.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh15.Name = "cbkCh15";
            this.cbkCh15.Ripple = true;
            this.cbkCh15.Size = new System.Drawing.Size(62, 30);
            this.cbkCh15.TabIndex = 0;
            this.cbkCh15.Text = "Ch15";
            this.cbkCh15.UseVisualStyleBackColor = true;
            // 
            // cbkCh7
            // 
            this.cbkCh7.AutoSize = true;
            this.cbkCh7.Depth = 0;
            this.cbkCh7.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh7.Location = new System.Drawing.Point(531, 61);
            this.cbkCh7.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh7.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh7.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh7.Name = "cbkCh7";
            this.cbkCh7.Ripple = true;
            this.cbkCh7.Size = new System.Drawing.Size(54, 30);
            this.cbkCh7.TabIndex = 0;
            this.cbkCh7.Text = "Ch7";
            this.cbkCh7.UseVisualStyleBackColor = true;
            // 
            // cbkCh14
            // 
            this.cbkCh14.AutoSize = true;
            this.cbkCh14.Depth = 0;
            this.cbkCh14.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh14.Location = new System.Drawing.Point(449, 91);
            this.cbkCh14.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh14.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh14.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh14.Name = "cbkCh14";
            this.cbkCh14.Ripple = true;
            this.cbkCh14.Size = new System.Drawing.Size(62, 30);
            this.cbkCh14.TabIndex = 0;
            this.cbkCh14.Text = "Ch14";
            this.cbkCh14.UseVisualStyleBackColor = true;
            // 
            // cbkCh6
            // 
            this.cbkCh6.AutoSize = true;
            this.cbkCh6.Depth = 0;
            this.cbkCh6.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh6.Location = new System.Drawing.Point(449, 61);
            this.cbkCh6.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh6.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh6.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh6.Name = "cbkCh6";
            this.cbkCh6.Ripple = true;
            this.cbkCh6.Size = new System.Drawing.Size(54, 30);
            this.cbkCh6.TabIndex = 0;
            this.cbkCh6.Text = "Ch6";
            this.cbkCh6.UseVisualStyleBackColor = true;
            // 
            // cbkCh13
            // 
            this.cbkCh13.AutoSize = true;
            this.cbkCh13.Depth = 0;
            this.cbkCh13.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh13.Location = new System.Drawing.Point(368, 91);
            this.cbkCh13.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh13.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh13.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh13.Name = "cbkCh13";
            this.cbkCh13.Ripple = true;
            this.cbkCh13.Size = new System.Drawing.Size(62, 30);
            this.cbkCh13.TabIndex = 0;
            this.cbkCh13.Text = "Ch13";
            this.cbkCh13.UseVisualStyleBackColor = true;
            // 
            // cbkCh5
            // 
            this.cbkCh5.AutoSize = true;
            this.cbkCh5.Depth = 0;
            this.cbkCh5.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh5.Location = new System.Drawing.Point(368, 61);
            this.cbkCh5.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh5.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh5.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh5.Name = "cbkCh5";
            this.cbkCh5.Ripple = true;
            this.cbkCh5.Size = new System.Drawing.Size(54, 30);
            this.cbkCh5.TabIndex = 0;
            this.cbkCh5.Text = "Ch5";
            this.cbkCh5.UseVisualStyleBackColor = true;
            // 
            // cbkCh12
            // 
            this.cbkCh12.AutoSize = true;
            this.cbkCh12.Depth = 0;
            this.cbkCh12.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh12.Location = new System.Drawing.Point(302, 91);
            this.cbkCh12.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh12.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh12.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh12.Name = "cbkCh12";
            this.cbkCh12.Ripple = true;
            this.cbkCh12.Size = new System.Drawing.Size(62, 30);
            this.cbkCh12.TabIndex = 0;
            this.cbkCh12.Text = "Ch12";
            this.cbkCh12.UseVisualStyleBackColor = true;
            // 
            // cbkCh4
            // 
            this.cbkCh4.AutoSize = true;
            this.cbkCh4.Depth = 0;
            this.cbkCh4.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh4.Location = new System.Drawing.Point(302, 61);
            this.cbkCh4.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh4.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh4.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh4.Name = "cbkCh4";
            this.cbkCh4.Ripple = true;
            this.cbkCh4.Size = new System.Drawing.Size(54, 30);
            this.cbkCh4.TabIndex = 0;
            this.cbkCh4.Text = "Ch4";
            this.cbkCh4.UseVisualStyleBackColor = true;
            // 
            // cbkCh11
            // 
            this.cbkCh11.AutoSize = true;
            this.cbkCh11.Depth = 0;
            this.cbkCh11.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh11.Location = new System.Drawing.Point(230, 91);
            this.cbkCh11.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh11.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh11.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh11.Name = "cbkCh11";
            this.cbkCh11.Ripple = true;
            this.cbkCh11.Size = new System.Drawing.Size(62, 30);
            this.cbkCh11.TabIndex = 0;
            this.cbkCh11.Text = "Ch11";
            this.cbkCh11.UseVisualStyleBackColor = true;
            // 
            // cbkCh3
            // 
            this.cbkCh3.AutoSize = true;
            this.cbkCh3.Depth = 0;
            this.cbkCh3.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh3.Location = new System.Drawing.Point(230, 61);
            this.cbkCh3.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh3.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh3.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh3.Name = "cbkCh3";
            this.cbkCh3.Ripple = true;
            this.cbkCh3.Size = new System.Drawing.Size(54, 30);
            this.cbkCh3.TabIndex = 0;
            this.cbkCh3.Text = "Ch3";
            this.cbkCh3.UseVisualStyleBackColor = true;
            // 
            // cbkCh10
            // 
            this.cbkCh10.AutoSize = true;
            this.cbkCh10.Depth = 0;
            this.cbkCh10.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh10.Location = new System.Drawing.Point(156, 91);
            this.cbkCh10.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh10.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh10.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh10.Name = "cbkCh10";
            this.cbkCh10.Ripple = true;
            this.cbkCh10.Size = new System.Drawing.Size(62, 30);
            this.cbkCh10.TabIndex = 0;
            this.cbkCh10.Text = "Ch10";
            this.cbkCh10.UseVisualStyleBackColor = true;
            // 
            // cbkCh9
            // 
            this.cbkCh9.AutoSize = true;
            this.cbkCh9.Depth = 0;
            this.cbkCh9.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh9.Location = new System.Drawing.Point(77, 91);
            this.cbkCh9.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh9.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh9.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh9.Name = "cbkCh9";
            this.cbkCh9.Ripple = true;
            this.cbkCh9.Size = new System.Drawing.Size(54, 30);
            this.cbkCh9.TabIndex = 0;
            this.cbkCh9.Text = "Ch9";
            this.cbkCh9.UseVisualStyleBackColor = true;
            // 
            // cbkCh2
            // 
            this.cbkCh2.AutoSize = true;
            this.cbkCh2.Depth = 0;
            this.cbkCh2.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh2.Location = new System.Drawing.Point(156, 61);
            this.cbkCh2.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh2.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh2.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh2.Name = "cbkCh2";
            this.cbkCh2.Ripple = true;
            this.cbkCh2.Size = new System.Drawing.Size(54, 30);
            this.cbkCh2.TabIndex = 0;
            this.cbkCh2.Text = "Ch2";
            this.cbkCh2.UseVisualStyleBackColor = true;
            // 
            // cbkCh1
            // 
            this.cbkCh1.AutoSize = true;
            this.cbkCh1.Depth = 0;
            this.cbkCh1.Font = new System.Drawing.Font("Roboto", 10F);
            this.cbkCh1.Location = new System.Drawing.Point(77, 61);
            this.cbkCh1.Margin = new System.Windows.Forms.Padding(0);
            this.cbkCh1.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbkCh1.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbkCh1.Name = "cbkCh1";
            this.cbkCh1.Ripple = true;
            this.cbkCh1.Size = new System.Drawing.Size(54, 30);
            this.cbkCh1.TabIndex = 0;
            this.cbkCh1.Text = "Ch1";
            this.cbkCh1.UseVisualStyleBackColor = true;
            // 
            // cbkAlarmType
            // 
            this.cbkAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbkAlarmType.FormattingEnabled = true;
            this.cbkAlarmType.Location = new System.Drawing.Point(130, 18);
            this.cbkAlarmType.Name = "cbkAlarmType";
            this.cbkAlarmType.Size = new System.Drawing.Size(308, 20);
            this.cbkAlarmType.TabIndex = 1;
            this.cbkAlarmType.SelectedIndexChanged += new System.EventHandler(this.cbkAlarmType_SelectedIndexChanged);
            // 
            // lblAlarmType
            // 
            this.lblAlarmType.AutoSize = true;
            this.lblAlarmType.Location = new System.Drawing.Point(29, 21);
            this.lblAlarmType.Name = "lblAlarmType";
            this.lblAlarmType.Size = new System.Drawing.Size(53, 12);
            this.lblAlarmType.TabIndex = 0;
            this.lblAlarmType.Text = "报警类型";
            // 
            // UC_EventAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scPnlContain);
            this.Name = "UC_EventAlarm";
            this.Size = new System.Drawing.Size(1017, 733);
            this.Load += new System.EventHandler(this.UC_EventAlarm_Load);
            this.scPnlContain.Panel2.ResumeLayout(false);
            this.scPnlContain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scPnlContain)).EndInit();
            this.scPnlContain.ResumeLayout(false);
            this.grpEventTime.ResumeLayout(false);
            this.grpEventTime.PerformLayout();
            this.grpAlarmEvent.ResumeLayout(false);
            this.grpAlarmEvent.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer scPnlContain;
        private System.Windows.Forms.ComboBox cbkAlarmType;
        private System.Windows.Forms.Label lblAlarmType;
        private System.Windows.Forms.GroupBox grpAlarmEvent;
        private MaterialSkin.Controls.MaterialCheckBox cbkAudioAlarm;
        private MaterialSkin.Controls.MaterialCheckBox cbkVideoView;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh16;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh8;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh15;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh7;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh14;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh6;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh13;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh5;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh12;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh4;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh11;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh3;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh10;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh9;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh2;
        private MaterialSkin.Controls.MaterialCheckBox cbkCh1;
        private System.Windows.Forms.Button btnVieoFile;
        private System.Windows.Forms.Button btnTryTest;
        private System.Windows.Forms.ComboBox cbkSoundList;
        private System.Windows.Forms.Label lblSoundFile;
        private System.Windows.Forms.Label lblPlayCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPlayCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRecordTimes;
        private System.Windows.Forms.Label lblRecordTimes;
        private MaterialSkin.Controls.MaterialCheckBox cbkMapLock;
        private MaterialSkin.Controls.MaterialCheckBox cbkAramEvenRecord;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpEventTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEdnTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
    }
}
