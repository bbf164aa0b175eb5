/*
 * A user control for configuring, per device and alarm type, what the client does when that alarm
 * fires: open video channels, play a sound file a set number of times, record locally, lock the
 * map, all within a daily time window. On load it docks a channel-selection device tree in the
 * left panel, fills the alarm-type list from AlarmRes.RunConfig, the sound list from the AlarmWav
 * folder beside the executable, and the sixteen channel boxes. The right panel stays disabled
 * until a device node is clicked; that click stores the node, which UpdateView, LoadData4UI and
 * Save all read. Saving builds a fresh AlarmEventModel from the controls, replaces any stored
 * entry for the same device and alarm key in AlarmEvent.RunConfig, and persists the whole config.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using DevComponents.AdvTree;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Client.CommUI
{
    public partial class UC_EventAlarm : UserControl
    {

        /// <summary>
        /// Channel boxes in channel order; position i stands for the device's i-th channel, so
        /// InitChannleBox must add them Ch1 to Ch16.
        /// </summary>
        private List<MaterialSkin.Controls.MaterialCheckBox> CbkChannelList = new List<MaterialSkin.Controls.MaterialCheckBox>();
        /// <summary>
        /// Left-panel tree; its node clicks decide which device the right panel edits.
        /// </summary>
        private UC_DeviceTree ucDeviceTree = new UC_DeviceTree(); 
        public UC_EventAlarm()
        {
            InitializeComponent();
        }

        private void UC_EventAlarm_Load(object sender, EventArgs e)
        {
            // The tree type is set before the tree is added and shown.
            this.ucDeviceTree.bTreeType = TreeEx.TreeType.SelectChannel;
            this.scPnlContain.Panel1.Controls.Add(this.ucDeviceTree);
            this.ucDeviceTree.Dock = DockStyle.Fill;
            this.ucDeviceTree.OnNodeMouseClick += ucDeviceTree_OnNodeMouseClick;
            InitAlarmList();
            InitSoundList();
            InitChannleBox();
            // Disabled until a device node is picked, because UpdateView and Save dereference
            // oCureNodeModeEx.
            this.scPnlContain.Panel2.Enabled = false;
            initData();
            InitLanguage();
        }
        /// <summary>
        /// Replaces the designer's captions with texts looked up by key, so it runs last in Load.
        /// </summary>
        public void InitLanguage() 
        { 
            btnSave.Text= LanguageParse.GetContentByKey("39011");
            btnSaveAs.Text = LanguageParse.GetContentByKey("40114");
            lblAlarmType.Text = LanguageParse.GetContentByKey("34003");
            grpAlarmEvent.Text = LanguageParse.GetContentByKey("30003");
            cbkVideoView.Text = LanguageParse.GetContentByKey("30012");
            cbkAudioAlarm.Text = LanguageParse.GetContentByKey("30013");
            lblSoundFile.Text = LanguageParse.GetContentByKey("30010");
            btnTryTest.Text = LanguageParse.GetContentByKey("30024");
            btnVieoFile.Text = LanguageParse.GetContentByKey("39774");
            lblPlayCount.Text = LanguageParse.GetContentByKey("30009");
            cbkAramEvenRecord.Text = LanguageParse.GetContentByKey("30031");
            lblRecordTimes.Text = LanguageParse.GetContentByKey("30032");
            cbkMapLock.Text = LanguageParse.GetContentByKey("30007");
            grpEventTime.Text = LanguageParse.GetContentByKey("81014");
        }
        /// <summary>
        /// Resets the editable fields; the pickers show only the time of day, so the window becomes
        /// 00:00:00 to 23:59:59.
        /// </summary>
        private void initData()
        {

            cbkVideoView.Checked = false;
            cbkAudioAlarm.Checked = false;
            cbkAramEvenRecord.Checked = false;
            txtRecordTimes.Text = "300";
            dtpStartTime.Value = DateTime.Parse("2016-01-01");
            dtpEdnTime.Value = DateTime.Parse("2016-01-01 23:59:59");
        }
        /// <summary>
        /// Fills the alarm-type list from seven groups in a fixed order, skipping any null group or
        /// list; index 0 is the first item of the first non-empty group. Each item's Name is
        /// overwritten on the shared config object, not on a copy made here.
        /// </summary>
        private void InitAlarmList()
        {
            if (AlarmRes.RunConfig.oLocalAlarmList != null) 
            {
                if (AlarmRes.RunConfig.oLocalAlarmList.SpeedAlarm != null && AlarmRes.RunConfig.oLocalAlarmList.SpeedAlarm.AlarmModelList != null) 
                {
                    foreach (LocalAlarmModel item in AlarmRes.RunConfig.oLocalAlarmList.SpeedAlarm.AlarmModelList)
                    {
                        item.Name = AlarmRes.GetNameFromAlarmKey(item.AlarmKey);
                        cbkAlarmType.Items.Add(item);
                    }
                }

                if (AlarmRes.RunConfig.oLocalAlarmList.VideoAlarm != null && AlarmRes.RunConfig.oLocalAlarmList.VideoAlarm.AlarmModelList != null)
                {

                    foreach (LocalAlarmModel item in AlarmRes.RunConfig.oLocalAlarmList.VideoAlarm.AlarmModelList)
                    {
                        item.Name = AlarmRes.GetNameFromAlarmKey(item.AlarmKey);
                        cbkAlarmType.Items.Add(item);
                    }
                }
                if (AlarmRes.RunConfig.oLocalAlarmList.FaultAlarm != null && AlarmRes.RunConfig.oLocalAlarmList.FaultAlarm.AlarmModelList != null)
                {
                    foreach (LocalAlarmModel item in AlarmRes.RunConfig.oLocalAlarmList.FaultAlarm.AlarmModelList)
                    {
                        item.Name = AlarmRes.GetNameFromAlarmKey(item.AlarmKey);
                        cbkAlarmType.Items.Add(item);
                    }
                }
                if (AlarmRes.RunConfig.oLocalAlarmList.HDDAlarm != null && AlarmRes.RunConfig.oLocalAlarmList.HDDAlarm.AlarmModelList != null)
                {
                    foreach (LocalAlarmModel item in AlarmRes.RunConfig.oLocalAlarmList.HDDAlarm.AlarmModelList)
                    {
                        item.Name = AlarmRes.GetNameFromAlarmKey(item.AlarmKey);
                        cbkAlarmType.Items.Add(item);
                    }
                }
                if (AlarmRes.RunConfig.oLocalAlarmList.OptAlarm != null && AlarmRes.RunConfig.oLocalAlarmList.OptAlarm.AlarmModelList != null)
                {
                    foreach (LocalAlarmModel item in AlarmRes.RunConfig.oLocalAlarmList.OptAlarm.AlarmModelList)
                    {
                        item.Name = AlarmRes.GetNameFromAlarmKey(item.AlarmKey);
                        cbkAlarmType.Items.Add(item);
                    }
                }
                if (AlarmRes.RunConfig.oLocalAlarmList.DeviceOlineOfflieAlarm != null && AlarmRes.RunConfig.oLocalAlarmList.DeviceOlineOfflieAlarm.AlarmModelList != null)
                {
                    foreach (LocalAlarmModel item in AlarmRes.RunConfig.oLocalAlarmList.DeviceOlineOfflieAlarm.AlarmModelList)
                    {
                        item.Name = AlarmRes.GetNameFromAlarmKey(item.AlarmKey);
                        cbkAlarmType.Items.Add(item);
                    }
                }
                if (AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm!=null && AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm.AlarmModelList != null)
                {
                    foreach (LocalAlarmModel item in AlarmRes.RunConfig.oLocalAlarmList.OtherAlarm.AlarmModelList)
                    {
                        item.Name = AlarmRes.GetNameFromAlarmKey(item.AlarmKey);
                        cbkAlarmType.Items.Add(item);
                    }
                }
            }
        }
        private void InitSoundList() 
        {
            // Directory.GetFiles throws if the AlarmWav folder does not exist, so Load depends on
            // it being there.
            string[] SoundList = System.IO.Directory.GetFiles(System.Windows.Forms.Application.StartupPath + "\\AlarmWav");
            foreach (string item in SoundList)
            {
                addSoundFile(item);
            }
        }
        /// <summary>
        /// Wraps a path in a FileModel, lists it by file name and returns it so a caller can select
        /// the new entry.
        /// </summary>
        private FileModel addSoundFile(string filepath) 
        {
            System.IO.FileInfo fileinfo = new System.IO.FileInfo(filepath);
            FileModel file = new FileModel();
            file.FileName = fileinfo.Name;
            file.FilePath = filepath;
            cbkSoundList.Items.Add(file);
            return file;
        }
        private void InitChannleBox()
        {
            CbkChannelList.Add(cbkCh1);
            CbkChannelList.Add(cbkCh2);
            CbkChannelList.Add(cbkCh3);
            CbkChannelList.Add(cbkCh4);
            CbkChannelList.Add(cbkCh5);
            CbkChannelList.Add(cbkCh6);
            CbkChannelList.Add(cbkCh7);
            CbkChannelList.Add(cbkCh8);
            CbkChannelList.Add(cbkCh9);
            CbkChannelList.Add(cbkCh10);
            CbkChannelList.Add(cbkCh11);
            CbkChannelList.Add(cbkCh12);
            CbkChannelList.Add(cbkCh13);
            CbkChannelList.Add(cbkCh14);
            CbkChannelList.Add(cbkCh15);
            CbkChannelList.Add(cbkCh16);
        }

        /// <summary>
        /// Node from the latest tree click; also kept when it is not a device, in which case the
        /// panel is disabled.
        /// </summary>
        private NodeModeEx oCureNodeModeEx;
        /// <summary>
        /// Enables the panel only for device nodes; other nodes disable it and a null node changes
        /// nothing else.
        /// </summary>
        private void ucDeviceTree_OnNodeMouseClick(Node node, NodeModeEx oNodeModeEx)
        {
            this.oCureNodeModeEx = oNodeModeEx;
            if (this.oCureNodeModeEx != null)
            {
                if (this.oCureNodeModeEx.oNodeType == VideoEnum.NodeType.Device)
                {
                    this.scPnlContain.Panel2.Enabled = true;
                    // Setting index 0 raises SelectedIndexChanged and so UpdateView only when the
                    // index actually changes; the explicit call below covers a list already at 0.
                    cbkAlarmType.SelectedIndex = 0;
                    cbkSoundList.SelectedIndex = 0;
                    UpdateView();
                }
                else 
                { 
                    this.scPnlContain.Panel2.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Does nothing until an alarm type is selected. It first maps the channel boxes to the
        /// device's channels, then loads any stored entry for this device and alarm key.
        /// </summary>
        private void UpdateView() 
        {
            if (this.cbkAlarmType.SelectedItem != null) 
            {
                // Example: a device with 4 channels enables boxes 0 to 3, tagging each with its
                // ChannelNum, and disables boxes 4 to 15; channels past the sixteenth get no box.
                int ch = this.oCureNodeModeEx.oDvsModel.DeviceInfoModelList.Count();
                for (int i = 0; i < this.CbkChannelList.Count; i++)
                {
                    // Every box starts unchecked, so only channels listed in a stored entry end up
                    // checked.
                    this.CbkChannelList[i].Checked = false;
                    if (i < ch)
                    {
                        this.CbkChannelList[i].Enabled = true;
                        this.CbkChannelList[i].Tag = this.oCureNodeModeEx.oDvsModel.DeviceInfoModelList[i].ChannelNum;
                    }
                    else
                    {
                        this.CbkChannelList[i].Enabled = false;
                    }
                }
                LocalAlarmModel oLocalAlarmModel = this.cbkAlarmType.SelectedItem as LocalAlarmModel;
                if (oLocalAlarmModel != null && AlarmEvent.RunConfig.AlarmEventList != null)
                {
                    // Matches on device ID and alarm key; only the first match is loaded. With no
                    // match, fields other than the channel boxes keep what they currently show.
                    IEnumerable<AlarmEventModel> AlarmEventModelList = from m in AlarmEvent.RunConfig.AlarmEventList where m.DeviceId == this.oCureNodeModeEx.oDvsModel.szIDNO && m.AlarmTypeKey == oLocalAlarmModel.AlarmKey select m;
                    if (AlarmEventModelList != null && AlarmEventModelList.Count() > 0) 
                    {
                        AlarmEventModel oAlarmEventModel = AlarmEventModelList.First();
                        LoadData4UI(oAlarmEventModel);
                    }

                }
            }


        }
        /// <summary>
        /// Copies a stored entry into the controls. Each sub-event is applied only when present, so
        /// a null part leaves its controls unchanged.
        /// </summary>
        private void LoadData4UI(AlarmEventModel model) 
        {
            if (model.oVideoEvent != null) 
            {
                this.cbkVideoView.Checked = model.oVideoEvent.Enable;
                if (model.oVideoEvent.OpenVideoList != null) 
                {
                    foreach (string ChannelId in model.oVideoEvent.OpenVideoList)
                    {
                        // Channels are matched by comparing each box's Tag text with the stored
                        // channel ID string; the first matching box is checked.
                        IEnumerable<MaterialSkin.Controls.MaterialCheckBox> checkboxs = from m in this.CbkChannelList where m.Tag != null && m.Tag.ToString() == ChannelId select m;
                        if (checkboxs != null && checkboxs.Count() > 0) 
                        {
                            checkboxs.First().Checked = true;
                        }
                    }
                }
            }
            if (model.oSoundEvent != null)
            {
                this.cbkAudioAlarm.Checked = model.oSoundEvent.Enable;
                this.txtPlayCount.Text = model.oSoundEvent.PlaySoundCount.ToString();
                // The stored sound is selected only if the file still exists and its path equals a
                // listed path exactly (case-sensitive); otherwise the current selection stays.
                if (System.IO.File.Exists(model.oSoundEvent.AlarmSoundFilePath)) 
                {
                    foreach (FileModel item in this.cbkSoundList.Items)
                    {
                        if (item.FilePath == model.oSoundEvent.AlarmSoundFilePath) 
                        {
                            this.cbkSoundList.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
            if (model.oLocalRecordEvent != null)
            {
                this.cbkAramEvenRecord.Checked = model.oLocalRecordEvent.Enable;
                this.txtRecordTimes.Text = model.oLocalRecordEvent.RecordTimeSec.ToString();
            }
            this.cbkMapLock.Checked = model.LockMap;
            this.dtpStartTime.Value = model.StartTime;
            this.dtpEdnTime.Value = model.EndTime;
        }
        /// <summary>
        /// Plays the selected sound once for preview, only if it is a FileModel whose file exists.
        /// </summary>
        private void btnTryTest_Click(object sender, EventArgs e)
        {
            if (this.cbkSoundList.SelectedItem != null) 
            {
                FileModel file = this.cbkSoundList.SelectedItem as FileModel;
                if (file != null && System.IO.File.Exists(file.FilePath)) 
                {
                    WavFilePlay wav = new WavFilePlay(file.FilePath);
                    wav.StartPlay();
                }
            }
                
        }

        /// <summary>
        /// The chosen file is copied into AlarmWav, overwriting a file of the same name, unless it
        /// already lies there. It is then added and selected. If that name is already listed, a
        /// second entry appears.
        /// </summary>
        private void btnVieoFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            // The filter caption comes from the language table; only .wav files are offered.
            openFileDlg.Filter= LanguageParse.GetContentByKey("30010") + "(*.wav)|*.wav";
            if (openFileDlg.ShowDialog() == DialogResult.OK) 
            {
                string SourecFilePath = openFileDlg.FileName;
                System.IO.FileInfo fileinfo = new System.IO.FileInfo(SourecFilePath);
                string DestFilePath = System.Windows.Forms.Application.StartupPath + "\\AlarmWav\\" + fileinfo.Name;
                // Full paths are compared case-insensitively because copying a file onto itself
                // would fail; a file already in AlarmWav is used where it is.
                if (!string.Equals(System.IO.Path.GetFullPath(SourecFilePath), System.IO.Path.GetFullPath(DestFilePath), StringComparison.OrdinalIgnoreCase))
                {
                    System.IO.File.Copy(SourecFilePath, DestFilePath, true);
                }
                FileModel file = addSoundFile(DestFilePath);
                this.cbkSoundList.SelectedItem = file;
            }
        }
        /// <summary>
        /// Saves for the device last clicked in the tree and confirms only on success; SaveData
        /// shows its own message on failure.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveData(this.oCureNodeModeEx.oDvsModel.szIDNO,false)) 
            {
                MessageBox.Show(LanguageParse.GetContentByKey("10010"));
            }
                    
        }

        /// <summary>
        /// Validates the inputs, builds a complete new entry from the controls for DeviceId and
        /// stores it; returns false, after a message and focusing the bad field, when a check
        /// fails.
        /// </summary>
        bool SaveData(string DeviceId,bool isDefault) 
        { 
            int playcount=0;
            // Text that does not parse leaves 0, so "abc", "0" and "11" are all rejected; only 1
            // to 10 passes.
            int.TryParse(this.txtPlayCount.Text, out playcount);
            if (playcount <=0 || playcount > 10) 
            {
                MessageBox.Show(LanguageParse.GetContentByKey("30021"));
                this.txtPlayCount.Focus();
                return false;
            }
            int recordtimes=0;
            // Only values of 0 or less are rejected here; the message is filled with 30 and 1800
            // by replacing %1 and %2.
            int.TryParse(this.txtRecordTimes.Text, out recordtimes);
            if (recordtimes <= 0)
            {
                MessageBox.Show(LanguageParse.GetContentByKey("30033").Replace("%1", "30").Replace("%2", "1800"));
                this.txtRecordTimes.Focus();
                return false;
            }
            string AlarmTypeKey="";
            LocalAlarmModel oLocalAlarmModel = this.cbkAlarmType.SelectedItem as LocalAlarmModel;
            if (oLocalAlarmModel == null)
            {
                MessageBox.Show(LanguageParse.GetContentByKey("30053"));
                this.cbkAlarmType.Focus();
                return false;
            }
            else 
            { 
                AlarmTypeKey = oLocalAlarmModel.AlarmKey;
            }

            AlarmEventModel oAlarmEventModel = new AlarmEventModel();
            oAlarmEventModel.AlarmTypeKey = AlarmTypeKey;
            oAlarmEventModel.DeviceId = DeviceId;
            oAlarmEventModel.IsDefault = isDefault;
            
            oAlarmEventModel.oVideoEvent = new VideoEvent();
            oAlarmEventModel.oVideoEvent.Enable = this.cbkVideoView.Checked;
            oAlarmEventModel.oVideoEvent.OpenVideoList = new List<string>();
            // Collects the tags of checked boxes; boxes without a tag or with empty tag text are
            // skipped.
            foreach (MaterialSkin.Controls.MaterialCheckBox item in this.CbkChannelList)
            {
                if (item.Checked && item.Tag != null && item.Tag.ToString() != "") 
                {
                    oAlarmEventModel.oVideoEvent.OpenVideoList.Add(item.Tag.ToString());
                }
            }
            oAlarmEventModel.oSoundEvent = new SoundEvent();
            oAlarmEventModel.oSoundEvent.Enable = this.cbkAudioAlarm.Checked;
            // The play count was already checked above, so this parse gives that same 1 to 10
            // value.
            int tmpint = 0;
            if (!int.TryParse(this.txtPlayCount.Text, out tmpint)) 
            {
                //默认播放1次
                tmpint = 1;
            }
            oAlarmEventModel.oSoundEvent.PlaySoundCount = tmpint;
            string filepath="";
            // With no sound selected the path is stored as an empty string.
            FileModel file = this.cbkSoundList.SelectedItem as FileModel;
            if (file != null)
            {
                filepath= file.FilePath;
            }
            oAlarmEventModel.oSoundEvent.AlarmSoundFilePath = filepath;
            oAlarmEventModel.oLocalRecordEvent = new LocalRecordEvent();
            oAlarmEventModel.oLocalRecordEvent.Enable = this.cbkAramEvenRecord.Checked;
            oAlarmEventModel.oLocalRecordEvent.RecordTimeSec = recordtimes;
            oAlarmEventModel.LockMap = this.cbkMapLock.Checked;
            // Only the time part of these values is shown and edited.
            oAlarmEventModel.StartTime = this.dtpStartTime.Value;
            oAlarmEventModel.EndTime = this.dtpEdnTime.Value;


            // Replace-or-add: the first stored entry with the same device and alarm key is removed
            // and the new one appended, so saving twice leaves one entry. This relies on
            // AlarmEventList being non-null.
            IEnumerable<AlarmEventModel> Models = from m in AlarmEvent.RunConfig.AlarmEventList where m.DeviceId == DeviceId && m.AlarmTypeKey == AlarmTypeKey select m;
            if (Models != null && Models.Count() > 0)
            {
                AlarmEventModel oModel = Models.First();
                AlarmEvent.RunConfig.AlarmEventList.Remove(oModel);
            }
            AlarmEvent.RunConfig.AlarmEventList.Add(oAlarmEventModel);
            // Persists the whole RunConfig after each single save, so a multi-device save writes
            // it once per device.
            AlarmEvent.UpdateLocalParaObject(AlarmEvent.RunConfig);
            return true;

        }

        /// <summary>
        /// Applies the current settings to every device chosen in a broadcast-type selection
        /// dialog, calling SaveData once per device.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            frmSelectDevice frmTip = new frmSelectDevice(TreeEx.TreeType.Broadcast);
            frmTip.ShowDialog(this);
            if (frmTip.isOk)
            {
                bool isOK = false;
                foreach (NodeModeEx mode in frmTip.NodeModeExList)
                {
                    // All devices share the same control values, so a validation failure stops on
                    // the first device and nothing is saved.
                    isOK = SaveData(mode.oDvsModel.szIDNO, false);
                    if (!isOK)
                    {
                        break;
                    }
                }
                // An empty selection leaves isOK false, so no confirmation appears.
                if (isOK)
                {
                    MessageBox.Show(LanguageParse.GetContentByKey("10010"));
                }
            }

        }




        /// <summary>
        /// Reloads the panel for the newly chosen alarm type; reachable only while the panel is
        /// enabled or from the device click handler, so a node is set.
        /// </summary>
        private void cbkAlarmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// Sound-list entry; ToString makes the list show the file name while FilePath holds the
        /// full path used for matching and playback.
        /// </summary>
        private class FileModel
        {
            public string FileName { get; set; }
            public string FilePath { get; set; }

            public override string ToString()
            {
                return FileName;
            }
        }
    }
}
