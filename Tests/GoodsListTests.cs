/*
 * Checks the reading side of the goods list form: paging of all goods or one category, custom
 * columns named on the device, keyword and flag searches, header sorting and the header check box,
 * and how tag reads set and then age each item's tag state. materialListAll holds the whole loaded
 * list, filterList the search result, and the grid one page of rows. Search handlers are called
 * directly by name, and reloads are awaited through m_allMaterialOk.
 */
using System.Linq;
using System.Windows.Forms;
using CarParking;
using DataEntity;
using Xunit;

public class GoodsListTests
{
    /// <summary>
    /// The label reads current page / page count.
    /// </summary>
    private static string Page(FrmMaterial f) { return Ui.Get<Label>(f, "lblPage").Text; }

    [Fact]
    public void ListPagesAllGoodsOrOneCategoryWithCustomColumns()
    {
        Device.Reset("五金", "工具");
        Bt31ClientSDK.Bt31ClientSDK_SetMaterialCustom(0, "颜色");
        // Sixty goods: ten with mask 2 (category 1) and fifty with mask 1.
        Device.Add(Enumerable.Range(0, 60).Select(i => Device.Goods("物品" + i.ToString("D2"), i < 10 ? 2u : 1u)).ToArray());

        FrmMaterial all = Ui.OpenList(-1);
        DataGridView grid = Ui.Get<DataGridView>(all, "dgvMaterialList");
        // At 50 rows a page, 60 goods give two pages, 50 rows and then 10.
        Assert.Equal("1 / 2", Page(all));
        Assert.Equal(50, grid.Rows.Count);
        // A custom field named on the device adds a column bound to the matching Custom property.
        Assert.Contains(grid.Columns.Cast<DataGridViewColumn>(), c => c.HeaderText == "颜色" && c.DataPropertyName == "Custom0");
        Ui.Get<Button>(all, "btnNext").PerformClick();
        Assert.Equal("2 / 2", Page(all));
        Assert.Equal(10, grid.Rows.Count);
        all.Close();

        FrmMaterial tools = Ui.OpenList(1);
        // Only the ten mask-2 goods load for category 1, and they fit on one page.
        Assert.Equal(10, Ui.Get<SortableBindingList<Materials>>(tools, "materialListAll").Count);
        Assert.Equal("1 / 1", Page(tools));
        tools.Close();
    }

    [Fact]
    public void SearchByKeywordStockAndTagState()
    {
        Device.Reset("五金");
        // Name, mask, stock and lower limit; 垫片 has no lower limit.
        Device.Add(Device.Goods("螺丝", 1, 3, 5), Device.Goods("螺母", 1, 10, 5), Device.Goods("垫片", 1, 1));
        FrmMaterial f = Ui.OpenList(-1);
        SortableBindingList<Materials> found = Ui.Get<SortableBindingList<Materials>>(f, "filterList");
        TextboxEx keywords = Ui.Get<TextboxEx>(f, "txtKeyWords");

        keywords.Text = "螺";
        // Enter runs the search on names containing the keyword, then clears the box.
        Ui.Call(f, "txtKeyWords_KeyPress", keywords, new KeyPressEventArgs('\r'));
        Assert.Equal(new[] { "螺母", "螺丝" }.OrderBy(n => n), found.Select(m => m.Name).OrderBy(n => n));
        Assert.Equal("", keywords.Text);

        // Below the lower limit: stock 3 under 5 stays, 10 goes, and no limit stays.
        Ui.Get<CheckBox>(f, "chkMin").Checked = true;
        Ui.Call(f, "button1_Click_1", null, null);
        Assert.Equal(new[] { "垫片", "螺丝" }.OrderBy(n => n), found.Select(m => m.Name).OrderBy(n => n));

        Ui.Get<CheckBox>(f, "chkMin").Checked = false;
        Ui.Get<CheckBox>(f, "chkLowpower").Checked = true;
        Ui.Call(f, "button1_Click_1", null, null);
        // No tag reports low power, so the result is empty and the info label is shown.
        Assert.Empty(found);
        Assert.True(Ui.Get<Label>(f, "lblInfo").Visible);

        // A reload, as after add, edit or delete, shows every item again.
        f.update();
        Assert.True(Ui.Pump(() => Ui.Get<bool>(f, "m_allMaterialOk")));
        Assert.Equal(3, Ui.Get<DataGridView>(f, "dgvMaterialList").Rows.Count);
        f.Close();
    }

