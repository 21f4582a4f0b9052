/*
 * Maps T_CG_APPLYINFO rows to and from the ApplyInfo model through the inherited dal helper. GetPK
 * reads the next value of an Oracle sequence as it is, while Add writes whatever SID the model
 * already holds, so the SID must be set on the model before Add runs. GetApplyInfo reads one row
 * by SID and copies its columns into a new ApplyInfo, returning null when nothing matches.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using PELVETRO.Model.Result;
using PELVETRO.Common;
using DAL;
using HFFramework.Data;

namespace PELVETRO.DAL.Result
{
    public class ApplyInfoDA:DABase
    {
        #region 静态属性

        const String ADD_TCgApplyinfo = "insert into T_CG_APPLYINFO  (SID,RESULT_AWARDS,APPLICATION_PROSPECTS,NOTICE_CONTENT,RESULT_CONTENT) values (@SID,@ResultAwards,@ApplicationProspects,@NoticeContent,@ResultContent)";
        /// <summary>
        /// SID is set to itself, so only the four text columns change; the count is zero when no
        /// row has that SID.
        /// </summary>
        const String UPDATE_TCgApplyinfo = "update T_CG_APPLYINFO  set  SID=@SID,RESULT_AWARDS=@ResultAwards,APPLICATION_PROSPECTS=@ApplicationProspects,NOTICE_CONTENT=@NoticeContent,RESULT_CONTENT=@ResultContent  WHERE SID=@SID";
        const String DELETE_TCgApplyinfo = "delete from  T_CG_APPLYINFO  where SID=@SID";
        const String GET_ALL_TCgApplyinfo = "select * from  T_CG_APPLYINFO";
        const String GET_PK = "select SEQ_T_CG_APPLYINFO.nextval from dual";
        const string GET_ONE_APPLYINFO = "select * from  T_CG_APPLYINFO  where SID=@SID";

        #endregion
         /// <summary>
        /// 获取自动增长列的值
        /// </summary>
        /// <returns></returns>
        public int GetPK()
        {
            DataSet _ds = dal.ExecuteDataset(GET_PK);
            // Unlike the sequence readers in the other classes, this value is not reduced by one,
            // and each call advances the sequence. int.Parse throws if the value is empty or
            // outside the int range.
            return int.Parse(_ds.Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="_param">新增项的Model</param>
        /// <returns>数据库受影响行数</returns>
        public int Add(Model.Result.ApplyInfo _param)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            
            // SID is taken from the model as it is; Add never calls GetPK itself.
            parameterMap.Add("SID", _param.SID, DbType.VarNumeric);
            parameterMap.Add("ResultAwards", _param.ResultAwards, DbType.AnsiString);
            parameterMap.Add("ApplicationProspects", _param.ApplicationProspects, DbType.AnsiString);
            parameterMap.Add("NoticeContent", _param.NoticeContent, DbType.AnsiString);
            parameterMap.Add("ResultContent", _param.ResultContent, DbType.AnsiString);
            
            return dal.ExecuteNonQuery(ADD_TCgApplyinfo, parameterMap);
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="_param">修改项的Model</param>
        /// <returns>数据库受影响行数</returns>
        public int Update(Model.Result.ApplyInfo _param)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            
            parameterMap.Add("SID", _param.SID, DbType.VarNumeric);
            parameterMap.Add("ResultAwards", _param.ResultAwards, DbType.AnsiString);
            parameterMap.Add("ApplicationProspects", _param.ApplicationProspects, DbType.AnsiString);
            parameterMap.Add("NoticeContent", _param.NoticeContent, DbType.AnsiString);
            parameterMap.Add("ResultContent", _param.ResultContent, DbType.AnsiString);

            return dal.ExecuteNonQuery(UPDATE_TCgApplyinfo, parameterMap);
        }
        /// <summary>
        /// 删除某一行数据
        /// </summary>
        /// <param name="SID">关键字</param>
        /// <returns>受影响行数</returns>
        public int Delete(int SID)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TCgApplyinfo, parameterMap);
        }
        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTCgApplyinfo()
        {
            // Returns the whole table with no filter or ordering.
            return dal.ExecuteDataset(GET_ALL_TCgApplyinfo);
        }

        public PELVETRO.Model.Result.ApplyInfo GetApplyInfo(decimal SID)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("SID", SID, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_APPLYINFO, parameterMap);
            // Null is returned for a missing DataSet or an empty result, so callers must test for
            // it.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0) return null;
            PELVETRO.Model.Result.ApplyInfo appInfo = new PELVETRO.Model.Result.ApplyInfo();
            // A database NULL arrives as DBNull.Value, whose ToString is empty, so it falls into
            // this branch and SID becomes 0. The "null" comparison catches a stored text value
            // with that spelling.
            if (ds.Tables[0].Rows[0]["SID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
            {
                appInfo.SID = 0;
            }
            else
            {
                appInfo.SID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString());
            }
            // A NULL column comes back as DBNull.Value, not null, so this test passes and the
            // model field becomes an empty string through ToString; the same holds for the three
            // checks below.
            if (ds.Tables[0].Rows[0]["RESULT_AWARDS"] != null)
                appInfo.ResultAwards = ds.Tables[0].Rows[0]["RESULT_AWARDS"].ToString();
            if (ds.Tables[0].Rows[0]["APPLICATION_PROSPECTS"] != null)
                appInfo.ApplicationProspects = ds.Tables[0].Rows[0]["APPLICATION_PROSPECTS"].ToString();
            if (ds.Tables[0].Rows[0]["NOTICE_CONTENT"] != null)
                appInfo.NoticeContent = ds.Tables[0].Rows[0]["NOTICE_CONTENT"].ToString();
            if (ds.Tables[0].Rows[0]["RESULT_CONTENT"] != null)
                appInfo.ResultContent = ds.Tables[0].Rows[0]["RESULT_CONTENT"].ToString();
            // Only the first matching row is mapped into the model.
            return appInfo;

        }

    }
}
