using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class MainForm : Form
{
    #region 成员变量
    private int m_iStartNum;
    #endregion

    #region Windows窗体设计器生成的代码

    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private IContainer components;
    private MenuStrip mainMenu;
    private ToolStrip uiToolBar;
    private StatusStrip uiStatusBar;
    private Panel panelDataView;
    private ToolStripMenuItem miNewM;
    private ToolStripMenuItem miOpenM;
    private ToolStripMenuItem miSaveM;
    private ToolStripMenuItem miSaveAsM;
    private ToolStripMenuItem miPrintM;
    private ToolStripSeparator toolStripMenuItem44;
    private ToolStripMenuItem miExitM;
    private ToolStripMenuItem miCutM;
    private ToolStripMenuItem miCopyM;
    private ToolStripMenuItem miPasteM;
    private ToolStripButton tbNewM;
    private ToolStripButton tbOpenM;
    private ToolStripButton tbSaveM;
    private ToolStripButton tbPrintM;
    private ToolStripButton tbHelpM;
    private ToolStripSeparator toolStripButton1;
    private ToolStripMenuItem miCustomizeM;
    private ToolStripMenuItem miViewHelpM;
    private ToolStripMenuItem miRemoteM;
    private ToolStripMenuItem miLinkSettingM;
    private ToolStripMenuItem miMachineInfoM;
    private ToolStripSeparator toolStripMenuItem4;
    private ToolStripMenuItem miRS422RM;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem miToolbarM;
    private ToolStripMenuItem miStatusBarM;
    private ToolStripStatusLabel lStatusBarM;
    private ToolStripStatusLabel lSoftInfoM;
    private ToolStripMenuItem 设置SToolStripMenuItem;
    private ToolStripMenuItem 语言选择SToolStripMenuItem;
    private ToolStripMenuItem miReadDataM;
    private ToolStripMenuItem miDownloadModelM;
    private ToolStripStatusLabel lSoftInfomationM;
    private ToolStripButton tsbLinkSetting;
    private ToolStripMenuItem miDownloadInfoFromFImageHostM;
    private ToolStripMenuItem miModelToInfoM;
    private ToolStripMenuItem miExecDataM;
    private ToolStripMenuItem lToolBarNew;
    private ToolStripMenuItem lToolBarOpen;
    private ToolStripMenuItem lToolBarSave;
    private ToolStripMenuItem lToolBarPrint;
    private ToolStripMenuItem lToolBarSetting;
    private ToolStripMenuItem lToolBarHelp;
    private ToolStripMenuItem 上一个页面PToolStripMenuItem;
    #endregion

    public MainForm()
    {
        InitializeComponent();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "=(0\"a`Pom<", new object[] { this, sender, e });
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "$2MKV`Pom<", new object[] { this, sender, e });
    }

    private Font gf_GetEditFont()
    {
        return (Font)AppResources.GetScriptEngine().Evaluate(AppResources.GetScriptStream(), "V#/'I`Pom<", new object[] { this });
    }

    /// <summary>
    /// 清除界面数据显示
    /// </summary>
    private void gf_InitDataView()
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "8V\"^r`Pom<", new object[] { this });
    }

    private void gf_Reset()
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "4,(Si`Pom<", new object[] { this });
    }

    private void gf_FitForChangeMenu()
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "C5BdF`Pom<", new object[] { this });
    }

    #region 菜单功能实现

    private void MainMenuNew(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "P[MDH`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuOpen(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "O^l;H`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuSave(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "TOPgV`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuSaveAsM(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "=(T:e`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuPrint(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), ".`oTG`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuExit(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "aj7lB`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuCut(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "J(DNT`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuCopy(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "+l'uQ`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuPaste(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "B]-eG`Pom<", new object[] { this, sender, e });
    }

    private void gf_UpdateImageInfo()
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "\"-LL=`Pom<", new object[] { this });
    }

    private void gf_EnableUI(bool IsEnable)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "<lW%p`Pom<", new object[] { this, IsEnable });
    }

    private void MainMenuToolbar(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "pu93/`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuStatusBar(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "ETb6W`Pom<", new object[] { this, sender, e });
    }

    private void gf_ReFlushStatusBar()
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "&sU;O`Pom<", new object[] { this });
    }

    private void CreateClearTestData()
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "(R`1Y`Pom<", new object[] { this });
    }

    private void MainMenuLinkSetting(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "ea:8l`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuMachineInfo(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), ">P5nO`Pom<", new object[] { this, sender, e });
    }

    /// <summary>
    /// 语言选择
    /// </summary>
    private void miChineseM_Click(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "[._DT`Pom<", new object[] { this, sender, e });
    }

    /// <summary>
    /// 语言选择
    /// </summary>
    private void miEnglishM_Click(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "[.qPV`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuRS422RConsole(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "Du[_m`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuReadData(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "TDlaG`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuDownloadModel(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "\"i\\Bs`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuDownloadInfoFromFImageHost(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "TZtBl`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuExecPayModel(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "^<sj9`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuProDelActBMP(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "ce?:S`Pom<", new object[] { this, sender, e });
    }

    private void MainMenuSoftHelp(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "e_\\3]`Pom<", new object[] { this, sender, e });
    }

    private void miViewHelp_Click(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "[,]'A`Pom<", new object[] { this, sender, e });
    }

    private void miDisplaySetting_Click(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "K&jhe`Pom<", new object[] { this, sender, e });
    }

    private void OnReadEvent(object state)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "6I<Wf`Pom<", new object[] { this, state });
    }

    private void MainMenuSelectAll(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "oBF01`Pom<", new object[] { this, sender, e });
    }

    private void miBackM_Click(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "hsA7u`Pom<", new object[] { this, sender, e });
    }

    private void gf_ShowItem(Item item)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "WSGD/`Pom<", new object[] { this, item });
    }

    private void MainMenuSizeChanged(object sender, EventArgs e)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "MtFp)`Pom<", new object[] { this, sender, e });
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "7EiZe`Pom<", new object[] { this, disposing });
    }

    private void gf_InitForm()
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "cEkF+`Pom<", new object[] { this });
    }

    private void InitializeComponent()
    {
        AppResources.GetScriptEngine().Run(AppResources.GetScriptStream(), "49!.8`Pom<", new object[] { this });
    }

    private sealed class ClickContext
    {
        public MainForm Owner;
        public Item Item;
    }
}
