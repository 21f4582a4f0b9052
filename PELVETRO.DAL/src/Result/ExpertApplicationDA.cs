/*
 * Reads and writes expert application rows in the T_CG_ZJSQ table through the inherited dal
 * helper, filling the @ placeholders of fixed SQL from a QueryParameterCollection whose keys carry
 * the same names. The insert generates no key: Add writes whatever ZJSID the entity holds, so the
 * caller sets it first, for example from GetPK, which draws the next SEQ_T_CG_ZJSQ value. Update
 * and Delete find the row by ZJSID, and GETALLTCgZjsq returns the whole table.
 * GetExpertApplication maps the first matching row back onto a new ExpertApplication entity.
 */
using System;
using System.Data;
using DAL;

using HFFramework.Data;

namespace PELVETRO.DAL.Result
{
#region 专家申请数据层类
	/// <summary>
	/// The class adds no fields of its own, so all members share only the dal object inherited from
	/// DABase and can be called in any order.
	/// </summary>
	public  class ExpertApplicationDA :DABase
	{
//获取编号
      private const string GET_PK ="select SEQ_T_CG_ZJSQ.nextval from dual";
      
      //添加
      private const string ADD_TCgZjsq = "insert into T_CG_ZJSQ  (ZJSID,COMMITTEE_SID,USERID,APPLY_DATE,AUTHORIZE_DATE,AUTHORIZE_MAN,MEMO,STATE,JOINTYPE) values (@ZJSID,@CommitteeSid,@USERID,@ApplyDate,@AuthorizeDate,@AuthorizeMan,@MEMO,@STATE,@JOINTYPE)"; 
	    //修改
      private const string UPDATE_TCgZjsq = "update T_CG_ZJSQ  set  ZJSID=@ZJSID,COMMITTEE_SID=@CommitteeSid,USERID=@USERID,APPLY_DATE=@ApplyDate,AUTHORIZE_DATE=@AuthorizeDate,AUTHORIZE_MAN=@AuthorizeMan,MEMO=@MEMO,STATE=@STATE,JOINTYPE=@JOINTYPE  WHERE ZJSID=@ZJSID"; 
	    //删除
      private const string DELETE_TCgZjsq = "delete from  T_CG_ZJSQ  where ZJSID=@ZJSID";   
	    //查询全部
      private const string GET_ALL_TCgZjsq = "select * from  T_CG_ZJSQ"; 
      
