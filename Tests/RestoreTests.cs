/*
 * Builds backup files byte by byte and restores them through FrmProcess, then checks the device
 * contents, the progress label and the messages shown. A file holds a header and a one-byte
 * category count, 32-byte category names, a 4-byte goods count, 474-byte goods records and eight
 * 21-byte remarks. The restore sends one item for each device answer, stepping m_state and
 * m_index. The tests cover a full and an empty restore, answers passed in by hand, a wrong header,
 * a short file and the device's category limit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CarParking;
using Xunit;

public class RestoreTests
{
    /// <summary>A backup file: header, categories, 474-byte goods records, 5 + 3 remarks.</summary>
    private static string Backup(string[] categories, string[] goods, string header = "DSBRDB")
    {
        // Header text, a zero byte, then the category count in one byte.
        List<byte> b = new List<byte>(Encoding.ASCII.GetBytes(header)) { 0, (byte)categories.Length };
        foreach (string c in categories) b.AddRange(Field(c, 32));
        // Four-byte goods count, high byte first, with only the low byte set.
        b.AddRange(new byte[] { 0, 0, 0, (byte)goods.Length });
        for (int i = 0; i < goods.Length; i++)
        {
            // A record is 4 + 31 + 4 + 31 + 1 + 31 + 16 + 21 + 84 + 251 = 474 bytes.
            b.AddRange(new byte[4]);
            b.AddRange(Field(goods[i], 31));
            b.AddRange(new byte[] { 0, 0, 0, 1 });
            b.AddRange(Field("690" + i, 31));
            b.Add(2);
            b.AddRange(Field("规格", 31));
            b.AddRange(new byte[] { 0, 0, 0x03, 0xE9, 0, 0, 0, (byte)(i + 5), 0xFF, 0xFF, 0xFF, 0xFF, 0, 0, 0, 1 });
            // Only the first custom field holds text; the other four stay zero-filled.
            b.AddRange(Field("红", 21));
            b.AddRange(new byte[21 * 4]);
            b.AddRange(Field("备注" + i, 251));
        }
        // Five goods custom names, then three bill ones, matching the five and three answers
        // counted in the next test.
        foreach (string r in new[] { "颜色", "", "", "", "", "单号", "", "" }) b.AddRange(Field(r, 21));
        // A unique name keeps the files of different tests apart.
        string file = Path.GetFullPath("backup-" + System.Guid.NewGuid().ToString("N") + ".bin");
        File.WriteAllBytes(file, b.ToArray());
        return file;
    }

    private static byte[] Field(string s, int size)
    {
        byte[] f = new byte[size];
        byte[] t = Encoding.Default.GetBytes(s);
        // Values are zero-padded to the field size; text longer than the field makes Array.Copy
        // throw, so every value must fit.
        System.Array.Copy(t, f, t.Length);
        return f;
    }

    private static FrmProcess Restore(string file)
    {
        FrmProcess f = new FrmProcess();
        f.fileName = file;
        // Showing the form starts the restore.
        f.Show();
        return f;
    }

    /// <summary>
    /// A restore whose device answers come from the test: the form's own closing step takes its
    /// callbacks off, so the stand-in's answers no longer reach it.
    /// </summary>
    private static FrmProcess RestoreAnsweredHere(string file)
    {
        FrmProcess f = Restore(file);
        Ui.Call(f, "FrmProcess_FormClosing", null, null);
        return f;
    }

    [Fact]
    public void RestoreBackupOntoTheDevice()
    {
        Device.Reset("旧类目");
        // The old category and goods must be gone once the restore is done.
        Device.Add(Device.Goods("旧物品", 1));
        FrmProcess f = Restore(Backup(new[] { "五金", "工具" }, new[] { "螺丝", "螺母", "垫片" }));
        Assert.True(Ui.Pump(() => Ui.Get<Label>(f, "label1").Text == "还原成功"));
        Assert.Equal(100, Ui.Get<ProgressBar>(f, "progressBar1").Value);
        // Only the two backup categories remain, and index 2 is empty.
        Assert.Equal(new[] { "五金", "工具", null }, new[] { Device.Category(0), Device.Category(1), Device.Category(2) });
        Assert.Equal(3, Device.Count());
        Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m = Device.Get(1);
        Assert.Equal("螺母", Device.Text(m.name));
        Assert.Equal(1001u, m.lableId);
        // Record 1 was built with i + 5 = 6 as its count.
        Assert.Equal(6, m.count);
        Assert.Equal(-1, m.countMax);
        Assert.Equal("红", Device.Text(m.custom0));
        Assert.Equal("备注1", Device.Text(m.mark));
        // Remark 0 becomes the name of goods custom field 0.
        Assert.Equal("颜色", frmMaterialDetail.CustomName(0));
        f.Close();
        // A successful restore shows no message box.
        Assert.Empty(Ui.Messages);

        // No categories and no goods: the restore moves on to the remarks.
        f = Restore(Backup(new string[0], new string[0]));
        Assert.True(Ui.Pump(() => Ui.Get<Label>(f, "label1").Text == "还原成功", 20000));
        Assert.Equal(0, Device.Count());
        Assert.Null(Device.Category(0));
        f.Close();
        Assert.Empty(Ui.Messages);
    }

    [Fact]
    public void EachDeviceAnswerSendsOneItem()
    {
        Device.Reset();
        FrmProcess f = RestoreAnsweredHere(Backup(Enumerable.Range(0, 200).Select(i => "类目" + i).ToArray(), new[] { "螺丝", "螺母", "垫片" }));
        // The process-state answer starts the sends.
        f.eventSDK_CallBack(sdkEvent.EVENT_PROC_STATE, 0, IntPtr.Zero);
        Ui.Pump(() => false, 2000);
        f.eventSDK_CallBack(sdkEvent.EVENT_ADD_CATEGORY, 0, IntPtr.Zero);
        // The category answer that comes two seconds later keeps m_timeout below 5.
        Assert.True(Ui.Get<int>(f, "m_timeout") < 5);
        for (int i = 1; i < 200; i++) f.eventSDK_CallBack(sdkEvent.EVENT_ADD_CATEGORY, 0, IntPtr.Zero);
        // All 200 category answers bring the restore to m_state 3, the goods step.
        Assert.Equal(3, Ui.Get<int>(f, "m_state"));

        // Result 65 moves on by one goods record; after the last one the goods remarks follow.
        f.eventSDK_CallBack(sdkEvent.EVENT_ADD_GOODS, 65, IntPtr.Zero);
        Assert.Equal(1, Ui.Get<int>(f, "m_index"));
        f.eventSDK_CallBack(sdkEvent.EVENT_ADD_GOODS, 65, IntPtr.Zero);
        f.eventSDK_CallBack(sdkEvent.EVENT_ADD_GOODS, 65, IntPtr.Zero);
        // The third goods answer moves m_state to 4 and sets m_index back to 0.
        Assert.Equal(new[] { 4, 0 }, new[] { Ui.Get<int>(f, "m_state"), Ui.Get<int>(f, "m_index") });
        Assert.Equal("正在还原 92%", Ui.Get<Label>(f, "label1").Text);
        for (int i = 0; i < 5; i++) f.eventSDK_CallBack(sdkEvent.EVENT_SET_GOODS_CUSTOMS, 0, IntPtr.Zero);
        for (int i = 0; i < 3; i++) f.eventSDK_CallBack(sdkEvent.EVENT_SET_BILL_CUSTOMS, 0, IntPtr.Zero);
        // Five goods-custom and three bill-custom answers finish the restore.
        Assert.Equal("还原成功", Ui.Get<Label>(f, "label1").Text);
        f.Close();
        Assert.Empty(Ui.Messages);

        // Without goods nothing is sent after the last category. The device first answers the
        // sends above, so that none of those answers reaches the next form.
        Device.Reset();
        f = RestoreAnsweredHere(Backup(new[] { "五金" }, new string[0]));
        f.eventSDK_CallBack(sdkEvent.EVENT_PROC_STATE, 0, IntPtr.Zero);
        f.eventSDK_CallBack(sdkEvent.EVENT_ADD_CATEGORY, 0, IntPtr.Zero);
        // One category answer still moves m_state to 3 when there are no goods.
        Assert.Equal(3, Ui.Get<int>(f, "m_state"));
        f.Close();
        Assert.Empty(Ui.Messages);
    }

    [Fact]
    public void FileWithoutBackupHeaderOrCutShortIsRefused()
    {
        Device.Reset("五金");
        Device.Add(Device.Goods("旧物品", 1));
        // A header other than DSBRDB is refused before anything is sent, and the timer stays off.
        FrmProcess f = Restore(Backup(new[] { "五金" }, new[] { "螺丝" }, "ABCDEF"));
        Assert.Equal(new[] { "文件格式错误!" }, Ui.Messages);
        Assert.False(Ui.Get<Timer>(f, "timer1").Enabled);
        f.Close();

        Ui.Messages.Clear();
        string file = Backup(new[] { "五金" }, new[] { "螺丝" });
        // At 100 bytes, the header, one category and the count take 8 + 32 + 4 = 44, leaving 56 of
        // the 474-byte record.
        File.WriteAllBytes(file, File.ReadAllBytes(file).Take(100).ToArray());
        f = Restore(file);
        Assert.StartsWith("读取文件出错:", Ui.Messages.Single());
        Ui.Pump(() => false, 3500);
        // 3.5 seconds later the device still holds its one old goods item.
        Assert.Equal(1, Device.Count());
        f.Close();
    }

    [Fact]
    public void DeviceCategoryLimitStopsTheRestore()
    {
        Device.Reset();
        // One category more than the device can hold.
        string[] categories = new string[Bt31ClientSDK.MaxCategories + 1];
        for (int i = 0; i < categories.Length; i++) categories[i] = "类目" + i;
        FrmProcess f = Restore(Backup(categories, new[] { "螺丝" }));
        // The form closes itself after the error.
        Ui.Pump(() => f.IsDisposed);
        Assert.Equal(new[] { "还原数据出错：类目数量已达上限， 请稍后重试!" }, Ui.Messages);
        Assert.True(Ui.Get<bool>(f, "error"));
        // No goods were added once the category limit stopped the restore.
        Assert.Equal(0, Device.Count());
    }
}
