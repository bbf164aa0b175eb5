/*
 * Turns operator mouse actions on a camera control panel into PtzModel commands and hands each one
 * to whatever subscribes to OnPtzModelMsg. Every handler that sends anything goes through
 * SendPtzModel. It stamps the command with the current speed slider value, or with the preset
 * number for the three preset commands, and raises the event synchronously. Light and wiper keep a
 * private on/off flag that decides both the next command and which images hover may show. All
 * handlers are wired to their controls in InitializeComponent, which must finish before
 * InitLanguage relabels the preset buttons.
 */
namespace Client.Video.RealVideo
{
    using Client.Comm;
    using Client.Comm.Language;
    using Client.Comm.Model;
    using static Client.Comm.VideoEnum;
    using Client.Video.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Operator panel for camera pan, tilt, zoom, flip, light and wiper. Arrow and zoom labels
    /// follow a press-and-hold pattern: MouseDown sends the motion command and MouseUp sends
    /// PTZ_STOP. A new motion control needs both handlers, or nothing on this panel issues the
    /// stop.
    /// </summary>
    public class VideoPtz : UserControl
    {
        /// <summary>
        /// Preset number. SendPtzModel reads it only for go-to, set and clear preset. Its 1 to 128
        /// range and whole-number steps mean the int cast never loses anything.
        /// </summary>
        private NumericUpDown numericUpDown_Point;
        /// <summary>
        /// The designer code never assigns this container, so it stays null and the guarded branch
        /// in Dispose does not run.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        /// <summary>
        /// The eight direction labels each send one motion command on press and PTZ_STOP on
        /// release. The image they show changes only on hover and leave, not on press.
        /// </summary>
        private Label label_leftUp;
        private Label label_leftDown;
        private Label label_reghtUp;
        private Label label_left;
        private Label label_down;
        private Label label_right;
        private Label label_downRight;
        private Label label_up;
        /// <summary>
        /// Light toggle. Its state lives in isDengGuang, not in the Tag string the designer sets.
        /// </summary>
        private Label label_dengguang;
        private Label label_yuShua;
        private Label label_guangQuan_Remove;
        private Label label_guangQuan_Add;
        private Label lab_SetPoint;
        private Label label_GotoPoint;
        private Label label_bianbei_remove;
        private Label label_bianbei_add;
        private Label label_jiaoju_Add;
        private Label label_jiaoju_remove;
        private Label label_zidongsaomiao;
        /// <summary>
        /// On/off state of the wiper and light toggles. Both start false, matching the normal
        /// images the designer assigns. They change only in the Click handlers, right after the
        /// matching command is sent.
        /// </summary>
        private bool isyuShua = false;
        private bool isDengGuang = false;
        private ToolTip tpShowMsg;
        private Button btnDelete;
        private Button btnSet;
        private Button btnGo;
        /// <summary>
        /// Speed slider, 0 to 255. It is read each time a command is built, so moving it while a
        /// direction is held changes nothing until the next press or release sends a new command.
        /// </summary>
        private TrackBar tbptzSpeed;
        private Label lblLeftFlip;
        private Label lblRightFlip;
        /// <summary>
        /// The two flip buttons send one-shot commands on Click, unlike the flip labels, which send
        /// on MouseUp.
        /// </summary>
        private Button btnRemoteLeftRightFlip;
        private Button btnRemoteUpDownFlip;

        /// <summary>
        /// Declared with PtzModelMsgDelegate, so each handler receives a single PtzModel.
        /// </summary>
        public event PtzModelMsgDelegate OnPtzModelMsg;

        /// <summary>
        /// InitializeComponent must run before InitLanguage, which writes to buttons that the
        /// designer code creates.
        /// </summary>
        public VideoPtz()
        {
            this.InitializeComponent();
            this.InitLanguage();
        }

        /// <summary>
        /// Overwrites the preset button captions with text looked up by key. It is public, so it
        /// can run again to relabel the buttons after a language change.
        /// </summary>
        public void InitLanguage()
        {
            // Each key lookup sets one caption on its own, so the order of these lines does not
            // matter. Captions change even while the buttons are hidden, so they read correctly
            // once something shows them.
            this.btnSet.Text = LanguageParse.GetContentByKey("37023");
            this.btnGo.Text = LanguageParse.GetContentByKey("37022");
            this.btnDelete.Text = LanguageParse.GetContentByKey("37024");
        }

        private void label_bianbei_add_MouseDown(object sender, MouseEventArgs e)
        {
            // Zoom in starts on press and runs until MouseUp sends PTZ_STOP. param1 carries the
            // slider speed at the moment of the press.
            this.SendPtzModel(PtzCtrlCmd.PTZ_Zoom_In);
        }

        /// <summary>
        /// Each hover handler swaps in a highlight image. The matching leave handler restores the
        /// same image the designer assigns at startup.
        /// </summary>
        private void label_bianbei_add_MouseEnter(object sender, EventArgs e)
        {
            this.label_bianbei_add.Image = Resources.Module_Video_PTZ_ZoomIn_MouseHover;
        }

        private void label_bianbei_add_MouseLeave(object sender, EventArgs e)
        {
            this.label_bianbei_add.Image = Resources.Module_Video_PTZ_ZoomIn_MouseLeave;
        }

