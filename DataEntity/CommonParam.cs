/*
 * Holds shared text and query-size limits and the enumerations for park state, LED type and user
 * rights.
 */
namespace DataEntity
{
    public class CommonParam
    {

        /// <summary>
        /// These limits are public static fields, not constants, so a write anywhere changes them
        /// for every reader in the process.
        /// </summary>
        public static int MAX_DESC_LENGTH = 32;
        public static int MAX_NUMBER_LENGTH = 16;
        public static int MAX_AREA_LENGTH = 100;
        public static int MAX_TEXT_LENGTH = 10;

        public static int MAX_ONCE_RECORD_COUNT = 80;    //一次查询操作最大数量80

        public enum EN_PARK_STATE
        {
            PARK_STATE_ERR = 0,                     //错误
            PARK_STATE_FREE = 1,                    //空闲
            PARK_STATE_OCCUPIE = 2,                 //占用
            
        }
        public enum EN_LED_TYPE
        {
            INSIDE = 0,
            OUTSIDE = 1
        }

        public enum EN_USER_TYPE
        {
            SUPER_ADMIN = 0,
            ADMIN = 1,
            USER = 2
        }
    }
}
