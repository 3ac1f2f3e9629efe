using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CarParking;
using Xunit;

public class RestoreTests
{
    /// <summary>A backup file: header, categories, 474-byte goods records, 5 + 3 remarks.</summary>
    private static string Backup(string[] categories, string[] goods, string header = "DSBRDB")
    {
        List<byte> b = new List<byte>(Encoding.ASCII.GetBytes(header)) { 0, (byte)categories.Length };
        foreach (string c in categories) b.AddRange(Field(c, 32));
        b.AddRange(new byte[] { 0, 0, 0, (byte)goods.Length });
        for (int i = 0; i < goods.Length; i++)
        {
            b.AddRange(new byte[4]);
            b.AddRange(Field(goods[i], 31));
            b.AddRange(new byte[] { 0, 0, 0, 1 });
            b.AddRange(Field("690" + i, 31));
            b.Add(2);
            b.AddRange(Field("规格", 31));
            b.AddRange(new byte[] { 0, 0, 0x03, 0xE9, 0, 0, 0, (byte)(i + 5), 0xFF, 0xFF, 0xFF, 0xFF, 0, 0, 0, 1 });
            b.AddRange(Field("红", 21));
            b.AddRange(new byte[21 * 4]);
            b.AddRange(Field("备注" + i, 251));
        }
        foreach (string r in new[] { "颜色", "", "", "", "", "单号", "", "" }) b.AddRange(Field(r, 21));
        string file = Path.GetFullPath("backup-" + System.Guid.NewGuid().ToString("N") + ".bin");
        File.WriteAllBytes(file, b.ToArray());
        return file;
    }

    private static byte[] Field(string s, int size)
    {
        byte[] f = new byte[size];
        byte[] t = Encoding.Default.GetBytes(s);
        System.Array.Copy(t, f, t.Length);
        return f;
    }

    private static FrmProcess Restore(string file)
    {
        FrmProcess f = new FrmProcess();
        f.fileName = file;
        f.Show();
        return f;
    }

    [Fact]
    public void RestoreBackupOntoTheDevice()
    {
        Device.Reset("旧类目");
        Device.Add(Device.Goods("旧物品", 1));
        FrmProcess f = Restore(Backup(new[] { "五金", "工具" }, new[] { "螺丝", "螺母", "垫片" }));
        Assert.True(Ui.Pump(() => Ui.Get<Label>(f, "label1").Text == "还原成功"));
        Assert.Equal(100, Ui.Get<ProgressBar>(f, "progressBar1").Value);
        Assert.Equal(new[] { "五金", "工具", null }, new[] { Device.Category(0), Device.Category(1), Device.Category(2) });
        Assert.Equal(3, Device.Count());
        Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m = Device.Get(1);
        Assert.Equal("螺母", Device.Text(m.name));
        Assert.Equal(1001u, m.lableId);
        Assert.Equal(6, m.count);
        Assert.Equal(-1, m.countMax);
        Assert.Equal("红", Device.Text(m.custom0));
        Assert.Equal("备注1", Device.Text(m.mark));
        Assert.Equal("颜色", frmMaterialDetail.CustomName(0));
        f.Close();
        Assert.Empty(Ui.Messages);
    }

    [Fact]
    public void FileWithoutBackupHeaderIsRefused()
    {
        Device.Reset();
        FrmProcess f = Restore(Backup(new[] { "五金" }, new[] { "螺丝" }, "ABCDEF"));
        Assert.Equal(new[] { "文件格式错误!" }, Ui.Messages);
        Assert.False(Ui.Get<Timer>(f, "timer1").Enabled);
        f.Close();
    }

    [Fact]
    public void DeviceCategoryLimitStopsTheRestore()
    {
        Device.Reset();
        string[] categories = new string[Bt31ClientSDK.MaxCategories + 1];
        for (int i = 0; i < categories.Length; i++) categories[i] = "类目" + i;
        FrmProcess f = Restore(Backup(categories, new[] { "螺丝" }));
        Ui.Pump(() => f.IsDisposed);
        Assert.Equal(new[] { "还原数据出错：类目数量已达上限， 请稍后重试!" }, Ui.Messages);
        Assert.True(Ui.Get<bool>(f, "error"));
        Assert.Equal(0, Device.Count());
    }
}
