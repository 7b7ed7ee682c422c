using System;

namespace Brivalin.YG.Plugin.DataManager.LoginControl.LoginInformation
{
    /// <summary>
    /// 民办登录信息查询对象
    /// </summary>
    public class LoginInformationPO
    {
        /// <summary>
        /// 登录账户
        /// </summary>
        private String dengluZH;

        /// <summary>
        /// 账户名称
        /// </summary>
        private String zhanghuMC;

        /// <summary>
        /// IP地址
        /// </summary>
        private String ipDZ;

        /// <summary>
        /// 操作时间
        /// </summary>
        private String caozuoSJ;

        /// <summary>
        /// 终端
        /// </summary>
        private String zhongduan;

        /// <summary>
        /// 操作结果
        /// </summary>
        private String caozuoJG;

        /// <summary>
        /// 详细信息
        /// </summary>
        private String xiangxiXX;

        /// <summary>
        /// 登录账户
        /// </summary>
        public String DengluZH
        {
            // Each property is a plain pass-through to its backing field, with no trimming or null
            // handling, so whatever the caller sets is what the grid or report reads back.
            get { return dengluZH; }
            set { dengluZH = value; }
        }

        /// <summary>
        /// 账户名称
        /// </summary>
        public String ZhanghuMC
        {
            get { return zhanghuMC; }
            set { zhanghuMC = value; }
        }

        /// <summary>
        /// IP地址
        /// </summary>
        public String IpDZ
        {
            get { return ipDZ; }
            set { ipDZ = value; }
        }

        /// <summary>
        /// 操作时间
        /// </summary>
        public String CaozuoSJ
        {
            // The time is kept as text, so any parsing or ordering by it is up to the caller.
            get { return caozuoSJ; }
            set { caozuoSJ = value; }
        }

        /// <summary>
        /// 终端
        /// </summary>
        public String Zhongduan
        {
            get { return zhongduan; }
            set { zhongduan = value; }
        }

        /// <summary>
        /// 操作结果
        /// </summary>
        public String CaozuoJG
        {
            // The result is also free text; no set of allowed values is enforced here.
            get { return caozuoJG; }
            set { caozuoJG = value; }
        }

        /// <summary>
        /// 详细信息
        /// </summary>
        public String XiangxiXX
        {
            get { return xiangxiXX; }
            set { xiangxiXX = value; }
        }
    }
}
