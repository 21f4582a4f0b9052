/*
 * Data access for the T_CGZH_JSXQ technical needs table, in the same shape as the hire table
 * class: a sequence key, insert, full-row update, delete, read all, and read one row into a
 * TechnologyNeedsInfo. The insert takes JSID from the model, so it has to be set first, for
 * example from GetPK. CheckState and DockingState are stored as text. The extended class filters
 * on CHECK_STATE 'true' and on DOCKING_STATE values such as "0" or "1".
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.ResultZH;

namespace PELVETRO.DAL.ResultZH
{
    /// <summary>
    /// TechnologyNeedsInfo 类说明:
    /// 数据访问类：TechnologyNeedsInfo 的摘要说明。
    /// </summary>
    public class TechnologyNeedsInfoDA : global::DAL.DABase
    {
        #region --SQL语句--

        private const string ADD_TCgzhJsxq = "insert into T_CGZH_JSXQ " +
                                             " (JSID,JSNAME,TECHICAL,INFO_VALID,SUMMARY,EXSITING_WORK,COOPERATION,REMARK,LINKER,UNIT_NAME,TELEPHONE,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE) " +
                                             " values (@JSID,@JSNAME,@TECHICAL,@InfoValid,@SUMMARY,@ExsitingWork,@COOPERATION,@REMARK,@LINKER,@UnitName,@TELEPHONE,@HITS,@PUBTIME,@CheckState,@USERNAME,@DockingState)";

        /// <summary>
        /// All sixteen columns are rewritten from the model, HITS included, so the HITS value on
        /// the model replaces whatever count the row holds at that moment.
        /// </summary>
        private const string UPDATE_TCgzhJsxq = "update T_CGZH_JSXQ " +
                                                " set  JSID=@JSID,JSNAME=@JSNAME,TECHICAL=@TECHICAL,INFO_VALID=@InfoValid,SUMMARY=@SUMMARY,EXSITING_WORK=@ExsitingWork,COOPERATION=@COOPERATION,REMARK=@REMARK,LINKER=@LINKER,UNIT_NAME=@UnitName,TELEPHONE=@TELEPHONE,HITS=@HITS,PUBTIME=@PUBTIME,CHECK_STATE=@CheckState,USERNAME=@USERNAME,DOCKING_STATE=@DockingState " +
                                                " WHERE JSID=@JSID";

        private const string DELETE_TCgzhJsxq = "delete from  T_CGZH_JSXQ  where JSID=@JSID";
        /// <summary>
        /// Reading from dual gives exactly one row, and each call uses up one sequence value.
        /// </summary>
        private const string GET_PK = "select SEQ_T_CGZH_JSXQ.nextval from dual";
        private const string GET_ALL_TCgzhJsxq = "select * from  T_CGZH_JSXQ";
        private const string GET_ONE_TECHNOLOGYNEEDSINFO = "select * from  T_CGZH_JSXQ  where JSID=@JSID";

        #endregion

        /// <summary>
        /// 得到序列的下一个ID
        /// </summary>
        /// <returns></returns>
        public int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            // A sequence value of 300 comes back as the text "300" and parses to 300.
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Add(PELVETRO.Model.ResultZH.TechnologyNeedsInfo _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // Each name here is an @ placeholder in ADD_TCgzhJsxq. InfoValid and PUBTIME are bound
            // as dates.
            param.Add("JSID", _param.JSID, DbType.VarNumeric);
            param.Add("JSNAME", _param.JSNAME, DbType.AnsiString);
            param.Add("TECHICAL", _param.TECHICAL, DbType.AnsiString);
            param.Add("InfoValid", _param.InfoValid, DbType.DateTime);
            param.Add("SUMMARY", _param.SUMMARY, DbType.AnsiString);
            param.Add("ExsitingWork", _param.ExsitingWork, DbType.AnsiString);
            param.Add("COOPERATION", _param.COOPERATION, DbType.AnsiString);
            param.Add("REMARK", _param.REMARK, DbType.AnsiString);
            param.Add("LINKER", _param.LINKER, DbType.AnsiString);
            param.Add("UnitName", _param.UnitName, DbType.AnsiString);
            param.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            param.Add("HITS", _param.HITS, DbType.VarNumeric);
            param.Add("PUBTIME", _param.PUBTIME, DbType.DateTime);
            // CheckState is bound as text. The search in the extended class only returns rows
            // whose value is 'true'.
            param.Add("CheckState", _param.CheckState, DbType.AnsiString);
            param.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            param.Add("DockingState", _param.DockingState, DbType.AnsiString);
            // Returns the inserted row count, which is 1 on success.
            return dal.ExecuteNonQuery(ADD_TCgzhJsxq, param);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Update(PELVETRO.Model.ResultZH.TechnologyNeedsInfo _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("JSID", _param.JSID, DbType.VarNumeric);
            param.Add("JSNAME", _param.JSNAME, DbType.AnsiString);
            param.Add("TECHICAL", _param.TECHICAL, DbType.AnsiString);
            param.Add("InfoValid", _param.InfoValid, DbType.DateTime);
            param.Add("SUMMARY", _param.SUMMARY, DbType.AnsiString);
            param.Add("ExsitingWork", _param.ExsitingWork, DbType.AnsiString);
            param.Add("COOPERATION", _param.COOPERATION, DbType.AnsiString);
            param.Add("REMARK", _param.REMARK, DbType.AnsiString);
            param.Add("LINKER", _param.LINKER, DbType.AnsiString);
            param.Add("UnitName", _param.UnitName, DbType.AnsiString);
            param.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            param.Add("HITS", _param.HITS, DbType.VarNumeric);
            param.Add("PUBTIME", _param.PUBTIME, DbType.DateTime);
            param.Add("CheckState", _param.CheckState, DbType.AnsiString);
            param.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            param.Add("DockingState", _param.DockingState, DbType.AnsiString);
            // A result of 0 means no row had this JSID.
            return dal.ExecuteNonQuery(UPDATE_TCgzhJsxq, param);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="JSID"></param>
        /// <returns></returns>
        public int Delete(int JSID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("JSID", JSID, DbType.Decimal);
            // A missing JSID deletes nothing and returns 0.
            return dal.ExecuteNonQuery(DELETE_TCgzhJsxq, param);
        }

        /// <summary>
        /// 获取单表的全部查询结果信息
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTCgzhJsxq()
        {
            // Returns all columns of all rows in no particular order, unlike the extended lists,
            // which sort by PUBTIME.
            return dal.ExecuteDataset(GET_ALL_TCgzhJsxq);
        }

        /// <summary>
        /// Fetches one need by JSID and maps it onto a new model. Returns null when the key is not
        /// found.
        /// </summary>
        public TechnologyNeedsInfo GetTechnologyNeedsInfo(decimal JSID)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("JSID", JSID, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_TECHNOLOGYNEEDSINFO, param);
            // Only an empty result is checked here. When a row is present, every column of select
            // * can be read by name.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0) return null;

            TechnologyNeedsInfo model = new TechnologyNeedsInfo();

            // DBNull turns into an empty string, so an empty or "null" JSID gives 0. Any other
            // value is parsed by Convert2Decimal.
            if (ds.Tables[0].Rows[0]["JSID"].ToString().Equals("null") || (ds.Tables[0].Rows[0]["JSID"].ToString().Equals("")))
            {
                model.JSID = 0;
            }
            else
            {
                model.JSID = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["JSID"].ToString());

            }

            // These != null tests pass for NULL cells too, since such cells hold DBNull. A NULL
            // text column therefore ends up as an empty string on the model.
            if (ds.Tables[0].Rows[0]["JSNAME"] != null) model.JSNAME = ds.Tables[0].Rows[0]["JSNAME"].ToString();
            if (ds.Tables[0].Rows[0]["TECHICAL"] != null) model.TECHICAL = ds.Tables[0].Rows[0]["TECHICAL"].ToString();
            // INFO_VALID goes through its string form into Convert2DateTime, as PUBTIME does
            // further down.
            if (ds.Tables[0].Rows[0]["INFO_VALID"] != null) model.InfoValid = PELVETRO.Common.StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["INFO_VALID"].ToString());
            if (ds.Tables[0].Rows[0]["SUMMARY"] != null) model.SUMMARY = ds.Tables[0].Rows[0]["SUMMARY"].ToString();
            // Column EXSITING_WORK feeds ExsitingWork and UNIT_NAME feeds UnitName, matching the
            // names used in the insert.
            if (ds.Tables[0].Rows[0]["EXSITING_WORK"] != null) model.ExsitingWork = ds.Tables[0].Rows[0]["EXSITING_WORK"].ToString();
            if (ds.Tables[0].Rows[0]["COOPERATION"] != null) model.COOPERATION = ds.Tables[0].Rows[0]["COOPERATION"].ToString();
            if (ds.Tables[0].Rows[0]["REMARK"] != null) model.REMARK = ds.Tables[0].Rows[0]["REMARK"].ToString();
            if (ds.Tables[0].Rows[0]["LINKER"] != null) model.LINKER = ds.Tables[0].Rows[0]["LINKER"].ToString();
            if (ds.Tables[0].Rows[0]["UNIT_NAME"] != null) model.UnitName = ds.Tables[0].Rows[0]["UNIT_NAME"].ToString();
            if (ds.Tables[0].Rows[0]["TELEPHONE"] != null) model.TELEPHONE = ds.Tables[0].Rows[0]["TELEPHONE"].ToString();
            // HITS, the counter raised by UpdateHits in the extended class, becomes 0 when NULL.
            if (ds.Tables[0].Rows[0]["HITS"].ToString().Equals("null") || (ds.Tables[0].Rows[0]["HITS"].ToString().Equals("")))
            {
                model.HITS = 0;
            }
            else
            {
                model.HITS = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["HITS"].ToString());

            }

            if (ds.Tables[0].Rows[0]["PUBTIME"] != null) model.PUBTIME = PELVETRO.Common.StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["PUBTIME"].ToString());
            // CHECK_STATE and DOCKING_STATE stay as text, such as 'true' and "1", with no
            // conversion.
            if (ds.Tables[0].Rows[0]["CHECK_STATE"] != null) model.CheckState = ds.Tables[0].Rows[0]["CHECK_STATE"].ToString();
            if (ds.Tables[0].Rows[0]["USERNAME"] != null) model.USERNAME = ds.Tables[0].Rows[0]["USERNAME"].ToString();
            if (ds.Tables[0].Rows[0]["DOCKING_STATE"] != null) model.DockingState = ds.Tables[0].Rows[0]["DOCKING_STATE"].ToString();

            // Each property has been set from its column before the model is returned.
            return model;
        }
    }
}
