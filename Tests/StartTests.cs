/*
 * Checks start-up: the main window is an MDI container, the settings file exists with its
 * defaults, the unit list is loaded and the device answers a registered callback. It also checks
 * that the goods menu lists all goods and then each category, and opens one category's list.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CarParking;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainWindowReadsSettingsAndConnectsTheDevice()
    {
        Device.Reset("五金", "工具");
        Assert.True(Ui.Main.IsMdiContainer);
        Assert.True(File.Exists(Path.Combine(Ui.Dir, "Config", "System.ini")));
        Assert.Equal(0x20e7u, GlobalVarible.sysConfig.MaterialShow3);
        Assert.NotEmpty(GlobalVarible.unitList);

        int seen = -1;
        // The handler records the result of a category add; a result of 0 is awaited after the
        // call.
        GlobalVarible.callBack.RegCallFunction(sdkEvent.EVENT_ADD_CATEGORY, (code, result, p) => { seen = result; return 0; });
        Bt31ClientSDK.Bt31ClientSDK_AddCategory("耗材");
        Assert.True(Ui.Pump(() => seen == 0));
        // Unregistered so that later tests do not receive it.
        GlobalVarible.callBack.UnRegCallFunction(sdkEvent.EVENT_ADD_CATEGORY);
    }

    [Fact]
    public void MenuOpensTheGoodsListOfACategory()
    {
        Device.Reset("五金", "工具");
        Device.Add(Device.Goods("锤子", 1), Device.Goods("扳手", 2));
        ToolStripMenuItem goods = (ToolStripMenuItem)Ui.Main.MainMenuStrip.Items[0];
        // The drop-down is rebuilt from the device's categories when it opens.
        Ui.Call(Ui.Main, "menuMaterials_DropDownOpening", goods, System.EventArgs.Empty);
        Assert.Equal(new[] { "全部物品", "五金", "工具" }, goods.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        // Item 2 is category index 1, so only the mask-2 goods are listed.
        goods.DropDownItems[2].PerformClick();
        FrmMaterial f = Ui.Main.MdiChildren.OfType<FrmMaterial>().Single();
        Assert.True(Ui.Pump(() => Ui.Get<bool>(f, "m_allMaterialOk")));
        Assert.Equal("扳手", Ui.Get<SortableBindingList<DataEntity.Materials>>(f, "materialListAll").Single().Name);
        f.Close();
    }
}
