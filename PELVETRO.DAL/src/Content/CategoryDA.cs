/*
 * Maps rows of the T_CMS_CATEGORY table to and from Category model objects through the dal helper
 * inherited from DABase. Add and Update both bind all twelve columns from the model by name.
 * Delete and GetCategory address one row by CID, and GETALLTCmsCategory returns the whole table
 * untyped. Add inserts whatever CID the model carries, so new keys come from GetPK, which reads
 * the next value of an Oracle sequence; a caller creating a category puts that value into the
 * model before calling Add.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.Content;


///<summary>
///数据访问类:CategoryDA
///</summary>
namespace PELVETRO.DAL.Content
{
	public class CategoryDA:global::DAL.DABase
	{
		#region Variables & Properties
		public CategoryDA()
		{
		}
		#endregion
		/// <summary>
		/// Placeholder names here must match the names passed to parameters.Add in Add and Update,
		/// and the insert lists every column, so a column added to the table needs a placeholder
		/// and a binding in both methods.
		/// </summary>
		private const string ADD_TCmsCategory = "insert into T_CMS_CATEGORY  (CID,SID,PARENT_CID,COLUMN_ORDERS,COLUMN_NAME,COLUMN_HITS,COLUMN_DESCRIPTION,COLUMN_TYPE,COLUMN_COMMENT,COLUMN_ENGLISH_NAME,COLUMN_IF_JUMP,COLUMN_JUMP_URI) values (@CID,@SID,@ParentCid,@ColumnOrders,@ColumnName,@ColumnHits,@ColumnDescription,@ColumnType,@ColumnComment,@ColumnEnglishName,@ColumnIfJump,@ColumnJumpUri)";
		/// <summary>
		/// CID is both set and matched, so an update never changes the key; the row is found by the
		/// CID already in the model, and when no row has that CID the statement affects zero rows.
		/// </summary>
		private const string UPDATE_TCmsCategory = "update T_CMS_CATEGORY  set  CID=@CID,SID=@SID,PARENT_CID=@ParentCid,COLUMN_ORDERS=@ColumnOrders,COLUMN_NAME=@ColumnName,COLUMN_HITS=@ColumnHits,COLUMN_DESCRIPTION=@ColumnDescription,COLUMN_TYPE=@ColumnType,COLUMN_COMMENT=@ColumnComment,COLUMN_ENGLISH_NAME=@ColumnEnglishName,COLUMN_IF_JUMP=@ColumnIfJump,COLUMN_JUMP_URI=@ColumnJumpUri  WHERE CID=@CID"; 
		private const string DELETE_TCmsCategory = "delete from  T_CMS_CATEGORY  where CID=@CID"; 
		private const string GET_ALL_TCmsCategory = "select * from  T_CMS_CATEGORY";
		/// <summary>
		/// Reading nextval from dual advances the sequence on every call, so each GetPK call yields
		/// a new value even if the caller never inserts it.
		/// </summary>
		private const string GET_PK = "select SEQ_T_CMS_CATEGORY.nextval from dual";
		private const string GET_ONE_CATEGORY = "select * from  T_CMS_CATEGORY  where CID=@CID";

		/// <summary>
		/// Parses the text of the single cell of the one-row sequence result; int.Parse throws if
		/// the value exceeds the int range.
		/// </summary>
		public int GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		public int Add(PELVETRO.Model.Content.Category _param)
		{
		
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("CID",_param.CID,System.Data.DbType.VarNumeric);
			parameters.Add("SID",_param.SID,System.Data.DbType.VarNumeric);
			parameters.Add("ParentCid",_param.ParentCid,System.Data.DbType.VarNumeric);
			parameters.Add("ColumnOrders",_param.ColumnOrders,System.Data.DbType.VarNumeric);
			parameters.Add("ColumnName",_param.ColumnName,System.Data.DbType.AnsiString);
			parameters.Add("ColumnHits",_param.ColumnHits,System.Data.DbType.VarNumeric);
			parameters.Add("ColumnDescription",_param.ColumnDescription,System.Data.DbType.AnsiString);
			parameters.Add("ColumnType",_param.ColumnType,System.Data.DbType.VarNumeric);
			parameters.Add("ColumnComment",_param.ColumnComment,System.Data.DbType.AnsiString);
			parameters.Add("ColumnEnglishName",_param.ColumnEnglishName,System.Data.DbType.AnsiString);
			parameters.Add("ColumnIfJump",_param.ColumnIfJump,System.Data.DbType.AnsiString);
			parameters.Add("ColumnJumpUri",_param.ColumnJumpUri,System.Data.DbType.AnsiString);
			// Returns the affected-row count from ExecuteNonQuery, so 1 means the row was
			// inserted.
			return dal.ExecuteNonQuery(ADD_TCmsCategory,parameters);
		

		}
		public int Update(PELVETRO.Model.Content.Category _param)
		{
		
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("CID",_param.CID,System.Data.DbType.VarNumeric);
			parameters.Add("SID",_param.SID,System.Data.DbType.VarNumeric);
			parameters.Add("ParentCid",_param.ParentCid,System.Data.DbType.VarNumeric);
			parameters.Add("ColumnOrders",_param.ColumnOrders,System.Data.DbType.VarNumeric);
			parameters.Add("ColumnName",_param.ColumnName,System.Data.DbType.AnsiString);
			parameters.Add("ColumnHits",_param.ColumnHits,System.Data.DbType.VarNumeric);
			parameters.Add("ColumnDescription",_param.ColumnDescription,System.Data.DbType.AnsiString);
			parameters.Add("ColumnType",_param.ColumnType,System.Data.DbType.VarNumeric);
			parameters.Add("ColumnComment",_param.ColumnComment,System.Data.DbType.AnsiString);
			parameters.Add("ColumnEnglishName",_param.ColumnEnglishName,System.Data.DbType.AnsiString);
			parameters.Add("ColumnIfJump",_param.ColumnIfJump,System.Data.DbType.AnsiString);
			parameters.Add("ColumnJumpUri",_param.ColumnJumpUri,System.Data.DbType.AnsiString);
			// A result of 0 means no row had the model's CID.
			return dal.ExecuteNonQuery(UPDATE_TCmsCategory,parameters);
	
		}
		
		public int Delete(int CID)
		{
            QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("CID",CID,System.Data.DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TCmsCategory,parameters);
		}
		
		public DataSet GETALLTCmsCategory()
		{
           
			// Returns the raw DataSet with columns under their database names, unlike GetCategory,
			// which maps them onto the model.
			return dal.ExecuteDataset(GET_ALL_TCmsCategory);
		}
		public Category GetCategory(decimal CID)
		{
            QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("CID",CID,System.Data.DbType.Decimal);
			
			DataSet ds = dal.ExecuteDataset(GET_ONE_CATEGORY,parameters);
			// Returns null when the dataset or table is missing or no row matches CID, so callers
			// must test for null before using the result.
			if(ds==null||ds.Tables[0] ==null || ds.Tables[0].Rows.Count==0)
				return null;
			PELVETRO.Model.Content.Category t=new  PELVETRO.Model.Content.Category();
			// A NULL column arrives as DBNull, whose ToString is the empty string, and that case
			// and the literal text "null" both take the else branch; a NULL CID therefore gives
			// t.CID equal to zero rather than an exception.
			if(!ds.Tables[0].Rows[0]["CID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["CID"].ToString().Equals(""))
			{
				t.CID=StringUtil.Convert2Decimal(""+ds.Tables[0].Rows[0]["CID"].ToString());
			}
			else
			{
				t.CID = Decimal.Zero;
			}
			if(!ds.Tables[0].Rows[0]["SID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
			{
				t.SID=StringUtil.Convert2Decimal(""+ds.Tables[0].Rows[0]["SID"].ToString());
			}
			else
			{
				t.SID = Decimal.Zero;
			}
			// The same rule applies to the parent key: a category stored with NULL PARENT_CID
			// reads back with ParentCid 0, so zero and NULL cannot be told apart after loading.
			if(!ds.Tables[0].Rows[0]["PARENT_CID"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["PARENT_CID"].ToString().Equals(""))
			{
				t.ParentCid=StringUtil.Convert2Decimal(""+ds.Tables[0].Rows[0]["PARENT_CID"].ToString());
			}
			else
			{
				t.ParentCid = Decimal.Zero;
			}
			if(!ds.Tables[0].Rows[0]["COLUMN_ORDERS"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["COLUMN_ORDERS"].ToString().Equals(""))
			{
				t.ColumnOrders=StringUtil.Convert2Decimal(""+ds.Tables[0].Rows[0]["COLUMN_ORDERS"].ToString());
			}
			else
			{
				t.ColumnOrders = Decimal.Zero;
			}
			// A DataRow cell is never null, because NULL arrives as DBNull, so this test always
			// passes; a NULL name becomes an empty string, and the same holds for the text columns
			// below.
			if(ds.Tables[0].Rows[0]["COLUMN_NAME"] != null )
				t.ColumnName= ds.Tables[0].Rows[0]["COLUMN_NAME"].ToString();

			if(!ds.Tables[0].Rows[0]["COLUMN_HITS"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["COLUMN_HITS"].ToString().Equals(""))
			{
				t.ColumnHits=StringUtil.Convert2Decimal(""+ds.Tables[0].Rows[0]["COLUMN_HITS"].ToString());
			}
			else
			{
				t.ColumnHits = Decimal.Zero;
			}
			if(ds.Tables[0].Rows[0]["COLUMN_DESCRIPTION"] != null )
				t.ColumnDescription= ds.Tables[0].Rows[0]["COLUMN_DESCRIPTION"].ToString();

			if(!ds.Tables[0].Rows[0]["COLUMN_TYPE"].ToString().Equals("null") && !ds.Tables[0].Rows[0]["COLUMN_TYPE"].ToString().Equals(""))
			{
				t.ColumnType=StringUtil.Convert2Decimal(""+ds.Tables[0].Rows[0]["COLUMN_TYPE"].ToString());
			}
			else
			{
				t.ColumnType = Decimal.Zero;
			}
			if(ds.Tables[0].Rows[0]["COLUMN_COMMENT"] != null )
				t.ColumnComment= ds.Tables[0].Rows[0]["COLUMN_COMMENT"].ToString();

			if(ds.Tables[0].Rows[0]["COLUMN_ENGLISH_NAME"] != null )
				t.ColumnEnglishName= ds.Tables[0].Rows[0]["COLUMN_ENGLISH_NAME"].ToString();

			if(ds.Tables[0].Rows[0]["COLUMN_IF_JUMP"] != null )
				t.ColumnIfJump= ds.Tables[0].Rows[0]["COLUMN_IF_JUMP"].ToString();

			if(ds.Tables[0].Rows[0]["COLUMN_JUMP_URI"] != null )
				t.ColumnJumpUri= ds.Tables[0].Rows[0]["COLUMN_JUMP_URI"].ToString();

		    return t;
		}
	}
}
