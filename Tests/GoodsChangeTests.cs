/*
 * Drives the goods list form through add, edit, detail, delete, stock in and out, and column
 * settings. Each test resets and seeds the device, opens a list for all goods (-1) or one category
 * index, and then checks the device records, the messages shown and the form's cached list. The
 * lambdas assigned before a button click fill in and confirm the dialog that the click opens.
 * Where a reload follows a device answer, m_allMaterialOk is awaited before the cache is read.
 */
using System.Linq;
using System.Windows.Forms;
using CarParking;
using DataEntity;
using Xunit;

public class GoodsChangeTests
{
    [Fact]
    public void AddGoodsInTheListsCategory()
    {
        // Categories are given in index order, so 工具 is index 1 and its mask bit is 1 << 1 = 2.
        Device.Reset("五金", "工具");
        // A goods item added from a list opened for category 1 is saved in that category.
        FrmMaterial f = Ui.OpenList(1);
        Ui.Modal = form =>
        {
            Ui.Get<TextBox>(form, "txtName").Text = "扳手";
            Ui.Get<TextBox>(form, "txtSpec").Text = "12寸";
            // Only the lower limit is filled in; the empty upper limit is stored on the device as
            // -1.
            Ui.Get<TextBox>(form, "txtLow").Text = "2";
            Ui.Get<Button>(form, "btnOK").PerformClick();
        };
        Ui.Get<Button>(f, "btnAdd").PerformClick();
        Assert.Equal(new[] { "添加物品成功！" }, Ui.Messages);
        // The cache is read only after the reload has finished.
        Assert.True(Ui.Pump(() => Ui.Get<bool>(f, "m_allMaterialOk")));
        Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m = Device.Get(0);
        Assert.Equal("扳手", Device.Text(m.name));
        // Category index 1 gives mask 2.
        Assert.Equal(2u, m.catetoryMask);
        Assert.Equal(2, m.countMin);
        Assert.Equal(-1, m.countMax);
        Assert.Equal("扳手", Ui.Get<SortableBindingList<Materials>>(f, "materialListAll").Single().Name);
        f.Close();
    }

    [Fact]
    public void EditCheckedGoodsWithCategoriesFromTheSelectDialog()
    {
        Device.Reset("五金", "工具", "耗材");
        // Name, mask 1 (category 0) and a stock of 4.
        Device.Add(Device.Goods("锤子", 1, 4));
        FrmMaterial f = Ui.OpenList(-1);
        Ui.Check(f, 0);
        Ui.Modal = form =>
        {
            // The edit dialog opens the category dialog from its own button, so the lambda tells
            // the two forms apart by type.
            if (form is frmSelectCategory)
            {
                CheckedListBox list = Ui.Get<CheckedListBox>(form, "lstCategory");
                // The goods mask 1 shows as index 0 checked when the dialog opens.
                Assert.True(list.GetItemChecked(0));
                list.SetItemChecked(0, false);
                // Only index 2 stays checked; the edit dialog shows its name and saves it as mask
                // 1 << 2 = 4.
                list.SetItemChecked(2, true);
                Ui.Get<Button>(form, "btnOK").PerformClick();
                return;
            }
            Ui.Get<TextBox>(form, "txtName").Text = "大锤";
            Ui.Get<Button>(form, "btnCategory").PerformClick();
            Assert.Equal("耗材", Ui.Get<TextBox>(form, "txtCategory").Text);
            Ui.Get<Button>(form, "btnOK").PerformClick();
        };
        Ui.Get<Button>(f, "btnEdit").PerformClick();
        Assert.Equal(new[] { "修改物品成功！" }, Ui.Messages);
        Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m = Device.Get(0);
        Assert.Equal("大锤", Device.Text(m.name));
        Assert.Equal(4u, m.catetoryMask);
        // Changing the name and categories leaves the stock of 4 as it was.
        Assert.Equal(4, m.count);
        f.Close();
    }

    [Fact]
    public void EditOfGoodsGoneFromTheDeviceShowsTheDeviceError()
    {
        Device.Reset("五金");
        Device.Add(Device.Goods("锤子", 1));
        FrmMaterial f = Ui.OpenList(-1);
        Ui.Check(f, 0);
        Ui.Modal = form =>
        {
            ((frmEditMaterials)form).material.Id = 999999;
            Ui.Get<Button>(form, "btnOK").PerformClick();
            Assert.True(Ui.Pump(() => Ui.Messages.Count > 0));
            // After the failure OK is enabled again and the dialog stays open, so the lambda
            // closes it.
            Assert.True(Ui.Get<Button>(form, "btnOK").Enabled);
            form.Close();
        };
        Ui.Get<Button>(f, "btnEdit").PerformClick();
        Assert.Equal(new[] { "修改物品失败！错误原因:物品不存在" }, Ui.Messages);
        f.Close();
    }

