/*
 * Reads and writes rows of T_SYS_DOMAIN, a table of coded entries grouped by TYPE_KEY, and lists
 * the separate T_SYS_DOMAIN_TYPE table. Each method builds a QueryParameterCollection whose names
 * must match the @ placeholders in its SQL constant, then passes both to the dal object inherited
 * from DABase. Writes return what ExecuteNonQuery returns, and reads return a DataSet or a single
 * name.
 */
using System;
using System.Data;

using HFFramework.Data;

using PELVETRO.Common;
using PELVETRO.Model.Manager;

using DAL;

namespace PELVETRO.DAL.Manager
{
    public class DomainDA : DABase
    {
        #region SQL
		/// <summary>
		/// The key comes from SEQ_T_SYS_DOMAIN.NEXTVAL inside the statement, so Add adds no SID
		/// parameter. Add returns ExecuteNonQuery's result, not the new key.
		/// </summary>
		private const string ADD_TSysDomain	= "insert into T_SYS_DOMAIN  (SID,TYPE_KEY,CODE,NAME,PSID,SORT_ID) values (SEQ_T_SYS_DOMAIN.NEXTVAL,@TYPE_KEY,@CODE,@NAME,@PSID,@SortId)";
		public int Add(Model.Manager.Domain _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("TYPE_KEY", _param.TypeKey, DbType.AnsiString);
			parameters.Add("CODE", _param.CODE, DbType.AnsiString);
			parameters.Add("NAME", _param.NAME, DbType.AnsiString);
			parameters.Add("PSID", _param.PSID, DbType.VarNumeric);
			parameters.Add("SortId", _param.SortId, DbType.VarNumeric);

			return dal.ExecuteNonQuery(ADD_TSysDomain, parameters);

		}
		/// <summary>
		/// Every column is overwritten from the entity, so a caller changing one field must first
		/// load the whole row into the entity. SID is both set and matched.
		/// </summary>
		private const string UPDATE_TSysDomain	= "update T_SYS_DOMAIN  set   SID=@SID, TYPE_KEY=@TYPE_KEY, CODE=@CODE, NAME=@NAME, PSID=@PSID, SORT_ID=@SortId WHERE SID=@sid";
		public int Update(Model.Manager.Domain _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("SID", _param.SID, DbType.VarNumeric);
			parameters.Add("TYPE_KEY", _param.TypeKey, DbType.AnsiString);
			parameters.Add("CODE", _param.CODE, DbType.AnsiString);
			parameters.Add("NAME", _param.NAME, DbType.AnsiString);
			parameters.Add("PSID", _param.PSID, DbType.VarNumeric);
			parameters.Add("SortId", _param.SortId, DbType.VarNumeric);

			return dal.ExecuteNonQuery(UPDATE_TSysDomain, parameters);

		}
		private const string DELETE_TSysDomain	= "delete from  T_SYS_DOMAIN  where SID=@sid";
		public int Delete(int sid)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("sid", sid, DbType.Decimal);

			return dal.ExecuteNonQuery(DELETE_TSysDomain, parameters);

		}

		/// <summary>
		/// Rows come back ordered by SORT_ID, so a type's entries keep their configured order.
		/// </summary>
		private const string GET_DOMAIN_BY_TYPE	="SELECT * FROM T_SYS_DOMAIN WHERE TYPE_KEY=@TYPE_KEY order by SORT_ID";
		public DataSet GetDomainByType(string type)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("TYPE_KEY", type, DbType.AnsiString);

			return dal.ExecuteDataset(GET_DOMAIN_BY_TYPE, parameters);
		}

		private const string GET_ALL_DOMAIN_TYPE	="select * from T_SYS_DOMAIN_TYPE";
		public DataSet GetALLDomainType()
		{
			return dal.ExecuteDataset(GET_ALL_DOMAIN_TYPE);
		}


		private const string GET_DOMAIN_BY_TYPE_CODE	="SELECT NAME FROM T_SYS_DOMAIN WHERE TYPE_KEY=@TYPE_KEY AND CODE=@CODE";
		public string GetDomainNameByTypeCode(string TypeKey, string code)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("TYPE_KEY", TypeKey, DbType.String);
			parameters.Add("CODE", code, DbType.String);

			DataSet dataSet = dal.ExecuteDataset(GET_DOMAIN_BY_TYPE_CODE, parameters);

			// Returns NAME from the first row. With no result, no table or no matching row it
			// returns null. The query has no ORDER BY, so if a TYPE_KEY and CODE pair is repeated,
			// the row returned is whichever one the database gives first.
			if(dataSet != null && dataSet.Tables.Count >= 1 && dataSet.Tables[0].Rows.Count >= 1)
				return dataSet.Tables[0].Rows[0][0].ToString();
			else
				return null;
		}

		#endregion
        
    }
}