    [Fact]
    public void SortByHeaderAndCheckAllRowsFromHeaderBox()
    {
        Device.Reset("五金");
        Device.Add(Device.Goods("b", 1), Device.Goods("a", 1), Device.Goods("c", 1), Device.Goods("d", 1));
        FrmMaterial f = Ui.OpenList(-1);
        SortableBindingList<Materials> cache = Ui.Get<SortableBindingList<Materials>>(f, "materialListAll");
        // The cache comes out in name order, although the device holds b first.
        Assert.Equal(new[] { "a", "b", "c", "d" }, cache.Select(m => m.Name));
        // Clicking the name header sorts; the same click at the end of the test leaves the cache
        // descending.
        Ui.Click(f, 2, -1);

        DataGridView grid = Ui.Get<DataGridView>(f, "dgvMaterialList");
        // Clicking the check box header checks every row.
        Ui.Click(f, 0, -1);
        Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("True", r.Cells[0].Value.ToString()));
        Assert.True(Ui.Get<Button>(f, "btnDel").Enabled);
        // With all rows checked, delete is enabled and edit is not.
        Assert.False(Ui.Get<Button>(f, "btnEdit").Enabled);
        Ui.Check(f, 1);
        Ui.Check(f, 2);
        Ui.Check(f, 3);
        Assert.True(Ui.Get<Button>(f, "btnOutIn").Enabled);
        Ui.Click(f, 0, -1);
        // After the second header click and the content-click handler, every row is unchecked and
        // delete is disabled again.
        Ui.Call(f, "dgvMaterialList_CellContentClick_1", grid, new DataGridViewCellEventArgs(0, -1));
        Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("False", r.Cells[0].Value.ToString()));
        Assert.False(Ui.Get<Button>(f, "btnDel").Enabled);
        Ui.Click(f, 2, -1);
        Assert.Equal(new[] { "d", "c", "b", "a" }, cache.Select(m => m.Name));
        f.Close();
    }

    [Fact]
    public void TagReadsMarkGoodsAndAgeToNotFound()
    {
        Device.Reset("五金");
        // Each item has its own tag id, and the read lines below refer to those ids.
        Device.Add(Device.Goods("甲", 1, tag: 1001), Device.Goods("乙", 1, tag: 1002), Device.Goods("丙", 1, tag: 1003));
        string reads = System.IO.Path.GetFullPath("reads.txt");
        // One line per tag: id, a state and an optional third value; the assertions below expect
        // 1001 normal, 1002 undervoltage and 1003 at 70%.
        System.IO.File.WriteAllLines(reads, new[] { "1001 0", "1002 1", "1003 0 0x70" });
        System.Environment.SetEnvironmentVariable("BT31_READS", reads);
        try
        {
            FrmMaterial f = Ui.OpenList(-1);
            SortableBindingList<Materials> cache = Ui.Get<SortableBindingList<Materials>>(f, "materialListAll");
            // Waits until every cached item has taken a nonzero state from a read.
            Assert.True(Ui.Pump(() => cache.All(m => m.State != 0)));
            // Clearing the variable stops further reads, so the states can age.
            System.Environment.SetEnvironmentVariable("BT31_READS", null);
            Assert.Equal(new[] { "正常", "欠压", "70%" }, new[] { "甲", "乙", "丙" }.Select(n => cache.First(m => m.Name == n).StrState));
            // 140 checks without a read keep every state.
            for (int i = 0; i < 140; i++) Ui.Call(f, "checkRfId");
            Assert.DoesNotContain(cache, m => m.StrState == "未找到");
            // Ten more, 150 in all, mark every item as not found.
            for (int i = 0; i < 10; i++) Ui.Call(f, "checkRfId");
            Assert.All(cache, m => Assert.Equal("未找到", m.StrState));
            f.Close();
        }
        finally
        {
            // Cleared again in case an assertion failed before the earlier clearing.
            System.Environment.SetEnvironmentVariable("BT31_READS", null);
        }
    }
}
