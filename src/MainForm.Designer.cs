using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using BFDX.DP015.Properties;
using BFDX.Register;

public sealed class MainForm : Form
{
    #region 成员变量
    private int m_iStartNum;
    // 文档：数据项列表及其文件
    private List<Item> m_Items = new List<Item>();
    private string m_FileName;
    // 最后一次从设备读取的信息
    private string m_ImageInfo;
    // 链路的连接选项
    private readonly ConnectionOptions m_Link = new ConnectionOptions();
    // 各菜单项和按钮的中文、英文文字
    private readonly Dictionary<ToolStripItem, string[]> m_Texts = new Dictionary<ToolStripItem, string[]>();
    private ToolStripMenuItem miSelectAllM;
    private ToolStripMenuItem miDeleteM;
    // 文档文件经 XorStream 读写
    private const int FileKey = 0x5A;
    private const string FileFilter = "DH500 (*.dh5)|*.dh5|*.*|*.*";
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
        gf_InitForm();
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        Settings.Default.Save();
    }

    private Font gf_GetEditFont()
    {
        return Settings.Default.EditFont ?? this.Font;
    }

    /// <summary>
    /// 清除界面数据显示
    /// </summary>
    private void gf_InitDataView()
    {
        panelDataView.Controls.Clear();
    }

    private void gf_Reset()
    {
        CreateClearTestData();
        gf_ShowList();
    }

    private void gf_FitForChangeMenu()
    {
        bool hasItems = m_Items.Count > 0;
        bool hasActive = m_Items.Exists(item => item.Active);
        miSaveM.Enabled = tbSaveM.Enabled = hasItems || m_FileName != null;
        miSaveAsM.Enabled = miPrintM.Enabled = tbPrintM.Enabled = miSelectAllM.Enabled = hasItems;
        miCutM.Enabled = miCopyM.Enabled = miDeleteM.Enabled = hasActive;
    }

    /// <summary>
    /// 显示数据项列表，刷新菜单和状态栏
    /// </summary>
    private void gf_ShowList()
    {
        上一个页面PToolStripMenuItem.Enabled = false;
        gf_InitDataView();
        foreach (Item item in m_Items)
        {
            gf_ShowItem(item);
        }
        MainMenuSizeChanged(this, EventArgs.Empty);
        gf_FitForChangeMenu();
        gf_ReFlushStatusBar();
        gf_UpdateImageInfo();
    }

    private void gf_SetLanguage(string language)
    {
        Settings.Default.Language = RegisterServer.Language = language;
        Settings.Default.Save();
        foreach (KeyValuePair<ToolStripItem, string[]> text in m_Texts)
        {
            text.Key.Text = text.Value[language == StringResources.GetString(100417728) ? 0 : 1];
        }
        gf_ReFlushStatusBar();
        gf_UpdateImageInfo();
    }

    private string gf_Text(string chinese, string english)
    {
        return Settings.Default.Language == StringResources.GetString(100417728) ? chinese : english;
    }

    /// <summary>
    /// 打开到设备的链路；链路关闭时以提示框告知并返回 null
    /// </summary>
    private DeviceSource gf_OpenLink()
    {
        if (!m_Link.GetEnabled())
        {
            PromptBox.Show(this, gf_Text("链路已关闭。", "The link is switched off."));
            return null;
        }
        return new DeviceSource(m_Link);
    }

    /// <summary>
    /// 经链路向设备发出请求；失败时以提示框告知并返回 false
    /// </summary>
    private bool gf_Exchange<T>(string request, Func<Dh500Device, T> call, out T result)
    {
        result = default(T);
        DeviceSource source = gf_OpenLink();
        if (source == null)
        {
            return false;
        }
        try
        {
            result = source.Exchange(request, call);
            return true;
        }
        catch (Exception ex)
        {
            PromptBox.Show(this, ex.Message);
            return false;
        }
    }

    private void gf_ShowText(string title, string text)
    {
        Form window = new Form { Text = title.Replace("&", string.Empty), ClientSize = new Size(560, 360) };
        window.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text });
        window.Show(this);
    }

    #region 菜单功能实现

    private void MainMenuNew(object sender, EventArgs e)
    {
        gf_Reset();
    }

    private void MainMenuOpen(object sender, EventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Filter = FileFilter;
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                List<Item> items = new List<Item>();
                using (FileStream stream = File.OpenRead(dialog.FileName))
                using (StreamReader reader = new StreamReader(new XorStream(stream, FileKey), Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] parts = line.Split(new char[] { '\t' }, 3);
                        items.Add(new Item(int.Parse(parts[0]), parts[2], parts[1] == "1"));
                    }
                }
                m_Items = items;
                m_FileName = dialog.FileName;
                gf_ShowList();
            }
            catch (Exception ex)
            {
                PromptBox.Show(this, ex.Message);
            }
        }
    }

    private void MainMenuSave(object sender, EventArgs e)
    {
        if (m_FileName == null)
        {
            MainMenuSaveAsM(sender, e);
            return;
        }
        try
        {
            using (FileStream stream = File.Create(m_FileName))
            using (StreamWriter writer = new StreamWriter(new XorStream(stream, FileKey), Encoding.UTF8))
            {
                foreach (Item item in m_Items)
                {
                    writer.WriteLine(item.Id + "\t" + (item.Active ? "1" : "0") + "\t" + item.Name);
                }
            }
        }
        catch (Exception ex)
        {
            PromptBox.Show(this, ex.Message);
        }
        gf_FitForChangeMenu();
        gf_ReFlushStatusBar();
    }

    private void MainMenuSaveAsM(object sender, EventArgs e)
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.Filter = FileFilter;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                m_FileName = dialog.FileName;
                MainMenuSave(sender, e);
            }
        }
    }

    private void MainMenuPrint(object sender, EventArgs e)
    {
        using (PrintDocument document = new PrintDocument())
        using (PrintPreviewDialog preview = new PrintPreviewDialog())
        {
            int next = 0;
            document.DocumentName = m_FileName ?? Text;
            document.BeginPrint += (s, a) => next = 0;
            document.PrintPage += (s, a) =>
            {
                Font font = gf_GetEditFont();
                float y = a.MarginBounds.Top;
                while (next < m_Items.Count && y + font.GetHeight(a.Graphics) <= a.MarginBounds.Bottom)
                {
                    Item item = m_Items[next++];
                    a.Graphics.DrawString((item.Active ? "[x] " : "[ ] ") + item.Id + "    " + item.Name, font, Brushes.Black, a.MarginBounds.Left, y);
                    y += font.GetHeight(a.Graphics);
                }
                a.HasMorePages = next < m_Items.Count;
            };
            preview.Document = document;
            preview.ShowDialog(this);
        }
    }

    private void MainMenuExit(object sender, EventArgs e)
    {
        Close();
    }

    private void MainMenuCut(object sender, EventArgs e)
    {
        MainMenuCopy(sender, e);
        MainMenuProDelActBMP(sender, e);
    }

    private void MainMenuCopy(object sender, EventArgs e)
    {
        List<string> lines = new List<string>();
        foreach (Item item in m_Items)
        {
            if (item.Active)
            {
                lines.Add(item.Name);
            }
        }
        Clipboard.SetText(string.Join(Environment.NewLine, lines.ToArray()));
    }

    private void MainMenuPaste(object sender, EventArgs e)
    {
        if (!Clipboard.ContainsText())
        {
            return;
        }
        int id = 0;
        foreach (Item item in m_Items)
        {
            id = Math.Max(id, item.Id + 1);
        }
        foreach (string line in Clipboard.GetText().Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries))
        {
            m_Items.Add(new Item(id++, line, false));
        }
        gf_ShowList();
    }

    private void gf_UpdateImageInfo()
    {
        lSoftInfomationM.Text = m_ImageInfo ?? string.Format(gf_Text("文档：{0} 项", "Document: {0} items"), m_Items.Count);
    }

    private void gf_EnableUI(bool IsEnable)
    {
        mainMenu.Enabled = uiToolBar.Enabled = IsEnable;
        UseWaitCursor = !IsEnable;
    }

    private void MainMenuToolbar(object sender, EventArgs e)
    {
        uiToolBar.Visible = miToolbarM.Checked = Settings.Default.ShowToolBar = !miToolbarM.Checked;
    }

    private void MainMenuStatusBar(object sender, EventArgs e)
    {
        uiStatusBar.Visible = miStatusBarM.Checked = Settings.Default.ShowStatusBar = !miStatusBarM.Checked;
    }

    private void gf_ReFlushStatusBar()
    {
        lStatusBarM.Text = string.Format(gf_Text("{0}    共 {1} 项，选中 {2} 项", "{0}    {1} items, {2} active"),
            m_FileName == null ? gf_Text("未命名", "Untitled") : Path.GetFileName(m_FileName), m_Items.Count, m_Items.FindAll(item => item.Active).Count);
    }

    private void CreateClearTestData()
    {
        m_Items = new List<Item>();
        m_FileName = null;
    }

    private void MainMenuLinkSetting(object sender, EventArgs e)
    {
        using (Form dialog = new Form())
        {
            Label label = new Label { Text = gf_Text("超时（毫秒）", "Timeout (ms)"), Bounds = new Rectangle(12, 14, 110, 20) };
            NumericUpDown timeout = new NumericUpDown { Minimum = 100, Maximum = 60000, Increment = 100, Value = m_Link.GetTimeout(), Bounds = new Rectangle(128, 12, 100, 20) };
            CheckBox enabled = new CheckBox { Text = gf_Text("启用链路", "Link enabled"), Checked = m_Link.GetEnabled(), Bounds = new Rectangle(12, 42, 216, 20) };
            Button ok = new Button { Text = gf_Text("确定", "OK"), DialogResult = DialogResult.OK, Bounds = new Rectangle(72, 74, 75, 25) };
            Button cancel = new Button { Text = gf_Text("取消", "Cancel"), DialogResult = DialogResult.Cancel, Bounds = new Rectangle(153, 74, 75, 25) };
            dialog.Text = miLinkSettingM.Text.Replace("&", string.Empty);
            dialog.ClientSize = new Size(240, 110);
            dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialog.AcceptButton = ok;
            dialog.CancelButton = cancel;
            dialog.Controls.AddRange(new Control[] { label, timeout, enabled, ok, cancel });
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                m_Link.SetTimeout((int)timeout.Value);
                m_Link.SetEnabled(enabled.Checked);
            }
        }
    }

    private void MainMenuMachineInfo(object sender, EventArgs e)
    {
        string info;
        if (gf_Exchange("MACHINE INFO", device =>
            {
                byte[] signature;
                XmlReportWriter.TryBuildSignature(new DeviceSource(m_Link, device), out signature);
                return device.GetProfile().GetKeyText() + Environment.NewLine + device.GetSerialNumber() + Environment.NewLine + BitConverter.ToString(signature).Replace("-", string.Empty);
            }, out info))
        {
            PromptBox.Show(this, info, miMachineInfoM.Text.Replace("&", string.Empty), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// 语言选择
    /// </summary>
    private void miChineseM_Click(object sender, EventArgs e)
    {
        gf_SetLanguage(StringResources.GetString(100417728));
    }

    /// <summary>
    /// 语言选择
    /// </summary>
    private void miEnglishM_Click(object sender, EventArgs e)
    {
        gf_SetLanguage("en-US");
    }

    private void MainMenuRS422RConsole(object sender, EventArgs e)
    {
        gf_ShowText(miRS422RM.Text, string.Join(Environment.NewLine, DeviceSource.GetExchanges()));
    }

    private void MainMenuReadData(object sender, EventArgs e)
    {
        DeviceSource source = gf_OpenLink();
        if (source != null)
        {
            gf_EnableUI(false);
            ThreadPool.QueueUserWorkItem(OnReadEvent, source);
        }
    }

    private void MainMenuDownloadModel(object sender, EventArgs e)
    {
        if (m_Items.Count == 0)
        {
            PromptBox.Show(this, gf_Text("文档是空的。", "The document is empty."));
            return;
        }
        int written;
        if (gf_Exchange("WRITE", device => device.WriteItems(m_Items), out written))
        {
            PromptBox.Show(this, string.Format(gf_Text("已下载 {0} 项。", "{0} items downloaded."), written));
        }
    }

    private void MainMenuDownloadInfoFromFImageHost(object sender, EventArgs e)
    {
        string info;
        if (gf_Exchange("INFO", device => string.Format(gf_Text("设备：{0} 项，写入于 {1}", "Device: {0} items, written {1}"), device.ReadItems().Count, device.GetLastWritten()), out info))
        {
            m_ImageInfo = info;
            gf_UpdateImageInfo();
        }
    }

    private void MainMenuExecPayModel(object sender, EventArgs e)
    {
        int ran;
        if (gf_Exchange("RUN", device => device.Run(), out ran))
        {
            PromptBox.Show(this, string.Format(gf_Text("设备执行了 {0} 项。", "The device ran {0} items."), ran));
        }
    }

    private void MainMenuProDelActBMP(object sender, EventArgs e)
    {
        m_Items.RemoveAll(item => item.Active);
        gf_ShowList();
    }

    private void MainMenuSoftHelp(object sender, EventArgs e)
    {
        PromptBox.Show(this, lSoftInfoM.Text, gf_Text("关于", "About"), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void miViewHelp_Click(object sender, EventArgs e)
    {
        gf_ShowText(miViewHelpM.Text, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.txt")));
    }

    private void miDisplaySetting_Click(object sender, EventArgs e)
    {
        using (FontDialog dialog = new FontDialog())
        {
            dialog.Font = gf_GetEditFont();
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            Settings.Default.EditFont = dialog.Font;
            Settings.Default.Save();
        }
        gf_ShowList();
    }

    private void OnReadEvent(object state)
    {
        List<Item> items = null;
        string error = null;
        try
        {
            items = ((DeviceSource)state).Exchange("READ", device => device.ReadItems());
        }
        catch (Exception ex)
        {
            error = ex.Message;
        }
        // 读取期间窗口已关闭：无处交付
        if (IsDisposed)
        {
            return;
        }
        Invoke((MethodInvoker)delegate
        {
            gf_EnableUI(true);
            if (error != null)
            {
                PromptBox.Show(this, error);
                return;
            }
            m_Items = items;
            gf_ShowList();
        });
    }

    private void MainMenuSelectAll(object sender, EventArgs e)
    {
        foreach (Item item in m_Items)
        {
            item.Active = true;
        }
        gf_ShowList();
    }

    private void miBackM_Click(object sender, EventArgs e)
    {
        gf_ShowList();
        if (m_iStartNum < panelDataView.Controls.Count)
        {
            panelDataView.AutoScrollPosition = new Point(0, panelDataView.Controls[m_iStartNum].Top);
        }
    }

    private void gf_ShowItem(Item item)
    {
        Font font = gf_GetEditFont();
        Panel row = new Panel { Height = font.Height + 8, Tag = new ClickContext { Owner = this, Item = item } };
        CheckBox check = new CheckBox { Checked = item.Active, Dock = DockStyle.Left, Width = 24 };
        Label label = new Label { Text = item.Id + "    " + item.Name, Font = font, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Tag = row.Tag };
        check.CheckedChanged += (s, e) =>
        {
            item.Active = check.Checked;
            gf_FitForChangeMenu();
            gf_ReFlushStatusBar();
        };
        label.Click += (s, e) =>
        {
            ClickContext context = (ClickContext)((Control)s).Tag;
            MainForm owner = context.Owner;
            owner.m_iStartNum = -owner.panelDataView.AutoScrollPosition.Y / row.Height;
            owner.gf_InitDataView();
            foreach (string line in new string[] { "ID: " + context.Item.Id, gf_Text("名称：", "Name: ") + context.Item.Name, gf_Text("选中：", "Active: ") + context.Item.Active })
            {
                owner.panelDataView.Controls.Add(new Label { Text = line, Font = font, Height = row.Height });
            }
            owner.上一个页面PToolStripMenuItem.Enabled = true;
            owner.MainMenuSizeChanged(owner, EventArgs.Empty);
        };
        row.Controls.Add(label);
        row.Controls.Add(check);
        panelDataView.Controls.Add(row);
    }

    private void MainMenuSizeChanged(object sender, EventArgs e)
    {
        int y = panelDataView.AutoScrollPosition.Y;
        foreach (Control row in panelDataView.Controls)
        {
            row.SetBounds(0, y, panelDataView.ClientSize.Width, row.Height);
            y += row.Height;
        }
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void gf_InitForm()
    {
        gf_SetLanguage(Settings.Default.Language);
        uiToolBar.Visible = miToolbarM.Checked = Settings.Default.ShowToolBar;
        uiStatusBar.Visible = miStatusBarM.Checked = Settings.Default.ShowStatusBar;
        AssemblyName name = typeof(MainForm).Assembly.GetName();
        lSoftInfoM.Text = name.Name + " " + name.Version;
        gf_Reset();
    }

    private void InitializeComponent()
    {
        components = new Container();
        mainMenu = new MenuStrip();
        uiToolBar = new ToolStrip();
        uiStatusBar = new StatusStrip();
        panelDataView = new Panel();
        miNewM = new ToolStripMenuItem(null, null, MainMenuNew, Keys.Control | Keys.N);
        miOpenM = new ToolStripMenuItem(null, null, MainMenuOpen, Keys.Control | Keys.O);
        miSaveM = new ToolStripMenuItem(null, null, MainMenuSave, Keys.Control | Keys.S);
        miSaveAsM = new ToolStripMenuItem(null, null, MainMenuSaveAsM);
        miPrintM = new ToolStripMenuItem(null, null, MainMenuPrint, Keys.Control | Keys.P);
        toolStripMenuItem44 = new ToolStripSeparator();
        miExitM = new ToolStripMenuItem(null, null, MainMenuExit);
        miCutM = new ToolStripMenuItem(null, null, MainMenuCut, Keys.Control | Keys.X);
        miCopyM = new ToolStripMenuItem(null, null, MainMenuCopy, Keys.Control | Keys.C);
        miPasteM = new ToolStripMenuItem(null, null, MainMenuPaste, Keys.Control | Keys.V);
        miSelectAllM = new ToolStripMenuItem(null, null, MainMenuSelectAll, Keys.Control | Keys.A);
        miDeleteM = new ToolStripMenuItem(null, null, MainMenuProDelActBMP, Keys.Delete);
        miToolbarM = new ToolStripMenuItem(null, null, MainMenuToolbar);
        miStatusBarM = new ToolStripMenuItem(null, null, MainMenuStatusBar);
        上一个页面PToolStripMenuItem = new ToolStripMenuItem(null, null, miBackM_Click);
        miReadDataM = new ToolStripMenuItem(null, null, MainMenuReadData);
        miDownloadModelM = new ToolStripMenuItem(null, null, MainMenuDownloadModel);
        miDownloadInfoFromFImageHostM = new ToolStripMenuItem(null, null, MainMenuDownloadInfoFromFImageHost);
        miModelToInfoM = new ToolStripMenuItem(null, null, (s, e) => gf_UpdateImageInfo());
        miExecDataM = new ToolStripMenuItem(null, null, MainMenuExecPayModel);
        toolStripMenuItem4 = new ToolStripSeparator();
        miMachineInfoM = new ToolStripMenuItem(null, null, MainMenuMachineInfo);
        miRS422RM = new ToolStripMenuItem(null, null, MainMenuRS422RConsole);
        miRemoteM = new ToolStripMenuItem(null, null, miReadDataM, miDownloadModelM, miDownloadInfoFromFImageHostM, miModelToInfoM, miExecDataM, toolStripMenuItem4, miMachineInfoM, miRS422RM);
        miLinkSettingM = new ToolStripMenuItem(null, null, MainMenuLinkSetting);
        miCustomizeM = new ToolStripMenuItem(null, null, miDisplaySetting_Click);
        toolStripSeparator1 = new ToolStripSeparator();
        ToolStripMenuItem miChineseM = new ToolStripMenuItem("中文", null, miChineseM_Click);
        ToolStripMenuItem miEnglishM = new ToolStripMenuItem("English", null, miEnglishM_Click);
        语言选择SToolStripMenuItem = new ToolStripMenuItem(null, null, miChineseM, miEnglishM);
        设置SToolStripMenuItem = new ToolStripMenuItem(null, null, miLinkSettingM, miCustomizeM, toolStripSeparator1, 语言选择SToolStripMenuItem);
        miViewHelpM = new ToolStripMenuItem(null, null, miViewHelp_Click, Keys.F1);
        ToolStripMenuItem miAboutM = new ToolStripMenuItem(null, null, MainMenuSoftHelp);
        ToolStripMenuItem miFileM = new ToolStripMenuItem(null, null, miNewM, miOpenM, miSaveM, miSaveAsM, miPrintM, toolStripMenuItem44, miExitM);
        ToolStripMenuItem miEditM = new ToolStripMenuItem(null, null, miCutM, miCopyM, miPasteM, miSelectAllM, miDeleteM);
        ToolStripMenuItem miViewM = new ToolStripMenuItem(null, null, miToolbarM, miStatusBarM, 上一个页面PToolStripMenuItem);
        ToolStripMenuItem miHelpM = new ToolStripMenuItem(null, null, miViewHelpM, miAboutM);
        mainMenu.Items.AddRange(new ToolStripItem[] { miFileM, miEditM, miViewM, miRemoteM, 设置SToolStripMenuItem, miHelpM });
        tbNewM = new ToolStripButton(null, null, MainMenuNew);
        tbOpenM = new ToolStripButton(null, null, MainMenuOpen);
        tbSaveM = new ToolStripButton(null, null, MainMenuSave);
        tbPrintM = new ToolStripButton(null, null, MainMenuPrint);
        toolStripButton1 = new ToolStripSeparator();
        tsbLinkSetting = new ToolStripButton(null, null, MainMenuLinkSetting);
        tbHelpM = new ToolStripButton(null, null, MainMenuSoftHelp);
        uiToolBar.Items.AddRange(new ToolStripItem[] { tbNewM, tbOpenM, tbSaveM, tbPrintM, toolStripButton1, tsbLinkSetting, tbHelpM });
        lToolBarNew = new ToolStripMenuItem();
        lToolBarOpen = new ToolStripMenuItem();
        lToolBarSave = new ToolStripMenuItem();
        lToolBarPrint = new ToolStripMenuItem();
        lToolBarSetting = new ToolStripMenuItem();
        lToolBarHelp = new ToolStripMenuItem();
        uiToolBar.ContextMenuStrip = new ContextMenuStrip(components);
        uiToolBar.ContextMenuStrip.Items.AddRange(new ToolStripItem[] { lToolBarNew, lToolBarOpen, lToolBarSave, lToolBarPrint, lToolBarSetting, lToolBarHelp });
        ToolStripItem[] buttons = { tbNewM, tbOpenM, tbSaveM, tbPrintM, tsbLinkSetting, tbHelpM };
        for (int i = 0; i < buttons.Length; i++)
        {
            ToolStripItem button = buttons[i];
            ToolStripMenuItem choice = (ToolStripMenuItem)uiToolBar.ContextMenuStrip.Items[i];
            choice.Checked = choice.CheckOnClick = true;
            choice.CheckedChanged += (s, e) => button.Visible = choice.Checked;
        }
        lStatusBarM = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
        lSoftInfoM = new ToolStripStatusLabel();
        lSoftInfomationM = new ToolStripStatusLabel();
        uiStatusBar.Items.AddRange(new ToolStripItem[] { lStatusBarM, lSoftInfoM, lSoftInfomationM });
        panelDataView.Dock = DockStyle.Fill;
        panelDataView.AutoScroll = true;
        string[][] texts =
        {
            new string[] { "文件(&F)", "&File" }, new string[] { "新建(&N)", "&New" }, new string[] { "打开(&O)...", "&Open..." }, new string[] { "保存(&S)", "&Save" },
            new string[] { "另存为(&A)...", "Save &As..." }, new string[] { "打印(&P)...", "&Print..." }, new string[] { "退出(&X)", "E&xit" },
            new string[] { "编辑(&E)", "&Edit" }, new string[] { "剪切(&T)", "Cu&t" }, new string[] { "复制(&C)", "&Copy" }, new string[] { "粘贴(&P)", "&Paste" },
            new string[] { "全选(&A)", "Select &All" }, new string[] { "删除(&D)", "&Delete" },
            new string[] { "视图(&V)", "&View" }, new string[] { "工具栏(&T)", "&Toolbar" }, new string[] { "状态栏(&S)", "&Status Bar" }, new string[] { "上一个页面(&P)", "&Previous Page" },
            new string[] { "远程(&R)", "&Remote" }, new string[] { "读取数据(&R)", "&Read Data" }, new string[] { "下载模型(&D)", "&Download Model" },
            new string[] { "读取设备信息(&I)", "Device &Info" }, new string[] { "模型信息(&M)", "&Model Info" }, new string[] { "执行选中项(&E)", "&Execute Active Items" },
            new string[] { "机器信息(&H)", "Mac&hine Info" }, new string[] { "链路控制台(&C)", "Link &Console" },
            new string[] { "设置(&S)", "&Settings" }, new string[] { "链路设置(&L)...", "&Link Settings..." }, new string[] { "编辑字体(&F)...", "Edit &Font..." }, new string[] { "语言选择(&L)", "&Language" },
            new string[] { "帮助(&H)", "&Help" }, new string[] { "查看帮助(&V)", "&View Help" }, new string[] { "关于(&A)", "&About" },
            new string[] { "新建", "New" }, new string[] { "打开", "Open" }, new string[] { "保存", "Save" }, new string[] { "打印", "Print" }, new string[] { "链路设置", "Link Settings" }, new string[] { "帮助", "Help" },
        };
        ToolStripItem[] textItems =
        {
            miFileM, miNewM, miOpenM, miSaveM, miSaveAsM, miPrintM, miExitM, miEditM, miCutM, miCopyM, miPasteM, miSelectAllM, miDeleteM,
            miViewM, miToolbarM, miStatusBarM, 上一个页面PToolStripMenuItem, miRemoteM, miReadDataM, miDownloadModelM, miDownloadInfoFromFImageHostM,
            miModelToInfoM, miExecDataM, miMachineInfoM, miRS422RM, 设置SToolStripMenuItem, miLinkSettingM, miCustomizeM, 语言选择SToolStripMenuItem,
            miHelpM, miViewHelpM, miAboutM, tbNewM, tbOpenM, tbSaveM, tbPrintM, tsbLinkSetting, tbHelpM
        };
        for (int i = 0; i < textItems.Length; i++)
        {
            m_Texts.Add(textItems[i], texts[i]);
            textItems[i].Text = texts[i][0];
        }
        for (int i = 0; i < buttons.Length; i++)
        {
            m_Texts.Add(uiToolBar.ContextMenuStrip.Items[i], texts[textItems.Length - buttons.Length + i]);
        }
        Controls.Add(panelDataView);
        Controls.Add(uiToolBar);
        Controls.Add(uiStatusBar);
        Controls.Add(mainMenu);
        MainMenuStrip = mainMenu;
        ClientSize = new Size(640, 480);
        Text = "ZENDETIA-DH500";
        Load += MainForm_Load;
        FormClosed += MainForm_FormClosed;
        SizeChanged += MainMenuSizeChanged;
    }

    private sealed class ClickContext
    {
        public MainForm Owner;
        public Item Item;
    }
}
