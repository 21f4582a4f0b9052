/*
 * Business-layer entry for knowledge patent records. Basic add, fetch, update and delete go
 * through KnowledgePatentDA, and the lookup by project id goes through KnowledgePatentExtDA. Each
 * call creates a new data-access object, so the only state shared is the static DataSet field used
 * by the two list methods.
 */
using System.Data;
using PELVETRO.Model;
using PELVETRO.DAL;

namespace PELVETRO.BLL.Result
{
	/// <summary>
	/// TCgKnowledgePatentBL 的摘要说明
	/// </summary>
	public  class KnowledgePatentBL
    {
        #region GetAllKnowledgePatents

        /// <summary>
        /// 所有知识产权信息
        /// </summary>
        private static DataSet knowledgepatents = null;

        /// <summary>
        /// 获取所有知识产权信息
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllKnowledgePatents()
        {
            // reload=false means the stored field is returned whenever it is not null.
            return GETALLTCgKnowledgePatents(false);
        }

        /// <summary>
        /// 获取所有知识产权信息
        /// </summary>
        /// <param name="reload"></param>
        /// <returns></returns>
        public static DataSet GETALLTCgKnowledgePatents(bool reload)
        {
            // A null field or reload=true queries the database and returns that DataSet directly;
            // otherwise the stored field is returned.
            if (knowledgepatents == null || reload)
            {
                DAL.Result.KnowledgePatentDA dal = new DAL.Result.KnowledgePatentDA();
                return dal.GETALLTCgKnowledgePatent();
            }
            else
            {
                return knowledgepatents;
            }
        }

        #endregion
        #region 增加
        /// <summary>
        /// The key value comes from the data layer, and Add does not use it.
        /// </summary>
        public int GetPK()
        {
            DAL.Result.KnowledgePatentDA dal = new DAL.Result.KnowledgePatentDA();
            return dal.GetPK();   
        }

        /// <summary>
        /// 增加一个专利信息
        /// </summary>
        /// <param name="knowledgepatent">专利信息的对象</param>
        public int Add(PELVETRO.Model.Result.KnowledgePatent knowledgepatent)
        {
            DAL.Result.KnowledgePatentDA dal = new DAL.Result.KnowledgePatentDA();
            // The model is forwarded unchanged, and the data layer's int result is returned.
            return dal.Add(knowledgepatent);
        }
        #endregion
        #region 得到一个专利信息对象
        /// <summary>
        /// 得到一个专利信息对象
        /// </summary>
        /// <param name="PID">ID</param>
        /// <returns>专利信息对象</returns>
        public PELVETRO.Model.Result.KnowledgePatent GetKnowledgePatent(decimal PID)
        {
            DAL.Result.KnowledgePatentDA dal = new DAL.Result.KnowledgePatentDA();
            // PID stays a decimal here, with no conversion, unlike DeleteKnowledgePatent.
            return dal.GetKnowledgePatent(PID);
        }
        #endregion

        #region 修改专利信息
        /// <summary>
        /// 修改专利信息
        /// </summary>
        /// <param name="knowledgepatent">知识产权信息</param>
        public int UpdateKnowledgePatent(PELVETRO.Model.Result.KnowledgePatent knowledgepatent)
        {
            DAL.Result.KnowledgePatentDA dal = new DAL.Result.KnowledgePatentDA();
            return dal.Update(knowledgepatent);
        }
        #endregion

        #region 删除专利信息
        /// <summary>
        /// 删除专利信息
        /// </summary>
        /// <param name="PID">ID</param>
        public int DeleteKnowledgePatent(decimal PID)
        {
            DAL.Result.KnowledgePatentDA dal = new DAL.Result.KnowledgePatentDA();
            // PID becomes an int through its string form: 3 gives 3, while 3.5 throws
            // FormatException and a value beyond int.MaxValue throws OverflowException.
            return dal.Delete(int.Parse(PID.ToString()));
        }
        #endregion

        #region 根据项目ID查相关专利信息
        /// <summary>
        /// 根据项目ID查相关专利信息
        /// </summary>
        /// <param name="KID">项目ID</param>
        /// <returns>DataSet</returns>
        public DataSet GetKnowledgePatentByKID(decimal KID)
        {
            DAL.Result.Ext.KnowledgePatentExtDA da = new DAL.Result.Ext.KnowledgePatentExtDA();
            // Finds patents by KID through the extension data class rather than KnowledgePatentDA,
            // and returns its DataSet unchanged.
            return da.GetKnowledgePatentByKID(KID);
        }
        #endregion
	}
}
