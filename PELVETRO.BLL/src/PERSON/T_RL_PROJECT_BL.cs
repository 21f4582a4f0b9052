/*
 * Business-layer entry for T_RL_PROJECT records. Add, Update and Delete each return the data
 * layer's int result, and the two read methods return DataSets. Every method creates a fresh
 * T_RL_PROJECT_DA and forwards its argument to it unchanged.
 */
using System.Data;
using PELVETRO.Model.PERSON;
using PELVETRO.DAL.PERSON; 

namespace PELVETRO.BLL.PERSON
{
    /// <summary>
    /// T_RL_PROJECT_BL 的摘要说明
    /// </summary>
    public class T_RL_PROJECT_BL
    {
         #region 增加
      /// <summary>
      /// 增加
      /// </summary>
      /// <param name="_param"></param>
      /// <returns>影响记录数</returns>
      public int Add(PELVETRO.Model.PERSON.T_RL_PROJECT _param)
      {
            PELVETRO.DAL.PERSON.T_RL_PROJECT_DA da  = new T_RL_PROJECT_DA();
            // The model is passed through without any checks at this layer.
            return da.Add(_param);
      }
      #endregion

      #region 修改
      /// <summary>
      /// 修改
      /// </summary>
      /// <param name="_param"></param>
      /// <returns>影响记录数</returns>
      public int Update( PELVETRO.Model.PERSON.T_RL_PROJECT _param)
      {
          PELVETRO.DAL.PERSON.T_RL_PROJECT_DA da = new T_RL_PROJECT_DA();
            return da.Update(_param);
      }
      #endregion

      #region 删除
      /// <summary>
      /// 删除
      /// </summary>
      /// <param name="SID"></param>
      /// <returns>影响记录数</returns>
      public int Delete(int SID)
      {
          PELVETRO.DAL.PERSON.T_RL_PROJECT_DA da = new T_RL_PROJECT_DA();
          // The key is already an int, so unlike the decimal-keyed BL classes no string round-trip
          // is needed.
          return da.Delete(SID);
      }
      #endregion

      #region 获取所有的人才工程项目
      /// <summary>
      /// 获取所有的人才工程项目
      /// </summary>
      /// <returns>DataSet</returns>
      public  DataSet GETALLTRlProject(int SID)
      {
          PELVETRO.DAL.PERSON.T_RL_PROJECT_DA da = new T_RL_PROJECT_DA();
          // Despite the heading, an SID argument is taken and forwarded unchanged to the data
          // layer, which decides which rows it selects.
          return da.GETALLTRlProject(SID); 
      }
      #endregion

      #region 根据id获取人才工程项目
      /// <summary>
      /// 根据id获取人才工程项目
      /// </summary>
      /// <returns>DataSet</returns>
        public DataSet GETTRlProject(int ID)
      {
          PELVETRO.DAL.PERSON.T_RL_PROJECT_DA da = new T_RL_PROJECT_DA();
          // ID goes through unchanged, and the result is a DataSet rather than a model object.
          return da.GETTRlProject(ID);
      }
      #endregion
    }
}
