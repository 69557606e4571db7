using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BFDX.DP015.Properties;
using BFDX.Register;
using Xunit;

// The windows share one thread's message queue, the clipboard and the settings: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The main window as the program opens it behind the licence check, driven through its menus.
public class MainFormTests : IDisposable
{
    private readonly string device = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DH500.dev");
    private readonly string file = Path.Combine(Path.GetTempPath(), "mainform-test.dh5");
    private readonly MainForm form;

    public MainFormTests()
    {
        File.Delete(device);
        File.Delete(file);
        Settings.Default.Reset();
        form = new MainForm();
        form.Show();
    }

    public void Dispose()
    {
        foreach (Form window in Application.OpenForms.Cast<Form>().ToArray())
        {
            window.Dispose();
        }
        File.Delete(device);
        File.Delete(file);
    }

    private T Get<T>(string field)
    {
        return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private List<Item> Items()
    {
        return Get<List<Item>>("m_Items");
    }

    // Clicks a menu item or button; each modal window it opens is handed to answer (closed if none)
    // and what it said (a message box's text, else its title) is returned.
    private List<string> Click(string field, Action<Form> answer = null)
    {
        List<string> said = new List<string>();
        EventHandler idle = (s, e) =>
        {
            Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(w => w.Modal && w.Visible);
            if (window != null)
            {
                FieldInfo text = window.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                said.Add(text != null ? (string)text.GetValue(window) : window.Text);
                (answer ?? (w => w.Close()))(window);
            }
        };
        Application.Idle += idle;
        try
        {
            Get<ToolStripItem>(field).PerformClick();
        }
        finally
        {
            Application.Idle -= idle;
        }
        return said;
    }

    private static IEnumerable<T> All<T>(Control parent) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            if (child is T)
            {
                yield return (T)child;
            }
            foreach (T inner in All<T>(child))
            {
                yield return inner;
            }
        }
    }

    private static void Press(Form window, string button)
    {
        All<Button>(window).First(b => b.Text.Replace("&", "") == button).PerformClick();
    }

    // Answers a file dialog with the test's file.
    private void ChooseFile(Form dialog, string button)
    {
        All<ComboBox>(dialog).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
        Press(dialog, button);
    }

    private void Paste(params string[] lines)
    {
        Clipboard.SetText(string.Join(Environment.NewLine, lines));
        Click("miPasteM");
    }

    private void OnDevice(params Item[] items)
    {
        new DeviceSource(new ConnectionOptions()).GetDevice().WriteItems(items);
    }

    private List<Item> DeviceItems()
    {
        return new DeviceSource(new ConnectionOptions()).GetDevice().ReadItems();
    }

    private static string Names(IEnumerable<Item> items)
    {
        return string.Join(",", items.Select(i => i.Id + ":" + i.Name + (i.Active ? "*" : "")));
    }

    [Fact]
    public void SaveAsNewOpen_RoundTripThroughAnXorFile()
    {
        Paste("Alpha", "Beta");
        Click("miSaveAsM", w => ChooseFile(w, "Save"));
        Assert.DoesNotContain("Alpha", File.ReadAllText(file));
        Click("miNewM");
        Assert.Empty(Items());
        Click("miOpenM", w => ChooseFile(w, "Open"));
        Assert.Equal("0:Alpha,1:Beta", Names(Items()));
        Assert.Contains("mainform-test.dh5", Get<ToolStripStatusLabel>("lStatusBarM").Text);
    }

    [Fact]
    public void Save_WritesToTheDocumentsFile()
    {
        Paste("Alpha");
        Click("miSaveM", w => ChooseFile(w, "Save"));
        Paste("Beta");
        Assert.Empty(Click("miSaveM"));
        Click("miOpenM", w => ChooseFile(w, "Open"));
        Assert.Equal("0:Alpha,1:Beta", Names(Items()));
    }

    [Fact]
    public void Print_PreviewsTheItemsOnTwoPages()
    {
        Paste(Enumerable.Range(0, 100).Select(i => "Item" + i).ToArray());
        PreviewPrintController pages = new PreviewPrintController();
        Click("miPrintM", w =>
        {
            PrintDocument document = ((PrintPreviewDialog)w).Document;
            document.PrintController = pages;
            document.Print();
            w.Close();
        });
        Assert.Equal(2, pages.GetPreviewPageInfo().Length);
    }

    [Fact]
    public void Exit_ClosesTheWindow()
    {
        Click("miExitM");
        Assert.True(form.IsDisposed || !form.Visible);
    }

    [Fact]
    public void CutCopyPasteSelectAllDelete_WorkOnTheActiveItems()
    {
        Paste("Alpha", "Beta", "Gamma");
        Assert.Equal("0:Alpha,1:Beta,2:Gamma", Names(Items()));
        Assert.False(Get<ToolStripItem>("miCopyM").Enabled);
        All<CheckBox>(Get<Panel>("panelDataView").Controls[1]).Single().Checked = true;
        Click("miCopyM");
        Assert.Equal("Beta", Clipboard.GetText());
        Click("miCutM");
        Assert.Equal("0:Alpha,2:Gamma", Names(Items()));
        Click("miPasteM");
        Assert.Equal("0:Alpha,2:Gamma,3:Beta", Names(Items()));
        Click("miSelectAllM");
        Assert.True(Items().All(i => i.Active));
        Click("miDeleteM");
        Assert.Empty(Items());
        Clipboard.SetText("Delta\rEpsilon");
        Click("miPasteM");
        Assert.Equal("0:Delta,1:Epsilon", Names(Items()));
    }

    [Fact]
    public void Bars_ShownOrHiddenAndKept()
    {
        Click("miToolbarM");
        Click("miStatusBarM");
        Assert.False(Get<ToolStrip>("uiToolBar").Visible);
        Assert.False(Get<StatusStrip>("uiStatusBar").Visible);
        Assert.False(Settings.Default.ShowToolBar || Settings.Default.ShowStatusBar);
        Click("miToolbarM");
        Assert.True(Get<ToolStrip>("uiToolBar").Visible);
        Click("lToolBarPrint");
        Assert.False(Get<ToolStripItem>("tbPrintM").Available);
        Assert.True(Get<ToolStripItem>("tbNewM").Available);
    }

    [Fact]
    public void ItemPage_OpensOnAClickAndBackReturnsToTheList()
    {
        Paste("Alpha", "Beta");
        Panel view = Get<Panel>("panelDataView");
        Label row = All<Label>(view.Controls[1]).Single();
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(row, new object[] { EventArgs.Empty });
        Assert.Equal(new[] { "ID: 1", "名称：Beta", "选中：False" }, view.Controls.Cast<Control>().Select(c => c.Text));
        Click("上一个页面PToolStripMenuItem");
        Assert.Equal(2, view.Controls.Count);
        Assert.False(Get<ToolStripItem>("上一个页面PToolStripMenuItem").Enabled);
    }

    [Fact]
    public void Language_SwitchesTextsAtOnceAndIsKept()
    {
        ((ToolStripMenuItem)Get<ToolStripMenuItem>("语言选择SToolStripMenuItem").DropDownItems[1]).PerformClick();
        Assert.Equal("&Open...", Get<ToolStripItem>("miOpenM").Text);
        Assert.Equal("en-US", Settings.Default.Language);
        Assert.Equal("en-US", RegisterServer.Language);
        ((ToolStripMenuItem)Get<ToolStripMenuItem>("语言选择SToolStripMenuItem").DropDownItems[0]).PerformClick();
        Assert.Equal("打开(&O)...", Get<ToolStripItem>("miOpenM").Text);
        Assert.Equal("zh-CN", Settings.Default.Language);
    }

    [Fact]
    public void EditFont_ChosenAndKept()
    {
        Paste("Alpha");
        Assert.Null(Settings.Default.EditFont);
        Click("miCustomizeM", w => Press(w, "OK"));
        Assert.NotNull(Settings.Default.EditFont);
        Assert.Equal(Settings.Default.EditFont, All<Label>(Get<Panel>("panelDataView")).Single().Font);
    }

    [Fact]
    public void SwitchedOffLink_IsToldAndNothingIsRead()
    {
        OnDevice(new Item(7, "Alpha", true));
        Click("miLinkSettingM", w =>
        {
            All<NumericUpDown>(w).Single().Value = 2000;
            All<CheckBox>(w).Single().Checked = false;
            ((Button)w.AcceptButton).PerformClick();
        });
        Assert.Equal(2000, Get<ConnectionOptions>("m_Link").GetTimeout());
        Assert.Equal(new[] { "链路已关闭。" }, Click("miReadDataM"));
        Assert.Empty(Items());
    }

    [Fact]
    public void ReadData_BringsTheDevicesItemsOnAWorker()
    {
        OnDevice(new Item(7, "Alpha", true), new Item(9, "Beta", false));
        Click("miReadDataM");
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!Get<MenuStrip>("mainMenu").Enabled && DateTime.Now < end)
        {
            Application.DoEvents();
        }
        Assert.True(Get<MenuStrip>("mainMenu").Enabled);
        Assert.Equal("7:Alpha*,9:Beta", Names(Items()));
        // The window closed before the device answered: the answer is dropped.
        form.Close();
        typeof(MainForm).GetMethod("OnReadEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new DeviceSource(new ConnectionOptions()) });
    }

    [Fact]
    public void DownloadModel_WritesTheItemsToTheDevice_AnEmptyDocumentIsTold()
    {
        Assert.Equal(new[] { "文档是空的。" }, Click("miDownloadModelM"));
        Paste("Alpha", "Beta");
        Assert.Equal(new[] { "已下载 2 项。" }, Click("miDownloadModelM"));
        Assert.Equal("0:Alpha,1:Beta", Names(DeviceItems()));
    }

    [Fact]
    public void DeviceInfo_ShowsWhatTheDeviceHolds()
    {
        OnDevice(new Item(1, "Alpha", false));
        Click("miDownloadInfoFromFImageHostM");
        Assert.StartsWith("设备：1 项，写入于 ", Get<ToolStripStatusLabel>("lSoftInfomationM").Text);
    }

    [Fact]
    public void ExecActive_TheDeviceRunsItsActiveItems()
    {
        OnDevice(new Item(1, "Alpha", true), new Item(2, "Beta", false), new Item(3, "Gamma", true));
        Assert.Equal(new[] { "设备执行了 2 项。" }, Click("miExecDataM"));
    }

    [Fact]
    public void MachineInfo_ShowsProfileSerialAndSignature()
    {
        string serial = new DeviceSource(new ConnectionOptions()).GetDevice().GetSerialNumber();
        string[] lines = Click("miMachineInfoM").Single().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        Assert.Equal(new[] { "DH510P Mobile", serial }, lines.Take(2));
        Assert.StartsWith("444835303053", lines[2]);
    }

    [Fact]
    public void LinkConsole_ListsThisRunsExchanges()
    {
        OnDevice(new Item(1, "Alpha", true));
        Click("miExecDataM");
        Click("miRS422RM");
        Assert.Contains("RUN -> 1", All<TextBox>(Application.OpenForms.Cast<Form>().Last()).Single().Text);
    }

    [Fact]
    public void HelpAndAbout_ShowTheHelpTextAndTheVersion()
    {
        Click("miViewHelpM");
        Assert.Contains("ZENDETIA-DH500 device host", All<TextBox>(Application.OpenForms.Cast<Form>().Last()).Single().Text);
        Assert.Equal(new[] { "ZENDETIA-DH500 1.2.162.0" }, Click("tbHelpM"));
    }
}
