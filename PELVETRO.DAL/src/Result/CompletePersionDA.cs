/*
 * Maps rows of the T_CG_COMPLETE_PERSION table to and from CompletePersion objects through the dal
 * helper inherited from DABase. Each write method copies the object's eleven properties into named
 * parameters that match the SQL constants, then runs the statement. The single-row reader does the
 * reverse, turning column text back into decimals or strings. GetPK draws the next value from an
 * Oracle sequence, which a caller can place in CompleteSid before Add, since Add inserts whatever
 * key the object already holds. Update, Delete and the single-row lookup all locate rows by
 * COMPLETE_SID.
 */
using System;
using System.Data;
using PELVETRO.Model;
using PELVETRO.Model.Result;
using HFFramework.Data;
using PELVETRO.Common;
using DAL;

namespace PELVETRO.DAL.Result
{
    public class CompletePersionDA : DABase
    {
#region sql语句
    
    	/// <summary>
    	/// The placeholder names in these statements must match exactly the names passed to
    	/// param.Add in the methods below, so renaming one side means renaming the other.
    	/// </summary>
    	private const string ADD_TCgCompletePersion = "insert into T_CG_COMPLETE_PERSION  (COMPLETE_SID,SID,NAME,SEX,BIRTHDAY,ID_NO,TECHNIQUE_HEADSHIP,EDUCATION,RETURNED_ABORAD,WORK_UNIT,CREATIVE_CONTRIBUTION) values (@CompleteSid,@SID,@NAME,@SEX,@BIRTHDAY,@IdNo,@TechniqueHeadship,@EDUCATION,@ReturnedAborad,@WorkUnit,@CreativeContribution)";
    	/// <summary>
    	/// COMPLETE_SID is both set and matched, so Update rewrites it with its own value and
    	/// cannot move a row to a new key; all other columns are overwritten from the object.
    	/// </summary>
    	private const string UPDATE_TCgCompletePersion = "update T_CG_COMPLETE_PERSION  set  COMPLETE_SID=@CompleteSid,SID=@SID,NAME=@NAME,SEX=@SEX,BIRTHDAY=@BIRTHDAY,ID_NO=@IdNo,TECHNIQUE_HEADSHIP=@TechniqueHeadship,EDUCATION=@EDUCATION,RETURNED_ABORAD=@ReturnedAborad,WORK_UNIT=@WorkUnit,CREATIVE_CONTRIBUTION=@CreativeContribution  WHERE COMPLETE_SID=@CompleteSid";
    	private const string DELETE_TCgCompletePersion = "delete from  T_CG_COMPLETE_PERSION  where COMPLETE_SID=@CompleteSid";
    	private const string GET_ALL_TCgCompletePersion = "select * from  T_CG_COMPLETE_PERSION";
    	/// <summary>
    	/// Selecting from Oracle's one-row dual table yields exactly one value per call, and each
    	/// call advances the sequence whether or not that number is ever inserted.
    	/// </summary>
    	private const string GET_PK = "select SEQ_T_CG_COMPLETE_PERSION.nextval from dual";
    	
    	private const string GET_ONE_COMPLETEPERSION = "select * from  T_CG_COMPLETE_PERSION  where COMPLETE_SID=@CompleteSid";


        #endregion

#region 增删改查

		public int GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			// Reads the first cell as text and parses it as int, so a sequence value above
			// 2,147,483,647 makes int.Parse throw.
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
            /// <summary>
            /// 插入
            /// </summary>
	public int Add(CompletePersion _param)
	{
	  QueryParameterCollection param = new QueryParameterCollection();
      // CompleteSid comes from the object and is not generated here, so it must be set, for
      // example from GetPK, before calling Add.
      param.Add("CompleteSid", _param.CompleteSid, System.Data.DbType.VarNumeric);
      param.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
      param.Add("NAME", _param.NAME, System.Data.DbType.AnsiString);
      param.Add("SEX", _param.SEX, System.Data.DbType.VarNumeric);
      param.Add("BIRTHDAY", _param.BIRTHDAY, System.Data.DbType.AnsiString);
      param.Add("IdNo", _param.IdNo, System.Data.DbType.AnsiString);
      param.Add("TechniqueHeadship", _param.TechniqueHeadship, System.Data.DbType.AnsiString);
      param.Add("EDUCATION", _param.EDUCATION, System.Data.DbType.AnsiString);
      param.Add("ReturnedAborad", _param.ReturnedAborad, System.Data.DbType.AnsiString);
      param.Add("WorkUnit", _param.WorkUnit, System.Data.DbType.AnsiString);
      param.Add("CreativeContribution", _param.CreativeContribution, System.Data.DbType.AnsiString);
	  return dal.ExecuteNonQuery(ADD_TCgCompletePersion,param);
	}

            /// <summary>
            /// 更新
            /// </summary>
	public int Update(CompletePersion _param)
	{
	  // Binds the same parameter set as Add; the object's CompleteSid selects the row, so a key
	  // with no match changes nothing.
	  QueryParameterCollection param = new QueryParameterCollection();
      param.Add("CompleteSid", _param.CompleteSid, System.Data.DbType.VarNumeric);
      param.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
      param.Add("NAME", _param.NAME, System.Data.DbType.AnsiString);
      param.Add("SEX", _param.SEX, System.Data.DbType.VarNumeric);
      param.Add("BIRTHDAY", _param.BIRTHDAY, System.Data.DbType.AnsiString);
      param.Add("IdNo", _param.IdNo, System.Data.DbType.AnsiString);
      param.Add("TechniqueHeadship", _param.TechniqueHeadship, System.Data.DbType.AnsiString);
      param.Add("EDUCATION", _param.EDUCATION, System.Data.DbType.AnsiString);
      param.Add("ReturnedAborad", _param.ReturnedAborad, System.Data.DbType.AnsiString);
      param.Add("WorkUnit", _param.WorkUnit, System.Data.DbType.AnsiString);
      param.Add("CreativeContribution", _param.CreativeContribution, System.Data.DbType.AnsiString);
	  return dal.ExecuteNonQuery(UPDATE_TCgCompletePersion,param);
	}

