/*
 * Counts t_xm_project rows grouped by presiding unit and project category through the inherited
 * dal helper. The curr_ forms apply no year filter, and the others keep rows whose RECORD_DATE
 * year lies between begint and endint inclusive. The _lx forms keep only projects whose project_id
 * appears in t_xm_contract. The _fl forms narrow the count to one category and group by unit
 * alone, and tjsub_lx_fl picks among those four from its year and lx arguments.
 */
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.PERSON;
using DAL;

namespace PELVETRO.DAL.Proj
{
	/// <summary>
	/// xm_Statistics_DA 的摘要说明。
	/// 项目统计数据表，获取总的，当年的
	/// </summary>
	public class xm_Statistics_DA: DABase
	{
		#region Sql
		const string curr_tjsql="select presiding_unit,PROJECT_CATEGORY,count(project_name) from t_xm_project group by presiding_unit,PROJECT_CATEGORY";
		/// <summary>
		/// A project counts only if its project_id appears in t_xm_contract.
		/// </summary>
		const string curr_tjsql_lx="select presiding_unit,PROJECT_CATEGORY,count(project_name) from t_xm_project where(project_id in (select PROJECT_ID from t_xm_contract)) group by presiding_unit,PROJECT_CATEGORY";
		/// <summary>
		/// The year of RECORD_DATE becomes four-digit text and is compared with the parameters at
		/// both ends inclusive, so begint 2004 and endint 2005 keeps records from both years.
		/// </summary>
		const string tjsql="select presiding_unit,PROJECT_CATEGORY,count(project_name) from t_xm_project where to_char(RECORD_DATE,'yyyy')>=@begint and to_char(RECORD_DATE,'yyyy')<=@endint group by presiding_unit,PROJECT_CATEGORY";
		const string tjsql_lx="select presiding_unit,PROJECT_CATEGORY,count(project_name) from t_xm_project where to_char(RECORD_DATE,'yyyy')>=@begint and to_char(RECORD_DATE,'yyyy')<=@endint and (project_id in (select PROJECT_ID from t_xm_contract)) group by presiding_unit,PROJECT_CATEGORY";
		const string curr_tjsql_fl="select presiding_unit,count(project_name) from t_xm_project where PROJECT_CATEGORY=@category group by presiding_unit";
		const string tjsql_fl="select presiding_unit,count(project_name) from t_xm_project where PROJECT_CATEGORY=@category and to_char(RECORD_DATE,'yyyy')>=@begint and to_char(RECORD_DATE,'yyyy')<=@endint group by presiding_unit";
		const string curr_tjsql_lx_fl="select presiding_unit,count(project_name) from t_xm_project where PROJECT_CATEGORY=@category and (project_id in (select PROJECT_ID from t_xm_contract)) group by presiding_unit";
		const string tjsql_lx_fl="select presiding_unit,count(project_name) from t_xm_project where PROJECT_CATEGORY=@category and (project_id in (select PROJECT_ID from t_xm_contract)) and to_char(RECORD_DATE,'yyyy')>=@begint and to_char(RECORD_DATE,'yyyy')<=@endint group by presiding_unit";
		#endregion

		#region Functions

		/// <summary>
		/// 当年立项数总数按组织机构和项目类别统计
		/// </summary>
		/// <param name="orgsid">机构id，参数暂时无用</param>
		/// <returns>数据集</returns>
		public System.Data.DataSet curr_tjsub(int orgsid) 
		{
			// Returns the helper's DataSet as is, null when it gives none.
			System.Data.DataSet ds=dal.ExecuteDataset(curr_tjsql);
			if (ds !=null)
				return ds;
			else 
				return null;
		}

