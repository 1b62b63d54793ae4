/*
 * Holds the logged-on session: the user object, token, numeric level and user id. Only code in the
 * same assembly can create a context or change these values. UserLevel is recomputed from them on
 * each read as a combination of flags. UserTypeString reduces that combination to a role label.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.model
{
    /// <summary>
    /// 代表当前用户请求的上下文环境
    /// </summary>
    public class Context
    {
        #region constructions

        /// <summary>
        /// Internal, so contexts are created only inside this assembly.
        /// </summary>
        internal Context()
        {
        }
        #endregion


        #region properties

        private IUser _user;
        public IUser User
        {
            get { return _user; }
            internal set { _user = value; }
        }

        private string _token;
        public string Token
        {
            get { return _token; }
            internal set { _token = value; }
        }


        /// <summary>
        /// 0 means no role. Only 1, 2 and 3 add a role flag in UserLevel.
        /// </summary>
        private int _userLevelInt = 0;
        public int UserLevelInt
        {
            get { return _userLevelInt; }
            internal set { _userLevelInt = value; }
        }

        private string _userId = null;
        public string UserId
        {
            get { return _userId; }
            internal set { _userId = value; }
        }



        public UserLevel UserLevel
        {
            get
            {
                // NORMAL is the base value, and each check below ORs in one more flag. For
                // example, a non-empty token, UserLevelInt 2 and a non-empty TaobaoName give
                // NORMAL | LOGON | SALE | TAOBAO.
                UserLevel userLevel = UserLevel.NORMAL;
                if (!string.IsNullOrEmpty(this.Token))
                {
                    userLevel |= UserLevel.LOGON;
                }

                // Values other than 1, 2 or 3 add no role flag.
                switch (this.UserLevelInt)
                {
                    case 1:   //体验用户
                        userLevel |= UserLevel.TRIAL;
                        break;
                    case 2:   //分销用户
                        userLevel |= UserLevel.SALE;
                        break;
                    case 3:   //供货商
                        userLevel |= UserLevel.SUPPLY;
                        break;
                }
                // With no user object, only NORMAL, LOGON and the role flag can be set.
                if (this.User != null)
                {
                    // Only a non-empty name adds the flag. Because Equals is called on the name, a
                    // null TaobaoName or PaipaiName throws NullReferenceException.
                    if (!this.User.TaobaoName.Equals(string.Empty))
                    {
                        userLevel |= UserLevel.TAOBAO;
                    }
                    if (!this.User.PaipaiName.Equals(string.Empty))
                    {
                        userLevel |= UserLevel.PAIPAI;
                    }
                    if (this.User.IsIXNEVEL)
                    {
                        userLevel |= UserLevel.IXNEVEL;
                    }
                    if (this.User.IsSign)
                    {
                        userLevel |= UserLevel.SIGN;
                    }
                }
                return userLevel;
            }
        }

        public string UserTypeString
        {
            get
            {
                // SUPPLY is tested before SALE and TRIAL, so it wins if several role flags were
                // present. With no role flag the label is the unknown-user text.
                if ((this.UserLevel & UserLevel.SUPPLY) != 0)
                {
                    return "供货商";
                }
                else if ((this.UserLevel & UserLevel.SALE) != 0)
                {
                    return "分销商";
                }
                else if ((this.UserLevel & UserLevel.TRIAL) != 0)
                {
                    return "体验用户";
                }
                return "未知用户";
            }
        }


        #endregion

    }
}
