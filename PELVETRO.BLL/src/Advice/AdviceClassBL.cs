/*
 * Business-layer entry for advice class records. Each instance method creates a new AdviceClassDA
 * or AdviceClassExtDA, forwards its argument and returns that object's result, so no connection or
 * state lives between calls. The two static list methods share the private static DataSet field,
 * while adding, reading, updating and deleting work one record at a time by key or model. The
 * three counting methods return void, so a caller gets no sign of how many rows were touched.
 */
using System.Data;
using PELVETRO.Model;
using PELVETRO.DAL;

namespace PELVETRO.BLL.Advice
{
	/// <summary>
	/// TZxClassBL 的摘要说明
	/// </summary>
	public  class AdviceClassBL
    {
        #region GetAllAdviceClasss

        /// <summary>
        /// 所有分类信息
        /// </summary>
        private static DataSet adviceclasss = null;

        /// <summary>
        /// 获取所有分类信息
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllAdviceClasss()
        {
            // Passes reload=false, so the database is queried only when the static field is null.
            return GETALLTZxClasss(false);
        }

        /// <summary>
        /// 获取所有分类信息
        /// </summary>
        /// <param name="reload"></param>
        /// <returns></returns>
        public static DataSet GETALLTZxClasss(bool reload)
        {
            // A null field or reload=true sends this call to the data layer, and the newly queried
            // DataSet is handed straight back to the caller; otherwise the field's current DataSet
            // is returned.
            if (adviceclasss == null || reload)
            {
                DAL.Advice.AdviceClassDA dal = new DAL.Advice.AdviceClassDA();
                return dal.GETALLTZxClass();
            }
            else
            {
                return adviceclasss;
            }
        }

        #endregion
        #region 增加
        /// <summary>
        /// Returns whatever key value the data layer produces; nothing in this class links it to a
        /// later Add call.
        /// </summary>
        public int GetPK()
        {
            DAL.Advice.AdviceClassDA dal = new DAL.Advice.AdviceClassDA();
            return dal.GetPK();   
        }

        /// <summary>
        /// 增加一个分类信息
        /// </summary>
        /// <param name="adviceclass">分类信息的对象</param>
        public int Add(PELVETRO.Model.Advice.AdviceClass adviceclass)
        {
            DAL.Advice.AdviceClassDA dal = new DAL.Advice.AdviceClassDA();
            return dal.Add(adviceclass);
        }
        #endregion
        #region 得到一个分类信息对象
        /// <summary>
        /// 得到一个分类信息对象
        /// </summary>
        /// <param name="SID">ID</param>
        /// <returns>分类信息对象</returns>
        public PELVETRO.Model.Advice.AdviceClass GetAdviceClass(decimal SID)
        {
            DAL.Advice.AdviceClassDA dal = new DAL.Advice.AdviceClassDA();
            return dal.GetAdviceClass(SID);
        }
        #endregion

        #region 修改分类信息
        /// <summary>
        /// 修改分类信息
        /// </summary>
        /// <param name="adviceclass">分类信息</param>
        public int UpdateAdviceClass(PELVETRO.Model.Advice.AdviceClass adviceclass)
        {
            DAL.Advice.AdviceClassDA dal = new DAL.Advice.AdviceClassDA();
            return dal.Update(adviceclass);
        }
        #endregion

        #region 删除分类信息
        /// <summary>
        /// 删除分类信息
        /// </summary>
        /// <param name="SID">ID</param>
        public int DeleteAdviceClass(decimal SID)
        {
            DAL.Advice.AdviceClassDA dal = new DAL.Advice.AdviceClassDA();
            // The decimal key is turned into an int through its string form: 12 becomes "12" and
            // then 12, while 12.5 gives "12.5", which int.Parse rejects with a FormatException,
            // and a value above int.MaxValue throws an OverflowException.
            return dal.Delete(int.Parse(SID.ToString()));
        }
        #endregion
        #region 获取所有分类信息并按专业方向分类
        /// <summary>
        /// 获取所有分类信息并按专业方向分类
        /// </summary>
        /// <param name="sectionid"></param>
        /// <returns></returns>
        public DataSet GetAllAdviceCLassBySectionId(decimal sectionid)
        {
            DAL.Advice.Ext.AdviceClassExtDA dal = new DAL.Advice.Ext.AdviceClassExtDA();
            // Unlike DeleteAdviceClass, the decimal section id is passed on unchanged, with no
            // conversion to int.
            return dal.GetAllAdviceCLassBySectionId(sectionid);
        }
        #endregion

        #region 更改已解决问题数
        /// <summary>
        /// 更改已解决问题数
        /// </summary>
        /// <param name="CID"></param>
        public void ChangeResolvedCount(decimal CID)
        {
            // The data layer's result is dropped, so a caller cannot tell whether the CID matched
            // any row.
            new DAL.Advice.Ext.AdviceClassExtDA().ChangeResolvedCount(CID);
        }
        #endregion

        #region 设置或更新某分类下问题数目
        /// <summary>
        /// 设置或更新某分类下问题数目
        /// </summary>
        /// <param name="CID"></param>
        public void SetQNumberCount(decimal CID)
        {
            new DAL.Advice.Ext.AdviceClassExtDA().SetQNumberCount(CID);
        }
        /// <summary>
        /// 设置或更新某分类下问题数目
        /// </summary>
        /// <param name="CID"></param>
        /// <param name="State"></param>
        public void SetQNumberCount2Del(decimal CID,decimal State)
        {
            // State is passed with CID to the extension data class, which decides how it affects
            // the count.
            new DAL.Advice.Ext.AdviceClassExtDA().SetQNumberCount2Del(CID,State);
        }
        #endregion
    }
}