		/// <summary>
		/// 获取时间范围项目数总数按组织机构和项目类别统计
		/// </summary>
		/// <param name="begint">开始时间</param>
		/// <param name="endint">结束时间</param>
		/// <param name="orgsid">机构id</param>
		/// <returns></returns>
		public System.Data.DataSet tjsub(int begint, int endint, int orgsid) 
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			// Both years bind as numbers and are compared with the text year from RECORD_DATE.
			parameters.Add("begint",begint,DbType.VarNumeric);
			parameters.Add("endint",endint,DbType.VarNumeric);

			System.Data.DataSet ds=dal.ExecuteDataset(tjsql,parameters);
			if (ds !=null)
				return ds;
			else 
				return null;
		}
		/// <summary>
		/// 当年立项的且签定合同的按组织机构和项目类别统计
		/// </summary>
		/// <param name="orgsid">机构id，参数暂时无用</param>
		/// <returns>数据集</returns>
		public System.Data.DataSet curr_tjsub_lx(int orgsid) 
		{
			System.Data.DataSet ds=dal.ExecuteDataset(curr_tjsql_lx);
			if (ds !=null)
				return ds;
			else 
				return null;
		}

		/// <summary>
		/// 获取时间范围签定合同项目数总数按组织机构和项目类别统计
		/// </summary>
		/// <param name="begint">开始时间</param>
		/// <param name="endint">结束时间</param>
		/// <param name="orgsid">机构id</param>
		/// <returns></returns>
		public System.Data.DataSet tjsub_lx(int begint, int endint, int orgsid) 
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("begint",begint,DbType.VarNumeric);
			parameters.Add("endint",endint,DbType.VarNumeric);

			System.Data.DataSet ds=dal.ExecuteDataset(tjsql_lx,parameters);
			if (ds !=null)
				return ds;
			else 
				return null;
		}

		/// <summary>
		/// 获取某类项目统计
		/// </summary>
		/// <param name="begint">开始年份</param>
		/// <param name="endint">结束年份</param>
		/// <param name="orgsid">单位id</param>
		/// <param name="categroy">类别</param>
		/// <param name="lx">是否是立项且已经签定合同的</param>
		/// <returns></returns>
		public System.Data.DataSet tjsub_lx_fl(int begint,int endint,int orgsid,string categroy,string lx )
		{
			System.Data.DataSet ds=null;
			QueryParameterCollection parameters = new QueryParameterCollection();
			// The four tests cannot overlap, so at most one query runs. For example, 2006, 2006,
			// "no" runs curr_tjsql_fl with only @category bound.
			if(begint==2006&&endint==2006&&lx=="yes")
			{
				parameters.Add("category",categroy,DbType.AnsiString);
				
				ds=dal.ExecuteDataset(curr_tjsql_lx_fl,parameters);
			}
			if(begint==2006&&endint==2006&&lx=="no")
			{
				parameters.Add("category",categroy,DbType.AnsiString);
			
				ds=dal.ExecuteDataset(curr_tjsql_fl,parameters);
			}
			// Any other year pair uses the ranged queries, so 2005, 2006, "yes" runs tjsql_lx_fl
			// with begint, endint and category bound.
			if((begint!=2006||endint!=2006)&&lx=="yes")
			{
				parameters.Add("begint",begint,DbType.VarNumeric);
				parameters.Add("endint",endint,DbType.VarNumeric);
				parameters.Add("category",categroy,DbType.AnsiString);
			
				ds=dal.ExecuteDataset(tjsql_lx_fl,parameters);
			}
			if((begint!=2006||endint!=2006)&&lx=="no")
			{
				parameters.Add("begint",begint,DbType.VarNumeric);
				parameters.Add("endint",endint,DbType.VarNumeric);
				parameters.Add("category",categroy,DbType.AnsiString);
			
				ds=dal.ExecuteDataset(tjsql_fl,parameters);
			}
		
			// If lx is not exactly "yes" or "no" (the comparison is case-sensitive), no query runs
			// and null is returned.
			if (ds!=null)
				return ds;
			else 
				return null;
		}
		#endregion
	}
}
