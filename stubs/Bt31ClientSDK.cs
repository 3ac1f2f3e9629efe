/*
 * STAND-IN for the RFID handheld's client SDK (Bt31ClientSDK) and the device behind it, which
 * can't be had here. It is not the vendor's code: it keeps an in-memory device store of
 * categories, goods, five goods custom names and three bill custom names. A call answers 0 or an
 * SDK error code at once; the device's result of a change arrives later on a worker thread
 * through the event callback handed to Bt31ClientSDK_Connect, device errors as 40 + device code.
 * Tag reads (EC_READ) come from the text file named by the environment setting BT31_READS: once
 * a second every line "cardNo attr [level]" is reported as one read (level as 112 or 0x70).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace CarParking
{
    public static class Bt31ClientSDK
    {
        public delegate int Bt31ClientSDK_Event_CallBack(int eventCode, int result, IntPtr pResult);

        public enum ERROR_SDK
        {
            ERROR_SUCCESS = 0,
            ERROR_PARAM = 1,
            ERROR_NOT_CONNECT = 2,
            ERROR_SQLITE_READ = 3,
            ERROR_SQLITE_NO_DATA = 4,
            ERROR_BUSY = 5,
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BT31CLIENTSDK_MATERIAL
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)] public byte[] name;
            public uint catetoryMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)] public byte[] barCode;
            public byte unit;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)] public byte[] specification;
            public uint lableId;
            public int count;
            public int countMax;
            public int countMin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] custom0;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] custom1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] custom2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] custom3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] custom4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251)] public byte[] mark;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class CLS_BT31CLIENTSDK_MATERIAL
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)] public byte[] name;
            public uint catetoryMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)] public byte[] barCode;
            public byte unit;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)] public byte[] specification;
            public uint lableId;
            public int count;
            public int countMax;
            public int countMin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] custom0;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] custom1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] custom2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] custom3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] public byte[] custom4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251)] public byte[] mark;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class CLS_BT31CLIENTSDK_CARD
        {
            public uint cardNo;
            public byte attr;
            public byte extLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] extData = new byte[8];
        }

        /// <summary>Device limits; 32 categories fill the category mask.</summary>
        public const int MaxCategories = 32;
        public const int MaxGoods = 1000;

        private static readonly object store = new object();
        private static readonly List<string> categories = new List<string>();
        private static readonly List<KeyValuePair<uint, BT31CLIENTSDK_MATERIAL>> goods = new List<KeyValuePair<uint, BT31CLIENTSDK_MATERIAL>>();
        private static readonly string[] materialCustoms = { "", "", "", "", "" };
        private static readonly string[] billCustoms = { "", "", "" };
        private static uint nextId = 1;
        private static Bt31ClientSDK_Event_CallBack eventCallBack;
        private static readonly Queue<Action> commands = new Queue<Action>();

        /// <summary>
        /// Connects to the device: from here on the store answers and the device's events, results
        /// and tag reads, go to callBack on a worker thread.
        /// </summary>
        public static int Bt31ClientSDK_Connect(Bt31ClientSDK_Event_CallBack callBack)
        {
            if (callBack == null) return (int)ERROR_SDK.ERROR_PARAM;
            lock (store)
            {
                bool first = eventCallBack == null;
                eventCallBack = callBack;
                if (first)
                {
                    new Thread(DeviceLoop) { IsBackground = true }.Start();
                    new Thread(ReadLoop) { IsBackground = true }.Start();
                }
            }
            return 0;
        }

        public static int Bt31ClientSDK_AddCategory(string name)
        {
            return Send((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_ADD_CATEGORY, delegate
            {
                if (categories.Count >= MaxCategories) return sdkEvent.EVENT_SDK_ERR + sdkDevErr.kStockNodeMaxCat;
                categories.Add(name ?? "");
                return 0;
            });
        }

        public static int Bt31ClientSDK_AddMaterial(BT31CLIENTSDK_MATERIAL m)
        {
            m = Copy(m);
            return Send((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_SET_MATERIAL, delegate
            {
                if (goods.Count >= MaxGoods) return sdkEvent.EVENT_SDK_ERR + sdkDevErr.kStockNodeMaxGoods;
                goods.Add(new KeyValuePair<uint, BT31CLIENTSDK_MATERIAL>(nextId++, m));
                return 0;
            });
        }

        public static int Bt31ClientSDK_EditMaterial(uint id, BT31CLIENTSDK_MATERIAL m)
        {
            m = Copy(m);
            return Send((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_SET_MATERIAL, delegate
            {
                int i = IndexOf(id);
                if (i < 0) return sdkEvent.EVENT_SDK_ERR + sdkDevErr.kStockNodeNotFound;
                goods[i] = new KeyValuePair<uint, BT31CLIENTSDK_MATERIAL>(id, m);
                return 0;
            });
        }

        public static int Bt31ClientSDK_DelMaterial(uint id)
        {
            return Send((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_DEL_MATERIAL, delegate
            {
                int i = IndexOf(id);
                if (i < 0) return sdkEvent.EVENT_SDK_ERR + sdkDevErr.kStockNodeNotFound;
                goods.RemoveAt(i);
                return 0;
            });
        }

        public static int Bt31ClientSDK_ClearStock()
        {
            return Send((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_PROC_STATE, delegate
            {
                categories.Clear();
                goods.Clear();
                return 0;
            });
        }

        public static int Bt31ClientSDK_SetMaterialCustom(uint index, string name)
        {
            if (index >= materialCustoms.Length) return (int)ERROR_SDK.ERROR_PARAM;
            return Send((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_SET_MATERIAL_CUSTOM, delegate
            {
                materialCustoms[index] = name ?? "";
                return 0;
            });
        }

        public static int Bt31ClientSDK_SetBillCustom(uint index, string name)
        {
            if (index >= billCustoms.Length) return (int)ERROR_SDK.ERROR_PARAM;
            return Send((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_SET_BILL_CUSTOM, delegate
            {
                billCustoms[index] = name ?? "";
                return 0;
            });
        }

        public static int Bt31ClientSDK_GetMaterialCustom(uint index, IntPtr pName, int size)
        {
            lock (store)
            {
                if (eventCallBack == null) return (int)ERROR_SDK.ERROR_SQLITE_READ;
                if (index >= materialCustoms.Length) return (int)ERROR_SDK.ERROR_PARAM;
                return WriteText(materialCustoms[index], pName, size);
            }
        }

        public static int Bt31ClientSDK_GetCategoryName(uint index, IntPtr pName, int size)
        {
            lock (store)
            {
                if (eventCallBack == null) return (int)ERROR_SDK.ERROR_SQLITE_READ;
                if (index >= categories.Count) return (int)ERROR_SDK.ERROR_SQLITE_NO_DATA;
                return WriteText(categories[(int)index], pName, size);
            }
        }

        /// <summary>Counts the goods of a category (-1: all) into the int at pCount.</summary>
        public static int Bt31ClientSDK_GetMaterialsCount(int category, IntPtr pCount)
        {
            lock (store)
            {
                if (eventCallBack == null) return (int)ERROR_SDK.ERROR_SQLITE_READ;
                Marshal.WriteInt32(pCount, InCategory(category).Count);
                return 0;
            }
        }

        /// <summary>
        /// Copies the index-th goods record of a category (-1: all) to pInfo and its id to pIndex;
        /// past the last one it answers ERROR_SQLITE_NO_DATA.
        /// </summary>
        public static int Bt31ClientSDK_GetMaterials(int category, uint index, IntPtr pInfo, IntPtr pIndex)
        {
            lock (store)
            {
                if (eventCallBack == null) return (int)ERROR_SDK.ERROR_SQLITE_READ;
                List<KeyValuePair<uint, BT31CLIENTSDK_MATERIAL>> list = InCategory(category);
                if (index >= list.Count) return (int)ERROR_SDK.ERROR_SQLITE_NO_DATA;
                Marshal.StructureToPtr(list[(int)index].Value, pInfo, false);
                Marshal.WriteInt32(pIndex, (int)list[(int)index].Key);
                return 0;
            }
        }

        public static int Bt31ClientSDK_GetMaterialById(uint id, IntPtr pInfo)
        {
            lock (store)
            {
                if (eventCallBack == null) return (int)ERROR_SDK.ERROR_SQLITE_READ;
                int i = IndexOf(id);
                if (i < 0) return (int)ERROR_SDK.ERROR_SQLITE_NO_DATA;
                Marshal.StructureToPtr(goods[i].Value, pInfo, false);
                return 0;
            }
        }

        private static int Send(int eventCode, Func<int> change)
        {
            lock (store)
            {
                if (eventCallBack == null) return (int)ERROR_SDK.ERROR_NOT_CONNECT;
                commands.Enqueue(delegate
                {
                    int result;
                    lock (store) result = change();
                    eventCallBack(eventCode, result, IntPtr.Zero);
                });
                Monitor.PulseAll(store);
            }
            return 0;
        }

        /// <summary>The device works off one command at a time and reports each result.</summary>
        private static void DeviceLoop()
        {
            while (true)
            {
                Action next;
                lock (store)
                {
                    while (commands.Count == 0) Monitor.Wait(store);
                    next = commands.Dequeue();
                }
                Thread.Sleep(20);
                next();
            }
        }

        private static void ReadLoop()
        {
            while (true)
            {
                Thread.Sleep(1000);
                string file = Environment.GetEnvironmentVariable("BT31_READS");
                if (string.IsNullOrEmpty(file) || !File.Exists(file)) continue;
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    uint cardNo;
                    if (parts.Length < 2 || !uint.TryParse(parts[0], out cardNo)) continue;
                    CLS_BT31CLIENTSDK_CARD card = new CLS_BT31CLIENTSDK_CARD();
                    card.cardNo = cardNo;
                    card.attr = ToByte(parts[1]);
                    if (parts.Length > 2)
                    {
                        card.extLen = 1;
                        card.extData[0] = ToByte(parts[2]);
                    }
                    IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(card));
                    Marshal.StructureToPtr(card, p, false);
                    eventCallBack((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_READ, 0, p);
                    Marshal.FreeHGlobal(p);
                }
            }
        }

        private static byte ToByte(string s)
        {
            return s.StartsWith("0x") ? Convert.ToByte(s.Substring(2), 16) : byte.Parse(s);
        }

        private static int IndexOf(uint id)
        {
            return goods.FindIndex(g => g.Key == id);
        }

        private static List<KeyValuePair<uint, BT31CLIENTSDK_MATERIAL>> InCategory(int category)
        {
            return goods.FindAll(g => category < 0 || (g.Value.catetoryMask & (1u << category)) != 0);
        }

        private static int WriteText(string text, IntPtr p, int size)
        {
            byte[] b = Encoding.Default.GetBytes(text);
            int n = Math.Min(b.Length, size - 1);
            Marshal.Copy(b, 0, p, n);
            Marshal.WriteByte(p, n, 0);
            return 0;
        }

        /// <summary>The device keeps its own copy, each field at its full width.</summary>
        private static BT31CLIENTSDK_MATERIAL Copy(BT31CLIENTSDK_MATERIAL m)
        {
            m.name = Fit(m.name, 31);
            m.barCode = Fit(m.barCode, 31);
            m.specification = Fit(m.specification, 31);
            m.custom0 = Fit(m.custom0, 21);
            m.custom1 = Fit(m.custom1, 21);
            m.custom2 = Fit(m.custom2, 21);
            m.custom3 = Fit(m.custom3, 21);
            m.custom4 = Fit(m.custom4, 21);
            m.mark = Fit(m.mark, 251);
            return m;
        }

        private static byte[] Fit(byte[] b, int size)
        {
            byte[] r = new byte[size];
            if (b != null) Array.Copy(b, r, Math.Min(b.Length, size));
            return r;
        }
    }
}
