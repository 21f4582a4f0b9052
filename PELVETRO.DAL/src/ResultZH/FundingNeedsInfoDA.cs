/*
 * Maps the FundingNeedsInfo model onto the T_CGZH_ZJXQ table. It covers insert, full-row update,
 * delete by ZJID, a whole-table read, and a single-row read that copies columns back into a model.
 * Add inserts the ZJID already on the model, so the caller fills it first, for example from GetPK,
 * which advances the Oracle sequence SEQ_T_CGZH_ZJXQ. Insert and update bind the same fourteen
 * parameters by name to the @-placeholders in the SQL constants. FundingNeedsInfoExtDA builds its
 * filtered queries on this class.
 */
using System;
using System.Data;
using PELVETRO.Common;
using HFFramework.Data;
using PELVETRO.Model.ResultZH;

namespace PELVETRO.DAL.ResultZH
{

    /// <summary>
    /// FundingNeedsInfoDA 的摘要说明
    /// 资金需求信息表（T_CgzhZjxq）
    /// 实体模型操作类
    /// </summary>
    public class FundingNeedsInfoDA: global::DAL.DABase
    {
        #region 成果转化资金需求信息表（T_CGZH_ZJXQ）

        //成果转化资金需求信息表（T_CGZH_ZJXQ）增加
        private const string ADD_TCgzhZjxq = @"insert into T_CGZH_ZJXQ  (ZJID,ZJNAME,INFO_VALID,SUMMARY,INVESTMENT,REMARK,LINKER,UNIT_NAME,TELEPHONE,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE) values (@ZJID,@ZJNAME,@InfoValid,@SUMMARY,@INVESTMENT,@REMARK,@LINKER,@UnitName,@TELEPHONE,@HITS,@PUBTIME,@CheckState,@USERNAME,@DockingState)";

        //成果转化资金需求信息表（T_CGZH_ZJXQ）修改
        private const string UPDATE_TCgzhZjxq = @"update T_CGZH_ZJXQ  set  ZJID=@ZJID,ZJNAME=@ZJNAME,INFO_VALID=@InfoValid,SUMMARY=@SUMMARY,INVESTMENT=@INVESTMENT,REMARK=@REMARK,LINKER=@LINKER,UNIT_NAME=@UnitName,TELEPHONE=@TELEPHONE,HITS=@HITS,PUBTIME=@PUBTIME,CHECK_STATE=@CheckState,USERNAME=@USERNAME,DOCKING_STATE=@DockingState  WHERE ZJID=@ZJID";

        //成果转化资金需求信息表（T_CGZH_ZJXQ）删除
        private const string DELETE_TCgzhZjxq = @"delete from  T_CGZH_ZJXQ  where ZJID=@ZJID";

        //成果转化资金需求信息表（T_CGZH_ZJXQ）查询所有
        private const string GET_ALL_TCgzhZjxq = @"select * from  T_CGZH_ZJXQ";

        /// <summary>
        /// Each execution consumes the next sequence value, so two calls give two different keys
        /// even if neither is used.
        /// </summary>
        private const string GET_PK = @"select SEQ_T_CGZH_ZJXQ.nextval from dual";

        private const string GET_ONE_FUNDINGNEEDSINFO = @"select * from  T_CGZH_ZJXQ  where ZJID=@ZJID";

