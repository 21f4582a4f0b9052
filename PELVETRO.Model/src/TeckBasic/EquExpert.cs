/*
 * Holds the values of one EquExpert record as serializable plain data; seven properties return or
 * store their private fields unchanged, with no checks.
 */
namespace PELVETRO.Model.TeckBasic
{
    using System;

    /// <summary>
    /// [Serializable] makes formatter-based serialization write every private field, so the field
    /// names and types below are part of the stored format.
    /// </summary>
    [Serializable]
    public class EquExpert
    {
        private decimal sid;
        /// <summary>
        /// The field and property names stand as written; CONGSHIZHUANYE, JISHUSHANCHANG and
        /// ZHUYAOANLI are unconstrained strings.
        /// </summary>
        private string congShiZhuanYe;
        private string jiShuShanChang;
        private string zhuYaoAnLi;
        /// <summary>
        /// SHENQINGRIQI and PIZHUNRIQI are set independently with no order enforced between them,
        /// and both read as DateTime.MinValue until assigned.
        /// </summary>
        private DateTime shenQingRiQi;
        private DateTime piZhunRiQi;
        /// <summary>
        /// PIZHUNBIAOZHI is a string rather than a bool, so any text, including null, can be
        /// stored.
        /// </summary>
        private string piZhunBiaoZhi;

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

        public string CONGSHIZHUANYE
        {
            get
            {
                return this.congShiZhuanYe;
            }
            set
            {
                this.congShiZhuanYe = value;
            }
        }

        public string JISHUSHANCHANG
        {
            get
            {
                return this.jiShuShanChang;
            }
            set
            {
                this.jiShuShanChang = value;
            }
        }

        public string ZHUYAOANLI
        {
            get
            {
                return this.zhuYaoAnLi;
            }
            set
            {
                this.zhuYaoAnLi = value;
            }
        }

        public DateTime SHENQINGRIQI
        {
            get
            {
                return this.shenQingRiQi;
            }
            set
            {
                this.shenQingRiQi = value;
            }
        }

        public DateTime PIZHUNRIQI
        {
            get
            {
                return this.piZhunRiQi;
            }
            set
            {
                this.piZhunRiQi = value;
            }
        }

        public string PIZHUNBIAOZHI
        {
            get
            {
                return this.piZhunBiaoZhi;
            }
            set
            {
                this.piZhunBiaoZhi = value;
            }
        }
    }
}
