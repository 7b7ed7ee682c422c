/*
 * Carries the details of one online login as eleven string properties. Each property is a plain
 * get/set over its own private field. None of them validates, converts or raises change
 * notifications, so whatever a caller assigns is exactly what later readers get back.
 */
namespace Brivalin.YG.Plugin.DataManager.LoginControl.OnlineMonitor
{
    /// <summary>
    /// No constructor or initializer assigns the fields, so every property reads null until it is
    /// set; callers should not assume empty strings.
    /// </summary>
    public class DisplayPo
    {
        /// <summary>
        /// 帐户
        /// </summary>
        private string _account;

        /// <summary>
        /// 户名
        /// </summary>
        private string _accountName;
        /// <summary>
        /// 所属机构代码
        /// </summary>
        private string _institution;
        /// <summary>
        /// 所属机构名称
        /// </summary>
        private string _institutionName;
        /// <summary>
        /// 会员编号
        /// </summary>
        private string _member;
        /// <summary>
        /// 会员名称
        /// </summary>
        private string _memberName;
        /// <summary>
        /// 终端号
        /// </summary>
        private string _terminal;
        /// <summary>
        /// IP地址
        /// </summary>
        private string _ip;
        /// <summary>
        /// 登录时间
        /// </summary>
        private string _loginTime;
        /// <summary>
        /// 账户类型
        /// </summary>
        private string _accountType;
        /// <summary>
        /// 会话ID
        /// </summary>
        private string _sessionId;

        /// <summary>
        /// The setter stores the given value as is, null or blank included, and the same holds for
        /// every property below.
        /// </summary>
        public string Account
        {
            get
            {
                return _account;
            }

            set
            {
                _account = value;
            }
        }

        public string AccountName
        {
            get
            {
                return _accountName;
            }

            set
            {
                _accountName = value;
            }
        }

      

        /// <summary>
        /// Holds the code, while InstitutionName holds the name; the two are set separately, so
        /// nothing here keeps them matching.
        /// </summary>
        public string Institution
        {
            get
            {
                return _institution;
            }

            set
            {
                _institution = value;
            }
        }

        public string InstitutionName
        {
            get
            {
                return _institutionName;
            }

            set
            {
                _institutionName = value;
            }
        }

        /// <summary>
        /// Paired with MemberName the same way as the institution pair, with no check that they
        /// agree.
        /// </summary>
        public string Member
        {
            get
            {
                return _member;
            }

            set
            {
                _member = value;
            }
        }

        public string MemberName
        {
            get
            {
                return _memberName;
            }

            set
            {
                _memberName = value;
            }
        }

        public string Terminal
        {
            get
            {
                return _terminal;
            }

            set
            {
                _terminal = value;
            }
        }

        /// <summary>
        /// Kept as free text with no address format check, so any string is accepted.
        /// </summary>
        public string Ip
        {
            get
            {
                return _ip;
            }

            set
            {
                _ip = value;
            }
        }

        /// <summary>
        /// Stored as text rather than a date type, so comparing or sorting on it works character by
        /// character, not by time.
        /// </summary>
        public string LoginTime
        {
            get
            {
                return _loginTime;
            }

            set
            {
                _loginTime = value;
            }
        }

        public string AccountType
        {
            get
            {
                return _accountType;
            }

            set
            {
                _accountType = value;
            }
        }

        /// <summary>
        /// Nothing here enforces uniqueness; two instances can hold the same session value.
        /// </summary>
        public string SessionId
        {
            get
            {
                return _sessionId;
            }

            set
            {
                _sessionId = value;
            }
        }
    }
}
