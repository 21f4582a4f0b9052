/*
 * Holds the values of one Userinfo as serializable plain data. Nine private fields each sit behind
 * a public property that returns or stores the value unchanged, with no checks, so callers can
 * populate and read it in any order.
 */
namespace PELVETRO.Model.Manager
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Because the class is [Serializable], formatter-based serialization writes out every private
    /// field, so the set of fields is part of the stored format.
    /// </summary>
    [Serializable]
    public class Userinfo
    {
        private decimal sid;
        private string userId;
        private string passwd;
        private string userName;
        /// <summary>
        /// LastLoginTime and RegTime are value types, so when unassigned they read as
        /// DateTime.MinValue rather than null, and "never set" must be tested against that value.
        /// </summary>
        private DateTime lastLoginTime;
        private string lastIp;
        /// <summary>
        /// LoginTimes changes only when a caller assigns it; counting one more login means reading,
        /// adding one and setting it back, for example reading 4 and writing 5.
        /// </summary>
        private decimal loginTimes;
        private string theme;
        private DateTime regTime;

        public decimal SID
        {
            get
            {
                return this.sid;
            }
            set
            {
                this.sid = value;
            }
        }

        public string USERID
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }

        public string PASSWD
        {
            get
            {
                return this.passwd;
            }
            set
            {
                this.passwd = value;
            }
        }

        public string USERNAME
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }

        public DateTime LastLoginTime
        {
            get
            {
                return this.lastLoginTime;
            }
            set
            {
                this.lastLoginTime = value;
            }
        }

        public string LastIp
        {
            get
            {
                return this.lastIp;
            }
            set
            {
                this.lastIp = value;
            }
        }

        public decimal LoginTimes
        {
            get
            {
                return this.loginTimes;
            }
            set
            {
                this.loginTimes = value;
            }
        }

        public string THEME
        {
            get
            {
                return this.theme;
            }
            set
            {
                this.theme = value;
            }
        }

        public DateTime RegTime
        {
            get
            {
                return this.regTime;
            }
            set
            {
                this.regTime = value;
            }
        }
    }
}
