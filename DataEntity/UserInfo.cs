/*
 * Holds one user account: numeric ID, name, password, permission level with a description, and a
 * free-text description.
 */
namespace DataEntity
{
    public  class UserInfo
    {
        private int nUserId;                            /// 用户ID
        private string chUserName;                      /// 用户名称
        private string chPwd;                           /// 用户密码
        private CommonParam.EN_USER_TYPE emUserType;    /// 用户权限
        private string _userTypeDesc;                   /// 用户权限描述
        private string chDesc;                          /// 描述

        public int UserId
        {
            get { return nUserId; }
            set { nUserId = value; }
        }

        public string UserName
        {
            get { return chUserName; }
            set { chUserName = value; }
        }

        /// <summary>
        /// The password is held exactly as given to the setter; no hashing or comparison happens in
        /// this class.
        /// </summary>
        public string ChPwd
        {
            get { return chPwd; }
            set { chPwd = value; }
        }

        public CommonParam.EN_USER_TYPE EmUserType
        {
            get { return emUserType; }
            set { emUserType = value; }
        }

        public string UserTypeDesc
        {
            get { return _userTypeDesc; }
            set { _userTypeDesc = value; }
        }

        public string Desc
        {
            get { return chDesc; }
            set { chDesc = value; }
        }

        /// <summary>
        /// Name, password and description start as empty strings so they can be compared or shown
        /// without null checks; UserTypeDesc is not set here and stays null until assigned.
        /// </summary>
        public UserInfo()
        {
            nUserId = 0;
            chUserName = "";
            chPwd = "";
            chDesc = "";
        }
    }
}
