namespace PELVETRO.Model.Proj
{
    /// <summary>
    /// 功能模块名: 项目评估单位信息表
    /// </summary>
    public class unit
    {
        /// <summary>
        /// ORG_ID 项目评估单位类型 
        /// </summary>
        public string Org_Id { get; set; }
        /// <summary>
        /// ORG_NAM 项目评估单位类型
        /// </summary>
        public string Org_name { get; set; }
        /// <summary>
        /// MANAGE_DEP 是否由评估所在地科技管理部门管理
        /// </summary>
        public string MANAGE_DEP { get; set; }

    }
}