        /// <summary>
        /// 获取主键值
        /// </summary>
        /// <returns></returns>
        public int GetPK()
        {
            // The first cell is read as text and parsed, so a sequence value beyond the int range
            // makes int.Parse throw.
            DataSet ds = dal.ExecuteDataset(GET_PK);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        #region 增加成果转化资金需求信息表（T_CGZH_ZJXQ）

        public int Add(FundingNeedsInfo _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();

            // ZJID is taken from the model, not drawn from the sequence here. Set it, for example
            // from GetPK, before calling Add.
            param.Add("ZJID", _param.ZJID, DbType.VarNumeric);
            param.Add("ZJNAME", _param.ZJNAME, DbType.AnsiString);
            param.Add("InfoValid", _param.InfoValid, DbType.DateTime);
            param.Add("SUMMARY", _param.SUMMARY, DbType.AnsiString);
            param.Add("INVESTMENT", _param.INVESTMENT, DbType.AnsiString);
            param.Add("REMARK", _param.REMARK, DbType.AnsiString);
            param.Add("LINKER", _param.LINKER, DbType.AnsiString);
            param.Add("UnitName", _param.UnitName, DbType.AnsiString);
            param.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            // HITS and PUBTIME also come from the model, so a new entry starts with whatever hit
            // count and publish time the caller set.
            param.Add("HITS", _param.HITS, DbType.VarNumeric);
            param.Add("PUBTIME", _param.PUBTIME, DbType.DateTime);
            param.Add("CheckState", _param.CheckState, DbType.AnsiString);
            param.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            param.Add("DockingState", _param.DockingState, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TCgzhZjxq, param);
        }
        #endregion


        #region 修改成果转化资金需求信息表（T_CGZH_ZJXQ）

        public int Update(FundingNeedsInfo _param)
        {

            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ZJID", _param.ZJID, DbType.VarNumeric);
            param.Add("ZJNAME", _param.ZJNAME, DbType.AnsiString);
            param.Add("InfoValid", _param.InfoValid, DbType.DateTime);
            param.Add("SUMMARY", _param.SUMMARY, DbType.AnsiString);
            param.Add("INVESTMENT", _param.INVESTMENT, DbType.AnsiString);
            param.Add("REMARK", _param.REMARK, DbType.AnsiString);
            param.Add("LINKER", _param.LINKER, DbType.AnsiString);
            param.Add("UnitName", _param.UnitName, DbType.AnsiString);
            param.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            param.Add("HITS", _param.HITS, DbType.VarNumeric);
            param.Add("PUBTIME", _param.PUBTIME, DbType.DateTime);
            param.Add("CheckState", _param.CheckState, DbType.AnsiString);
            param.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            param.Add("DockingState", _param.DockingState, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TCgzhZjxq, param);
        }
        #endregion


        #region 删除成果转化资金需求信息表（T_CGZH_ZJXQ）

        /// <summary>
        /// Removes the row with the given ZJID, bound as Decimal. An unknown id deletes nothing.
        /// </summary>
        public int Delete(int ZJID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ZJID", ZJID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TCgzhZjxq, param);
        }
        #endregion


        #region 查询成果转化资金需求信息表（T_CGZH_ZJXQ）所有

        /// <summary>
        /// Returns every row and column of the table, unsorted.
        /// </summary>
        public DataSet GETALLTCgzhZjxq()
        {
            return dal.ExecuteDataset(GET_ALL_TCgzhZjxq);
        }
        #endregion

        /// <summary>
        /// Returns null when the query yields no rows; otherwise it fills a new FundingNeedsInfo
        /// from the first row.
        /// </summary>
        public FundingNeedsInfo GetFundingNeedsInfo(decimal ZJID)
        {
            QueryParameterCollection paramCollection = new QueryParameterCollection();
            paramCollection.Add("ZJID", ZJID, DbType.Decimal);

            DataSet ds = dal.ExecuteDataset(GET_ONE_FUNDINGNEEDSINFO, paramCollection);
            // The emptiness check indexes Tables[0], so it relies on the DataSet holding at least
            // one table. With zero rows the caller gets null, not an empty model.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0) return null;

            FundingNeedsInfo fundingneedsinfo = new FundingNeedsInfo();

            // A database NULL arrives as DBNull, whose ToString is an empty string. Both that and
            // the literal text "null" set the key to 0 instead of being passed to Convert2Decimal.
            if (ds.Tables[0].Rows[0]["ZJID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["ZJID"].ToString().Equals(""))
            {
                fundingneedsinfo.ZJID = 0;
            }
            else
            {
                fundingneedsinfo.ZJID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ZJID"].ToString());
            }

            // The DataRow indexer returns DBNull.Value, not null, for a NULL column, so this test
            // passes and a NULL ZJNAME becomes an empty string through ToString. The text columns
            // below behave the same way.
            if (ds.Tables[0].Rows[0]["ZJNAME"] != null)
                fundingneedsinfo.ZJNAME = ds.Tables[0].Rows[0]["ZJNAME"].ToString();

            // A NULL INFO_VALID reaches Convert2DateTime as an empty string, and StringUtil
            // decides what date that yields. The same applies to PUBTIME.
            if (ds.Tables[0].Rows[0]["INFO_VALID"] != null)
                fundingneedsinfo.InfoValid = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["INFO_VALID"].ToString());

            if (ds.Tables[0].Rows[0]["SUMMARY"] != null)
                fundingneedsinfo.SUMMARY = ds.Tables[0].Rows[0]["SUMMARY"].ToString();

            if (ds.Tables[0].Rows[0]["INVESTMENT"] != null)
                fundingneedsinfo.INVESTMENT = ds.Tables[0].Rows[0]["INVESTMENT"].ToString();

            if (ds.Tables[0].Rows[0]["REMARK"] != null)
                fundingneedsinfo.REMARK = ds.Tables[0].Rows[0]["REMARK"].ToString();

            if (ds.Tables[0].Rows[0]["LINKER"] != null)
                fundingneedsinfo.LINKER = ds.Tables[0].Rows[0]["LINKER"].ToString();

            if (ds.Tables[0].Rows[0]["UNIT_NAME"] != null)
                fundingneedsinfo.UnitName = ds.Tables[0].Rows[0]["UNIT_NAME"].ToString();

            if (ds.Tables[0].Rows[0]["TELEPHONE"] != null)
                fundingneedsinfo.TELEPHONE = ds.Tables[0].Rows[0]["TELEPHONE"].ToString();

            // Same rule as for ZJID: an empty text or the literal "null" gives a hit count of 0,
            // and anything else goes through Convert2Decimal.
            if (ds.Tables[0].Rows[0]["HITS"].ToString().Equals("null") || ds.Tables[0].Rows[0]["HITS"].ToString().Equals(""))
            {
                fundingneedsinfo.HITS = 0;
            }
            else
            {
                fundingneedsinfo.HITS = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["HITS"].ToString());
            }

            if (ds.Tables[0].Rows[0]["PUBTIME"] != null)
                fundingneedsinfo.PUBTIME = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["PUBTIME"].ToString());

            if (ds.Tables[0].Rows[0]["CHECK_STATE"] != null)
                fundingneedsinfo.CheckState = ds.Tables[0].Rows[0]["CHECK_STATE"].ToString();

            if (ds.Tables[0].Rows[0]["USERNAME"] != null)
                fundingneedsinfo.USERNAME = ds.Tables[0].Rows[0]["USERNAME"].ToString();

            if (ds.Tables[0].Rows[0]["DOCKING_STATE"] != null)
                fundingneedsinfo.DockingState = ds.Tables[0].Rows[0]["DOCKING_STATE"].ToString();

            // Each column checked above is copied into the model; the object is not tied to the
            // DataSet afterwards.
            return fundingneedsinfo;

        }


        #endregion

    }

}