    //通过主键对象查询
    private const string GET_ONE_EXPERTAPPLICATION = 
        "select * from  T_CG_ZJSQ  where ZJSID=@ZJSID";
        
        
      public int GetPK()
      {
          DataSet ds = dal.ExecuteDataset(GET_PK);
          // The sequence value is the first cell of the first table and is parsed from its text;
          // int.Parse throws OverflowException once the sequence passes int.MaxValue (2147483647).
          return int.Parse(ds.Tables[0].Rows[0][0].ToString());
      }
	  /**
        * 功效：插入唯一的ExpertApplication纪录
        *@param ExpertApplication 待插入的实体
        * @return int :返回1表示成功插入一条纪录，返回0表示失败
        */
		public int Add(PELVETRO.Model.Result.ExpertApplication _param)
		{
			QueryParameterCollection param = new QueryParameterCollection();
			// Each key here must match an @ name in ADD_TCgZjsq, and a key renamed on only one
			// side no longer binds; ZJSID is passed through unchanged because the insert has no
			// key source of its own.
			param.Add("ZJSID",_param.ZJSID,System.Data.DbType.VarNumeric);
			param.Add("CommitteeSid",_param.CommitteeSid,System.Data.DbType.VarNumeric);
			param.Add("USERID",_param.USERID,System.Data.DbType.AnsiString);
			param.Add("ApplyDate",_param.ApplyDate,System.Data.DbType.DateTime);
			param.Add("AuthorizeDate",_param.AuthorizeDate,System.Data.DbType.DateTime);
			param.Add("AuthorizeMan",_param.AuthorizeMan,System.Data.DbType.AnsiString);
			param.Add("MEMO",_param.MEMO,System.Data.DbType.AnsiString);
			param.Add("STATE",_param.STATE,System.Data.DbType.AnsiStringFixedLength);
			param.Add("JOINTYPE",_param.JOINTYPE,System.Data.DbType.AnsiStringFixedLength);

			return dal.ExecuteNonQuery(ADD_TCgZjsq, param);
		}
        /**
         * 功效：更新指定的ExpertApplication
         * @param ExpertApplication  待更新的实体
         * 
         * @return int : 若返回1，表示更新成功，否则更新失败
         */
		public int Update(PELVETRO.Model.Result.ExpertApplication _param)
		{
			QueryParameterCollection param = new QueryParameterCollection();
			// UPDATE_TCgZjsq rewrites every column, including ZJSID itself, from the entity, so a
			// field left at its default on the entity replaces the stored value instead of keeping
			// it.
			param.Add("ZJSID",_param.ZJSID,System.Data.DbType.VarNumeric);
			param.Add("CommitteeSid",_param.CommitteeSid,System.Data.DbType.VarNumeric);
			param.Add("USERID",_param.USERID,System.Data.DbType.AnsiString);
			param.Add("ApplyDate",_param.ApplyDate,System.Data.DbType.DateTime);
			param.Add("AuthorizeDate",_param.AuthorizeDate,System.Data.DbType.DateTime);
			param.Add("AuthorizeMan",_param.AuthorizeMan,System.Data.DbType.AnsiString);
			param.Add("MEMO",_param.MEMO,System.Data.DbType.AnsiString);
			param.Add("STATE",_param.STATE,System.Data.DbType.AnsiStringFixedLength);
			param.Add("JOINTYPE",_param.JOINTYPE,System.Data.DbType.AnsiStringFixedLength);

			return dal.ExecuteNonQuery(UPDATE_TCgZjsq, param);
		}
        /**
         * 功效：删除指定的ExpertApplication
         *	@param ZJSID  待删除的编号
         * @return int : 若返回1，表示删除成功，否则删除失败
         */
		public int Delete(int ZJSID)
		{
			QueryParameterCollection param = new QueryParameterCollection();
			// The int key is bound with DbType.Decimal, the same type GetExpertApplication uses
			// for its lookup on ZJSID.
			param.Add("ZJSID", ZJSID,System.Data.DbType.Decimal);


			return dal.ExecuteNonQuery(DELETE_TCgZjsq, param);
		}
        /**
        * 功效：查询所有的ExpertApplication
        *
        * @return System.Data.DataSet :以DataSet的方式返回查询结果集
        */
		public System.Data.DataSet GETALLTCgZjsq()
		{
			// There is no filter and no ORDER BY, so the row order is whatever the database
			// returns.
			return dal.ExecuteDataset(GET_ALL_TCgZjsq);
		}
        /**
        * 功效：查询满足条件的ExpertApplication
        * @return ExpertApplication :返回满足条件的唯一实体
        */
		public PELVETRO.Model.Result.ExpertApplication GetExpertApplication(decimal ZJSID)
		{
		   QueryParameterCollection param = new QueryParameterCollection();
			param.Add("ZJSID", ZJSID,System.Data.DbType.Decimal);

		   DataSet dsrecord = dal.ExecuteDataset(GET_ONE_EXPERTAPPLICATION, param);
		   // A null DataSet, a null first table or zero rows all return null rather than an empty
		   // entity; when several rows match, only the first is read.
		   if (dsrecord == null || dsrecord.Tables[0] == null || dsrecord.Tables[0].Rows.Count == 0)
		   {     
		   		return null;
		   }
		   else
		   {
			 PELVETRO.Model.Result.ExpertApplication  entity = new  PELVETRO.Model.Result.ExpertApplication();
				   // The literal text "null" and an empty string both map to 0; a database NULL
				   // arrives as DBNull, whose ToString() is empty, so a NULL ZJSID also becomes 0.
				   if (dsrecord.Tables[0].Rows[0]["ZJSID"].ToString().Equals("null") || dsrecord.Tables[0].Rows[0]["ZJSID"].ToString().Equals(""))
			       {
				        entity.ZJSID = 0;
			       }      
			       else
			       {	    
			        	entity.ZJSID = PELVETRO.Common.StringUtil.Convert2Decimal(dsrecord.Tables[0].Rows[0]["ZJSID"].ToString());
			       }
				   
				   
				   // Same mapping as for ZJSID: a NULL COMMITTEE_SID gives empty text and so 0,
				   // while any other text goes through Convert2Decimal.
				   if (dsrecord.Tables[0].Rows[0]["COMMITTEE_SID"].ToString().Equals("null") || dsrecord.Tables[0].Rows[0]["COMMITTEE_SID"].ToString().Equals(""))
			       {
				        entity.CommitteeSid = 0;
			       }      
			       else
			       {	    
			        	entity.CommitteeSid = PELVETRO.Common.StringUtil.Convert2Decimal(dsrecord.Tables[0].Rows[0]["COMMITTEE_SID"].ToString());
			       }			   
					   
					   
				// The remaining columns are copied as text; a database NULL is a DBNull object
				// rather than null, so it passes this check, and for the string fields it becomes
				// an empty string.
				if (dsrecord.Tables[0].Rows[0]["USERID"] != null)
					entity.USERID = dsrecord.Tables[0].Rows[0]["USERID"].ToString();

				if (dsrecord.Tables[0].Rows[0]["APPLY_DATE"] != null)
					entity.ApplyDate =  PELVETRO.Common.StringUtil.Convert2DateTime(dsrecord.Tables[0].Rows[0]["APPLY_DATE"].ToString());

				if (dsrecord.Tables[0].Rows[0]["AUTHORIZE_DATE"] != null)
					entity.AuthorizeDate =  PELVETRO.Common.StringUtil.Convert2DateTime(dsrecord.Tables[0].Rows[0]["AUTHORIZE_DATE"].ToString());

				if (dsrecord.Tables[0].Rows[0]["AUTHORIZE_MAN"] != null)
					entity.AuthorizeMan = dsrecord.Tables[0].Rows[0]["AUTHORIZE_MAN"].ToString();

				if (dsrecord.Tables[0].Rows[0]["MEMO"] != null)
					entity.MEMO = dsrecord.Tables[0].Rows[0]["MEMO"].ToString();

				if (dsrecord.Tables[0].Rows[0]["STATE"] != null)
					entity.STATE = dsrecord.Tables[0].Rows[0]["STATE"].ToString();

				if (dsrecord.Tables[0].Rows[0]["JOINTYPE"] != null)
					entity.JOINTYPE = dsrecord.Tables[0].Rows[0]["JOINTYPE"].ToString();

			    return entity;
		   }
		}
	}
	#endregion
}
