/*
 * Hosts the settings dialog for one device node: a left column of menu buttons in panel1 and a
 * content area, pnlcontrol, where twelve configuration panels are stacked and only one is visible
 * at a time. The caller assigns oNodeModeEx, whose setter hands the same node to every panel and
 * puts the device name in the title label. On Load the panels are tagged, docked and hidden, and
 * SlectMenu opens the one named by cureUCType. SlectMenu is the single switching point: it resets
 * all panels and buttons, stores the new selection, shows and reloads the chosen panel through
 * GetData, then restacks the visible menu buttons from the capability flags in oDvsModel.Props,
 * RunConfig.isFendaVio and the current language index. The MouseEnter and MouseLeave pairs only
 * read cureUCType to keep the selected button's highlight image.
 */
namespace Client.Config.Devices
{
    using Client.Comm;
    using static Client.Comm.LocalConfig;
    using Client.Comm.Model;
    using Client.Comm.Model.DevConf;
    using static Client.Comm.Utils;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using WinForm.UI.Controls;
    using WinForm.UI.Forms;
    using Client.Comm.Language;

    /// <summary>
    /// Derives from BaseForm, which supplies the TitleBackColor and LogoVisible members set in
    /// InitializeComponent and Load.
    /// </summary>
    public class frmDeviceConfigMain : BaseForm
    {
        private Color ClickColor = Color.FromName("ff0000");
        /// <summary>
        /// Holds the same RGB value that InitializeComponent gives every menu button as its
        /// BackColor.
        /// </summary>
        private Color CommColor = Color.FromArgb(0x37, 0x47, 0x4f);
        /// <summary>
        /// Nothing in this class assigns it, which is why Dispose checks it for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// SlectMenu is the only method that writes this, and every hover handler reads it, so the
        /// highlight logic and the visible panel agree on one selection.
        /// </summary>
        private frmDeviceConfigMain.UCType cureUCType = frmDeviceConfigMain.UCType.Version;
        /// <summary>
        /// It is static, so the value is shared by every open instance of this form.
        /// </summary>
        public static DeviceVersion oCureDeviceVersion;
        /// <summary>
        /// Backing field for oNodeModeEx; SlectMenu reads it directly rather than through the
        /// property, so it must hold a node with a model before any menu is selected.
        /// </summary>
        private NodeModeEx _oNodeModeEx;
        private Button btnAlarmCom;
        private Button btnDevUpgrade;
        private Button btnGat1400;
        private Button btnGb28181Config;
        private Button btnGps;
        private Button btnNetWork;
        private Button btnRecordInfo;
        private Button btnServer;
        private Button btnTabVersion;
        private Button btnUploadCof;
        private Button btnUserParam;
        private Button btnVideoCode;
        private Label lblTile;
        private Panel panel1;
        private Panel pnlConent;
        private Panel pnlcontrol;
        /// <summary>
        /// Each panel is built by a field initializer before the constructor body runs, but none
        /// joins pnlcontrol until Load adds it, so no panel can appear before the form loads.
        /// </summary>
        private UC_AlarmDevCtrl ucAlarmDevCtrl = new UC_AlarmDevCtrl();
        private UC_DevUpgrade ucDevUpgrade = new UC_DevUpgrade();
        private UC_DeviceVersion ucDeviceVersion = new UC_DeviceVersion();
        private UC_Gat1400 ucGat1400 = new UC_Gat1400();
        private UC_Gb28181Config ucGb28181Config = new UC_Gb28181Config();
        private UC_GpsSet ucGpsSet = new UC_GpsSet();
        private UC_NetConfig ucNetConfig = new UC_NetConfig();
        private UC_RecordConfig ucRecordConfig = new UC_RecordConfig();
        private UC_Server ucServer = new UC_Server();
        private UC_UploadConfig ucUploadConfig = new UC_UploadConfig();
        private UC_UserParam ucUserParam = new UC_UserParam();
        private UC_VideoCodeConfig ucVideoCodeConfig = new UC_VideoCodeConfig();

        public frmDeviceConfigMain()
        {
            this.InitializeComponent();
            // This clears the placeholder label text until a device name arrives through
            // oNodeModeEx or Load.
            this.lblTile.Text = "";
            // InitLanguage must come after InitializeComponent, since it writes the Text of
            // buttons created there; called earlier it would dereference null fields.
            this.InitLanguage();
        }

