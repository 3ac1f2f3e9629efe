/*
 * Drives the program's main window for UI tests without a person at the screen. Ui.Start runs once
 * and makes a fresh temporary working folder. It shows FrmMain and starts a 50 ms timer that
 * answers modal windows: forms with a private msgbox_text field have their text stored in Messages
 * and are closed with OK, and other modal forms go to Modal. Pump keeps the message loop turning
 * while a test waits for a condition. Device.Reset calls Ui.Start first, so each test begins from
 * an empty device store. All state is static and shared, which is why test parallelization is
 * disabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CarParking;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program's main window once for all tests and answers its modal windows: message
/// boxes are recorded and answered OK, any other modal form goes to Modal.
/// </summary>
static class Ui
{
    /// <summary>
    /// Null until Start has run; once it is set, Start returns at once, so the window and the timer
    /// are created only once per test run.
    /// </summary>
    public static FrmMain Main;
    /// <summary>
    /// A new folder named with a GUID, made the current directory so that files the program writes
    /// by relative path stay out of other folders.
    /// </summary>
    public static string Dir;
    public static readonly List<string> Messages = new List<string>();
    public static Action<Form> Modal;
    /// <summary>
    /// Forms already handled; Add returns false for a form seen before, so a form still open at the
    /// next tick is not answered twice.
    /// </summary>
    private static readonly HashSet<Form> seen = new HashSet<Form>();

    public static void Start()
    {
        if (Main != null) return;
        Dir = Path.Combine(Path.GetTempPath(), "carparking-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Dir);
        Directory.SetCurrentDirectory(Dir);
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            // Copies OpenForms into a list first, because closing a form inside the loop would
            // change the collection being walked.
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
            {
                if (!f.Modal || !f.Visible || !seen.Add(f)) continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Message boxes are closed at once by setting DialogResult; other forms are passed
                // to Modal through BeginInvoke, so the handler runs after this tick returns.
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }
                else if (Modal != null) f.BeginInvoke(Modal, f);
            }
        };
        timer.Start();
        Main = new FrmMain();
        Main.Show();
        // Waits up to the default 15 s until the program has set its callback; the result is not
        // checked here.
        Pump(() => GlobalVarible.callBack != null);
    }

    /// <summary>
    /// Turns the non-generic FormCollection into IEnumerable&lt;Form&gt; so it can be copied into a
    /// List&lt;Form&gt;.
    /// </summary>
    private static IEnumerable<Form> Cast(this FormCollection forms)
    {
        foreach (Form f in forms) yield return f;
    }

    /// <summary>
    /// Turns the message loop in 10 ms steps until the condition holds or ms has passed, then once
    /// more, and returns the final check. With a condition that is always false and ms = 100 it
    /// simply pumps for about 100 ms and returns false.
    /// </summary>
    public static bool Pump(Func<bool> until, int ms = 15000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!until() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Application.DoEvents();
        return until();
    }

    /// <summary>
    /// Walks up the base types, because GetField on a derived type does not return private fields
    /// declared in a base class; the field must exist somewhere in the hierarchy.
    /// </summary>
    public static object Get(object o, string name)
    {
        Type t = o.GetType();
        while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null) t = t.BaseType;
        return t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    public static T Get<T>(object o, string name) { return (T)Get(o, name); }

    /// <summary>
    /// Looks only in the object's runtime type, and the name must match a single method or
    /// GetMethod throws.
    /// </summary>
    public static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
    }

    /// <summary>Opens the goods list of a category and waits until it has read everything.</summary>
    public static FrmMaterial OpenList(int category)
    {
        FrmMaterial f = new FrmMaterial();
        f.setCategoryIndex(category);
        Main.OpenForm(f);
        // Fails the test if the list has not finished reading after 15 s.
        Assert.True(Pump(() => Get<bool>(f, "m_materialMarkOk")));
        return f;
    }

    /// <summary>
    /// Clicks a cell of the goods list (row -1 is the header) the way the window system does: a
    /// left press and release through the grid's WndProc, at the cell's middle or at dx from its
    /// left edge.
    /// </summary>
    public static void Click(FrmMaterial f, int column, int row, int dx = -1)
    {
        DataGridView grid = Get<DataGridView>(f, "dgvMaterialList");
        System.Drawing.Rectangle r = grid.GetCellDisplayRectangle(column, row, false);
        // Cell rectangle X = 40 and Width = 100 give x = 90 by default, or x = 45 with dx = 5; y
        // is always the vertical middle.
        int x = r.X + (dx < 0 ? r.Width / 2 : dx), y = r.Y + r.Height / 2;
        MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
        // Win32 left-button down and up; wParam 1 marks the left button held during the press, and
        // lParam packs y in the high word and x in the low word. Invoke dispatches virtually, so
        // the grid's own WndProc override runs.
        foreach (int msg in new[] { 0x201, 0x202 })
            wndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)((y << 16) | x)) });
        Application.DoEvents();
    }

    public static void Check(FrmMaterial f, int row)
    {
        // Column 0 is clicked at its centre.
        Click(f, 0, row);
    }
}

/// <summary>Fills the device through the SDK and waits until it holds what was sent.</summary>
static class Device
{
    /// <summary>
    /// Reads the count through a 4-byte unmanaged buffer; the SDK's return code is not checked.
    /// </summary>
    public static int Count(int category = -1)
    {
        IntPtr p = Marshal.AllocHGlobal(4);
        Bt31ClientSDK.Bt31ClientSDK_GetMaterialsCount(category, p);
        int n = Marshal.ReadInt32(p);
        Marshal.FreeHGlobal(p);
        return n;
    }

    public static string Category(uint index)
    {
        IntPtr p = Marshal.AllocHGlobal(50);
        // Gives null when the SDK answers nonzero, which Reset uses to find the end of the
        // category list.
        string name = Bt31ClientSDK.Bt31ClientSDK_GetCategoryName(index, p, 50) == 0 ? Marshal.PtrToStringAnsi(p) : null;
        Marshal.FreeHGlobal(p);
        return name;
    }

    public static void Reset(params string[] categories)
    {
        Ui.Start();
        // Restores the working folder in case an earlier test changed it.
        Directory.SetCurrentDirectory(Ui.Dir);
        // The device works in order: once the marker category is gone, every command before it is done.
        for (uint i = 0; i < 5; i++) Bt31ClientSDK.Bt31ClientSDK_SetMaterialCustom(i, "");
        Bt31ClientSDK.Bt31ClientSDK_ClearStock();
        Bt31ClientSDK.Bt31ClientSDK_AddCategory("marker");
        // Once the marker exists, the check after the second clear can pass only after that clear
        // has run.
        Assert.True(Ui.Pump(() => Category(0) == "marker"));
        Bt31ClientSDK.Bt31ClientSDK_ClearStock();
        foreach (string c in categories) Bt31ClientSDK.Bt31ClientSDK_AddCategory(c);
        // With categories {"A","B"} this waits for no goods, Category(1) set and Category(2) null.
        Assert.True(Ui.Pump(() => Count() == 0 && Category(0) != "marker" && Category((uint)categories.Length) == null && (categories.Length == 0 || Category((uint)categories.Length - 1) != null)));
        // Lets events and message boxes from setup arrive before Messages is cleared.
        Ui.Pump(() => false, 100);
        Ui.Messages.Clear();
        Ui.Modal = null;
    }

    public static Bt31ClientSDK.BT31CLIENTSDK_MATERIAL Goods(string name, uint mask, int count = 0, int min = -1, int max = -1, uint tag = 0)
    {
        Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m = new Bt31ClientSDK.BT31CLIENTSDK_MATERIAL();
        m.name = Encoding.Default.GetBytes(name);
        m.specification = Encoding.Default.GetBytes("规格" + name);
        m.barCode = Encoding.Default.GetBytes("690" + name);
        m.catetoryMask = mask;
        m.count = count;
        m.countMin = min;
        m.countMax = max;
        m.lableId = tag;
        return m;
    }

    public static void Add(params Bt31ClientSDK.BT31CLIENTSDK_MATERIAL[] goods)
    {
        // The target is fixed before sending: 2 stored goods plus 3 added means it waits for 5.
        int n = Count() + goods.Length;
        foreach (Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m in goods) Bt31ClientSDK.Bt31ClientSDK_AddMaterial(m);
        Assert.True(Ui.Pump(() => Count() == n));
    }

    public static Bt31ClientSDK.BT31CLIENTSDK_MATERIAL Get(int index)
    {
        // 600 bytes is more than the 470-byte packed record, so the whole record fits; the id
        // written to the second buffer is not returned.
        IntPtr info = Marshal.AllocHGlobal(600), id = Marshal.AllocHGlobal(4);
        Assert.Equal(0, Bt31ClientSDK.Bt31ClientSDK_GetMaterials(-1, (uint)index, info, id));
        Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m = (Bt31ClientSDK.BT31CLIENTSDK_MATERIAL)Marshal.PtrToStructure(info, typeof(Bt31ClientSDK.BT31CLIENTSDK_MATERIAL));
        Marshal.FreeHGlobal(info);
        Marshal.FreeHGlobal(id);
        return m;
    }

    public static string Text(byte[] b)
    {
        string s = Encoding.Default.GetString(b);
        // Fixed-width fields are padded with zero bytes, so bytes "AB\0\0" give "AB".
        return s.IndexOf('\0') >= 0 ? s.Remove(s.IndexOf('\0')) : s;
    }
}
