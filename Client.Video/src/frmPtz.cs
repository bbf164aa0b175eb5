/*
 * Drives a pan-tilt-zoom camera from a small always-on-top panel. Each command control ends in
 * SendPtzModel. That method packs the command, the current node's device ID, channel and server
 * code, and either the speed slider or the preset number into a PtzModel. It then hands the model
 * to DataAccess.INetClient as a ptzCtrl message. Direction, zoom, light-zoom, focus and iris
 * controls send their command on mouse down and a stop on mouse up, while the scan and preset
 * buttons send one command per click. Assigning curNodeModeEx retitles the form and shows or hides
 * the light rows through InitLightUi. The two light switches turn each other off, guarded by
 * isOtherEvent.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.Devices.Interface;
using Client.Video.Properties;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WinForm.UI.Forms;

namespace Client.Video
{
	/// <summary>
	/// BaseForm supplies TitleBackColor and IsShadow, which this form sets but does not define.
	/// </summary>
	public class frmPtz : BaseForm
	{
		/// <summary>
		/// Public and not read anywhere in this form; it starts false before the first Load.
		/// </summary>
		public bool isClose = false;

		/// <summary>
		/// Backing field for curNodeModeEx. SendPtzModel and InitLightUi read it afresh on every
		/// call, so a newly assigned node governs the very next command.
		/// </summary>
		private NodeModeEx _curNodeModeEx;

		private IContainer components;

		private global::WinForm.UI.Controls.CirclePictureBox picUp;

		private global::WinForm.UI.Controls.CirclePictureBox picRight;

		private global::WinForm.UI.Controls.CirclePictureBox picLeft;

		private global::WinForm.UI.Controls.CirclePictureBox picDown;

		private PictureBox picMore;

		private Panel panel1;

		private global::WinForm.UI.Controls.CirclePictureBox picLeftUp;

		private global::WinForm.UI.Controls.CirclePictureBox picRightUp;

		private global::WinForm.UI.Controls.CirclePictureBox picRightDown;

		private global::WinForm.UI.Controls.CirclePictureBox picLeftDown;

		private PanelEx pnlxSpeed;

		private PanelEx panelEx1;

		private PanelEx panelEx2;

		private PanelEx panelEx3;

		private LabelX lblIRTitle;

		private LabelX lblLightingTitle;

		private global::CxFlatUI.CxFlatSliderBar fsbSpeed;

		private LabelX lblPtzSpeed;

		private global::CxFlatUI.CxFlatSwitch btnLighting;

		private global::CxFlatUI.CxFlatSwitch cfsIR;

		private LabelX lblFloodlightTitle;

		private PanelEx pnlLighting;

		private PanelEx pnlLightOffOn;

		private PanelEx pnlSpeed;

		private LabelX lblZoomIn;

		private LabelX lblZoomOut;

		private Panel panel5;

		private LabelX lblApertureZoomIn;

		private LabelX lblApertureZoomOut;

		private LabelX lblApertureTitle;

		private Panel panel4;

		private LabelX lblFocusingZoomIn;

		private LabelX lblFocusingZoomOUt;

		private LabelX lblZoomTitle;

		private Panel panel3;

		private LabelX lblFloodlightZoomIn;

		private LabelX lblFloodlightZoomOut;

		private LabelX lblCameraZoom;

		private Panel panel2;

		private LabelX lblPreSetTitle;

		private PictureBox picPreGo;

		private PictureBox picPreSet;

		/// <summary>
		/// Selects which device and channel the panel drives. Setting it to null makes SendPtzModel
		/// send nothing until a node with a device model is assigned.
		/// </summary>
		public Client.Comm.Model.NodeModeEx curNodeModeEx
		{
			get
			{
				return this._curNodeModeEx;
			}
			set
			{
				// Assigning the same reference again returns early, so InitLightUi is not re-run
				// and the form height is not adjusted twice.
				if (this._curNodeModeEx == value)
				{
					return;
				}
				this._curNodeModeEx = value;
				// The title and light panels refresh only when both the device model and the
				// device info are present. Otherwise the new node is stored, but the title and
				// panels still show the previous device.
				if (this._curNodeModeEx != null && this._curNodeModeEx.oDvsModel != null && this._curNodeModeEx.oDeviceInfoModel != null)
				{
					// The lambda reads the field rather than a copy taken here, so it acts on
					// whichever node is current when it runs.
					Client.Comm.UISync.Execute(() =>
					{
						// For example, AvName Cam1 and szName Srv produce the title Cam1[Srv].
						this.Text = this._curNodeModeEx.oDeviceInfoModel.AvName + "[" + this._curNodeModeEx.oDvsModel.szName + "]";
						this.InitLightUi();
					});
				}
			}
		}

		/// <summary>
		/// Empty until Load sets it to the images\ptz folder under the startup path, ending in a
		/// backslash.
		/// </summary>
		private string basePath = "";

		/// <summary>
		/// Starts true so the first user toggle of either switch is handled. Each switch handler
		/// sets it back to true after its own programmatic change to the other switch.
		/// </summary>
		private bool isOtherEvent = true;

		/// <summary>
		/// Preset number box, limited by the designer to 0 through 255 and fed into param1 for
		/// preset commands.
		/// </summary>
		private IntegerInput txtPreValue;

		/// <summary>
		/// InitializeComponent must run first, since InitLanguage writes to labels it creates. The
		/// configured banner color then replaces the designer's BackColor and TitleBackColor.
		/// </summary>
		public frmPtz()
		{
			this.InitializeComponent();
			// FromHtml parses an HTML-style color; for example #1A2864 gives RGB 26, 40, 100.
			Color uiBackColor = ColorTranslator.FromHtml(Client.Comm.LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
			this.BackColor = uiBackColor;
			this.TitleBackColor = uiBackColor;
			this.InitLanguage();
		}

		/// <summary>
		/// Can be called again after construction. Each call puts back the localized title,
		/// replacing any device title the curNodeModeEx setter wrote.
		/// </summary>
		public void InitLanguage()
		{
			// The localized title stays until a node with device info is assigned. The
			// curNodeModeEx setter then replaces it with the device and server names.
			this.Text = LanguageParse.GetContentByKey("33102");
			// The designer's default label texts show only until these lookups replace them.
			this.lblPtzSpeed.Text = LanguageParse.GetContentByKey("96190");
			this.lblLightingTitle.Text = LanguageParse.GetContentByKey("96191");
			this.lblIRTitle.Text = LanguageParse.GetContentByKey("96192");
			this.lblFloodlightTitle.Text = LanguageParse.GetContentByKey("96193");
			this.lblCameraZoom.Text = LanguageParse.GetContentByKey("96194");
			this.lblPreSetTitle.Text = LanguageParse.GetContentByKey("96195");
			this.lblZoomTitle.Text = LanguageParse.GetContentByKey("96197");
			this.lblApertureTitle.Text = LanguageParse.GetContentByKey("37030");
		}

		/// <summary>
		/// Runs when the form is first shown, after the constructor and after any curNodeModeEx
		/// assignment made before showing.
		/// </summary>
		private void frmPtz_Load(object sender, EventArgs e)
		{
			this.basePath = Application.StartupPath + "\\images\\ptz\\";
			string icoPath = Application.StartupPath + "\\logo.ico";
			// The icon is loaded only if the file exists; otherwise the form's icon stays as it
			// is.
			if (File.Exists(icoPath))
			{
				this.Icon = new Icon(icoPath);
			}
			// Load runs after the constructor, so this fixed color replaces the configured
			// BackColor. TitleBackColor keeps the configured value.
			this.BackColor = Color.FromArgb(109, 122, 156);
			// Repeats the light-row pass here so the rows also match a node assigned before the
			// form was loaded.
			this.InitLightUi();
			// isClose is cleared again on each load and set in FormClosing, so callers can see
			// whether the panel is currently shut.
			this.isClose = false;
			this.InitIco();
			// The preset number starts at 0 on every load.
			this.txtPreValue.Value = 0;
		}

		/// <summary>
		/// Shows or hides the two light panels to match the device's EnableLight flag, and resizes
		/// the form by their heights. Each panel is 38 px, so enabling light grows Height by 76 and
		/// disabling shrinks it by the same amount. The Visible checks keep repeated calls from
		/// piling up height. If Props is null, nothing changes.
		/// </summary>
		private void InitLightUi()
		{
			// A null node or device model is treated the same as null Props: both light rows keep
			// their current visibility.
			if (this.curNodeModeEx != null && this.curNodeModeEx.oDvsModel != null && this.curNodeModeEx.oDvsModel.Props != null)
			{
				if (this.curNodeModeEx.oDvsModel.Props.EnableLight)
				{
					// Only pnlLighting's visibility is tested here, so the two panels are assumed
					// to be shown and hidden together.
					if (!this.pnlLighting.Visible)
					{
						this.pnlLightOffOn.Visible = true;
						// Growing Height by each panel's height keeps the top of the bottom-docked
						// stack where it was, so the new rows do not push up into the direction
						// pad.
						base.Height += this.pnlLightOffOn.Height;
						this.pnlLighting.Visible = true;
						base.Height += this.pnlLighting.Height;
						// The lighting zoom row stays usable only while the white-light switch is
						// on.
						this.pnlLighting.Enabled = this.btnLighting.Checked;
					}
				}
				else
				{
					if (this.pnlLightOffOn.Visible)
					{
						// Shrinking by the same 38 px per hidden row keeps the remaining rows
						// under the direction pad rather than leaving empty space above them.
						base.Height -= this.pnlLightOffOn.Height;
						this.pnlLightOffOn.Visible = false;
					}
					if (this.pnlLighting.Visible)
					{
						base.Height -= this.pnlLighting.Height;
						this.pnlLighting.Visible = false;
					}
				}
			}
		}

		private void InitIco()
		{
		}

		/// <summary>
		/// Close raises FormClosing, which marks isClose.
		/// </summary>
		private void fButton1_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void frmPtz_Activated(object sender, EventArgs e)
		{
			// Activating a minimized panel restores it to normal size.
			if (base.WindowState == FormWindowState.Minimized)
			{
				base.WindowState = FormWindowState.Normal;
			}
		}

		private void frmPtz_Deactivate(object sender, EventArgs e)
		{
		}

		private void picUp_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each direction button sends its move on press and PTZ_CTRL_STOP on release. Without the
		/// MouseUp handler the camera would keep moving after the button is let go.
		/// </summary>
		private void picUp_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_TILT_UP);
		}

		/// <summary>
		/// Hovering swaps in the _on image and leaving restores the _nomal one; every direction
		/// button and the scan button repeat this pair.
		/// </summary>
		private void picUp_MouseEnter(object sender, EventArgs e)
		{
			this.picUp.BackgroundImage = Resources.up_on;
		}

		private void picUp_MouseLeave(object sender, EventArgs e)
		{
			this.picUp.BackgroundImage = Resources.up_nomal;
		}

		private void picUp_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		private void picDown_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_TILT_DOWN);
		}

		private void picDown_MouseEnter(object sender, EventArgs e)
		{
			this.picDown.BackgroundImage = Resources.down_on;
		}

		private void picDown_MouseLeave(object sender, EventArgs e)
		{
			this.picDown.BackgroundImage = Resources.down_nomal;
		}

		private void picDown_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		/// <summary>
		/// Diagonals send one combined command, LEFT_DOWN here, rather than a pan followed by a
		/// tilt.
		/// </summary>
		private void picLeftDown_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_LEFT_DOWN);
		}

		private void picLeftDown_MouseEnter(object sender, EventArgs e)
		{
			this.picLeftDown.BackgroundImage = Resources.leftdown_on;
		}

		private void picLeftDown_MouseLeave(object sender, EventArgs e)
		{
			this.picLeftDown.BackgroundImage = Resources.leftdown_nomal;
		}

		private void picLeftDown_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		/// <summary>
		/// Horizontal moves use PAN commands and vertical ones use TILT commands.
		/// </summary>
		private void picLeft_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_PAN_LEFT);
		}

		private void picLeft_MouseEnter(object sender, EventArgs e)
		{
			this.picLeft.BackgroundImage = Resources.left_on;
		}

		private void picLeft_MouseLeave(object sender, EventArgs e)
		{
			this.picLeft.BackgroundImage = Resources.left_nomal;
		}

		private void picLeft_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		private void picLeftUp_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_LEFT_UP);
		}

		private void picLeftUp_MouseEnter(object sender, EventArgs e)
		{
			this.picLeftUp.BackgroundImage = Resources.leftup_on;
		}

		private void picLeftUp_MouseLeave(object sender, EventArgs e)
		{
			this.picLeftUp.BackgroundImage = Resources.leftup_nomal;
		}

		private void picLeftUp_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		private void picRight_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_PAN_RIGHT);
		}

		private void picRight_MouseEnter(object sender, EventArgs e)
		{
			this.picRight.BackgroundImage = Resources.right_on;
		}

		private void picRight_MouseLeave(object sender, EventArgs e)
		{
			this.picRight.BackgroundImage = Resources.right_nomal;
		}

		private void picRight_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		private void picRightUp_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_RIGHT_UP);
		}

		private void picRightUp_MouseEnter(object sender, EventArgs e)
		{
			this.picRightUp.BackgroundImage = Resources.rightup_on;
		}

		private void picRightUp_MouseLeave(object sender, EventArgs e)
		{
			this.picRightUp.BackgroundImage = Resources.rightup_nomal;
		}

		private void picRightUp_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		private void picRightDown_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_RIGHT_DOWN);
		}

		private void picRightDown_MouseEnter(object sender, EventArgs e)
		{
			this.picRightDown.BackgroundImage = Resources.rightdown_on;
		}

		private void picRightDown_MouseLeave(object sender, EventArgs e)
		{
			this.picRightDown.BackgroundImage = Resources.rightdown_nomal;
		}

		private void picRightDown_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		/// <summary>
		/// Builds one control message for the current node and sends it. Nothing is sent when there
		/// is no node, no device model or no network client.
		/// </summary>
		private void SendPtzModel(PtzCtrlCmd PtzCtrlCmd)
		{
			// A missing device model stops everything, but missing device info only leaves channel
			// set to the device ID.
			if (this.curNodeModeEx != null && this.curNodeModeEx.oDvsModel != null)
			{
				PtzModel oModel = new PtzModel();
				oModel.ptzType = PtzCtrlCmd;
				oModel.devId = this.curNodeModeEx.oDvsModel.szIDNO;
				// channel starts as the device ID and is replaced by ChannelNum whenever device
				// info exists.
				oModel.channel = this.curNodeModeEx.oDvsModel.szIDNO;
				oModel.serverId = this.curNodeModeEx.oDvsModel.ServerCode;
				if (this.curNodeModeEx.oDeviceInfoModel != null)
				{
					oModel.channel = this.curNodeModeEx.oDeviceInfoModel.ChannelNum;
				}
				// param1 carries the slider speed, 0 to 255, starting at 128. For preset commands
				// it carries the preset number from txtPreValue instead, also 0 to 255.
				oModel.param1 = this.fsbSpeed.Value;
				// Example: with the slider at 128 and the preset box at 5, PTZ_CTRL_PAN_LEFT
				// carries 128 and GOTO_PRESET carries 5. Stop commands also carry the slider
				// value.
				if (PtzCtrlCmd == PtzCtrlCmd.GOTO_PRESET || PtzCtrlCmd == PtzCtrlCmd.SET_PRESET || PtzCtrlCmd == PtzCtrlCmd.CLE_PRESET)
				{
					oModel.param1 = this.txtPreValue.Value;
				}
				// With no network client the built model is dropped and no error is raised.
				if (DataAccess.INetClient != null)
				{
					// The message goes out under the name ptzCtrl. Any return value is ignored, so
					// a failed send is not reported here.
					DataAccess.INetClient.SendMsg2Server("", "ptzCtrl", oModel, 0);
				}
			}
		}

		private void frmPtz_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.isClose = true;
		}

		/// <summary>
		/// Hover darkens the label text to 84,104,146 and leaving sets it back to white; the other
		/// lens labels darken the same way on hover.
		/// </summary>
		private void lblZoomOut_MouseEnter(object sender, EventArgs e)
		{
			this.lblZoomOut.ForeColor = Color.FromArgb(84, 104, 146);
		}

		/// <summary>
		/// The "+" label, lblZoomOut, sends ZOOM_IN, and the "-" label, lblZoomIn, sends ZOOM_OUT.
		/// The same crossing of names holds for the light-zoom, focus and iris labels below.
		/// </summary>
		private void lblZoomOut_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.ZOOM_IN);
		}

		private void lblZoomOut_MouseLeave(object sender, EventArgs e)
		{
			this.lblZoomOut.ForeColor = Color.FromArgb(255, 255, 255);
		}

		/// <summary>
		/// The camera zoom labels stop with the general PTZ_CTRL_STOP, unlike the light zoom
		/// labels.
		/// </summary>
		private void lblZoomOut_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		private void lblZoomIn_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.ZOOM_OUT);
		}

		private void lblZoomIn_MouseEnter(object sender, EventArgs e)
		{
			this.lblZoomIn.ForeColor = Color.FromArgb(84, 104, 146);
		}

		private void lblZoomIn_MouseLeave(object sender, EventArgs e)
		{
			this.lblZoomIn.ForeColor = Color.FromArgb(255, 255, 255);
		}

		private void lblZoomIn_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		private void lblFloodlightZoomOut_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.LIGHT_ZOOM_IN);
		}

		private void lblFloodlightZoomOut_MouseEnter(object sender, EventArgs e)
		{
			this.lblFloodlightZoomOut.ForeColor = Color.FromArgb(84, 104, 146);
		}

		private void lblFloodlightZoomOut_MouseLeave(object sender, EventArgs e)
		{
			this.lblFloodlightZoomOut.ForeColor = Color.FromArgb(255, 235, 255);
		}

		/// <summary>
		/// Light zoom is stopped with LIGHT_STOP, not PTZ_CTRL_STOP.
		/// </summary>
		private void lblFloodlightZoomOut_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.LIGHT_STOP);
		}

		private void lblFloodlightZoomIn_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.LIGHT_ZOOM_OUT);
		}

		private void lblFloodlightZoomIn_MouseEnter(object sender, EventArgs e)
		{
			this.lblFloodlightZoomIn.ForeColor = Color.FromArgb(84, 104, 146);
		}

		private void lblFloodlightZoomIn_MouseLeave(object sender, EventArgs e)
		{
			this.lblFloodlightZoomIn.ForeColor = Color.FromArgb(255, 235, 255);
		}

		private void lblFloodlightZoomIn_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.LIGHT_STOP);
		}

		/// <summary>
		/// For focus, the + label sends FOCUS_FAR and the - label sends FOCUS_NEAR; release sends
		/// PTZ_CTRL_STOP.
		/// </summary>
		private void lblFocusingZoomOUt_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.FOCUS_FAR);
		}

		private void lblFocusingZoomOUt_MouseEnter(object sender, EventArgs e)
		{
			this.lblFocusingZoomOUt.ForeColor = Color.FromArgb(84, 104, 146);
		}

		private void lblFocusingZoomOUt_MouseLeave(object sender, EventArgs e)
		{
			this.lblFocusingZoomOUt.ForeColor = Color.FromArgb(255, 235, 255);
		}

		private void lblFocusingZoomOUt_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		private void lblFocusingZoomIn_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.FOCUS_NEAR);
		}

		private void lblFocusingZoomIn_MouseEnter(object sender, EventArgs e)
		{
			this.lblFocusingZoomIn.ForeColor = Color.FromArgb(84, 104, 146);
		}

		private void lblFocusingZoomIn_MouseLeave(object sender, EventArgs e)
		{
			this.lblFocusingZoomIn.ForeColor = Color.FromArgb(255, 235, 255);
		}

		private void lblFocusingZoomIn_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		/// <summary>
		/// For the iris, the + label sends IRIS_OPEN and the - label sends IRIS_CLOSE; release
		/// sends PTZ_CTRL_STOP.
		/// </summary>
		private void lblApertureZoomOut_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.IRIS_OPEN);
		}

		private void lblApertureZoomOut_MouseEnter(object sender, EventArgs e)
		{
			this.lblApertureZoomOut.ForeColor = Color.FromArgb(84, 104, 146);
		}

		private void lblApertureZoomOut_MouseLeave(object sender, EventArgs e)
		{
			this.lblApertureZoomOut.ForeColor = Color.FromArgb(255, 235, 255);
		}

		private void lblApertureZoomOut_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		private void lblApertureZoomIn_MouseDown(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.IRIS_CLOSE);
		}

		private void lblApertureZoomIn_MouseEnter(object sender, EventArgs e)
		{
			this.lblApertureZoomIn.ForeColor = Color.FromArgb(84, 104, 146);
		}

		private void lblApertureZoomIn_MouseLeave(object sender, EventArgs e)
		{
			this.lblApertureZoomIn.ForeColor = Color.FromArgb(255, 235, 255);
		}

		private void lblApertureZoomIn_MouseUp(object sender, MouseEventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.PTZ_CTRL_STOP);
		}

		/// <summary>
		/// This is a single click command with no matching stop on release.
		/// </summary>
		private void picMore_Click(object sender, EventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.AXIS_SCAN_START);
		}

		private void picMore_MouseEnter(object sender, EventArgs e)
		{
			this.picMore.BackgroundImage = Resources.auto_on;
		}

		private void picMore_MouseLeave(object sender, EventArgs e)
		{
			this.picMore.BackgroundImage = Resources.auto_nomal;
		}

		/// <summary>
		/// SendPtzModel reads the preset number from txtPreValue, so whatever the box holds at
		/// click time is sent.
		/// </summary>
		private void picPreGo_Click(object sender, EventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.GOTO_PRESET);
		}

		private void picPreGo_MouseEnter(object sender, EventArgs e)
		{
			this.picPreGo.BackgroundImage = Resources.presetGO_on;
		}

		private void picPreGo_MouseLeave(object sender, EventArgs e)
		{
			this.picPreGo.BackgroundImage = Resources.presetGO;
		}

		/// <summary>
		/// Uses the same number source as GOTO_PRESET. The box is reset to 0 on every Load, so an
		/// untouched box sends preset 0.
		/// </summary>
		private void picPreSet_Click(object sender, EventArgs e)
		{
			this.SendPtzModel(PtzCtrlCmd.SET_PRESET);
		}

		private void picPreSet_MouseEnter(object sender, EventArgs e)
		{
			this.picPreSet.BackgroundImage = Resources.set_on;
		}

		private void picPreSet_MouseLeave(object sender, EventArgs e)
		{
			this.picPreSet.BackgroundImage = Resources.set_normal;
		}

		private void btnLighting_CheckedChanged(object sender, EventArgs e)
		{
			// isOtherEvent is cleared while this handler sets the other switch. That suppresses
			// the other handler, so unchecking IR here sends no W_IRLIGHT. The flag must be
			// cleared before the assignment and restored only after the send.
			if (!this.isOtherEvent)
			{
				return;
			}
			// Trace: with IR on, checking the light clears the flag, unchecks IR without a send,
			// enables the light zoom row, sends LIGHT and then sets the flag back.
			if (this.btnLighting.Checked)
			{
				this.isOtherEvent = false;
				this.cfsIR.Checked = false;
				this.pnlLighting.Enabled = true;
				this.SendPtzModel(PtzCtrlCmd.LIGHT);
				this.isOtherEvent = true;
			}
			else
			{
				// Only a user uncheck reaches this branch, since the IR handler clears the flag
				// before it unchecks this switch. The light zoom row stays enabled here.
				this.SendPtzModel(PtzCtrlCmd.W_LIGHT);
			}
		}

		private void cfsIR_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.isOtherEvent)
			{
				return;
			}
			// Turning IR on switches the white light off and disables its zoom row. The light
			// switch is cleared without sending W_LIGHT.
			if (this.cfsIR.Checked)
			{
				this.isOtherEvent = false;
				this.btnLighting.Checked = false;
				this.pnlLighting.Enabled = false;
				this.SendPtzModel(PtzCtrlCmd.IR_LIGHT);
				this.isOtherEvent = true;
			}
			else
			{
				// Unchecking IR by hand sends W_IRLIGHT and leaves the light switch and its zoom
				// row as they were.
				this.SendPtzModel(PtzCtrlCmd.W_IRLIGHT);
			}
		}

		/// <summary>
		/// When disposing is true, the designer container is released before BaseForm runs its own
		/// cleanup; when false, only the base runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// All panels except panel1 dock to the bottom in the order they are added, stacking upward
		/// from pnlxSpeed. The two light panels start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlSpeed = new PanelEx();
			this.lblPtzSpeed = new LabelX();
			this.fsbSpeed = new global::CxFlatUI.CxFlatSliderBar();
			this.pnlLightOffOn = new PanelEx();
			this.cfsIR = new global::CxFlatUI.CxFlatSwitch();
			this.lblIRTitle = new LabelX();
			this.btnLighting = new global::CxFlatUI.CxFlatSwitch();
			this.lblLightingTitle = new LabelX();
			this.pnlLighting = new PanelEx();
			this.panel3 = new Panel();
			this.lblFloodlightZoomIn = new LabelX();
			this.lblFloodlightZoomOut = new LabelX();
			this.lblFloodlightTitle = new LabelX();
			this.panelEx3 = new PanelEx();
			this.panel2 = new Panel();
			this.lblZoomIn = new LabelX();
			this.lblZoomOut = new LabelX();
			this.lblCameraZoom = new LabelX();
			this.panelEx2 = new PanelEx();
			this.panel4 = new Panel();
			this.lblFocusingZoomIn = new LabelX();
			this.lblFocusingZoomOUt = new LabelX();
			this.lblZoomTitle = new LabelX();
			this.panelEx1 = new PanelEx();
			this.panel5 = new Panel();
			this.lblApertureZoomIn = new LabelX();
			this.lblApertureZoomOut = new LabelX();
			this.lblApertureTitle = new LabelX();
			this.pnlxSpeed = new PanelEx();
			this.txtPreValue = new IntegerInput();
			this.picPreSet = new PictureBox();
			this.picPreGo = new PictureBox();
			this.lblPreSetTitle = new LabelX();
			this.panel1 = new Panel();
			this.picRightUp = new global::WinForm.UI.Controls.CirclePictureBox();
			this.picLeftUp = new global::WinForm.UI.Controls.CirclePictureBox();
			this.picRightDown = new global::WinForm.UI.Controls.CirclePictureBox();
			this.picLeftDown = new global::WinForm.UI.Controls.CirclePictureBox();
			this.picLeft = new global::WinForm.UI.Controls.CirclePictureBox();
			this.picMore = new PictureBox();
			this.picDown = new global::WinForm.UI.Controls.CirclePictureBox();
			this.picRight = new global::WinForm.UI.Controls.CirclePictureBox();
			this.picUp = new global::WinForm.UI.Controls.CirclePictureBox();
			this.pnlSpeed.SuspendLayout();
			this.pnlLightOffOn.SuspendLayout();
			this.pnlLighting.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panelEx3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelEx2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.pnlxSpeed.SuspendLayout();
			((ISupportInitialize)this.txtPreValue).BeginInit();
			((ISupportInitialize)this.picPreSet).BeginInit();
			((ISupportInitialize)this.picPreGo).BeginInit();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.picRightUp).BeginInit();
			((ISupportInitialize)this.picLeftUp).BeginInit();
			((ISupportInitialize)this.picRightDown).BeginInit();
			((ISupportInitialize)this.picLeftDown).BeginInit();
			((ISupportInitialize)this.picLeft).BeginInit();
			((ISupportInitialize)this.picMore).BeginInit();
			((ISupportInitialize)this.picDown).BeginInit();
			((ISupportInitialize)this.picRight).BeginInit();
			((ISupportInitialize)this.picUp).BeginInit();
			base.SuspendLayout();
			this.pnlSpeed.CanvasColor = SystemColors.Control;
			this.pnlSpeed.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.pnlSpeed.Controls.Add(this.lblPtzSpeed);
			this.pnlSpeed.Controls.Add(this.fsbSpeed);
			this.pnlSpeed.Dock = DockStyle.Bottom;
			this.pnlSpeed.Location = new Point(0, 149);
			this.pnlSpeed.Name = "pnlSpeed";
			this.pnlSpeed.Size = new Size(252, 38);
			this.pnlSpeed.Style.Alignment = StringAlignment.Center;
			this.pnlSpeed.Style.BackColor1.Color = Color.FromArgb(53, 82, 143);
			this.pnlSpeed.Style.BackColor2.Color = Color.FromArgb(51, 25, 108);
			this.pnlSpeed.Style.BackgroundImage = Resources.ptz_param_bg;
			this.pnlSpeed.Style.Border = eBorderType.SingleLine;
			this.pnlSpeed.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.pnlSpeed.Style.BorderWidth = 0;
			this.pnlSpeed.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.pnlSpeed.Style.GradientAngle = 90;
			this.pnlSpeed.TabIndex = 14;
			this.lblPtzSpeed.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblPtzSpeed.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 124);
			this.lblPtzSpeed.ForeColor = Color.White;
			this.lblPtzSpeed.Location = new Point(5, 10);
			this.lblPtzSpeed.Name = "lblPtzSpeed";
			this.lblPtzSpeed.Size = new Size(106, 23);
			this.lblPtzSpeed.TabIndex = 8;
			this.lblPtzSpeed.Text = "旋转速度";
			this.fsbSpeed.BackColor = Color.FromArgb(52, 60, 130);
			this.fsbSpeed.Font = new Font("Segoe UI", 8f);
			this.fsbSpeed.ForeColor = Color.FromArgb(52, 45, 120);
			this.fsbSpeed.LeftColor = Color.FromArgb(52, 65, 133);
			this.fsbSpeed.Location = new Point(98, 11);
			this.fsbSpeed.MaxValue = 255;
			this.fsbSpeed.MinValue = 0;
			this.fsbSpeed.Name = "fsbSpeed";
			this.fsbSpeed.RightColor = Color.FromArgb(51, 32, 113);
			this.fsbSpeed.ShowValue = false;
			this.fsbSpeed.Size = new Size(147, 16);
			this.fsbSpeed.TabIndex = 7;
			this.fsbSpeed.Text = "cxFlatSliderBar2";
			this.fsbSpeed.ThemeColor = Color.FromArgb(14, 93, 145);
			this.fsbSpeed.Value = 128;
			this.pnlLightOffOn.CanvasColor = SystemColors.Control;
			this.pnlLightOffOn.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.pnlLightOffOn.Controls.Add(this.cfsIR);
			this.pnlLightOffOn.Controls.Add(this.lblIRTitle);
			this.pnlLightOffOn.Controls.Add(this.btnLighting);
			this.pnlLightOffOn.Controls.Add(this.lblLightingTitle);
			this.pnlLightOffOn.Dock = DockStyle.Bottom;
			this.pnlLightOffOn.Location = new Point(0, 187);
			this.pnlLightOffOn.Name = "pnlLightOffOn";
			this.pnlLightOffOn.Size = new Size(252, 38);
			this.pnlLightOffOn.Style.Alignment = StringAlignment.Center;
			this.pnlLightOffOn.Style.BackColor1.Color = Color.FromArgb(53, 82, 143);
			this.pnlLightOffOn.Style.BackColor2.Color = Color.FromArgb(51, 25, 108);
			this.pnlLightOffOn.Style.BackgroundImage = Resources.ptz_param_bg;
			this.pnlLightOffOn.Style.Border = eBorderType.SingleLine;
			this.pnlLightOffOn.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.pnlLightOffOn.Style.BorderWidth = 0;
			this.pnlLightOffOn.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.pnlLightOffOn.Style.GradientAngle = 90;
			this.pnlLightOffOn.TabIndex = 13;
			this.pnlLightOffOn.Visible = false;
			this.cfsIR.AutoSize = true;
			this.cfsIR.LeftColor = Color.FromArgb(51, 38, 116);
			this.cfsIR.Location = new Point(190, 7);
			this.cfsIR.Name = "cfsIR";
			this.cfsIR.RightColor = Color.FromArgb(51, 29, 111);
			this.cfsIR.Size = new Size(40, 20);
			this.cfsIR.TabIndex = 44;
			this.cfsIR.Text = "cxFlatSwitch1";
			this.cfsIR.UseVisualStyleBackColor = true;
			this.cfsIR.CheckedChanged += this.cfsIR_CheckedChanged;
			this.lblIRTitle.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblIRTitle.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 124);
			this.lblIRTitle.ForeColor = Color.White;
			this.lblIRTitle.Location = new Point(135, 6);
			this.lblIRTitle.Name = "lblIRTitle";
			this.lblIRTitle.Size = new Size(64, 23);
			this.lblIRTitle.TabIndex = 45;
			this.lblIRTitle.Text = "红外灯";
			this.btnLighting.AutoSize = true;
			this.btnLighting.LeftColor = Color.FromArgb(53, 69, 135);
			this.btnLighting.Location = new Point(82, 7);
			this.btnLighting.Name = "btnLighting";
			this.btnLighting.RightColor = Color.FromArgb(52, 60, 130);
			this.btnLighting.Size = new Size(40, 20);
			this.btnLighting.TabIndex = 44;
			this.btnLighting.Text = "cxFlatSwitch1";
			this.btnLighting.UseVisualStyleBackColor = true;
			this.btnLighting.CheckedChanged += this.btnLighting_CheckedChanged;
			this.lblLightingTitle.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblLightingTitle.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 124);
			this.lblLightingTitle.ForeColor = Color.White;
			this.lblLightingTitle.Location = new Point(5, 7);
			this.lblLightingTitle.Name = "lblLightingTitle";
			this.lblLightingTitle.Size = new Size(71, 23);
			this.lblLightingTitle.TabIndex = 46;
			this.lblLightingTitle.Text = "照明灯";
			this.pnlLighting.CanvasColor = SystemColors.Control;
			this.pnlLighting.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.pnlLighting.Controls.Add(this.panel3);
			this.pnlLighting.Controls.Add(this.lblFloodlightTitle);
			this.pnlLighting.Dock = DockStyle.Bottom;
			this.pnlLighting.Location = new Point(0, 225);
			this.pnlLighting.Name = "pnlLighting";
			this.pnlLighting.Size = new Size(252, 38);
			this.pnlLighting.Style.Alignment = StringAlignment.Center;
			this.pnlLighting.Style.BackColor1.Color = Color.FromArgb(53, 82, 143);
			this.pnlLighting.Style.BackColor2.Color = Color.FromArgb(51, 25, 108);
			this.pnlLighting.Style.BackgroundImage = Resources.ptz_param_bg;
			this.pnlLighting.Style.Border = eBorderType.SingleLine;
			this.pnlLighting.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.pnlLighting.Style.BorderWidth = 0;
			this.pnlLighting.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.pnlLighting.Style.GradientAngle = 90;
			this.pnlLighting.TabIndex = 12;
			this.pnlLighting.Visible = false;
			this.panel3.BackgroundImage = Resources.zoom_bg;
			this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel3.Controls.Add(this.lblFloodlightZoomIn);
			this.panel3.Controls.Add(this.lblFloodlightZoomOut);
			this.panel3.Location = new Point(122, 7);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(108, 25);
			this.panel3.TabIndex = 0;
			this.lblFloodlightZoomIn.BackColor = Color.FromArgb(23, 43, 83);
			this.lblFloodlightZoomIn.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblFloodlightZoomIn.Cursor = Cursors.Hand;
			this.lblFloodlightZoomIn.Font = new Font("黑体", 19f, FontStyle.Bold, GraphicsUnit.Point, 124);
			this.lblFloodlightZoomIn.ForeColor = Color.White;
			this.lblFloodlightZoomIn.Location = new Point(56, 4);
			this.lblFloodlightZoomIn.Margin = new Padding(0);
			this.lblFloodlightZoomIn.Name = "lblFloodlightZoomIn";
			this.lblFloodlightZoomIn.Size = new Size(46, 18);
			this.lblFloodlightZoomIn.TabIndex = 48;
			this.lblFloodlightZoomIn.Text = " -";
			this.lblFloodlightZoomIn.MouseDown += this.lblFloodlightZoomIn_MouseDown;
			this.lblFloodlightZoomIn.MouseEnter += this.lblFloodlightZoomIn_MouseEnter;
			this.lblFloodlightZoomIn.MouseLeave += this.lblFloodlightZoomIn_MouseLeave;
			this.lblFloodlightZoomIn.MouseUp += this.lblFloodlightZoomIn_MouseUp;
			this.lblFloodlightZoomOut.BackColor = Color.FromArgb(23, 43, 83);
			this.lblFloodlightZoomOut.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblFloodlightZoomOut.Cursor = Cursors.Hand;
			this.lblFloodlightZoomOut.Font = new Font("微软雅黑", 18f, FontStyle.Bold, GraphicsUnit.Point, 124);
			this.lblFloodlightZoomOut.ForeColor = Color.White;
			this.lblFloodlightZoomOut.Location = new Point(6, 4);
			this.lblFloodlightZoomOut.Margin = new Padding(0);
			this.lblFloodlightZoomOut.Name = "lblFloodlightZoomOut";
			this.lblFloodlightZoomOut.Size = new Size(43, 18);
			this.lblFloodlightZoomOut.TabIndex = 48;
			this.lblFloodlightZoomOut.Text = " +";
			this.lblFloodlightZoomOut.MouseDown += this.lblFloodlightZoomOut_MouseDown;
			this.lblFloodlightZoomOut.MouseEnter += this.lblFloodlightZoomOut_MouseEnter;
			this.lblFloodlightZoomOut.MouseLeave += this.lblFloodlightZoomOut_MouseLeave;
			this.lblFloodlightZoomOut.MouseUp += this.lblFloodlightZoomOut_MouseUp;
			this.lblFloodlightTitle.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblFloodlightTitle.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 124);
			this.lblFloodlightTitle.ForeColor = Color.White;
			this.lblFloodlightTitle.Location = new Point(6, 9);
			this.lblFloodlightTitle.Name = "lblFloodlightTitle";
			this.lblFloodlightTitle.Size = new Size(113, 23);
			this.lblFloodlightTitle.TabIndex = 46;
			this.lblFloodlightTitle.Text = "照明灯变焦";
			this.panelEx3.CanvasColor = SystemColors.Control;
			this.panelEx3.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx3.Controls.Add(this.panel2);
			this.panelEx3.Controls.Add(this.lblCameraZoom);
			this.panelEx3.Dock = DockStyle.Bottom;
			this.panelEx3.Location = new Point(0, 263);
			this.panelEx3.Name = "panelEx3";
			this.panelEx3.Size = new Size(252, 38);
			this.panelEx3.Style.Alignment = StringAlignment.Center;
			this.panelEx3.Style.BackColor1.Color = Color.FromArgb(53, 82, 143);
			this.panelEx3.Style.BackColor2.Color = Color.FromArgb(51, 25, 108);
			this.panelEx3.Style.BackgroundImage = Resources.ptz_param_bg;
			this.panelEx3.Style.Border = eBorderType.SingleLine;
			this.panelEx3.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx3.Style.BorderWidth = 0;
			this.panelEx3.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx3.Style.GradientAngle = 90;
			this.panelEx3.TabIndex = 11;
			this.panel2.BackgroundImage = Resources.zoom_bg;
			this.panel2.Controls.Add(this.lblZoomIn);
			this.panel2.Controls.Add(this.lblZoomOut);
			this.panel2.Location = new Point(121, 7);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(108, 25);
			this.panel2.TabIndex = 0;
			this.lblZoomIn.BackColor = Color.FromArgb(23, 43, 83);
			this.lblZoomIn.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblZoomIn.Cursor = Cursors.Hand;
			this.lblZoomIn.Font = new Font("黑体", 19f, FontStyle.Bold, GraphicsUnit.Point, 124);
			this.lblZoomIn.ForeColor = Color.White;
			this.lblZoomIn.Location = new Point(56, 3);
			this.lblZoomIn.Margin = new Padding(0);
			this.lblZoomIn.Name = "lblZoomIn";
			this.lblZoomIn.Size = new Size(46, 18);
			this.lblZoomIn.TabIndex = 48;
			this.lblZoomIn.Text = " -";
			this.lblZoomIn.MouseDown += this.lblZoomIn_MouseDown;
			this.lblZoomIn.MouseEnter += this.lblZoomIn_MouseEnter;
			this.lblZoomIn.MouseLeave += this.lblZoomIn_MouseLeave;
			this.lblZoomIn.MouseUp += this.lblZoomIn_MouseUp;
			this.lblZoomOut.BackColor = Color.FromArgb(23, 43, 83);
			this.lblZoomOut.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblZoomOut.Cursor = Cursors.Hand;
			this.lblZoomOut.Font = new Font("微软雅黑", 18f, FontStyle.Bold, GraphicsUnit.Point, 124);
			this.lblZoomOut.ForeColor = Color.White;
			this.lblZoomOut.Location = new Point(6, 3);
			this.lblZoomOut.Margin = new Padding(0);
			this.lblZoomOut.Name = "lblZoomOut";
			this.lblZoomOut.Size = new Size(43, 18);
			this.lblZoomOut.TabIndex = 48;
			this.lblZoomOut.Text = " +";
			this.lblZoomOut.MouseDown += this.lblZoomOut_MouseDown;
			this.lblZoomOut.MouseEnter += this.lblZoomOut_MouseEnter;
			this.lblZoomOut.MouseLeave += this.lblZoomOut_MouseLeave;
			this.lblZoomOut.MouseUp += this.lblZoomOut_MouseUp;
			this.lblCameraZoom.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblCameraZoom.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 124);
			this.lblCameraZoom.ForeColor = Color.White;
			this.lblCameraZoom.Location = new Point(6, 9);
			this.lblCameraZoom.Name = "lblCameraZoom";
			this.lblCameraZoom.Size = new Size(113, 23);
			this.lblCameraZoom.TabIndex = 46;
			this.lblCameraZoom.Text = "摄像变焦";
			this.panelEx2.CanvasColor = SystemColors.Control;
			this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx2.Controls.Add(this.panel4);
			this.panelEx2.Controls.Add(this.lblZoomTitle);
			this.panelEx2.Dock = DockStyle.Bottom;
			this.panelEx2.Location = new Point(0, 301);
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Size = new Size(252, 38);
			this.panelEx2.Style.Alignment = StringAlignment.Center;
			this.panelEx2.Style.BackColor1.Color = Color.FromArgb(53, 82, 143);
			this.panelEx2.Style.BackColor2.Color = Color.FromArgb(51, 25, 108);
			this.panelEx2.Style.BackgroundImage = Resources.ptz_param_bg;
			this.panelEx2.Style.Border = eBorderType.SingleLine;
			this.panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx2.Style.BorderWidth = 0;
			this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx2.Style.GradientAngle = 90;
			this.panelEx2.TabIndex = 10;
			this.panel4.BackgroundImage = Resources.zoom_bg;
			this.panel4.Controls.Add(this.lblFocusingZoomIn);
			this.panel4.Controls.Add(this.lblFocusingZoomOUt);
			this.panel4.Location = new Point(121, 7);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(108, 25);
			this.panel4.TabIndex = 0;
			this.lblFocusingZoomIn.BackColor = Color.FromArgb(23, 43, 83);
			this.lblFocusingZoomIn.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblFocusingZoomIn.Cursor = Cursors.Hand;
			this.lblFocusingZoomIn.Font = new Font("黑体", 19f, FontStyle.Bold, GraphicsUnit.Point, 124);
			this.lblFocusingZoomIn.ForeColor = Color.White;
			this.lblFocusingZoomIn.Location = new Point(57, 3);
			this.lblFocusingZoomIn.Margin = new Padding(0);
			this.lblFocusingZoomIn.Name = "lblFocusingZoomIn";
			this.lblFocusingZoomIn.Size = new Size(43, 18);
			this.lblFocusingZoomIn.TabIndex = 48;
			this.lblFocusingZoomIn.Text = " -";
			this.lblFocusingZoomIn.MouseDown += this.lblFocusingZoomIn_MouseDown;
			this.lblFocusingZoomIn.MouseEnter += this.lblFocusingZoomIn_MouseEnter;
			this.lblFocusingZoomIn.MouseLeave += this.lblFocusingZoomIn_MouseLeave;
			this.lblFocusingZoomIn.MouseUp += this.lblFocusingZoomIn_MouseUp;
			this.lblFocusingZoomOUt.BackColor = Color.FromArgb(23, 43, 83);
			this.lblFocusingZoomOUt.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblFocusingZoomOUt.Cursor = Cursors.Hand;
			this.lblFocusingZoomOUt.Font = new Font("微软雅黑", 18f, FontStyle.Bold, GraphicsUnit.Point, 124);
			this.lblFocusingZoomOUt.ForeColor = Color.White;
			this.lblFocusingZoomOUt.Location = new Point(6, 4);
			this.lblFocusingZoomOUt.Margin = new Padding(0);
			this.lblFocusingZoomOUt.Name = "lblFocusingZoomOUt";
			this.lblFocusingZoomOUt.Size = new Size(43, 18);
			this.lblFocusingZoomOUt.TabIndex = 48;
			this.lblFocusingZoomOUt.Text = " +";
			this.lblFocusingZoomOUt.MouseDown += this.lblFocusingZoomOUt_MouseDown;
			this.lblFocusingZoomOUt.MouseEnter += this.lblFocusingZoomOUt_MouseEnter;
			this.lblFocusingZoomOUt.MouseLeave += this.lblFocusingZoomOUt_MouseLeave;
			this.lblFocusingZoomOUt.MouseUp += this.lblFocusingZoomOUt_MouseUp;
			this.lblZoomTitle.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblZoomTitle.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 124);
			this.lblZoomTitle.ForeColor = Color.White;
			this.lblZoomTitle.Location = new Point(6, 9);
			this.lblZoomTitle.Name = "lblZoomTitle";
			this.lblZoomTitle.Size = new Size(113, 23);
			this.lblZoomTitle.TabIndex = 46;
			this.lblZoomTitle.Text = "聚焦";
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.panel5);
			this.panelEx1.Controls.Add(this.lblApertureTitle);
			this.panelEx1.Dock = DockStyle.Bottom;
			this.panelEx1.Location = new Point(0, 339);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(252, 38);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.Color = Color.FromArgb(53, 82, 143);
			this.panelEx1.Style.BackColor2.Color = Color.FromArgb(51, 25, 108);
			this.panelEx1.Style.BackgroundImage = Resources.ptz_param_bg;
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx1.Style.BorderWidth = 0;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 9;
			this.panel5.BackgroundImage = Resources.zoom_bg;
			this.panel5.Controls.Add(this.lblApertureZoomIn);
			this.panel5.Controls.Add(this.lblApertureZoomOut);
			this.panel5.Location = new Point(120, 6);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(108, 25);
			this.panel5.TabIndex = 0;
			this.lblApertureZoomIn.BackColor = Color.FromArgb(23, 43, 83);
			this.lblApertureZoomIn.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblApertureZoomIn.Cursor = Cursors.Hand;
			this.lblApertureZoomIn.Font = new Font("黑体", 19f, FontStyle.Bold, GraphicsUnit.Point, 124);
			this.lblApertureZoomIn.ForeColor = Color.White;
			this.lblApertureZoomIn.Location = new Point(59, 4);
			this.lblApertureZoomIn.Margin = new Padding(0);
			this.lblApertureZoomIn.Name = "lblApertureZoomIn";
			this.lblApertureZoomIn.Size = new Size(43, 18);
			this.lblApertureZoomIn.TabIndex = 48;
			this.lblApertureZoomIn.Text = " -";
			this.lblApertureZoomIn.MouseDown += this.lblApertureZoomIn_MouseDown;
			this.lblApertureZoomIn.MouseEnter += this.lblApertureZoomIn_MouseEnter;
			this.lblApertureZoomIn.MouseLeave += this.lblApertureZoomIn_MouseLeave;
			this.lblApertureZoomIn.MouseUp += this.lblApertureZoomIn_MouseUp;
			this.lblApertureZoomOut.BackColor = Color.FromArgb(23, 43, 83);
			this.lblApertureZoomOut.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblApertureZoomOut.Cursor = Cursors.Hand;
			this.lblApertureZoomOut.Font = new Font("微软雅黑", 18f, FontStyle.Bold, GraphicsUnit.Point, 124);
			this.lblApertureZoomOut.ForeColor = Color.White;
			this.lblApertureZoomOut.Location = new Point(6, 3);
			this.lblApertureZoomOut.Margin = new Padding(0);
			this.lblApertureZoomOut.Name = "lblApertureZoomOut";
			this.lblApertureZoomOut.Size = new Size(43, 18);
			this.lblApertureZoomOut.TabIndex = 48;
			this.lblApertureZoomOut.Text = " +";
			this.lblApertureZoomOut.MouseDown += this.lblApertureZoomOut_MouseDown;
			this.lblApertureZoomOut.MouseEnter += this.lblApertureZoomOut_MouseEnter;
			this.lblApertureZoomOut.MouseLeave += this.lblApertureZoomOut_MouseLeave;
			this.lblApertureZoomOut.MouseUp += this.lblApertureZoomOut_MouseUp;
			this.lblApertureTitle.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblApertureTitle.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 124);
			this.lblApertureTitle.ForeColor = Color.White;
			this.lblApertureTitle.Location = new Point(6, 8);
			this.lblApertureTitle.Name = "lblApertureTitle";
			this.lblApertureTitle.Size = new Size(113, 23);
			this.lblApertureTitle.TabIndex = 46;
			this.lblApertureTitle.Text = "光圈";
			this.pnlxSpeed.CanvasColor = SystemColors.Control;
			this.pnlxSpeed.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.pnlxSpeed.Controls.Add(this.txtPreValue);
			this.pnlxSpeed.Controls.Add(this.picPreSet);
			this.pnlxSpeed.Controls.Add(this.picPreGo);
			this.pnlxSpeed.Controls.Add(this.lblPreSetTitle);
			this.pnlxSpeed.Dock = DockStyle.Bottom;
			this.pnlxSpeed.Location = new Point(0, 377);
			this.pnlxSpeed.Name = "pnlxSpeed";
			this.pnlxSpeed.Size = new Size(252, 38);
			this.pnlxSpeed.Style.Alignment = StringAlignment.Center;
			this.pnlxSpeed.Style.BackColor1.Color = Color.FromArgb(53, 82, 143);
			this.pnlxSpeed.Style.BackColor2.Color = Color.FromArgb(51, 25, 108);
			this.pnlxSpeed.Style.BackgroundImage = Resources.ptz_param_bg;
			this.pnlxSpeed.Style.Border = eBorderType.SingleLine;
			this.pnlxSpeed.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.pnlxSpeed.Style.BorderWidth = 0;
			this.pnlxSpeed.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.pnlxSpeed.Style.GradientAngle = 90;
			this.pnlxSpeed.TabIndex = 8;
			this.txtPreValue.BackgroundStyle.Class = "DateTimeInputBackground";
			this.txtPreValue.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtPreValue.ButtonFreeText.Shortcut = eShortcut.F2;
			this.txtPreValue.Location = new Point(120, 8);
			this.txtPreValue.MaxValue = 255;
			this.txtPreValue.MinValue = 0;
			this.txtPreValue.Name = "txtPreValue";
			this.txtPreValue.ShowUpDown = true;
			this.txtPreValue.Size = new Size(52, 23);
			this.txtPreValue.TabIndex = 50;
			this.picPreSet.BackgroundImage = Resources.set_normal;
			this.picPreSet.Cursor = Cursors.Hand;
			this.picPreSet.Location = new Point(205, 9);
			this.picPreSet.Name = "picPreSet";
			this.picPreSet.Size = new Size(23, 22);
			this.picPreSet.TabIndex = 49;
			this.picPreSet.TabStop = false;
			this.picPreSet.Click += this.picPreSet_Click;
			this.picPreSet.MouseEnter += this.picPreSet_MouseEnter;
			this.picPreSet.MouseLeave += this.picPreSet_MouseLeave;
			this.picPreGo.BackgroundImage = Resources.presetGO;
			this.picPreGo.BackgroundImageLayout = ImageLayout.Zoom;
			this.picPreGo.Cursor = Cursors.Hand;
			this.picPreGo.Location = new Point(177, 8);
			this.picPreGo.Name = "picPreGo";
			this.picPreGo.Size = new Size(23, 23);
			this.picPreGo.TabIndex = 48;
			this.picPreGo.TabStop = false;
			this.picPreGo.Click += this.picPreGo_Click;
			this.picPreGo.MouseEnter += this.picPreGo_MouseEnter;
			this.picPreGo.MouseLeave += this.picPreGo_MouseLeave;
			this.lblPreSetTitle.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblPreSetTitle.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 124);
			this.lblPreSetTitle.ForeColor = Color.White;
			this.lblPreSetTitle.Location = new Point(4, 8);
			this.lblPreSetTitle.Name = "lblPreSetTitle";
			this.lblPreSetTitle.Size = new Size(95, 23);
			this.lblPreSetTitle.TabIndex = 46;
			this.lblPreSetTitle.Text = "预置位";
			this.panel1.BackColor = Color.Transparent;
			this.panel1.BackgroundImage = Resources.ptz;
			this.panel1.Controls.Add(this.picRightUp);
			this.panel1.Controls.Add(this.picLeftUp);
			this.panel1.Controls.Add(this.picRightDown);
			this.panel1.Controls.Add(this.picLeftDown);
			this.panel1.Controls.Add(this.picLeft);
			this.panel1.Controls.Add(this.picMore);
			this.panel1.Controls.Add(this.picDown);
			this.panel1.Controls.Add(this.picRight);
			this.panel1.Controls.Add(this.picUp);
			this.panel1.Location = new Point(36, 35);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(185, 185);
			this.panel1.TabIndex = 4;
			this.picRightUp.BackgroundImage = Resources.rightup_nomal;
			this.picRightUp.Cursor = Cursors.Hand;
			this.picRightUp.IsSelected = false;
			this.picRightUp.Location = new Point(120, 34);
			this.picRightUp.MouseMoveImage = null;
			this.picRightUp.Name = "picRightUp";
			this.picRightUp.Radius = 1;
			this.picRightUp.SelectedImage = null;
			this.picRightUp.Size = new Size(30, 30);
			this.picRightUp.TabIndex = 7;
			this.picRightUp.TabStop = false;
			this.picRightUp.MouseDown += this.picRightUp_MouseDown;
			this.picRightUp.MouseEnter += this.picRightUp_MouseEnter;
			this.picRightUp.MouseLeave += this.picRightUp_MouseLeave;
			this.picRightUp.MouseUp += this.picRightUp_MouseUp;
			this.picLeftUp.BackgroundImage = Resources.leftup_nomal;
			this.picLeftUp.Cursor = Cursors.Hand;
			this.picLeftUp.IsSelected = false;
			this.picLeftUp.Location = new Point(33, 33);
			this.picLeftUp.MouseMoveImage = null;
			this.picLeftUp.Name = "picLeftUp";
			this.picLeftUp.Radius = 1;
			this.picLeftUp.SelectedImage = null;
			this.picLeftUp.Size = new Size(29, 29);
			this.picLeftUp.TabIndex = 7;
			this.picLeftUp.TabStop = false;
			this.picLeftUp.MouseDown += this.picLeftUp_MouseDown;
			this.picLeftUp.MouseEnter += this.picLeftUp_MouseEnter;
			this.picLeftUp.MouseLeave += this.picLeftUp_MouseLeave;
			this.picLeftUp.MouseUp += this.picLeftUp_MouseUp;
			this.picRightDown.BackgroundImage = Resources.rightdown_nomal;
			this.picRightDown.Cursor = Cursors.Hand;
			this.picRightDown.IsSelected = false;
			this.picRightDown.Location = new Point(121, 119);
			this.picRightDown.MouseMoveImage = null;
			this.picRightDown.Name = "picRightDown";
			this.picRightDown.Radius = 20;
			this.picRightDown.SelectedImage = null;
			this.picRightDown.Size = new Size(29, 29);
			this.picRightDown.TabIndex = 0;
			this.picRightDown.TabStop = false;
			this.picRightDown.MouseDown += this.picRightDown_MouseDown;
			this.picRightDown.MouseEnter += this.picRightDown_MouseEnter;
			this.picRightDown.MouseLeave += this.picRightDown_MouseLeave;
			this.picRightDown.MouseUp += this.picRightDown_MouseUp;
			this.picLeftDown.BackgroundImage = Resources.leftdown_nomal;
			this.picLeftDown.Cursor = Cursors.Hand;
			this.picLeftDown.IsSelected = false;
			this.picLeftDown.Location = new Point(32, 121);
			this.picLeftDown.MouseMoveImage = null;
			this.picLeftDown.Name = "picLeftDown";
			this.picLeftDown.Radius = 20;
			this.picLeftDown.SelectedImage = null;
			this.picLeftDown.Size = new Size(29, 29);
			this.picLeftDown.TabIndex = 0;
			this.picLeftDown.TabStop = false;
			this.picLeftDown.MouseDown += this.picLeftDown_MouseDown;
			this.picLeftDown.MouseEnter += this.picLeftDown_MouseEnter;
			this.picLeftDown.MouseLeave += this.picLeftDown_MouseLeave;
			this.picLeftDown.MouseUp += this.picLeftDown_MouseUp;
			this.picLeft.BackgroundImage = Resources.left_nomal;
			this.picLeft.Cursor = Cursors.Hand;
			this.picLeft.IsSelected = false;
			this.picLeft.Location = new Point(9, 76);
			this.picLeft.MouseMoveImage = null;
			this.picLeft.Name = "picLeft";
			this.picLeft.Radius = 20;
			this.picLeft.SelectedImage = null;
			this.picLeft.Size = new Size(26, 31);
			this.picLeft.TabIndex = 0;
			this.picLeft.TabStop = false;
			this.picLeft.MouseDown += this.picLeft_MouseDown;
			this.picLeft.MouseEnter += this.picLeft_MouseEnter;
			this.picLeft.MouseLeave += this.picLeft_MouseLeave;
			this.picLeft.MouseUp += this.picLeft_MouseUp;
			this.picMore.BackgroundImage = Resources.auto_nomal;
			this.picMore.Cursor = Cursors.Hand;
			this.picMore.Location = new Point(73, 73);
			this.picMore.Name = "picMore";
			this.picMore.Size = new Size(38, 37);
			this.picMore.TabIndex = 3;
			this.picMore.TabStop = false;
			this.picMore.Click += this.picMore_Click;
			this.picMore.MouseEnter += this.picMore_MouseEnter;
			this.picMore.MouseLeave += this.picMore_MouseLeave;
			this.picDown.BackgroundImage = Resources.down_nomal;
			this.picDown.Cursor = Cursors.Hand;
			this.picDown.IsSelected = false;
			this.picDown.Location = new Point(73, 147);
			this.picDown.MouseMoveImage = null;
			this.picDown.Name = "picDown";
			this.picDown.Radius = 20;
			this.picDown.SelectedImage = null;
			this.picDown.Size = new Size(31, 26);
			this.picDown.TabIndex = 0;
			this.picDown.TabStop = false;
			this.picDown.MouseDown += this.picDown_MouseDown;
			this.picDown.MouseEnter += this.picDown_MouseEnter;
			this.picDown.MouseLeave += this.picDown_MouseLeave;
			this.picDown.MouseUp += this.picDown_MouseUp;
			this.picRight.BackgroundImage = Resources.right_nomal;
			this.picRight.Cursor = Cursors.Hand;
			this.picRight.IsSelected = false;
			this.picRight.Location = new Point(145, 77);
			this.picRight.MouseMoveImage = null;
			this.picRight.Name = "picRight";
			this.picRight.Radius = 20;
			this.picRight.SelectedImage = null;
			this.picRight.Size = new Size(26, 31);
			this.picRight.TabIndex = 0;
			this.picRight.TabStop = false;
			this.picRight.MouseDown += this.picRight_MouseDown;
			this.picRight.MouseEnter += this.picRight_MouseEnter;
			this.picRight.MouseLeave += this.picRight_MouseLeave;
			this.picRight.MouseUp += this.picRight_MouseUp;
			this.picUp.BackgroundImage = Resources.up_nomal;
			this.picUp.Cursor = Cursors.Hand;
			this.picUp.IsSelected = false;
			this.picUp.Location = new Point(77, 10);
			this.picUp.MouseMoveImage = null;
			this.picUp.Name = "picUp";
			this.picUp.Radius = 1;
			this.picUp.SelectedImage = null;
			this.picUp.Size = new Size(31, 27);
			this.picUp.TabIndex = 0;
			this.picUp.TabStop = false;
			this.picUp.MouseDown += this.picUp_MouseDown;
			this.picUp.MouseEnter += this.picUp_MouseEnter;
			this.picUp.MouseLeave += this.picUp_MouseLeave;
			this.picUp.MouseUp += this.picUp_MouseUp;
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(33, 150, 243);
			base.ClientSize = new Size(252, 415);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.pnlSpeed);
			base.Controls.Add(this.pnlLightOffOn);
			base.Controls.Add(this.pnlLighting);
			base.Controls.Add(this.panelEx3);
			base.Controls.Add(this.panelEx2);
			base.Controls.Add(this.panelEx1);
			base.Controls.Add(this.pnlxSpeed);
			this.Cursor = Cursors.Arrow;
			this.IsShadow = false;
			base.MaximizeBox = false;
			base.Name = "frmPtz";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "云台";
			this.TitleBackColor = Color.FromArgb(26, 40, 100);
			base.TopMost = true;
			this.Activated += this.frmPtz_Activated;
			this.Deactivate += this.frmPtz_Deactivate;
			this.FormClosing += this.frmPtz_FormClosing;
			this.Load += this.frmPtz_Load;
			this.pnlSpeed.ResumeLayout(false);
			this.pnlLightOffOn.ResumeLayout(false);
			this.pnlLightOffOn.PerformLayout();
			this.pnlLighting.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panelEx3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelEx2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panelEx1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.pnlxSpeed.ResumeLayout(false);
			((ISupportInitialize)this.txtPreValue).EndInit();
			((ISupportInitialize)this.picPreSet).EndInit();
			((ISupportInitialize)this.picPreGo).EndInit();
			this.panel1.ResumeLayout(false);
			((ISupportInitialize)this.picRightUp).EndInit();
			((ISupportInitialize)this.picLeftUp).EndInit();
			((ISupportInitialize)this.picRightDown).EndInit();
			((ISupportInitialize)this.picLeftDown).EndInit();
			((ISupportInitialize)this.picLeft).EndInit();
			((ISupportInitialize)this.picMore).EndInit();
			((ISupportInitialize)this.picDown).EndInit();
			((ISupportInitialize)this.picRight).EndInit();
			((ISupportInitialize)this.picUp).EndInit();
			base.ResumeLayout(false);
		}
	}
}