        /// <summary>
        /// Each Click handler in this form forwards only its own UCType; hiding, highlighting,
        /// reloading and the menu layout all happen in SlectMenu, so clicking the tab that is
        /// already open still reloads its panel and re-lays out the menu.
        /// </summary>
        private void btnAlarmCom_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.AlarmCom);
        }

        /// <summary>
        /// Entering only matters for the selected tab, which keeps btn_tab_over. Other tabs stay on
        /// btn_tab, so the menu has no hover highlight.
        /// </summary>
        private void btnAlarmCom_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.AlarmCom)
            {
                this.btnAlarmCom.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        /// <summary>
        /// On leave, the selected tab keeps btn_tab_over and all others get btn_tab back. This
        /// keeps the image consistent with cureUCType.
        /// </summary>
        private void btnAlarmCom_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.AlarmCom)
            {
                this.btnAlarmCom.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnAlarmCom.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        /// <summary>
        /// When RunConfig.isFendaVio is set, or Props clears EnableDevUpgrade, SlectMenu hides this
        /// button, so in those cases this handler cannot be reached from the menu.
        /// </summary>
        private void btnDevUpgrade_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.DevUpgrade);
        }

        /// <summary>
        /// As with the other entries, only the selected entry reacts on enter; since SlectMenu
        /// already gave it btn_tab_over, the assignment leaves its look unchanged.
        /// </summary>
        private void btnDevUpgrade_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.DevUpgrade)
            {
                this.btnDevUpgrade.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        /// <summary>
        /// A non-selected entry is set back to btn_tab here, the same image SlectMenu's reset gives
        /// it, so in this class's flow leaving the pointer does not alter any button's look either.
        /// </summary>
        private void btnDevUpgrade_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.DevUpgrade)
            {
                this.btnDevUpgrade.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnDevUpgrade.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        /// <summary>
        /// The GAT1400 entry is not gated by any Props flag, so this handler is reachable for every
        /// device while the button is visible.
        /// </summary>
        private void btnGat1400_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.Gat1400);
        }

        private void btnGat1400_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.Gat1400)
            {
                this.btnGat1400.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        private void btnGat1400_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.Gat1400)
            {
                this.btnGat1400.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnGat1400.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        /// <summary>
        /// SlectMenu hides this button when Props clears EnableGb28181Conf or when the language
        /// index is not 0, so selection through the menu happens only outside those cases.
        /// </summary>
        private void btnGb28181Config_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.GB28181);
        }

        private void btnGb28181Config_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.GB28181)
            {
                this.btnGb28181Config.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        private void btnGb28181Config_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.GB28181)
            {
                this.btnGb28181Config.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnGb28181Config.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        /// <summary>
        /// Like GAT1400, the location entry has no capability gate; SlectMenu gives it a slot right
        /// after the last visible entry of the gated group above it.
        /// </summary>
        private void btnGps_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.GpsSet);
        }

        private void btnGps_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.GpsSet)
            {
                this.btnGps.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        private void btnGps_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.GpsSet)
            {
                this.btnGps.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnGps.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        /// <summary>
        /// The network entry is gated by EnableVideo2NetInfo, and its 35 px designer height makes
        /// the slot below it start one pixel sooner than after a 36 px entry.
        /// </summary>
        private void btnNetWork_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.NetConfig);
        }

        private void btnNetWork_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.NetConfig)
            {
                this.btnNetWork.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        private void btnNetWork_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.NetConfig)
            {
                this.btnNetWork.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnNetWork.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        private void btnOsd_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.Server);
        }

        /// <summary>
        /// Hovering changes nothing on a non-selected tab. The selected tab just re-applies its
        /// highlight image.
        /// </summary>
        private void btnOsd_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.Server)
            {
                this.btnServer.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        /// <summary>
        /// Despite the btnOsd name, these handlers are wired to btnServer in InitializeComponent
        /// and select the Server panel.
        /// </summary>
        private void btnOsd_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.Server)
            {
                this.btnServer.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnServer.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        /// <summary>
        /// The record menu entry is gated by EnableRecordConf, and the panel it opens is
        /// ucRecordConfig, which Load tags as UCType.RecordInfo.
        /// </summary>
        private void btnRecordInfo_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.RecordInfo);
        }

        private void btnRecordInfo_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.RecordInfo)
            {
                this.btnRecordInfo.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        private void btnRecordInfo_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.RecordInfo)
            {
                this.btnRecordInfo.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnRecordInfo.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        /// <summary>
        /// Clicking this tab reloads ucDeviceVersion from the node through GetData, the same panel
        /// Load opens first.
        /// </summary>
        private void btnTabVersion_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.Version);
        }

        /// <summary>
        /// btnTabVersion is the one button InitializeComponent gives btn_tab and a Gray caption;
        /// once Load runs, SlectMenu's reset and switch decide its look like any other entry.
        /// </summary>
        private void btnTabVersion_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.Version)
            {
                this.btnTabVersion.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        private void btnTabVersion_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.Version)
            {
                this.btnTabVersion.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnTabVersion.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        /// <summary>
        /// The upload entry is gated by EnableUploadConf and is stacked between the encoding and
        /// record entries, whatever Location InitializeComponent gave it.
        /// </summary>
        private void btnUploadCof_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.UploadConfig);
        }

        private void btnUploadCof_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.UploadConfig)
            {
                this.btnUploadCof.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        private void btnUploadCof_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.UploadConfig)
            {
                this.btnUploadCof.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnUploadCof.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        /// <summary>
        /// SlectMenu never sets this button's Visible or Top, so it keeps the hidden state and
        /// position InitializeComponent gave it, and Load hides it again when isFendaVio is set;
        /// this handler runs only once its Visible has been turned on.
        /// </summary>
        private void btnUserParam_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.UserParam);
        }

        private void btnUserParam_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.UserParam)
            {
                this.btnUserParam.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        private void btnUserParam_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.UserParam)
            {
                this.btnUserParam.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnUserParam.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        private void btnVideoCode_Click(object sender, EventArgs e)
        {
            this.SlectMenu(UCType.VideoCodeConfig);
        }

        /// <summary>
        /// The encoding entry's hover pair follows the same rule as the others: only cureUCType
        /// decides between btn_tab_over and btn_tab.
        /// </summary>
        private void btnVideoCode_MouseEnter(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.VideoCodeConfig)
            {
                this.btnVideoCode.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
        }

        private void btnVideoCode_MouseLeave(object sender, EventArgs e)
        {
            if (this.cureUCType == UCType.VideoCodeConfig)
            {
                this.btnVideoCode.BackgroundImage = Client.Config.Properties.Resources.btn_tab_over;
            }
            else
            {
                this.btnVideoCode.BackgroundImage = Client.Config.Properties.Resources.btn_tab;
            }
        }

        /// <summary>
        /// This disposes only the components container. The panels are released as children of
        /// pnlcontrol through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // base.Dispose must run on both the disposing and the finalizer path, so it sits
            // outside the null check on components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wired in InitializeComponent but leaves e.Cancel untouched, so closing is never blocked
        /// here and no panel is asked to save first.
        /// </summary>
        private void frmDeviceConfigMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmDeviceConfigMain_Load(object sender, EventArgs e)
        {
            // These UI style colors from RunConfig override the fixed banner colors set in
            // InitializeComponent.
            this.BackColor = ColorTranslator.FromHtml(RunConfig.oUiStyleModel.BannerBackColor);
            // Both settings read the same BannerBackColor string, so the form body and BaseForm's
            // title bar share one color.
            base.TitleBackColor = ColorTranslator.FromHtml(RunConfig.oUiStyleModel.BannerBackColor);
            // Each panel is tagged with its UCType, docked to fill pnlcontrol and hidden.
            // SlectMenu alone decides which one is visible, so they all stack in the same area.
            this.ucDeviceVersion.Tag = UCType.Version;
            // Controls.Add runs before Dock and Visible are set; since every panel fills
            // pnlcontrol, the add order only sets z-order, which has no visible effect while
            // SlectMenu keeps one panel shown.
            this.pnlcontrol.Controls.Add(this.ucDeviceVersion);
            this.ucDeviceVersion.Dock = DockStyle.Fill;
            this.ucDeviceVersion.Visible = false;
            this.ucNetConfig.Tag = UCType.NetConfig;
            this.pnlcontrol.Controls.Add(this.ucNetConfig);
            this.ucNetConfig.Dock = DockStyle.Fill;
            this.ucNetConfig.Visible = false;
            this.ucVideoCodeConfig.Tag = UCType.VideoCodeConfig;
            this.pnlcontrol.Controls.Add(this.ucVideoCodeConfig);
            this.ucVideoCodeConfig.Dock = DockStyle.Fill;
            this.ucVideoCodeConfig.Visible = false;
            this.ucServer.Tag = UCType.Server;
            this.pnlcontrol.Controls.Add(this.ucServer);
            this.ucServer.Dock = DockStyle.Fill;
            this.ucServer.Visible = false;
            this.ucUserParam.Tag = UCType.UserParam;
            this.pnlcontrol.Controls.Add(this.ucUserParam);
            this.ucUserParam.Dock = DockStyle.Fill;
            this.ucUserParam.Visible = false;
            this.ucDevUpgrade.Tag = UCType.DevUpgrade;
            this.pnlcontrol.Controls.Add(this.ucDevUpgrade);
            this.ucDevUpgrade.Dock = DockStyle.Fill;
            this.ucDevUpgrade.Visible = false;
            this.ucUploadConfig.Tag = UCType.UploadConfig;
            this.pnlcontrol.Controls.Add(this.ucUploadConfig);
            this.ucUploadConfig.Dock = DockStyle.Fill;
            this.ucUploadConfig.Visible = false;
            // The panel's name and its UCType differ: ucRecordConfig is the RecordInfo panel that
            // btnRecordInfo opens.
            this.ucRecordConfig.Tag = UCType.RecordInfo;
            this.pnlcontrol.Controls.Add(this.ucRecordConfig);
            this.ucRecordConfig.Dock = DockStyle.Fill;
            this.ucRecordConfig.Visible = false;
            this.ucGb28181Config.Tag = UCType.GB28181;
            this.pnlcontrol.Controls.Add(this.ucGb28181Config);
            this.ucGb28181Config.Dock = DockStyle.Fill;
            this.ucGb28181Config.Visible = false;
            this.ucAlarmDevCtrl.Tag = UCType.AlarmCom;
            this.pnlcontrol.Controls.Add(this.ucAlarmDevCtrl);
            this.ucAlarmDevCtrl.Dock = DockStyle.Fill;
            this.ucAlarmDevCtrl.Visible = false;
            this.ucGat1400.Tag = UCType.Gat1400;
            this.pnlcontrol.Controls.Add(this.ucGat1400);
            this.ucGat1400.Dock = DockStyle.Fill;
            this.ucGat1400.Visible = false;
            this.ucGpsSet.Tag = UCType.GpsSet;
            this.pnlcontrol.Controls.Add(this.ucGpsSet);
            this.ucGpsSet.Dock = DockStyle.Fill;
            this.ucGpsSet.Visible = false;
            // cureUCType starts at Version, so the form opens on the version panel. This call runs
            // after all panels are added and hidden, and before the title is set.
            this.SlectMenu(this.cureUCType);
            // Running this after SlectMenu means the label shows the name of the node in use when
            // the form loads, not only the one the setter saw.
            if ((this.oNodeModeEx != null) && (this.oNodeModeEx.oDvsModel != null))
            {
                this.lblTile.Text = this.oNodeModeEx.oDvsModel.szName;
            }
            // This runs after the initial SlectMenu, which has already set btnDevUpgrade's
            // visibility from Props. When isFendaVio is set, the upgrade and custom-parameter
            // entries are hidden at load.
            if (RunConfig.isFendaVio)
            {
                // Later SlectMenu calls recompute btnDevUpgrade's visibility with the same
                // isFendaVio test, so it stays hidden; btnUserParam is not touched by SlectMenu,
                // so it keeps the hidden state set here.
                this.btnDevUpgrade.Visible = false;
                this.btnUserParam.Visible = false;
            }
        }


        /// <summary>
        /// Lays out the fixed parts: panel1, docked left inside pnlConent, holds the twelve menu
        /// buttons, and pnlcontrol fills the remaining width for the panels Load adds. Many values
        /// set here are replaced at run time: InitLanguage rewrites nine captions, SlectMenu
        /// rewrites the images, caption colors and most Top values, and Load rewrites both banner
        /// colors. btnAlarmCom and btnUserParam start hidden, and every button but btnTabVersion
        /// starts with btn_tab_over until the first SlectMenu resets them.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnGps = new Button();
            this.btnGb28181Config = new Button();
            this.btnUploadCof = new Button();
            this.btnDevUpgrade = new Button();
            this.btnRecordInfo = new Button();
            this.btnTabVersion = new Button();
            this.btnGat1400 = new Button();
            this.btnAlarmCom = new Button();
            this.btnUserParam = new Button();
            this.btnServer = new Button();
            this.btnVideoCode = new Button();
            this.btnNetWork = new Button();
            this.pnlConent = new Panel();
            this.pnlcontrol = new Panel();
            this.lblTile = new Label();
            this.panel1.SuspendLayout();
            this.pnlConent.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(0xde, 227, 0xe9);
            this.panel1.Controls.Add(this.btnGps);
            this.panel1.Controls.Add(this.btnGb28181Config);
            this.panel1.Controls.Add(this.btnUploadCof);
            this.panel1.Controls.Add(this.btnDevUpgrade);
            this.panel1.Controls.Add(this.btnRecordInfo);
            this.panel1.Controls.Add(this.btnTabVersion);
            this.panel1.Controls.Add(this.btnGat1400);
            this.panel1.Controls.Add(this.btnAlarmCom);
            this.panel1.Controls.Add(this.btnUserParam);
            this.panel1.Controls.Add(this.btnServer);
            this.panel1.Controls.Add(this.btnVideoCode);
            this.panel1.Controls.Add(this.btnNetWork);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x86, 0x255);
            this.panel1.TabIndex = 0;
            this.btnGps.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);

            this.btnGps.BackgroundImage = Properties.Resources.btn_tab_over;
            this.btnGps.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnGps.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnGps.FlatAppearance.BorderSize = 0;
            this.btnGps.FlatStyle = FlatStyle.Flat;
            this.btnGps.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnGps.ForeColor = Color.Black;
            this.btnGps.Location = new Point(2, 0x102);
            this.btnGps.Name = "btnGps";
            this.btnGps.Size = new Size(0x80, 0x24);
            this.btnGps.TabIndex = 3;
            this.btnGps.Text = "定位设置";
            this.btnGps.UseVisualStyleBackColor = false;
            this.btnGps.Click += new EventHandler(this.btnGps_Click);
            this.btnGps.MouseEnter += new EventHandler(this.btnGps_MouseEnter);
            this.btnGps.MouseLeave += new EventHandler(this.btnGps_MouseLeave);

            this.btnGb28181Config.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);

            this.btnGb28181Config.BackgroundImage = Properties.Resources.btn_tab_over;
            this.btnGb28181Config.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnGb28181Config.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnGb28181Config.FlatAppearance.BorderSize = 0;
            this.btnGb28181Config.FlatStyle = FlatStyle.Flat;
            this.btnGb28181Config.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnGb28181Config.ForeColor = Color.Black;
            this.btnGb28181Config.Location = new Point(2, 0x14d);
            this.btnGb28181Config.Name = "btnGb28181Config";
            this.btnGb28181Config.Size = new Size(0x80, 0x24);
            this.btnGb28181Config.TabIndex = 7;
            this.btnGb28181Config.Text = "GB28181";
            this.btnGb28181Config.UseVisualStyleBackColor = false;
            this.btnGb28181Config.Click += new EventHandler(this.btnGb28181Config_Click);
            this.btnGb28181Config.MouseEnter += new EventHandler(this.btnGb28181Config_MouseEnter);
            this.btnGb28181Config.MouseLeave += new EventHandler(this.btnGb28181Config_MouseLeave);
            this.btnUploadCof.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);

            this.btnUploadCof.BackgroundImage = Properties.Resources.btn_tab_over;
            this.btnUploadCof.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnUploadCof.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnUploadCof.FlatAppearance.BorderSize = 0;
            this.btnUploadCof.FlatStyle = FlatStyle.Flat;
            this.btnUploadCof.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnUploadCof.ForeColor = Color.Black;
            this.btnUploadCof.Location = new Point(5, 0x93);
            this.btnUploadCof.Name = "btnUploadCof";
            this.btnUploadCof.Size = new Size(0x80, 0x24);
            this.btnUploadCof.TabIndex = 5;
            this.btnUploadCof.Text = "上传策略";
            this.btnUploadCof.UseVisualStyleBackColor = false;
            this.btnUploadCof.Click += new EventHandler(this.btnUploadCof_Click);
            this.btnUploadCof.MouseEnter += new EventHandler(this.btnUploadCof_MouseEnter);
            this.btnUploadCof.MouseLeave += new EventHandler(this.btnUploadCof_MouseLeave);
            this.btnDevUpgrade.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);

            this.btnDevUpgrade.BackgroundImage = Properties.Resources.btn_tab_over;
            this.btnDevUpgrade.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDevUpgrade.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnDevUpgrade.FlatAppearance.BorderSize = 0;
            this.btnDevUpgrade.FlatStyle = FlatStyle.Flat;
            this.btnDevUpgrade.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnDevUpgrade.ForeColor = Color.Black;
            this.btnDevUpgrade.Location = new Point(3, 0xde);
            this.btnDevUpgrade.Name = "btnDevUpgrade";
            this.btnDevUpgrade.Size = new Size(0x80, 0x24);
            this.btnDevUpgrade.TabIndex = 6;
            this.btnDevUpgrade.Text = "设备升级";
            this.btnDevUpgrade.UseVisualStyleBackColor = false;
            this.btnDevUpgrade.Click += new EventHandler(this.btnDevUpgrade_Click);
            this.btnDevUpgrade.MouseEnter += new EventHandler(this.btnDevUpgrade_MouseEnter);
            this.btnDevUpgrade.MouseLeave += new EventHandler(this.btnDevUpgrade_MouseLeave);
            this.btnRecordInfo.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);

            this.btnRecordInfo.BackgroundImage = Properties.Resources.btn_tab_over;
            this.btnRecordInfo.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnRecordInfo.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnRecordInfo.FlatAppearance.BorderSize = 0;
            this.btnRecordInfo.FlatStyle = FlatStyle.Flat;
            this.btnRecordInfo.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnRecordInfo.ForeColor = Color.Black;
            this.btnRecordInfo.Location = new Point(3, 0xb8);
            this.btnRecordInfo.Name = "btnRecordInfo";
            this.btnRecordInfo.Size = new Size(0x80, 0x24);
            this.btnRecordInfo.TabIndex = 4;
            this.btnRecordInfo.Text = "录像策略";
            this.btnRecordInfo.UseVisualStyleBackColor = false;
            this.btnRecordInfo.Click += new EventHandler(this.btnRecordInfo_Click);
            this.btnRecordInfo.MouseEnter += new EventHandler(this.btnRecordInfo_MouseEnter);
            this.btnRecordInfo.MouseLeave += new EventHandler(this.btnRecordInfo_MouseLeave);
            this.btnTabVersion.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);
            this.btnTabVersion.BackgroundImage = Properties.Resources.btn_tab;
            this.btnTabVersion.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnTabVersion.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnTabVersion.FlatAppearance.BorderSize = 0;
            this.btnTabVersion.FlatStyle = FlatStyle.Flat;
            this.btnTabVersion.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnTabVersion.ForeColor = Color.Gray;
            this.btnTabVersion.Location = new Point(3, 0);
            this.btnTabVersion.Name = "btnTabVersion";
            this.btnTabVersion.Size = new Size(0x80, 0x24);
            this.btnTabVersion.TabIndex = 3;
            this.btnTabVersion.Text = "版本";
            this.btnTabVersion.UseVisualStyleBackColor = false;
            this.btnTabVersion.Click += new EventHandler(this.btnTabVersion_Click);
            this.btnTabVersion.MouseEnter += new EventHandler(this.btnTabVersion_MouseEnter);
            this.btnTabVersion.MouseLeave += new EventHandler(this.btnTabVersion_MouseLeave);
            this.btnGat1400.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);

            this.btnGat1400.BackgroundImage = Properties.Resources.btn_tab_over;
            this.btnGat1400.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnGat1400.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnGat1400.FlatAppearance.BorderSize = 0;
            this.btnGat1400.FlatStyle = FlatStyle.Flat;
            this.btnGat1400.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnGat1400.ForeColor = Color.Black;
            this.btnGat1400.Location = new Point(3, 0x128);
            this.btnGat1400.Name = "btnGat1400";
            this.btnGat1400.Size = new Size(0x80, 0x24);
            this.btnGat1400.TabIndex = 3;
            this.btnGat1400.Text = "GAT1400";
            this.btnGat1400.UseVisualStyleBackColor = false;
            this.btnGat1400.Click += new EventHandler(this.btnGat1400_Click);
            this.btnGat1400.MouseEnter += new EventHandler(this.btnGat1400_MouseEnter);
            this.btnGat1400.MouseLeave += new EventHandler(this.btnGat1400_MouseLeave);
            this.btnAlarmCom.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);
            this.btnAlarmCom.BackgroundImage = Properties.Resources.btn_tab_over;
            this.btnAlarmCom.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAlarmCom.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnAlarmCom.FlatAppearance.BorderSize = 0;
            this.btnAlarmCom.FlatStyle = FlatStyle.Flat;
            this.btnAlarmCom.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnAlarmCom.ForeColor = Color.Black;
            this.btnAlarmCom.Location = new Point(0, 0x1b8);
            this.btnAlarmCom.Name = "btnAlarmCom";
            this.btnAlarmCom.Size = new Size(0x80, 0x24);
            this.btnAlarmCom.TabIndex = 3;
            this.btnAlarmCom.Text = "报警透传";
            this.btnAlarmCom.UseVisualStyleBackColor = false;
            this.btnAlarmCom.Visible = false;
            this.btnAlarmCom.Click += new EventHandler(this.btnAlarmCom_Click);
            this.btnAlarmCom.MouseEnter += new EventHandler(this.btnAlarmCom_MouseEnter);
            this.btnAlarmCom.MouseLeave += new EventHandler(this.btnAlarmCom_MouseLeave);
            this.btnUserParam.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);

            this.btnUserParam.BackgroundImage = Properties.Resources.btn_tab_over;
            this.btnUserParam.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnUserParam.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnUserParam.FlatAppearance.BorderSize = 0;
            this.btnUserParam.FlatStyle = FlatStyle.Flat;
            this.btnUserParam.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnUserParam.ForeColor = Color.Black;
            this.btnUserParam.Location = new Point(1, 480);
            this.btnUserParam.Name = "btnUserParam";
            this.btnUserParam.Size = new Size(0x80, 0x24);
            this.btnUserParam.TabIndex = 3;
            this.btnUserParam.Text = "自定义";
            this.btnUserParam.UseVisualStyleBackColor = false;
            this.btnUserParam.Visible = false;
            this.btnUserParam.Click += new EventHandler(this.btnUserParam_Click);
            this.btnUserParam.MouseEnter += new EventHandler(this.btnUserParam_MouseEnter);
            this.btnUserParam.MouseLeave += new EventHandler(this.btnUserParam_MouseLeave);
            this.btnServer.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);

            this.btnServer.BackgroundImage = Properties.Resources.btn_tab_over;
            this.btnServer.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnServer.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnServer.FlatAppearance.BorderSize = 0;
            this.btnServer.FlatStyle = FlatStyle.Flat;
            this.btnServer.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnServer.ForeColor = Color.Black;
            this.btnServer.Location = new Point(3, 0x49);
            this.btnServer.Name = "btnServer";
            this.btnServer.Size = new Size(0x80, 0x24);
            this.btnServer.TabIndex = 2;
            this.btnServer.Text = "服务器配置";
            this.btnServer.UseVisualStyleBackColor = false;
            this.btnServer.Click += new EventHandler(this.btnOsd_Click);
            this.btnServer.MouseEnter += new EventHandler(this.btnOsd_MouseEnter);
            this.btnServer.MouseLeave += new EventHandler(this.btnOsd_MouseLeave);
            this.btnVideoCode.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);

            this.btnVideoCode.BackgroundImage = Properties.Resources.btn_tab_over;
            this.btnVideoCode.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnVideoCode.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnVideoCode.FlatAppearance.BorderSize = 0;
            this.btnVideoCode.FlatStyle = FlatStyle.Flat;
            this.btnVideoCode.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnVideoCode.ForeColor = Color.Black;
            this.btnVideoCode.Location = new Point(3, 110);
            this.btnVideoCode.Name = "btnVideoCode";
            this.btnVideoCode.Size = new Size(0x80, 0x24);
            this.btnVideoCode.TabIndex = 1;
            this.btnVideoCode.Text = "编码";
            this.btnVideoCode.UseVisualStyleBackColor = false;
            this.btnVideoCode.Click += new EventHandler(this.btnVideoCode_Click);
            this.btnVideoCode.MouseEnter += new EventHandler(this.btnVideoCode_MouseEnter);
            this.btnVideoCode.MouseLeave += new EventHandler(this.btnVideoCode_MouseLeave);
            this.btnNetWork.BackColor = Color.FromArgb(0x37, 0x47, 0x4f);

            this.btnNetWork.BackgroundImage =Properties.Resources.btn_tab_over;
            this.btnNetWork.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNetWork.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnNetWork.FlatAppearance.BorderSize = 0;
            this.btnNetWork.FlatStyle = FlatStyle.Flat;
            this.btnNetWork.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnNetWork.ForeColor = Color.Black;
            this.btnNetWork.Location = new Point(3, 0x25);
            this.btnNetWork.Name = "btnNetWork";
            this.btnNetWork.Size = new Size(0x80, 0x23);
            this.btnNetWork.TabIndex = 0;
            this.btnNetWork.Text = "网络";
            this.btnNetWork.UseVisualStyleBackColor = false;
            this.btnNetWork.Click += new EventHandler(this.btnNetWork_Click);
            this.btnNetWork.MouseEnter += new EventHandler(this.btnNetWork_MouseEnter);
            this.btnNetWork.MouseLeave += new EventHandler(this.btnNetWork_MouseLeave);
            this.pnlConent.Controls.Add(this.pnlcontrol);
            this.pnlConent.Controls.Add(this.panel1);
            this.pnlConent.Location = new Point(4, 0x23);
            this.pnlConent.Name = "pnlConent";
            this.pnlConent.Size = new Size(950, 0x255);
            this.pnlConent.TabIndex = 1;
            this.pnlcontrol.BackColor = SystemColors.ButtonFace;
            this.pnlcontrol.Dock = DockStyle.Fill;
            this.pnlcontrol.Location = new Point(0x86, 0);
            this.pnlcontrol.Name = "pnlcontrol";
            this.pnlcontrol.Size = new Size(0x330, 0x255);
            this.pnlcontrol.TabIndex = 4;
            this.lblTile.AutoSize = true;
            this.lblTile.ForeColor = Color.White;
            this.lblTile.Location = new Point(13, 6);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new Size(0x2b, 0x11);
            this.lblTile.TabIndex = 2;
            this.lblTile.Text = "label1";
            base.AutoScaleDimensions = new SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0x1a, 40, 0x4b);
            base.ClientSize = new Size(0x3bd, 0x27b);
            base.Controls.Add(this.lblTile);
            base.Controls.Add(this.pnlConent);
            base.LogoVisible = false;
            base.MaximizeBox = false;
            base.Name = "frmDeviceConfigMain";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TitleBackColor = Color.FromArgb(0x1a, 40, 0x4b);
            this.FormClosing += new FormClosingEventHandler(this.frmDeviceConfigMain_FormClosing);
            base.Load += new EventHandler(this.frmDeviceConfigMain_Load);
            this.panel1.ResumeLayout(false);
            this.pnlConent.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// This replaces the captions set in InitializeComponent with text for the current
        /// language. GB28181, GAT1400 and the alarm entry are not listed, so they keep their fixed
        /// captions.
        /// </summary>
        public void InitLanguage()
        {
            // The keys are passed to LanguageParse.GetContentByKey as they stand; to change one of
            // these captions, change its key here, because editing the Text in InitializeComponent
            // has no effect for these nine buttons.
            this.btnTabVersion.Text = LanguageParse.GetContentByKey("39807");
            this.btnNetWork.Text = LanguageParse.GetContentByKey("27112");
            this.btnServer.Text = LanguageParse.GetContentByKey("10107");
            this.btnVideoCode.Text = LanguageParse.GetContentByKey("96139");
            this.btnRecordInfo.Text = LanguageParse.GetContentByKey("96158");
            this.btnUploadCof.Text = LanguageParse.GetContentByKey("96159");
            this.btnDevUpgrade.Text = LanguageParse.GetContentByKey("16079");
            this.btnUserParam.Text = LanguageParse.GetContentByKey("16124");
            this.btnGps.Text = LanguageParse.GetContentByKey("70222");
        }



        /// <summary>
        /// This shows one panel and lays out the side menu. All panels are hidden and all buttons
        /// reset to btn_tab/Black first. Then only the chosen pair is highlighted, so the reset
        /// must stay before the switch or it would wipe the highlight. An unknown bUCType leaves
        /// every panel hidden.
        /// </summary>
        private void SlectMenu(UCType bUCType)
        {
            this.ucNetConfig.Visible = false;
            this.ucVideoCodeConfig.Visible = false;
            this.ucServer.Visible = false;
            this.ucUserParam.Visible = false;
            this.ucDeviceVersion.Visible = false;
            this.ucRecordConfig.Visible = false;
            this.ucUploadConfig.Visible = false;
            this.ucDevUpgrade.Visible = false;
            this.ucGb28181Config.Visible = false;
            this.ucAlarmDevCtrl.Visible = false;
            this.ucGat1400.Visible = false;
            this.ucGpsSet.Visible = false;
            // Every caption returns to Black here; the switch then gives only the chosen button
            // Gray, so a Gray caption on btn_tab_over marks the open tab.
            this.btnNetWork.BackgroundImage = Properties.Resources.btn_tab;
            this.btnNetWork.ForeColor = Color.Black;
            this.btnVideoCode.BackgroundImage = Properties.Resources.btn_tab;
            this.btnVideoCode.ForeColor = Color.Black;
            this.btnServer.BackgroundImage = Properties.Resources.btn_tab;
            this.btnServer.ForeColor = Color.Black;
            this.btnUserParam.BackgroundImage = Properties.Resources.btn_tab;
            this.btnUserParam.ForeColor = Color.Black;
            this.btnTabVersion.BackgroundImage = Properties.Resources.btn_tab;
            this.btnTabVersion.ForeColor = Color.Black;
            this.btnRecordInfo.BackgroundImage = Properties.Resources.btn_tab;
            this.btnRecordInfo.ForeColor = Color.Black;
            this.btnUploadCof.BackgroundImage = Properties.Resources.btn_tab;
            this.btnUploadCof.ForeColor = Color.Black;
            this.btnDevUpgrade.BackgroundImage = Properties.Resources.btn_tab;
            this.btnDevUpgrade.ForeColor = Color.Black;
            this.btnGb28181Config.BackgroundImage = Properties.Resources.btn_tab;
            this.btnGb28181Config.ForeColor = Color.Black;
            this.btnAlarmCom.BackgroundImage = Properties.Resources.btn_tab;
            this.btnAlarmCom.ForeColor = Color.Black;
            this.btnGat1400.BackgroundImage = Properties.Resources.btn_tab;
            this.btnGat1400.ForeColor = Color.Black;
            this.btnGps.BackgroundImage = Properties.Resources.btn_tab;
            this.btnGps.ForeColor = Color.Black;
            // This is stored before the switch. The hover handlers compare against cureUCType to
            // decide which button keeps btn_tab_over.
            this.cureUCType = bUCType;
            // All twelve UCType members have a case here.
            switch (bUCType)
            {
                case UCType.Version:
                    // Each case repeats three steps in this order: show the panel, mark its button
                    // with btn_tab_over and a Gray caption, then call GetData on the now visible
                    // panel.
                    this.ucDeviceVersion.Visible = true;
                    this.btnTabVersion.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnTabVersion.ForeColor = Color.Gray;
                    // Every selection calls the panel's GetData again, including re-selecting the
                    // current tab, so switching tabs reloads from the device rather than keeping
                    // unsaved edits shown.
                    this.ucDeviceVersion.GetData();
                    break;

                case UCType.NetConfig:
                    this.ucNetConfig.Visible = true;
                    this.btnNetWork.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnNetWork.ForeColor = Color.Gray;
                    this.ucNetConfig.GetData();
                    break;

                case UCType.VideoCodeConfig:
                    this.ucVideoCodeConfig.Visible = true;
                    this.btnVideoCode.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnVideoCode.ForeColor = Color.Gray;
                    this.ucVideoCodeConfig.GetData();
                    break;

                case UCType.Server:
                    this.ucServer.Visible = true;
                    this.btnServer.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnServer.ForeColor = Color.Gray;
                    this.ucServer.GetData();
                    break;

                case UCType.UserParam:
                    this.ucUserParam.Visible = true;
                    this.btnUserParam.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnUserParam.ForeColor = Color.Gray;
                    this.ucUserParam.GetData();
                    break;

                case UCType.RecordInfo:
                    this.ucRecordConfig.Visible = true;
                    this.btnRecordInfo.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnRecordInfo.ForeColor = Color.Gray;
                    this.ucRecordConfig.GetData();
                    break;

                case UCType.UploadConfig:
                    this.ucUploadConfig.Visible = true;
                    this.btnUploadCof.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnUploadCof.ForeColor = Color.Gray;
                    this.ucUploadConfig.GetData();
                    break;

                case UCType.DevUpgrade:
                    this.ucDevUpgrade.Visible = true;
                    this.btnDevUpgrade.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnDevUpgrade.ForeColor = Color.Gray;
                    this.ucDevUpgrade.GetData();
                    break;

                case UCType.GB28181:
                    this.ucGb28181Config.Visible = true;
                    this.btnGb28181Config.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnGb28181Config.ForeColor = Color.Gray;
                    this.ucGb28181Config.GetData();
                    break;

                case UCType.AlarmCom:
                    this.ucAlarmDevCtrl.Visible = true;
                    this.btnAlarmCom.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnAlarmCom.ForeColor = Color.Gray;
                    this.ucAlarmDevCtrl.GetData();
                    break;

                case UCType.Gat1400:
                    this.ucGat1400.Visible = true;
                    this.btnGat1400.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnGat1400.ForeColor = Color.Gray;
                    this.ucGat1400.GetData();
                    break;
                case UCType.GpsSet:
                    this.ucGpsSet.Visible = true;
                    this.btnGps.BackgroundImage = Properties.Resources.btn_tab_over;
                    this.btnGps.ForeColor = Color.Gray;
                    this.ucGpsSet.GetData();
                    break;
            }
            // This is the running top offset for stacking the visible menu entries. Each visible
            // entry advances it by its height plus a 3 px gap. A hidden entry still gets Top = num
            // but does not advance it, so the next entry takes its place. For example, with
            // Version (36), NetWork (35) and Server shown, they land at 0, 39 and 77, and
            // VideoCode lands at 116. If NetWork is hidden, Server moves up to 39.
            int num = 0;
            #region 菜单
            // The menu layout reads _oNodeModeEx.oDvsModel without a null check, so oNodeModeEx
            // and its oDvsModel must be set before the first SlectMenu call, which Load makes. A
            // null Props means the device reports no capabilities, and then every gated entry is
            // shown.
            bool bVersion = (this._oNodeModeEx.oDvsModel.Props == null || this._oNodeModeEx.oDvsModel.Props.EnableDeviceInfo);
            // A device whose Props clears EnableDeviceInfo loses the version entry and every entry
            // below moves up by 39 px at designer size; its panel can still be the open one, since
            // Load selects Version before this check.
            this.btnTabVersion.Visible = bVersion;
            this.btnTabVersion.Top = num;
            if (bVersion)
            {
                num += this.btnTabVersion.Height + 3;
            }
            bool bNetWork = (this._oNodeModeEx.oDvsModel.Props == null || this._oNodeModeEx.oDvsModel.Props.EnableVideo2NetInfo);
            this.btnNetWork.Visible = bNetWork;
            this.btnNetWork.Top = num;
            if (bNetWork)
            {
                num += this.btnNetWork.Height + 3;
            }
            // The flag is named bOsd but it decides btnServer through EnableServerInfo.
            bool bOsd = (this._oNodeModeEx.oDvsModel.Props == null || this._oNodeModeEx.oDvsModel.Props.EnableServerInfo);
            this.btnServer.Visible = bOsd;
            this.btnServer.Top= num;
            if (bOsd)
            {
                num += this.btnServer.Height + 3;
            }
            // The encoding entry is gated by EnableRecordInfo. The stacking order set here (video
            // code, upload, record, upgrade) replaces the Locations given in InitializeComponent
            // every time a menu is selected.
            bool bVideoCode = (this._oNodeModeEx.oDvsModel.Props == null || this._oNodeModeEx.oDvsModel.Props.EnableRecordInfo);
            this.btnVideoCode.Visible = bVideoCode;
            this.btnVideoCode.Top = num;
            if (bVideoCode)
            {
                num += this.btnVideoCode.Height + 3;
            }
            bool bCof = (this._oNodeModeEx.oDvsModel.Props == null || this._oNodeModeEx.oDvsModel.Props.EnableUploadConf);
            this.btnUploadCof.Visible = bCof;
            this.btnUploadCof.Top = num;
            if (bCof)
            {
                num += this.btnUploadCof.Height + 3;
            }
            bool bRecord = (this._oNodeModeEx.oDvsModel.Props == null || this._oNodeModeEx.oDvsModel.Props.EnableRecordConf);
            this.btnRecordInfo.Visible = bRecord;
            this.btnRecordInfo.Top = num;
            if (bRecord)
            {
                num += this.btnRecordInfo.Height + 3;
            }
            // isFendaVio wins over Props: when it is set, the upgrade entry is hidden and takes no
            // slot even if Props is null or allows EnableDevUpgrade.
            bool bUpgrade = !RunConfig.isFendaVio && (this._oNodeModeEx.oDvsModel.Props == null || this._oNodeModeEx.oDvsModel.Props.EnableDevUpgrade);
            this.btnDevUpgrade.Visible = bUpgrade;
            this.btnDevUpgrade.Top = num;
            if (bUpgrade)
            {
                num += this.btnDevUpgrade.Height + 3;
            }
            // Gps and Gat1400 always take a slot and are never hidden here, so their visibility is
            // whatever InitializeComponent left.
            this.btnGps.Top = num;
            // Worked example at designer heights with every gated entry shown: Version 0, NetWork
            // 39, Server 77, VideoCode 116, Upload 155, Record 194, Upgrade 233, Gps 272, Gat1400
            // 311, GB28181 350 and the alarm slot 389.
            num += this.btnGps.Height + 3;
            this.btnGat1400.Top = num;
            num += this.btnGat1400.Height + 3;

            // This entry comes after Gat1400 because its slot is counted before the language check
            // below can hide it. Only the alarm entry sits beneath it, so hiding it leaves no
            // visible gap.
            bool bGb28181Conf = (this._oNodeModeEx.oDvsModel.Props == null || this._oNodeModeEx.oDvsModel.Props.EnableGb28181Conf);
            this.btnGb28181Config.Visible = bGb28181Conf;
            this.btnGb28181Config.Top = num;
            if (bGb28181Conf)
            {
                num += this.btnGb28181Config.Height + 3;
            }

            bool bSerialProtocol = (this._oNodeModeEx.oDvsModel.Props == null || this._oNodeModeEx.oDvsModel.Props.EnableSerialProtocol);
            // The capability flag decides this entry's slot. Its visibility is then forced off
            // just below, whatever the device reports. It is the last entry, so the reserved space
            // shows as nothing.
            this.btnAlarmCom.Visible = bSerialProtocol;
            this.btnAlarmCom.Top = num;
            if (bSerialProtocol)
            {
                num += this.btnAlarmCom.Height + 3;
            }
            //报警收发隐藏
            this.btnAlarmCom.Visible = false;
            //非默认语言隐藏报警及GB28181按钮
            if (LanguageParse.CureLanguageIndex != 0)
            {
                // For any language index other than 0 this overrides bGb28181Conf, hiding the
                // GB28181 entry even when Props allows it; with index 0 the Props result stands.
                this.btnAlarmCom.Visible = false;
                this.btnGb28181Config.Visible = false;
            }
            #endregion
        }

        /// <summary>
        /// The values are stored in each panel's Tag and passed to SlectMenu. Any new panel needs a
        /// value here, a case in SlectMenu's switch and a reset line in SlectMenu's hide block.
        /// </summary>
        private enum UCType
        {
            /// <summary>
            /// Only equality with cureUCType and the switch cases use these values in this class,
            /// so the jump to 30 for UserParam has no effect on its behaviour here.
            /// </summary>
            Version = 1,
            NetConfig = 2,
            VideoCodeConfig = 3,
            Server = 4,
            DevUpgrade = 5,
            RecordInfo = 6,
            UploadConfig = 7,
            GB28181 = 8,
            AlarmCom = 9,
            Gat1400=10,
            GpsSet=11,
            UserParam=30,
        }
        /// <summary>
        /// Assigning null, or a node whose oDvsModel is null, before the form loads makes Load's
        /// SlectMenu call throw NullReferenceException when it reads Props.
        /// </summary>
        public NodeModeEx oNodeModeEx
        {
            get
            {
                return this._oNodeModeEx;
            }
            set
            {
                // This pushes the same node to every panel. The panels only read it when SlectMenu
                // calls their GetData, so setting a new node does not refresh the panel currently
                // shown or re-lay out the menu. The null checks matter only if this runs before
                // the field initializers.
                this._oNodeModeEx = value;
                if (this.ucDeviceVersion != null)
                    this.ucDeviceVersion.oNodeModeEx = this.oNodeModeEx;
                if (this.ucNetConfig != null)
                    this.ucNetConfig.oNodeModeEx = this.oNodeModeEx;
                if (this.ucVideoCodeConfig != null)
                    this.ucVideoCodeConfig.oNodeModeEx = this.oNodeModeEx;
                if (this.ucServer != null)
                    this.ucServer.oNodeModeEx = this.oNodeModeEx;
                if (this.ucUserParam != null)
                    this.ucUserParam.oNodeModeEx = this.oNodeModeEx;
                if (this.ucRecordConfig != null)
                    this.ucRecordConfig.oNodeModeEx = this.oNodeModeEx;
                if (this.ucUploadConfig != null)
                    this.ucUploadConfig.oNodeModeEx = this.oNodeModeEx;
                if (this.ucDevUpgrade != null)
                    this.ucDevUpgrade.oNodeModeEx = this.oNodeModeEx;
                if (this.ucGb28181Config != null)
                    this.ucGb28181Config.oNodeModeEx = this.oNodeModeEx;
                if (this.ucAlarmDevCtrl != null)
                    this.ucAlarmDevCtrl.oNodeModeEx = this.oNodeModeEx;
                if (this.ucGat1400 != null)
                    this.ucGat1400.oNodeModeEx = this.oNodeModeEx;
                if (this.ucGpsSet != null)
                    this.ucGpsSet.oNodeModeEx = this.oNodeModeEx;
                // The title follows the device name only when a model is present. Otherwise it
                // keeps its previous text, which the constructor clears.
                if (this.oNodeModeEx != null
                    && this.oNodeModeEx.oDvsModel != null)
                    this.lblTile.Text = this.oNodeModeEx.oDvsModel.szName;
            }
        }
    }
}
