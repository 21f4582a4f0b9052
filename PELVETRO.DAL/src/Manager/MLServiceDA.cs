/*
 * Reads and writes catalog entries in T_ML_SERVICE through the inherited dal helper, passing every
 * value as a named @ parameter. Add and Update bind the same model fields. Add lets the Oracle
 * sequence SEQ_T_ML_SERVICE supply the key, while Update and Delete target one SID. The query
 * methods return DataSets for a directory type, a keyword match in one chosen column, a single
 * SID, or the newest N rows.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using PELVETRO.Model.Manager; 
using HFFramework.Data;
using DAL;
namespace PELVETRO.DAL.Manager
{
	/// <summary>
	/// MLServiceDA 的摘要说明。
	/// </summary>
	public class MLServiceDA : DABase
	{
		/// <summary>
		/// SID is produced by NEXTVAL inside the statement itself, so Add binds no SID and the
		/// caller never learns the new key.
		/// </summary>
		private const string ADD_TMlService = @"insert into T_ML_SERVICE  (SID,NAME,PSID,PUBLISH_DATE,KEY_WORD,TYPE,PROFESSIONAL_TYPE,PRINCIPAL_ORG,PRINCIPAL,PHONE,EMAIL,LANGUAGE,CHARSET,LIMIT,SECURITY_LEVEL,UPDATE_RATE,URL,DIR_TYPE,MEMO) values (SEQ_T_ML_SERVICE.NEXTVAL,@NAME,@PSID,@PublishDate,@KeyWord,@TYPE,@ProfessionalType,@PrincipalOrg,@PRINCIPAL,@PHONE,@EMAIL,@LANGUAGE,@CHARSET,@LIMIT,@SecurityLevel,@UpdateRate,@URL,@DIR_TYPE,@MEMO)";

		private const string UPDATE_TMlService = @"update T_ML_SERVICE  set   NAME=@NAME, PSID=@PSID, PUBLISH_DATE=@PublishDate, 
                    KEY_WORD=@KeyWord, TYPE=@TYPE, PROFESSIONAL_TYPE=@ProfessionalType, PRINCIPAL_ORG=@PrincipalOrg, 
                    PRINCIPAL=@PRINCIPAL, PHONE=@PHONE, EMAIL=@EMAIL, LANGUAGE=@LANGUAGE, CHARSET=@CHARSET, LIMIT=@LIMIT, 
                    SECURITY_LEVEL=@SecurityLevel, UPDATE_RATE=@UpdateRate, URL=@URL,DIR_TYPE=@DIR_TYPE,MEMO=@MEMO  WHERE SID=@sid";

		private const string DELETE_TMlService = @"delete from  T_ML_SERVICE  where SID=@sid";


		/// <summary>
		/// Returns the affected-row count from ExecuteNonQuery, not the generated SID.
		/// </summary>
		public int  Add(MLService _param)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("NAME",_param.NAME ,DbType.AnsiString );
			Parameters.Add("PSID",_param.PSID ,DbType.VarNumeric );
			Parameters.Add("PublishDate",_param.PublishDate ,DbType.DateTime );
			Parameters.Add("KeyWord",_param.KeyWord ,DbType.AnsiString );
			Parameters.Add("TYPE",_param.TYPE ,DbType.AnsiString );
			Parameters.Add("ProfessionalType",_param.ProfessionalType ,DbType.AnsiString );
			Parameters.Add("PrincipalOrg",_param.PrincipalOrg ,DbType.AnsiString );
			Parameters.Add("PRINCIPAL",_param.PRINCIPAL ,DbType.AnsiString );
			Parameters.Add("PHONE",_param.PHONE ,DbType.AnsiString );
			Parameters.Add("EMAIL",_param.EMAIL ,DbType.AnsiString );
			Parameters.Add("LANGUAGE",_param.LANGUAGE ,DbType.AnsiString );
			Parameters.Add("CHARSET",_param.CHARSET ,DbType.AnsiString );
			Parameters.Add("LIMIT",_param.LIMIT ,DbType.AnsiString );
			Parameters.Add("SecurityLevel",_param.SecurityLevel ,DbType.AnsiString );
			Parameters.Add("UpdateRate",_param.UpdateRate ,DbType.AnsiString );
			Parameters.Add("URL",_param.URL ,DbType.AnsiString );
			Parameters.Add("DIR_TYPE",_param.DirType ,DbType.AnsiString );
			Parameters.Add("MEMO",_param.Memo ,DbType.AnsiString );
			return dal.ExecuteNonQuery(ADD_TMlService, Parameters );
		}
	
		/// <summary>
		/// Every listed column is overwritten from the model, so any field left unset on _param is
		/// written as whatever value it holds. The result is 0 when no row has that SID.
		/// </summary>
		public int Update(MLService _param)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("SID",_param.SID ,DbType.VarNumeric );
			Parameters.Add("NAME",_param.NAME ,DbType.AnsiString );
			Parameters.Add("PSID",_param.PSID ,DbType.VarNumeric );
			Parameters.Add("PublishDate",_param.PublishDate ,DbType.DateTime );
			Parameters.Add("KeyWord",_param.KeyWord ,DbType.AnsiString );
			Parameters.Add("TYPE",_param.TYPE ,DbType.AnsiString );
			Parameters.Add("ProfessionalType",_param.ProfessionalType ,DbType.AnsiString );
			Parameters.Add("PrincipalOrg",_param.PrincipalOrg ,DbType.AnsiString );
			Parameters.Add("PRINCIPAL",_param.PRINCIPAL ,DbType.AnsiString );
			Parameters.Add("PHONE",_param.PHONE ,DbType.AnsiString );
			Parameters.Add("EMAIL",_param.EMAIL ,DbType.AnsiString );
			Parameters.Add("LANGUAGE",_param.LANGUAGE ,DbType.AnsiString );
			Parameters.Add("CHARSET",_param.CHARSET ,DbType.AnsiString );
			Parameters.Add("LIMIT",_param.LIMIT ,DbType.AnsiString );
			Parameters.Add("SecurityLevel",_param.SecurityLevel ,DbType.AnsiString );
			Parameters.Add("UpdateRate",_param.UpdateRate ,DbType.AnsiString );
			Parameters.Add("URL",_param.URL ,DbType.AnsiString );
			Parameters.Add("DIR_TYPE",_param.DirType ,DbType.AnsiString );
			Parameters.Add("MEMO",_param.Memo ,DbType.AnsiString );
			return dal.ExecuteNonQuery(UPDATE_TMlService, Parameters );
		}

		/// <summary>
		/// Returns the number of rows removed, which is 0 when the SID does not exist.
		/// </summary>
		public int Delete(decimal sid)
		{
			HFFramework.Data.QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("sid",sid ,DbType.Decimal );
			return  dal.ExecuteNonQuery(DELETE_TMlService, Parameters);
		}

		/// <summary>
		/// 根据文件的类型(0,1,2,3)0=一般工作,暂不使用,1=发布文件,2=供参考文件,3=数据
		/// 相应的前台标签(FBWJ,GCWJ,SJ,YBWJ)
		/// </summary>
		/// <param name="type">文件的类型(0,1,2,3)</param>
		/// <returns>数据</returns>
		public DataSet GetDirServiceByType(string type)
		{
			// This is an exact match on DIR_TYPE using the codes listed in the summary above. An
			// unknown code gives an empty table rather than null.
			QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("type",type,DbType.AnsiString);
			return dal.ExecuteDataset("select * from T_ML_SERVICE where dir_type=@type",Parameters);
		}

		/// <summary>
		/// 根据查询的关键字和查询的列类型查询相关的数据
		/// </summary>
		/// <param name="keyword">关键字</param>
		/// <param name="feild">数据的列</param>
		/// <returns>数据</returns>
		public DataSet SearchDirService(string keyword,string feild)
		{
			// A column name cannot be bound as a parameter, so it is concatenated into the SQL.
			// The pattern admits only an identifier of letters, digits and underscores that does
			// not start with a digit. Anything else, including null, returns null instead of a
			// DataSet.
			if (feild == null || !Regex.IsMatch(feild, @"^[A-Za-z_][A-Za-z0-9_]*$"))
				return null;
			QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("keyword",keyword,DbType.AnsiString);
			// The keyword is bound and wrapped with Oracle's || concatenation to form a substring
			// match. For keyword "road" the condition becomes column like '%road%'.
			return dal.ExecuteDataset("select * from T_ML_SERVICE where " + feild + " like '%' || @keyword || '%'",Parameters);
		}

		/// <summary>
		/// 根据id获得文件信息
		/// </summary>
		/// <param name="sid">文件的id</param>
		/// <returns>文件目录单条记录</returns>
		public DataSet GetDirServiceBySid(decimal sid)
		{
			// The whole DataSet is returned rather than a row, so callers must check for an empty
			// table themselves.
			QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("sid",sid,DbType.Decimal);
			return dal.ExecuteDataset("select * from T_ML_SERVICE where sid=@sid",Parameters);
		}
		/// <summary>
		/// 获取对应行数的项目
		/// </summary>
		/// <param name="rownum">行数</param>
		/// <returns>获取的项目</returns>
		public DataSet DirTopService(int rownum)
		{
			QueryParameterCollection Parameters = new QueryParameterCollection();
			Parameters.Add("rownum",rownum,DbType.Int32);
			// Oracle assigns ROWNUM before ORDER BY within a single query, so the sort runs in the
			// inner query and the outer filter keeps the first rownum rows, the newest by
			// publish_date. A value of 5 returns at most 5 rows, and 0 or less returns none.
			return dal.ExecuteDataset("select * from (select * from T_ML_SERVICE order by publish_date desc) where rownum<=@rownum",Parameters);
		}
	}
}