            /// <summary>
            ///  删除
            /// </summary>
	public int Delete(int CompleteSid)
	{
	  QueryParameterCollection param = new QueryParameterCollection();
      // The int key is bound as Decimal, the same type GetCompletePersion uses, and every row with
      // that COMPLETE_SID is removed.
      param.Add("CompleteSid", CompleteSid, System.Data.DbType.Decimal);
	  return dal.ExecuteNonQuery(DELETE_TCgCompletePersion,param);
	}

            /// <summary>
            /// 完成人表查询
            /// </summary>
	public DataSet GETALLTCgCompletePersion()
	{
	  // No filter and no mapping: callers get every completer row as a raw DataSet rather than
	  // CompletePersion objects.
	  return dal.ExecuteDataset(GET_ALL_TCgCompletePersion);
	}

            /// <summary>
            /// 查询唯一记录
            /// </summary>
	public CompletePersion GetCompletePersion(decimal CompleteSid)
	{
	  QueryParameterCollection param = new QueryParameterCollection();
      param.Add("CompleteSid", CompleteSid, System.Data.DbType.Decimal);
	  DataSet ds= dal.ExecuteDataset(GET_ONE_COMPLETEPERSION,param);	
	  // When the query finds no row the method returns null rather than an empty object; otherwise
	  // only the first row of the first table is mapped.
	  if (ds != null && ds.Tables[0]!=null && ds.Tables[0].Rows.Count > 0)
	  {
	  	CompletePersion _CompletePersion=new CompletePersion();
		 	 // A database NULL arrives as DBNull, whose ToString() is "", so NULL numeric columns,
		 	 // like the literal text "null", become 0 instead of reaching Convert2Decimal; for
		 	 // example a NULL SEX yields SEX = 0.
		 	 if(ds.Tables[0].Rows[0]["COMPLETE_SID"].ToString().Equals("null")|| ds.Tables[0].Rows[0]["COMPLETE_SID"].ToString().Equals(""))
			 {
			 _CompletePersion.CompleteSid=new decimal(0);
		 	 }else {  _CompletePersion.CompleteSid=StringUtil.Convert2Decimal( ds.Tables[0].Rows[0]["COMPLETE_SID"].ToString());}
		 	 if(ds.Tables[0].Rows[0]["SID"].ToString().Equals("null")|| ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
			 {
			 _CompletePersion.SID=new decimal(0);
		 	 }else {  _CompletePersion.SID=StringUtil.Convert2Decimal( ds.Tables[0].Rows[0]["SID"].ToString());}
		 	 // The row indexer returns DBNull.Value, not null, for a NULL column, so this check
		 	 // passes and a NULL NAME becomes ""; the same holds for every string column below.
		 	 if(ds.Tables[0].Rows[0]["NAME"]!=null)
		   _CompletePersion.NAME=ds.Tables[0].Rows[0]["NAME"].ToString();	
		 	 if(ds.Tables[0].Rows[0]["SEX"].ToString().Equals("null")|| ds.Tables[0].Rows[0]["SEX"].ToString().Equals(""))
			 {
			 _CompletePersion.SEX=new decimal(0);
		 	 }else {  _CompletePersion.SEX=StringUtil.Convert2Decimal( ds.Tables[0].Rows[0]["SEX"].ToString());}
		 	 if(ds.Tables[0].Rows[0]["BIRTHDAY"]!=null)
		   _CompletePersion.BIRTHDAY=ds.Tables[0].Rows[0]["BIRTHDAY"].ToString();	
		 	 if(ds.Tables[0].Rows[0]["ID_NO"]!=null)
		   _CompletePersion.IdNo=ds.Tables[0].Rows[0]["ID_NO"].ToString();	
		 	 if(ds.Tables[0].Rows[0]["TECHNIQUE_HEADSHIP"]!=null)
		   _CompletePersion.TechniqueHeadship=ds.Tables[0].Rows[0]["TECHNIQUE_HEADSHIP"].ToString();	
		 	 if(ds.Tables[0].Rows[0]["EDUCATION"]!=null)
		   _CompletePersion.EDUCATION=ds.Tables[0].Rows[0]["EDUCATION"].ToString();	
		 	 if(ds.Tables[0].Rows[0]["RETURNED_ABORAD"]!=null)
		   _CompletePersion.ReturnedAborad=ds.Tables[0].Rows[0]["RETURNED_ABORAD"].ToString();	
		 	 if(ds.Tables[0].Rows[0]["WORK_UNIT"]!=null)
		   _CompletePersion.WorkUnit=ds.Tables[0].Rows[0]["WORK_UNIT"].ToString();	
		 	 if(ds.Tables[0].Rows[0]["CREATIVE_CONTRIBUTION"]!=null)
		   _CompletePersion.CreativeContribution=ds.Tables[0].Rows[0]["CREATIVE_CONTRIBUTION"].ToString();	
	  	return _CompletePersion;
	}else
	  return null;
	}
#endregion
    } // end of class
} // end of namespace
