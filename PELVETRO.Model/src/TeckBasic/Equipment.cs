using System;

namespace PELVETRO.Model.TeckBasic
{
    /// <summary>
    /// 简介：科学仪器基本情况表的数据实体封装
    /// </summary>
    [Serializable]
    public class Equipment
    {
        #region 科学仪器基本情况对应的属性
        /// <summary>
        /// 仪器ID
        /// </summary>
        public decimal SID { set; get; }
        /// <summary>
        /// 仪器编号
        /// </summary>
        public string EquNo { set; get; }
        /// <summary>
        /// 仪器名称
        /// </summary>
        public string EquName { set; get; }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string SpecificationModel { set; get; }
        /// <summary>
        /// 仪器类型
        /// </summary>
        public string EquType { set; get; }
        /// <summary>
        /// 技术领域
        /// </summary>
        public string TeckField { set; get; }
        /// <summary>
        /// 实验室的所属机构
        /// </summary>
        public string OwnerOfLab { set; get; }
        /// <summary>
        /// 技术指标
        /// </summary>
        public string TechniqueIndexSign { set; get; }
        /// <summary>
        /// 功能和主要特性
        /// </summary>
        public string FunctionKeyFeature { set; get; }
        /// <summary>
        /// 设备生产厂家
        /// </summary>
        public string MANUFACTURER { set; get; }
        /// <summary>
        /// 购入日期
        /// </summary>
        public DateTime BoughtDate { set; get; }

        /// <summary>
        /// 单位所属类型
        /// </summary>
        public decimal UnitBelongTo { set; get; }
        /// <summary>
        /// 经费采购金额(万元)
        /// </summary>
        public decimal PurchasePrice { set; get; }

        /// <summary>
        ///  购入台（套）数
        /// </summary>
        public decimal QUANTITY { set; get; }
        /// <summary>
        /// 出厂日期
        /// </summary>
        public DateTime ProductDate { set; get; }

        /// <summary>
        /// 技术条件（本仪器设备已经验收合格只是没有合格证书）
        /// </summary>
        public string TechnicalCondition { set; get; }

        /// <summary>
        ///  使用条件（本仪器设备已经验收合格只是没有合格证书）
        /// </summary>
        public string UseCondition { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public string MEMO { set; get; }

        /// <summary>
        /// 发布人
        /// </summary>
        public string PublishMan { set; get; }
        /// <summary>
        /// 发布人Id
        /// </summary>
        public string PublishManId { set; get; }

        /// <summary>
        /// 发布日期
        /// </summary>
        public DateTime PublishDate { set; get; }

        /// <summary>
        /// 点击数
        /// </summary>
        public decimal HitRate { set; get; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string AddressOfPicture { set; get; }
        /// <summary>
        /// 审核标志 :0/1
        /// </summary>
        public string ApproveFlag { set; get; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string ApproveMan { set; get; }
        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime ApproveDate { set; get; }

        /// <summary>
        /// 每年可开放机时
        /// </summary>
        public decimal EveryYearServiceHour { set; get; }

        /// <summary>
        ///已服务机时
        /// </summary>
        public decimal AlreadyServiceHour { set; get; }
        /// <summary>
        /// 预约时间 :0表示三天,1表示一个星期
        /// </summary>
        public string ReceptionTime { set; get; }
        /// <summary>
        /// 收费标
        /// </summary>
        public string StandardFee { set; get; }

        /// <summary>
        /// 仪器机时费
        /// </summary>
        public decimal EveryHourFee { set; get; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string LinkMan { set; get; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string PHONE { set; get; }

        /// <summary>
        /// 联系传真
        /// </summary>
        public string FAX { set; get; }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string EMAIL { set; get; }
        /// <summary>
        /// 是否允许其他单位借用 YES/NO
        /// </summary>
        public string AllowBorrow { set; get; }
        #endregion
    }
}
