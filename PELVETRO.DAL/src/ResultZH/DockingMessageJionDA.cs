/*
 * Maps DockingMessageJion models to rows of T_CGZH_DJLY keyed by DJID. GetPK draws the next value
 * from the SEQ_T_CGZH_DJLY sequence, but Add takes DJID exactly as it is on the model, so the
 * caller must set a key, for example from GetPK, before calling Add. Update and Delete find the
 * row by DJID, and GETALLTCgzhDjly returns the whole table. GetDockingMessageJion rebuilds one
 * model from the first matching row, turning empty or NULL numeric columns into 0 and NULL text
 * columns into empty strings.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.ResultZH;
using PELVETRO.Common;
namespace PELVETRO.DAL.ResultZH

{
    public class DockingMessageJionDA : global::DAL.DABase
    {
	  private const string ADD_TCgzhDjly = "insert into T_CGZH_DJLY  (DJID,ITEM_ID,ITEM_TYPE,CONTENT,LINKER,UNIT_NAME,TELEPHONE,MOBILE,EMAIL,USERNAME,PUBTIME,CHECK_STATE,IS_DOCKING) values (@DJID,@ItemId,@ItemType,@CONTENT,@LINKER,@UnitName,@TELEPHONE,@MOBILE,@EMAIL,@USERNAME,@PUBTIME,@CheckState,@IsDocking)";
	  /// <summary>
	  /// DJID appears in the SET list but is given the same value it is matched on, so the row's
	  /// key does not change.
	  /// </summary>
	  private const string UPDATE_TCgzhDjly = "update T_CGZH_DJLY  set  DJID=@DJID,ITEM_ID=@ItemId,ITEM_TYPE=@ItemType,CONTENT=@CONTENT,LINKER=@LINKER,UNIT_NAME=@UnitName,TELEPHONE=@TELEPHONE,MOBILE=@MOBILE,EMAIL=@EMAIL,USERNAME=@USERNAME,PUBTIME=@PUBTIME,CHECK_STATE=@CheckState,IS_DOCKING=@IsDocking  WHERE DJID=@DJID";
	  private const string DELETE_TCgzhDjly = "delete from  T_CGZH_DJLY  where DJID=@DJID";
	  private const string GET_ALL_TCgzhDjly = "select * from  T_CGZH_DJLY";
		//T_CGZH_DJLY的表的序号
		private const string GET_PK="select SEQ_T_CGZH_DJLY.nextval from dual";
      //获取成果转化的对接类
		private const string GET_ONE_DOCKINGMESSAGEJION = "select * from  T_CGZH_DJLY  where DJID=@DJID";
		
		//获取T_CGZH_DJLY的表的序号
		public int GetPK()
		{
			   DataSet ds=dal.ExecuteDataset(GET_PK);
			   // The sequence result is one row with one cell; it is turned into a string and
			   // passed to int.Parse, so a value above int.MaxValue throws OverflowException.
			   return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		
		//添加成果转化的对接类
		public int Add(  PELVETRO.Model.ResultZH.DockingMessageJion _param)
        {
            // Add draws no key of its own, so the insert uses whatever DJID the caller placed on
            // the model.
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
            {"DJID", _param.DJID,DbType.VarNumeric},
            {"ItemId", _param.ItemId,DbType.VarNumeric},
            {"ItemType", _param.ItemType,DbType.AnsiString},
            {"CONTENT", _param.CONTENT,DbType.AnsiString},
            {"LINKER", _param.LINKER,DbType.AnsiString},
            {"UnitName", _param.UnitName,DbType.AnsiString},
            {"TELEPHONE", _param.TELEPHONE,DbType.AnsiString},
            {"MOBILE", _param.MOBILE,DbType.AnsiString},
            {"EMAIL", _param.EMAIL,DbType.AnsiString},
            {"USERNAME", _param.USERNAME,DbType.AnsiString},
            {"PUBTIME", _param.PUBTIME,DbType.DateTime},
            {"CheckState", _param.CheckState,DbType.AnsiString},
            {"IsDocking", _param.IsDocking,DbType.AnsiString}
            };
            return dal.ExecuteNonQuery(ADD_TCgzhDjly, _pmc);
        }
		
		//更新成果转化的对接类
		public int Update(  PELVETRO.Model.ResultZH.DockingMessageJion _param)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
            {"DJID", _param.DJID,DbType.VarNumeric},
            {"ItemId", _param.ItemId,DbType.VarNumeric},
            {"ItemType", _param.ItemType,DbType.AnsiString},
            {"CONTENT", _param.CONTENT,DbType.AnsiString},
            {"LINKER", _param.LINKER,DbType.AnsiString},
            {"UnitName", _param.UnitName,DbType.AnsiString},
            {"TELEPHONE", _param.TELEPHONE,DbType.AnsiString},
            {"MOBILE", _param.MOBILE,DbType.AnsiString},
            {"EMAIL", _param.EMAIL,DbType.AnsiString},
            {"USERNAME", _param.USERNAME,DbType.AnsiString},
            {"PUBTIME", _param.PUBTIME,DbType.DateTime},
            {"CheckState", _param.CheckState,DbType.AnsiString},
            {"IsDocking", _param.IsDocking,DbType.AnsiString}
            };
            return dal.ExecuteNonQuery(UPDATE_TCgzhDjly, _pmc);
        }
		
		 //根据id删除成果转化的对接类
		 public int Delete(int DJID )

        {
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
                {"DJID", DJID,DbType.Decimal}
            };
            return dal.ExecuteNonQuery(DELETE_TCgzhDjly, _pmc);

        }
		
		 //返回成果转化的对接类集合
		 public DataSet GETALLTCgzhDjly()
        {
            // Has no filter or ordering, so the whole table is read into one DataSet.
            return  dal.ExecuteDataset(GET_ALL_TCgzhDjly);
        }

        //根据Id获取成果转化的对接
        public DockingMessageJion GetDockingMessageJion(decimal DJID)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
                {"DJID", DJID,DbType.Decimal}
            };

            DataSet ds = dal.ExecuteDataset(GET_ONE_DOCKINGMESSAGEJION, _pmc);
            // Only the first row is mapped. If no row matches, the method returns null rather than
            // an empty model.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                DockingMessageJion model = new DockingMessageJion();
                // A NULL column reads as DBNull, whose string form is empty, so a NULL DJID maps
                // to 0. A cell that holds the text null also maps to 0.
                if (ds.Tables[0].Rows[0]["DJID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["DJID"].ToString().Equals(""))
                {
                    model.DJID = 0;
                }
                else
                {
                    // Text that is not empty is parsed by StringUtil.Convert2Decimal.
                    model.DJID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["DJID"].ToString());
                }

                // ITEM_ID follows the same rule as DJID: an empty cell or the text null becomes 0,
                // and anything else is parsed as a decimal.
                if (ds.Tables[0].Rows[0]["ITEM_ID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["ITEM_ID"].ToString().Equals(""))
                {
                    model.ItemId = 0;
                }
                else
                {
                    model.ItemId = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ITEM_ID"].ToString());
                }
                // The DataRow indexer returns DBNull rather than null for a NULL column, so these
                // checks always pass, and a NULL text column becomes an empty string on the model.
                if (ds.Tables[0].Rows[0]["ITEM_TYPE"] != null) model.ItemType = ds.Tables[0].Rows[0]["ITEM_TYPE"].ToString();
                if (ds.Tables[0].Rows[0]["CONTENT"] != null) model.CONTENT = ds.Tables[0].Rows[0]["CONTENT"].ToString();
                if (ds.Tables[0].Rows[0]["LINKER"] != null) model.LINKER = ds.Tables[0].Rows[0]["LINKER"].ToString();
                if (ds.Tables[0].Rows[0]["UNIT_NAME"] != null) model.UnitName = ds.Tables[0].Rows[0]["UNIT_NAME"].ToString();
                if (ds.Tables[0].Rows[0]["TELEPHONE"] != null) model.TELEPHONE = ds.Tables[0].Rows[0]["TELEPHONE"].ToString();
                if (ds.Tables[0].Rows[0]["MOBILE"] != null) model.MOBILE = ds.Tables[0].Rows[0]["MOBILE"].ToString();
                if (ds.Tables[0].Rows[0]["EMAIL"] != null) model.EMAIL = ds.Tables[0].Rows[0]["EMAIL"].ToString();
                if (ds.Tables[0].Rows[0]["USERNAME"] != null) model.USERNAME = ds.Tables[0].Rows[0]["USERNAME"].ToString();
                // PUBTIME is read as text and handed to StringUtil.Convert2DateTime, so a NULL
                // date arrives there as an empty string.
                if (ds.Tables[0].Rows[0]["PUBTIME"] != null) model.PUBTIME = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["PUBTIME"].ToString());
                if (ds.Tables[0].Rows[0]["CHECK_STATE"] != null) model.CheckState = ds.Tables[0].Rows[0]["CHECK_STATE"].ToString();
                if (ds.Tables[0].Rows[0]["IS_DOCKING"] != null) model.IsDocking = ds.Tables[0].Rows[0]["IS_DOCKING"].ToString();
                return model;
            }
            else
                return null;
        }
	}
}