        /// <summary>
        /// Release ends the motion that MouseDown started. Every direction and zoom label that
        /// sends a command on press pairs it with this same PTZ_STOP.
        /// </summary>
        private void label_bianbei_add_MouseUp(object sender, MouseEventArgs e)
        {
            // PTZ_STOP goes through the same path, so it also carries the current slider speed in
            // param1, even though a stop has no use for it here.
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        private void label_bianbei_remove_MouseDown(object sender, MouseEventArgs e)
        {
            // Zoom out on press, with the current slider speed in param1.
            this.SendPtzModel(PtzCtrlCmd.PTZ_Zoom_Out);
        }

        private void label_bianbei_remove_MouseEnter(object sender, EventArgs e)
        {
            this.label_bianbei_remove.Image = Resources.Module_Video_PTZ_ZoomOut_MouseHover;
        }

        private void label_bianbei_remove_MouseLeave(object sender, EventArgs e)
        {
            this.label_bianbei_remove.Image = Resources.Module_Video_PTZ_ZoomOut_MouseLeave;
        }

        private void label_bianbei_remove_MouseUp(object sender, MouseEventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        private void label_down_MouseDown(object sender, MouseEventArgs e)
        {
            // Tilt down on press. It stops only when MouseUp on this same label fires.
            this.SendPtzModel(PtzCtrlCmd.PTZ_Down);
        }

        private void label_down_MouseEnter(object sender, EventArgs e)
        {
            this.label_down.Image = Resources.down_on;
        }

        private void label_down_MouseLeave(object sender, EventArgs e)
        {
            this.label_down.Image = Resources.down_nomal;
        }

        private void label_down_MouseUp(object sender, MouseEventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        private void label_downRight_MouseDown(object sender, MouseEventArgs e)
        {
            // Diagonal right-down on press. Release sends the shared PTZ_STOP.
            this.SendPtzModel(PtzCtrlCmd.PTZ_RightDown);
        }

        private void label_downRight_MouseEnter(object sender, EventArgs e)
        {
            this.label_downRight.Image = Resources.rightdown_on;
        }

        private void label_downRight_MouseLeave(object sender, EventArgs e)
        {
            this.label_downRight.Image = Resources.rightdown_nomal;
        }

        private void label_downRight_MouseUp(object sender, MouseEventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        /// <summary>
        /// Toggles the light. The flag flips after the command is sent, so each click alternates On
        /// and Off starting with On. While on, the pressed image stays until the next click.
        /// </summary>
        private void label_dengguang_Click(object sender, EventArgs e)
        {
            // Trace: first click, flag false, so the label shows the pressed image, Light_On is
            // sent and the flag becomes true. Second click, flag true, so Light_Off is sent, the
            // normal image returns and the flag becomes false.
            if (!this.isDengGuang)
            {
                this.label_dengguang.Image = Resources.yuzhi_press;
                this.SendPtzModel(PtzCtrlCmd.PTZ_Light_On);
                // The flag is set after the send. If a subscriber throws, this line is skipped and
                // the flag stays false, so the next click sends Light_On again even though the
                // pressed image is already showing.
                this.isDengGuang = true;
            }
            else
            {
                // Off is sent before the image is restored. A throwing subscriber leaves the
                // pressed image and the true flag in place, so the next click tries Off again.
                this.SendPtzModel(PtzCtrlCmd.PTZ_Light_Off);
                this.label_dengguang.Image = Resources.yuzhi_nomal;
                this.isDengGuang = false;
            }
        }

        /// <summary>
        /// Hover and leave images change only while the light is off. If they changed while it was
        /// on, they would overwrite the pressed image and the light's on state would stop showing.
        /// </summary>
        private void label_dengguang_MouseEnter(object sender, EventArgs e)
        {
            if (!this.isDengGuang)
            {
                // Hover image while the light is off. The leave handler below puts the normal
                // image back under the same condition.
                this.label_dengguang.Image = Resources.yuzhi_no;
            }
        }

        private void label_dengguang_MouseLeave(object sender, EventArgs e)
        {
            if (!this.isDengGuang)
            {
                this.label_dengguang.Image = Resources.yuzhi_nomal;
            }
        }

        private void label_guangQuan_Add_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void label_guangQuan_Add_MouseEnter(object sender, EventArgs e)
        {
            this.label_guangQuan_Add.Image = Resources.Module_Video_Aperture_ZoomIn_MouseHover;
        }

        private void label_guangQuan_Add_MouseLeave(object sender, EventArgs e)
        {
            this.label_guangQuan_Add.Image = Resources.Module_Video_Aperture_ZoomIn_MouseLeave;
        }

        private void label_guangQuan_Add_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void label_guangQuan_Remove_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void label_guangQuan_Remove_MouseEnter(object sender, EventArgs e)
        {
            this.label_guangQuan_Remove.Image = Resources.Module_Video_Aperture_ZoomOut_MouseHover;
        }

        private void label_guangQuan_Remove_MouseLeave(object sender, EventArgs e)
        {
            this.label_guangQuan_Remove.Image = Resources.Module_Video_Aperture_ZoomOut_MouseLeave;
        }

        private void label_guangQuan_Remove_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void label_GotoPoint_Click(object sender, EventArgs e)
        {
        }

        private void label_jiaoju_Add_MouseDown(object sender, MouseEventArgs e)
        {
            // This label is hidden by the designer, so this press handler runs only after the
            // label is made visible. Release pairs it with PTZ_STOP.
            this.SendPtzModel(PtzCtrlCmd.PTZ_Zoom_In);
        }

        private void label_jiaoju_Add_MouseEnter(object sender, EventArgs e)
        {
            this.label_jiaoju_Add.Image = Resources.Module_Video_FocalLength_ZoomIn_MouseHover;
        }

        private void label_jiaoju_Add_MouseLeave(object sender, EventArgs e)
        {
            this.label_jiaoju_Add.Image = Resources.Module_Video_FocalLength_ZoomIn_MouseLeave;
        }

        private void label_jiaoju_Add_MouseUp(object sender, MouseEventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        private void label_jiaoju_remove_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void label_jiaoju_remove_MouseEnter(object sender, EventArgs e)
        {
            this.label_jiaoju_remove.Image = Resources.Module_Video_FocalLength_ZoomOut_MouseHover;
        }

        private void label_jiaoju_remove_MouseLeave(object sender, EventArgs e)
        {
            this.label_jiaoju_remove.Image = Resources.Module_Video_FocalLength_ZoomOut_MouseLeave;
        }

        private void label_jiaoju_remove_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void label_left_MouseDown(object sender, MouseEventArgs e)
        {
            // Pan left on press. Every direction handler follows this shape and differs only in
            // the command sent.
            this.SendPtzModel(PtzCtrlCmd.PTZ_Left);
        }

        private void label_left_MouseEnter(object sender, EventArgs e)
        {
            this.label_left.Image = Resources.left_on;
        }

        private void label_left_MouseLeave(object sender, EventArgs e)
        {
            this.label_left.Image = Resources.left_nomal;
        }

        private void label_left_MouseUp(object sender, MouseEventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        private void label_leftDown_MouseDown(object sender, MouseEventArgs e)
        {
            // Diagonal left-down on press.
            this.SendPtzModel(PtzCtrlCmd.PTZ_LeftDown);
        }

        private void label_leftDown_MouseEnter(object sender, EventArgs e)
        {
            this.label_leftDown.Image = Resources.leftdown_on;
        }

        private void label_leftDown_MouseLeave(object sender, EventArgs e)
        {
            this.label_leftDown.Image = Resources.leftdown_nomal;
        }

        private void label_leftDown_MouseUp(object sender, MouseEventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        private void label_leftUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Diagonal left-up on press.
            this.SendPtzModel(PtzCtrlCmd.PTZ_LeftUp);
        }

        private void label_leftUp_MouseEnter(object sender, EventArgs e)
        {
            this.label_leftUp.Image = Resources.leftup_on;
        }

        private void label_leftUp_MouseLeave(object sender, EventArgs e)
        {
            this.label_leftUp.Image = Resources.leftup_nomal;
        }

        private void label_leftUp_MouseUp(object sender, MouseEventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        private void label_reghtUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Diagonal right-up on press.
            this.SendPtzModel(PtzCtrlCmd.PTZ_RightUp);
        }

        private void label_reghtUp_MouseEnter(object sender, EventArgs e)
        {
            this.label_reghtUp.Image = Resources.rightup_on;
        }

        private void label_reghtUp_MouseLeave(object sender, EventArgs e)
        {
            this.label_reghtUp.Image = Resources.rightup_nomal;
        }

        private void label_reghtUp_MouseUp(object sender, MouseEventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        private void label_right_MouseDown(object sender, MouseEventArgs e)
        {
            // Pan right on press.
            this.SendPtzModel(PtzCtrlCmd.PTZ_Right);
        }

        private void label_right_MouseEnter(object sender, EventArgs e)
        {
            this.label_right.Image = Resources.right_on;
        }

        private void label_right_MouseLeave(object sender, EventArgs e)
        {
            this.label_right.Image = Resources.right_nomal;
        }

        private void label_right_MouseUp(object sender, MouseEventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        private void label_up_MouseDown(object sender, MouseEventArgs e)
        {
            // Tilt up on press.
            this.SendPtzModel(PtzCtrlCmd.PTZ_Up);
        }

        private void label_up_MouseEnter(object sender, EventArgs e)
        {
            this.label_up.Image = Resources.up_on;
        }

        private void label_up_MouseLeave(object sender, EventArgs e)
        {
            this.label_up.Image = Resources.up_nomal;
        }

        private void label_up_MouseUp(object sender, MouseEventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_STOP);
        }

        /// <summary>
        /// Wiper toggle. It works like the light toggle: it alternates WIPER_ON and WIPER_OFF,
        /// starting with ON.
        /// </summary>
        private void label_yuShua_Click(object sender, EventArgs e)
        {
            // Trace as for the light: first click shows the pressed image and sends WIPER_ON,
            // second click sends WIPER_OFF and restores the normal image. The flag changes only
            // after each send, so an exception from a subscriber leaves it as it was.
            if (!this.isyuShua)
            {
                this.label_yuShua.Image = Resources.yushua_press;
                this.SendPtzModel(PtzCtrlCmd.DGPTZ_WIPER_ON);
                this.isyuShua = true;
            }
            else
            {
                this.SendPtzModel(PtzCtrlCmd.DGPTZ_WIPER_OFF);
                this.label_yuShua.Image = Resources.yushua_nomal;
                this.isyuShua = false;
            }
        }

        /// <summary>
        /// Skipped while the wiper is on so the pressed image remains visible.
        /// </summary>
        private void label_yuShua_MouseEnter(object sender, EventArgs e)
        {
            if (!this.isyuShua)
            {
                // Hover image while the wiper is off. Leave restores yushua_nomal under the same
                // condition.
                this.label_yuShua.Image = Resources.yushua_no;
            }
        }

        private void label_yuShua_MouseLeave(object sender, EventArgs e)
        {
            if (!this.isyuShua)
            {
                this.label_yuShua.Image = Resources.yushua_nomal;
            }
        }

        private void label_zidongsaomiao_Click(object sender, EventArgs e)
        {
        }

        private void label_zidongsaomiao_MouseEnter(object sender, EventArgs e)
        {
            this.label_zidongsaomiao.Image = Resources.auto_on;
        }

        private void label_zidongsaomiao_MouseLeave(object sender, EventArgs e)
        {
            this.label_zidongsaomiao.Image = Resources.auto_nomal;
        }

        private void lblLeftFlip_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void lblLeftFlip_MouseEnter(object sender, EventArgs e)
        {
            this.lblLeftFlip.Image = Resources.leftFlipover;
        }

        private void lblLeftFlip_MouseLeave(object sender, EventArgs e)
        {
            this.lblLeftFlip.Image = Resources.leftFlip;
        }

        /// <summary>
        /// Flips are sent on release only, and MouseDown does nothing. Each click gives one flip
        /// command with no PTZ_STOP after it.
        /// </summary>
        private void lblLeftFlip_MouseUp(object sender, MouseEventArgs e)
        {
            // Example: with the slider at 128, one click sends PTZ_FLIP_LEFT with param1 128.
            // Pressing, moving off the label and releasing elsewhere sends nothing, because
            // MouseUp goes to the label that captured the press only when the release still
            // reaches it.
            this.SendPtzModel(PtzCtrlCmd.PTZ_FLIP_LEFT);
        }

        private void lblRightFlip_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void lblRightFlip_MouseEnter(object sender, EventArgs e)
        {
            this.lblRightFlip.Image = Resources.RightFlipover;
        }

        private void lblRightFlip_MouseLeave(object sender, EventArgs e)
        {
            this.lblRightFlip.Image = Resources.RightFlip;
        }

        private void lblRightFlip_MouseUp(object sender, MouseEventArgs e)
        {
            // Same as the left flip, mirrored. One release gives one PTZ_FLIP_RIGHT with the
            // slider speed in param1.
            this.SendPtzModel(PtzCtrlCmd.PTZ_FLIP_RIGHT);
        }

        /// <summary>
        /// A single one-shot command per click. No stop follows it.
        /// </summary>
        private void btnRemoteUpDownFlip_Click(object sender, EventArgs e)
        {
            // Button Click also fires from the keyboard when the button has focus, so these
            // one-shot commands can be sent without a mouse, unlike the label-based controls.
            this.SendPtzModel(PtzCtrlCmd.PTZ_FLIP_UP_DOWN_ONCE);
        }

        private void btnRemoteLeftRightFlip_Click(object sender, EventArgs e)
        {
            this.SendPtzModel(PtzCtrlCmd.PTZ_FLIP_LEFT_RIGHT_ONCE);
        }

        private void lab_SetPoint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The preset buttons start hidden, so these handlers run only after something makes the
        /// buttons visible.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            // Example: with the preset box at 5, this sends PTZ_GO_TO_PRESET with param1 5 rather
            // than the slider speed.
            this.SendPtzModel(PtzCtrlCmd.PTZ_GO_TO_PRESET);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Stores the current camera position under the preset number in the box, which
            // SendPtzModel puts into param1.
            this.SendPtzModel(PtzCtrlCmd.PTZ_SET_PRESET);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Clears the preset whose number is in the box. param1 is the box value, from 1 to
            // 128.
            this.SendPtzModel(PtzCtrlCmd.PTZ_CLEAR_PRESET);
        }

        /// <summary>
        /// Every control action on the panel goes through this method, so a change here affects all
        /// buttons at once.
        /// </summary>
        private void SendPtzModel(PtzCtrlCmd PtzCtrlCmd)
        {
            // The panel knows no device: the subscriber fills in device and channel. param1 is the
            // slider speed, or the preset number for the preset commands, as in frmPtz.
            PtzModel oModel = new PtzModel();
            // ptzType tells the subscriber what to do. The same object is never reused, so each
            // command gets a fresh PtzModel.
            oModel.ptzType = PtzCtrlCmd;
            // Default payload: the slider value. With the designer's starting value it is 128, so
            // a press on an arrow before anyone touches the slider sends speed 128.
            oModel.param1 = this.tbptzSpeed.Value;
            // Only these three commands swap the payload. Any other command, including the flips
            // and PTZ_STOP, keeps the slider speed.
            if (PtzCtrlCmd == PtzCtrlCmd.PTZ_GO_TO_PRESET || PtzCtrlCmd == PtzCtrlCmd.PTZ_SET_PRESET || PtzCtrlCmd == PtzCtrlCmd.PTZ_CLEAR_PRESET)
            {
                // Overwrites the speed set just above. Example: slider at 200 and box at 12, so
                // PTZ_SET_PRESET goes out with param1 12.
                oModel.param1 = (int)this.numericUpDown_Point.Value;
            }
            // With no subscriber the command is dropped with no error or feedback, so the panel
            // appears to work while nothing reaches a camera.
            if (this.OnPtzModelMsg != null)
            {
                // Handlers run synchronously inside the mouse or click event on the UI thread. A
                // slow handler stalls the panel, and an exception propagates back into the calling
                // handler, which is why the light and wiper flags are updated only after this
                // returns.
                this.OnPtzModelMsg(oModel);
            }
        }

        /// <summary>
        /// Standard dispose pattern. The component container is released only on an explicit
        /// dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null here, so in practice only the base call below does work. The base
            // Control disposal releases the child controls added to Controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs whether disposing is true or false, so the base class always gets to release
            // its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The preset number box runs 1 to 128 and starts at 1. The speed slider
        /// runs 0 to 255 and starts at 128, its midpoint. The preset controls, light, wiper,
        /// aperture and focal-length labels all start hidden. The Chinese captions set here on the
        /// three preset buttons are replaced by InitLanguage. The two flip buttons keep the
        /// captions set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnRemoteLeftRightFlip = new Button();
            this.btnRemoteUpDownFlip = new Button();
            this.btnDelete = new Button();
            this.btnSet = new Button();
            this.btnGo = new Button();
            this.numericUpDown_Point = new NumericUpDown();
            this.tbptzSpeed = new TrackBar();
            this.label_leftUp = new Label();
            this.label_zidongsaomiao = new Label();
            this.label_leftDown = new Label();
            this.label_reghtUp = new Label();
            this.label_left = new Label();
            this.label_down = new Label();
            this.label_right = new Label();
            this.label_downRight = new Label();
            this.label_up = new Label();
            this.label_dengguang = new Label();
            this.label_yuShua = new Label();
            this.label_guangQuan_Remove = new Label();
            this.label_guangQuan_Add = new Label();
            this.lab_SetPoint = new Label();
            this.label_GotoPoint = new Label();
            this.lblLeftFlip = new Label();
            this.lblRightFlip = new Label();
            this.label_bianbei_remove = new Label();
            this.label_bianbei_add = new Label();
            this.label_jiaoju_Add = new Label();
            this.label_jiaoju_remove = new Label();
            this.panel1.SuspendLayout();
            this.numericUpDown_Point.BeginInit();
            this.tbptzSpeed.BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImage = Resources.ptz;
            this.panel1.BackgroundImageLayout = ImageLayout.None;
            this.panel1.Controls.Add(this.btnRemoteLeftRightFlip);
            this.panel1.Controls.Add(this.btnRemoteUpDownFlip);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnSet);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Controls.Add(this.numericUpDown_Point);
            this.panel1.Controls.Add(this.tbptzSpeed);
            this.panel1.Controls.Add(this.label_leftUp);
            this.panel1.Controls.Add(this.label_zidongsaomiao);
            this.panel1.Controls.Add(this.label_leftDown);
            this.panel1.Controls.Add(this.label_reghtUp);
            this.panel1.Controls.Add(this.label_left);
            this.panel1.Controls.Add(this.label_down);
            this.panel1.Controls.Add(this.label_right);
            this.panel1.Controls.Add(this.label_downRight);
            this.panel1.Controls.Add(this.label_up);
            this.panel1.Controls.Add(this.label_dengguang);
            this.panel1.Controls.Add(this.label_yuShua);
            this.panel1.Controls.Add(this.label_guangQuan_Remove);
            this.panel1.Controls.Add(this.label_guangQuan_Add);
            this.panel1.Controls.Add(this.lab_SetPoint);
            this.panel1.Controls.Add(this.label_GotoPoint);
            this.panel1.Controls.Add(this.lblLeftFlip);
            this.panel1.Controls.Add(this.lblRightFlip);
            this.panel1.Controls.Add(this.label_bianbei_remove);
            this.panel1.Controls.Add(this.label_bianbei_add);
            this.panel1.Controls.Add(this.label_jiaoju_Add);
            this.panel1.Controls.Add(this.label_jiaoju_remove);
            this.panel1.Location = new Point(5, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(352, 0x105);
            this.panel1.TabIndex = 0x2d;
            this.btnRemoteLeftRightFlip.Location = new Point(120, 0x6f);
            this.btnRemoteLeftRightFlip.Name = "btnRemoteLeftRightFlip";
            this.btnRemoteLeftRightFlip.Size = new Size(0x4b, 0x17);
            this.btnRemoteLeftRightFlip.TabIndex = 48;
            this.btnRemoteLeftRightFlip.Text = "左右翻转";
            this.btnRemoteLeftRightFlip.UseVisualStyleBackColor = true;
            this.btnRemoteLeftRightFlip.Click += new EventHandler(this.btnRemoteLeftRightFlip_Click);
            this.btnRemoteUpDownFlip.Location = new Point(120, 0x53);
            this.btnRemoteUpDownFlip.Name = "btnRemoteUpDownFlip";
            this.btnRemoteUpDownFlip.Size = new Size(0x4b, 0x17);
            this.btnRemoteUpDownFlip.TabIndex = 48;
            this.btnRemoteUpDownFlip.Text = "上下翻转";
            this.btnRemoteUpDownFlip.UseVisualStyleBackColor = true;
            this.btnRemoteUpDownFlip.Click += new EventHandler(this.btnRemoteUpDownFlip_Click);
            this.btnDelete.AutoSize = true;
            this.btnDelete.Location = new Point(0xa7, 0x8e);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x27, 0x17);
            this.btnDelete.TabIndex = 0x2e;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnSet.AutoSize = true;
            this.btnSet.Location = new Point(0x71, 0x8e);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(0x27, 0x17);
            this.btnSet.TabIndex = 0x2e;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Visible = false;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            this.btnGo.AutoSize = true;
            this.btnGo.Location = new Point(60, 0x8e);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new Size(0x27, 0x17);
            this.btnGo.TabIndex = 0x2e;
            this.btnGo.Text = "调用";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Visible = false;
            this.btnGo.Click += new EventHandler(this.btnGo_Click);
            this.numericUpDown_Point.BackColor = SystemColors.Control;
            this.numericUpDown_Point.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.numericUpDown_Point.Location = new Point(3, 0x8e);
            int[] bits = new int[4];
            bits[0] = 0x80;
            this.numericUpDown_Point.Maximum = new decimal(bits);
            int[] numArray2 = new int[4];
            numArray2[0] = 1;
            this.numericUpDown_Point.Minimum = new decimal(numArray2);
            this.numericUpDown_Point.Name = "numericUpDown_Point";
            this.numericUpDown_Point.Size = new Size(0x33, 0x15);
            this.numericUpDown_Point.TabIndex = 0x17;
            this.numericUpDown_Point.TextAlign = HorizontalAlignment.Center;
            int[] numArray3 = new int[4];
            numArray3[0] = 1;
            this.numericUpDown_Point.Value = new decimal(numArray3);
            this.numericUpDown_Point.Visible = false;
            this.tbptzSpeed.Location = new Point(-2, 0x65);
            this.tbptzSpeed.Maximum = 0xff;
            this.tbptzSpeed.Name = "tbptzSpeed";
            this.tbptzSpeed.RightToLeft = RightToLeft.No;
            this.tbptzSpeed.Size = new Size(0x66, 0x2d);
            this.tbptzSpeed.TabIndex = 0x2f;
            this.tbptzSpeed.TickStyle = TickStyle.None;
            this.tbptzSpeed.Value = 0x80;
            this.label_leftUp.Cursor = Cursors.Hand;
            this.label_leftUp.Image = Resources.leftup_nomal;
            this.label_leftUp.Location = new Point(10, 10);
            this.label_leftUp.Name = "label_leftUp";
            this.label_leftUp.Size = new Size(20, 20);
            this.label_leftUp.TabIndex = 0x26;
            this.label_leftUp.MouseDown += new MouseEventHandler(this.label_leftUp_MouseDown);
            this.label_leftUp.MouseEnter += new EventHandler(this.label_leftUp_MouseEnter);
            this.label_leftUp.MouseLeave += new EventHandler(this.label_leftUp_MouseLeave);
            this.label_leftUp.MouseUp += new MouseEventHandler(this.label_leftUp_MouseUp);
            this.label_zidongsaomiao.Image = Resources.auto_nomal;
            this.label_zidongsaomiao.Location = new Point(0x18, 0x1b);
            this.label_zidongsaomiao.Name = "label_zidongsaomiao";
            this.label_zidongsaomiao.Size = new Size(0x31, 0x2b);
            this.label_zidongsaomiao.TabIndex = 0x2d;
            this.label_zidongsaomiao.Tag = "false";
            this.label_zidongsaomiao.Click += new EventHandler(this.label_zidongsaomiao_Click);
            this.label_zidongsaomiao.MouseEnter += new EventHandler(this.label_zidongsaomiao_MouseEnter);
            this.label_zidongsaomiao.MouseLeave += new EventHandler(this.label_zidongsaomiao_MouseLeave);
            this.label_leftDown.Cursor = Cursors.Hand;
            this.label_leftDown.Image = Resources.leftdown_nomal;
            this.label_leftDown.Location = new Point(10, 60);
            this.label_leftDown.Name = "label_leftDown";
            this.label_leftDown.Size = new Size(20, 20);
            this.label_leftDown.TabIndex = 0x2a;
            this.label_leftDown.MouseDown += new MouseEventHandler(this.label_leftDown_MouseDown);
            this.label_leftDown.MouseEnter += new EventHandler(this.label_leftDown_MouseEnter);
            this.label_leftDown.MouseLeave += new EventHandler(this.label_leftDown_MouseLeave);
            this.label_leftDown.MouseUp += new MouseEventHandler(this.label_leftDown_MouseUp);
            this.label_reghtUp.BackColor = Color.Transparent;
            this.label_reghtUp.Cursor = Cursors.Hand;
            this.label_reghtUp.Image = Resources.rightup_nomal;
            this.label_reghtUp.Location = new Point(0x3e, 10);
            this.label_reghtUp.Name = "label_reghtUp";
            this.label_reghtUp.Size = new Size(20, 20);
            this.label_reghtUp.TabIndex = 0x25;
            this.label_reghtUp.MouseDown += new MouseEventHandler(this.label_reghtUp_MouseDown);
            this.label_reghtUp.MouseEnter += new EventHandler(this.label_reghtUp_MouseEnter);
            this.label_reghtUp.MouseLeave += new EventHandler(this.label_reghtUp_MouseLeave);
            this.label_reghtUp.MouseUp += new MouseEventHandler(this.label_reghtUp_MouseUp);
            this.label_left.Cursor = Cursors.Hand;
            this.label_left.Image = Resources.left_nomal;
            this.label_left.Location = new Point(2, 0x24);
            this.label_left.Name = "label_left";
            this.label_left.Size = new Size(20, 20);
            this.label_left.TabIndex = 0x27;
            this.label_left.MouseDown += new MouseEventHandler(this.label_left_MouseDown);
            this.label_left.MouseEnter += new EventHandler(this.label_left_MouseEnter);
            this.label_left.MouseLeave += new EventHandler(this.label_left_MouseLeave);
            this.label_left.MouseUp += new MouseEventHandler(this.label_left_MouseUp);
            this.label_down.Cursor = Cursors.Hand;
            this.label_down.Image = Resources.down_nomal;
            this.label_down.Location = new Point(0x22, 70);
            this.label_down.Name = "label_down";
            this.label_down.Size = new Size(20, 20);
            this.label_down.TabIndex = 0x24;
            this.label_down.MouseDown += new MouseEventHandler(this.label_down_MouseDown);
            this.label_down.MouseEnter += new EventHandler(this.label_down_MouseEnter);
            this.label_down.MouseLeave += new EventHandler(this.label_down_MouseLeave);
            this.label_down.MouseUp += new MouseEventHandler(this.label_down_MouseUp);
            this.label_right.Cursor = Cursors.Hand;
            this.label_right.Image = Resources.right_nomal;
            this.label_right.Location = new Point(0x48, 0x26);
            this.label_right.Name = "label_right";
            this.label_right.Size = new Size(20, 20);
            this.label_right.TabIndex = 40;
            this.label_right.MouseDown += new MouseEventHandler(this.label_right_MouseDown);
            this.label_right.MouseEnter += new EventHandler(this.label_right_MouseEnter);
            this.label_right.MouseLeave += new EventHandler(this.label_right_MouseLeave);
            this.label_right.MouseUp += new MouseEventHandler(this.label_right_MouseUp);
            this.label_downRight.Cursor = Cursors.Hand;
            this.label_downRight.Image = Resources.rightdown_nomal;
            this.label_downRight.Location = new Point(0x3d, 0x41);
            this.label_downRight.Name = "label_downRight";
            this.label_downRight.Size = new Size(20, 20);
            this.label_downRight.TabIndex = 0x29;
            this.label_downRight.MouseDown += new MouseEventHandler(this.label_downRight_MouseDown);
            this.label_downRight.MouseEnter += new EventHandler(this.label_downRight_MouseEnter);
            this.label_downRight.MouseLeave += new EventHandler(this.label_downRight_MouseLeave);
            this.label_downRight.MouseUp += new MouseEventHandler(this.label_downRight_MouseUp);
            this.label_up.Cursor = Cursors.Hand;
            this.label_up.Image = Resources.up_nomal;
            this.label_up.Location = new Point(0x25, 0);
            this.label_up.Name = "label_up";
            this.label_up.Size = new Size(20, 20);
            this.label_up.TabIndex = 0x23;
            this.label_up.MouseDown += new MouseEventHandler(this.label_up_MouseDown);
            this.label_up.MouseEnter += new EventHandler(this.label_up_MouseEnter);
            this.label_up.MouseLeave += new EventHandler(this.label_up_MouseLeave);
            this.label_up.MouseUp += new MouseEventHandler(this.label_up_MouseUp);
            this.label_dengguang.Cursor = Cursors.Hand;
            this.label_dengguang.Image = Resources.yuzhi_nomal;
            this.label_dengguang.Location = new Point(0xfc, 0x65);
            this.label_dengguang.Name = "label_dengguang";
            this.label_dengguang.Size = new Size(30, 0x16);
            this.label_dengguang.TabIndex = 0x2d;
            this.label_dengguang.Tag = "false";
            this.label_dengguang.Visible = false;
            this.label_dengguang.Click += new EventHandler(this.label_dengguang_Click);
            this.label_dengguang.MouseEnter += new EventHandler(this.label_dengguang_MouseEnter);
            this.label_dengguang.MouseLeave += new EventHandler(this.label_dengguang_MouseLeave);
            this.label_yuShua.Cursor = Cursors.Hand;
            this.label_yuShua.Image = Resources.yushua_nomal;
            this.label_yuShua.Location = new Point(0x128, 0x65);
            this.label_yuShua.Name = "label_yuShua";
            this.label_yuShua.Size = new Size(30, 0x16);
            this.label_yuShua.TabIndex = 0x2c;
            this.label_yuShua.Tag = "false";
            this.label_yuShua.Visible = false;
            this.label_yuShua.Click += new EventHandler(this.label_yuShua_Click);
            this.label_yuShua.MouseEnter += new EventHandler(this.label_yuShua_MouseEnter);
            this.label_yuShua.MouseLeave += new EventHandler(this.label_yuShua_MouseLeave);
            this.label_guangQuan_Remove.Cursor = Cursors.Hand;
            this.label_guangQuan_Remove.Image = Resources.Module_Video_Aperture_ZoomOut_MouseLeave;
            this.label_guangQuan_Remove.Location = new Point(0xfd, 0x27);
            this.label_guangQuan_Remove.Name = "label_guangQuan_Remove";
            this.label_guangQuan_Remove.Size = new Size(30, 0x16);
            this.label_guangQuan_Remove.TabIndex = 0x1c;
            this.label_guangQuan_Remove.Visible = false;
            this.label_guangQuan_Remove.MouseDown += new MouseEventHandler(this.label_guangQuan_Remove_MouseDown);
            this.label_guangQuan_Remove.MouseEnter += new EventHandler(this.label_guangQuan_Remove_MouseEnter);
            this.label_guangQuan_Remove.MouseLeave += new EventHandler(this.label_guangQuan_Remove_MouseLeave);
            this.label_guangQuan_Remove.MouseUp += new MouseEventHandler(this.label_guangQuan_Remove_MouseUp);
            this.label_guangQuan_Add.Cursor = Cursors.Hand;
            this.label_guangQuan_Add.Image = Resources.Module_Video_Aperture_ZoomIn_MouseLeave;
            this.label_guangQuan_Add.Location = new Point(0x128, 0x27);
            this.label_guangQuan_Add.Name = "label_guangQuan_Add";
            this.label_guangQuan_Add.Size = new Size(30, 0x16);
            this.label_guangQuan_Add.TabIndex = 0x1a;
            this.label_guangQuan_Add.Visible = false;
            this.label_guangQuan_Add.MouseDown += new MouseEventHandler(this.label_guangQuan_Add_MouseDown);
            this.label_guangQuan_Add.MouseEnter += new EventHandler(this.label_guangQuan_Add_MouseEnter);
            this.label_guangQuan_Add.MouseLeave += new EventHandler(this.label_guangQuan_Add_MouseLeave);
            this.label_guangQuan_Add.MouseUp += new MouseEventHandler(this.label_guangQuan_Add_MouseUp);
            this.lab_SetPoint.Cursor = Cursors.Hand;
            this.lab_SetPoint.Image = Resources.set_normal;
            this.lab_SetPoint.Location = new Point(80, 0xce);
            this.lab_SetPoint.Name = "lab_SetPoint";
            this.lab_SetPoint.Size = new Size(0x24, 0x16);
            this.lab_SetPoint.TabIndex = 0x19;
            this.lab_SetPoint.Tag = "false";
            this.lab_SetPoint.Visible = false;
            this.lab_SetPoint.Click += new EventHandler(this.lab_SetPoint_Click);
            this.label_GotoPoint.Cursor = Cursors.Hand;
            this.label_GotoPoint.Image = Resources.diaoyong_nomal;
            this.label_GotoPoint.Location = new Point(60, 0xce);
            this.label_GotoPoint.Name = "label_GotoPoint";
            this.label_GotoPoint.Size = new Size(0x13, 0x13);
            this.label_GotoPoint.TabIndex = 0x18;
            this.label_GotoPoint.Tag = "false";
            this.label_GotoPoint.Visible = false;
            this.label_GotoPoint.Click += new EventHandler(this.label_GotoPoint_Click);
            this.lblLeftFlip.Cursor = Cursors.Hand;
            this.lblLeftFlip.Image = Resources.leftFlip;
            this.lblLeftFlip.Location = new Point(0x7a, 0x39);
            this.lblLeftFlip.Name = "lblLeftFlip";
            this.lblLeftFlip.Size = new Size(30, 0x16);
            this.lblLeftFlip.TabIndex = 0x22;
            this.lblLeftFlip.MouseDown += new MouseEventHandler(this.lblLeftFlip_MouseDown);
            this.lblLeftFlip.MouseEnter += new EventHandler(this.lblLeftFlip_MouseEnter);
            this.lblLeftFlip.MouseLeave += new EventHandler(this.lblLeftFlip_MouseLeave);
            this.lblLeftFlip.MouseUp += new MouseEventHandler(this.lblLeftFlip_MouseUp);
            this.lblRightFlip.Cursor = Cursors.Hand;
            this.lblRightFlip.Image = Resources.RightFlip;
            this.lblRightFlip.Location = new Point(0xa5, 0x39);
            this.lblRightFlip.Name = "lblRightFlip";
            this.lblRightFlip.Size = new Size(30, 0x16);
            this.lblRightFlip.TabIndex = 0x21;
            this.lblRightFlip.MouseDown += new MouseEventHandler(this.lblRightFlip_MouseDown);
            this.lblRightFlip.MouseEnter += new EventHandler(this.lblRightFlip_MouseEnter);
            this.lblRightFlip.MouseLeave += new EventHandler(this.lblRightFlip_MouseLeave);
            this.lblRightFlip.MouseUp += new MouseEventHandler(this.lblRightFlip_MouseUp);
            this.label_bianbei_remove.Cursor = Cursors.Hand;
            this.label_bianbei_remove.Image = Resources.Module_Video_PTZ_ZoomOut_MouseLeave;
            this.label_bianbei_remove.Location = new Point(0x7a, 0x18);
            this.label_bianbei_remove.Name = "label_bianbei_remove";
            this.label_bianbei_remove.Size = new Size(30, 0x16);
            this.label_bianbei_remove.TabIndex = 0x22;
            this.label_bianbei_remove.MouseDown += new MouseEventHandler(this.label_bianbei_remove_MouseDown);
            this.label_bianbei_remove.MouseEnter += new EventHandler(this.label_bianbei_remove_MouseEnter);
            this.label_bianbei_remove.MouseLeave += new EventHandler(this.label_bianbei_remove_MouseLeave);
            this.label_bianbei_remove.MouseUp += new MouseEventHandler(this.label_bianbei_remove_MouseUp);
            this.label_bianbei_add.Cursor = Cursors.Hand;
            this.label_bianbei_add.Image = Resources.Module_Video_PTZ_ZoomIn_MouseLeave;
            this.label_bianbei_add.Location = new Point(0xa5, 0x18);
            this.label_bianbei_add.Name = "label_bianbei_add";
            this.label_bianbei_add.Size = new Size(30, 0x16);
            this.label_bianbei_add.TabIndex = 0x21;
            this.label_bianbei_add.MouseDown += new MouseEventHandler(this.label_bianbei_add_MouseDown);
            this.label_bianbei_add.MouseEnter += new EventHandler(this.label_bianbei_add_MouseEnter);
            this.label_bianbei_add.MouseLeave += new EventHandler(this.label_bianbei_add_MouseLeave);
            this.label_bianbei_add.MouseUp += new MouseEventHandler(this.label_bianbei_add_MouseUp);
            this.label_jiaoju_Add.Cursor = Cursors.Hand;
            this.label_jiaoju_Add.Image = Resources.Module_Video_FocalLength_ZoomIn_MouseLeave;
            this.label_jiaoju_Add.Location = new Point(0x128, 70);
            this.label_jiaoju_Add.Name = "label_jiaoju_Add";
            this.label_jiaoju_Add.Size = new Size(30, 0x16);
            this.label_jiaoju_Add.TabIndex = 30;
            this.label_jiaoju_Add.Visible = false;
            this.label_jiaoju_Add.MouseDown += new MouseEventHandler(this.label_jiaoju_Add_MouseDown);
            this.label_jiaoju_Add.MouseEnter += new EventHandler(this.label_jiaoju_Add_MouseEnter);
            this.label_jiaoju_Add.MouseLeave += new EventHandler(this.label_jiaoju_Add_MouseLeave);
            this.label_jiaoju_Add.MouseUp += new MouseEventHandler(this.label_jiaoju_Add_MouseUp);
            this.label_jiaoju_remove.Cursor = Cursors.Hand;
            this.label_jiaoju_remove.Image = Resources.Module_Video_FocalLength_ZoomOut_MouseLeave;
            this.label_jiaoju_remove.Location = new Point(0xfd, 70);
            this.label_jiaoju_remove.Name = "label_jiaoju_remove";
            this.label_jiaoju_remove.Size = new Size(30, 0x16);
            this.label_jiaoju_remove.TabIndex = 0x1f;
            this.label_jiaoju_remove.Visible = false;
            this.label_jiaoju_remove.MouseDown += new MouseEventHandler(this.label_jiaoju_remove_MouseDown);
            this.label_jiaoju_remove.MouseEnter += new EventHandler(this.label_jiaoju_remove_MouseEnter);
            this.label_jiaoju_remove.MouseLeave += new EventHandler(this.label_jiaoju_remove_MouseLeave);
            this.label_jiaoju_remove.MouseUp += new MouseEventHandler(this.label_jiaoju_remove_MouseUp);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.Controls.Add(this.panel1);
            base.Name = "VideoPtz";
            base.Size = new Size(360, 0x108);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.numericUpDown_Point.EndInit();
            this.tbptzSpeed.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Handler signature for OnPtzModelMsg.
        /// </summary>
        public delegate void PtzModelMsgDelegate(PtzModel oPtzModel);
    }
}
