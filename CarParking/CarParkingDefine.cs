/*
 * The program's names for the device SDK's event codes, results and error codes, and the message
 * tables shown for them. Each device event has one number, the one the SDK sends, whatever name a
 * form registers it under.
 */
namespace CarParking
{
    /// <summary>Event codes the SDK hands to the registered callback.</summary>
    public enum enum_BT31CLIENTSDK_EventCode
    {
        BT31CLIENTSDK_EC_ADD_CATEGORY = 1,
        /// <summary>Result of adding or editing a goods item.</summary>
        BT31CLIENTSDK_EC_SET_MATERIAL = 2,
        BT31CLIENTSDK_EC_DEL_MATERIAL = 3,
        BT31CLIENTSDK_EC_SET_MATERIAL_CUSTOM = 4,
        BT31CLIENTSDK_EC_SET_BILL_CUSTOM = 5,
        /// <summary>Result of a stock process such as clearing the stock.</summary>
        BT31CLIENTSDK_EC_PROC_STATE = 6,
        BT31CLIENTSDK_EC_READ = 7,
    }

    public static class sdkEvent
    {
        public const int EVENT_ADD_CATEGORY = (int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_ADD_CATEGORY;
        public const int EVENT_ADD_GOODS = (int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_SET_MATERIAL;
        public const int EVENT_SET_GOODS_CUSTOMS = (int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_SET_MATERIAL_CUSTOM;
        public const int EVENT_SET_BILL_CUSTOMS = (int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_SET_BILL_CUSTOM;
        public const int EVENT_PROC_STATE = (int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_PROC_STATE;
        /// <summary>An event result from here up is a device error code plus this value.</summary>
        public const int EVENT_SDK_ERR = 40;
    }

    /// <summary>Device error codes, carried in an event result as EVENT_SDK_ERR + code.</summary>
    public static class sdkDevErr
    {
        public const int kStockNodeMaxCat = 1;
        public const int kStockNodeMaxGoods = 2;
        public const int kStockNodeNotFound = 3;
    }

    public static class CarParkingDefine
    {
        public enum BT31CLIENTSDK_EVENT
        {
            BT31CLIENTSDK_EVENT_BESWITCH_VARIBLE_RESULT = enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_SET_MATERIAL,
        }

        public enum ECARPARKING_RESULT
        {
            ECARPARKING_SUCCESSED = Bt31ClientSDK.ERROR_SDK.ERROR_SUCCESS,
            ECARPARKING_ERR_DATANOTREADY = Bt31ClientSDK.ERROR_SDK.ERROR_SQLITE_READ,
            ECARPARKING_ERR_NOMORE = Bt31ClientSDK.ERROR_SDK.ERROR_SQLITE_NO_DATA,
        }
    }

    public static class sdkError
    {
        /// <summary>Index: the SDK error code a call returns (Bt31ClientSDK.ERROR_SDK).</summary>
        public static readonly string[] sdkErrString = { "成功", "参数错误", "设备未连接", "数据未准备好", "没有数据", "设备忙" };
        /// <summary>Index: the device error code (event result - EVENT_SDK_ERR).</summary>
        public static readonly string[] devErrString = { "成功", "类目数量已达上限", "物品数量已达上限", "物品不存在" };
    }
}