    [Fact]
    public void DetailOfTheClickedName()
    {
        Device.Reset("五金");
        // Naming custom field 1 makes the detail form add a row for it.
        Bt31ClientSDK.Bt31ClientSDK_SetMaterialCustom(1, "产地");
        Bt31ClientSDK.BT31CLIENTSDK_MATERIAL goods = Device.Goods("钳子", 1, 7);
        // The bytes use the system default code page, the same one the ANSI marshalling reads
        // back.
        goods.custom1 = System.Text.Encoding.Default.GetBytes("上海");
        Device.Add(goods);
        FrmMaterial f = Ui.OpenList(-1);
        string[] rows = null;
        Ui.Modal = form =>
        {
            rows = Ui.Get<ListView>(form, "lvDetail").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
            form.Close();
        };
        // The click opens the detail form, whose rows the lambda collects as name=value pairs.
        Ui.Click(f, 2, 0, 8);
        Assert.Contains("物品名称=钳子", rows);
        Assert.Contains("当前库存=7", rows);
        // The custom row carries the device's field name next to the Custom1 value.
        Assert.Contains("产地=上海", rows);
        f.Close();
    }

    [Fact]
    public void DeleteCheckedGoodsOneReplyAtATime()
    {
        Device.Reset("五金");
        Device.Add(Device.Goods("a", 1), Device.Goods("b", 1), Device.Goods("c", 1));
        FrmMaterial f = Ui.OpenList(-1);
        Ui.Check(f, 0);
        // Rows 0 and 2 are checked, so a and c are deleted and only b remains.
        Ui.Check(f, 2);
        Ui.Get<Button>(f, "btnDel").PerformClick();
        Assert.True(Ui.Pump(() => Ui.Messages.Count == 2));
        // A confirmation comes first, then a single success message for both deletions.
        Assert.Equal(new[] { "确定要彻底删除所选物料吗?", "删除物品成功！" }, Ui.Messages);
        Assert.Equal(1, Device.Count());
        Assert.Equal("b", Device.Text(Device.Get(0).name));
        f.Close();
    }

    [Fact]
    public void StockInAndOutOfTheCheckedGoods()
    {
        Device.Reset("五金");
        Device.Add(Device.Goods("螺丝", 1, 10));
        FrmMaterial f = Ui.OpenList(-1);
        Ui.Check(f, 0);
        // The stock movement form opens as an MDI child of the main window.
        Ui.Get<Button>(f, "btnOutIn").PerformClick();
        FrmTurnover t = Ui.Main.MdiChildren.OfType<FrmTurnover>().Single();
        Ui.Get<RadioButton>(t, "rbOut").Checked = true;
        // An outflow of 11 is more than the stock of 10; it is refused and the form stays open for
        // another try.
        Ui.Get<NumericUpDown>(t, "numQuantity").Value = 11;
        Ui.Get<Button>(t, "btnOK").PerformClick();
        Ui.Pump(() => Ui.Messages.Count == 1);
        Assert.Equal("出库数量不能大于当前库存！", Ui.Messages[0]);

        Ui.Get<NumericUpDown>(t, "numQuantity").Value = 3;
        Ui.Get<Button>(t, "btnOK").PerformClick();
        Assert.True(Ui.Pump(() => t.IsDisposed));
        Assert.Equal("出入库成功！", Ui.Messages[1]);
        // 10 - 3 = 7 on the device, and the reloaded list shows the same.
        Assert.Equal(7, Device.Get(0).count);
        Assert.True(Ui.Pump(() => Ui.Get<bool>(f, "m_allMaterialOk")));
        Assert.Equal(7, Ui.Get<SortableBindingList<Materials>>(f, "materialListAll").Single().Num);
        f.Close();
    }

    [Fact]
    public void ColumnSettingsAreSavedAndApplied()
    {
        Device.Reset("五金");
        FrmMaterial f = Ui.OpenList(-1);
        // Kept so the mask can be written back once the check is done.
        uint before = GlobalVarible.sysConfig.MaterialShow0;
        Ui.Modal = form =>
        {
            // Unchecking the first column clears bit 0 of MaterialShow0 and hides the spec column.
            Ui.Get<CheckedListBox>(form, "lstColumns").SetItemChecked(0, false);
            Ui.Get<Button>(form, "btnOK").PerformClick();
        };
        Ui.Get<Button>(f, "button2").PerformClick();
        Assert.False(Ui.Get<DataGridView>(f, "dgvMaterialList").Columns["spec"].Visible);
        // A new config object reads the saved value back from the file.
        CSystemConfig saved = new CSystemConfig();
        saved.InitParam();
        Assert.Equal(before & ~1u, saved.MaterialShow0);
        // Writing the old mask back leaves the default columns for the other tests.
        GlobalVarible.sysConfig.MaterialShow0 = before;
        GlobalVarible.sysConfig.WriteMaterialShow();
        f.Close();
    }
}
