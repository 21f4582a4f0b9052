/*
 * Maps DockingViewJion models to rows of T_CGZH_DJGZ keyed by VIEW_ID. GetPK draws from the
 * SEQ_T_CGZH_DJGZ sequence, while Add inserts using the ViewId already on the model. Update and
 * Delete find the row by VIEW_ID, and GETALLTCgzhDjgz reads the whole table. GetDockingViewJion
 * rebuilds one model from the first matching row, turning NULL numeric columns into 0.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.ResultZH;
using PELVETRO.Common;
namespace PELVETRO.DAL.ResultZH

{
    public class DockingViewJionDA : global::DAL.DABase
    {
	  private const string ADD_TCgzhDjgz = "insert into T_CGZH_DJGZ  (VIEW_ID,ITEM_ID,ITEM_TYPE,USERNAME,VIEW_TIME,IS_RESPONSE) values (@ViewId,@ItemId,@ItemType,@USERNAME,@ViewTime,@IsResponse)";
	  /// <summary>
	  /// VIEW_ID is set to the value it is matched on, so the key stays the same.
	  /// </summary>
	  private const string UPDATE_TCgzhDjgz = "update T_CGZH_DJGZ  set  VIEW_ID=@ViewId,ITEM_ID=@ItemId,ITEM_TYPE=@ItemType,USERNAME=@USERNAME,VIEW_TIME=@ViewTime,IS_RESPONSE=@IsResponse  WHERE VIEW_ID=@ViewId";
	  private const string DELETE_TCgzhDjgz = "delete from  T_CGZH_DJGZ  where VIEW_ID=@ViewId";
	  private const string GET_ALL_TCgzhDjgz = "select * from  T_CGZH_DJGZ";
		//T_CGZH_DJGZ的表的序号
		private const string GET_PK="select SEQ_T_CGZH_DJGZ.nextval from dual";
      //获取成果转化的对接类
		private const string GET_ONE_DOCKINGVIEWJION = "select * from  T_CGZH_DJGZ  where VIEW_ID=@ViewId";
		
		//获取T_CGZH_DJGZ的表的序号
		public int GetPK()
		{
			   DataSet ds=dal.ExecuteDataset(GET_PK);
			   // The single cell is turned into a string and passed to int.Parse, so a sequence
			   // value above int.MaxValue throws OverflowException.
			   return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		
		//添加成果转化的对接类
		public int Add(  PELVETRO.Model.ResultZH.DockingViewJion _param)
        {
            // ViewId is taken from the model as it is, because Add draws no key; the caller fills
            // it in, for example from GetPK.
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
            {"ViewId", _param.ViewId,DbType.VarNumeric},
            {"ItemId", _param.ItemId,DbType.VarNumeric},
            {"ItemType", _param.ItemType,DbType.AnsiString},
            {"USERNAME", _param.USERNAME,DbType.AnsiString},
            {"ViewTime", _param.ViewTime,DbType.DateTime},
            {"IsResponse", _param.IsResponse,DbType.AnsiString}
            };
            return dal.ExecuteNonQuery(ADD_TCgzhDjgz, _pmc);
        }
		
		//更新成果转化的对接类
		public int Update(  PELVETRO.Model.ResultZH.DockingViewJion _param)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
            {"ViewId", _param.ViewId,DbType.VarNumeric},
            {"ItemId", _param.ItemId,DbType.VarNumeric},
            {"ItemType", _param.ItemType,DbType.AnsiString},
            {"USERNAME", _param.USERNAME,DbType.AnsiString},
            {"ViewTime", _param.ViewTime,DbType.DateTime},
            {"IsResponse", _param.IsResponse,DbType.AnsiString}
            };
            return dal.ExecuteNonQuery(UPDATE_TCgzhDjgz, _pmc);
        }
		
		 //根据id删除成果转化的对接类
		 public int Delete(int ViewId )

        {
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
                {"ViewId", ViewId,DbType.Decimal}
            };
            return dal.ExecuteNonQuery(DELETE_TCgzhDjgz, _pmc);

        }
		
		 //返回成果转化的对接类集合
		 public DataSet GETALLTCgzhDjgz()
        {
            return  dal.ExecuteDataset(GET_ALL_TCgzhDjgz);
        }

        //根据Id获取成果转化的对接
        public DockingViewJion GetDockingViewJion(decimal ViewId)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection
            {
                {"ViewId", ViewId,DbType.Decimal}
            };

            DataSet ds = dal.ExecuteDataset(GET_ONE_DOCKINGVIEWJION, _pmc);
            // When no row matches, the method returns null. When several rows match, only the
            // first is used.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count != 0)
            {
                DockingViewJion model = new DockingViewJion();
                // A NULL column reads as DBNull, whose string form is empty, so a NULL VIEW_ID
                // becomes 0. A cell that holds the text null also becomes 0.
                if (ds.Tables[0].Rows[0]["VIEW_ID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["VIEW_ID"].ToString().Equals(""))
                {
                    model.ViewId = 0;
                }
                else
                {
                    model.ViewId = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["VIEW_ID"].ToString());
                }

                // ITEM_ID uses the same rule: an empty cell or the text null becomes 0, and
                // anything else goes through StringUtil.Convert2Decimal.
                if (ds.Tables[0].Rows[0]["ITEM_ID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["ITEM_ID"].ToString().Equals(""))
                {
                    model.ItemId = 0;
                }
                else
                {
                    model.ItemId = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ITEM_ID"].ToString());
                }
                // DataRow cells are DBNull rather than null for NULL columns, so these checks
                // always pass, and NULL text columns become empty strings.
                if (ds.Tables[0].Rows[0]["ITEM_TYPE"] != null) model.ItemType = ds.Tables[0].Rows[0]["ITEM_TYPE"].ToString();
                if (ds.Tables[0].Rows[0]["USERNAME"] != null) model.USERNAME = ds.Tables[0].Rows[0]["USERNAME"].ToString();
                // VIEW_TIME is turned into a string and handed to StringUtil.Convert2DateTime, so
                // a NULL time arrives there as an empty string.
                if (ds.Tables[0].Rows[0]["VIEW_TIME"] != null) model.ViewTime = StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["VIEW_TIME"].ToString());
                if (ds.Tables[0].Rows[0]["IS_RESPONSE"] != null) model.IsResponse = ds.Tables[0].Rows[0]["IS_RESPONSE"].ToString();
                return model;
            }
            else
                return null;
        }
	}
}
