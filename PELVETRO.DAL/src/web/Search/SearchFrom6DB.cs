/*
 * Runs keyword searches over five tables with Oracle Text CONTAINS, one method per kind of record.
 * Each method binds the keyword as one parameter and returns the matching rows as a DataSet.
 * CONTAINS reads the keyword as a text query, so characters such as & or | act as query operators
 * instead of matching literally.
 */
using System.Data;
using System.Linq;
using HFFramework.Data;

namespace PELVETRO.DAL.web.Search
{
    public class SearchFrom6DB:global::DAL.DABase
    {
        /// <summary>
        /// 搜索设备信息
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public DataSet SearchEquipment(string keyword)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection();
            _pmc.Add("equ_name", keyword,DbType.AnsiString);
            // Joins each piece of equipment to its organization by converting unit_belong_to to a
            // number, and to its type name through t_sys_domain rows with type_key DM_SBLX. The
            // inner joins drop equipment that has no matching organization or type. A
            // unit_belong_to value that is not numeric makes to_number raise an error, and rownum
            // numbers rows in the order Oracle returns them.
            string sql = "select rownum row_number, a.*,b.name as equ_type_name,c.org_name from t_jc_equipment a,t_sys_domain b,t_sys_org c where to_number(a.unit_belong_to)=c.org_sid and contains(a.equ_name,@equ_name)>0 and a.equ_type = b.code and b.type_key='DM_SBLX'";
            DataSet dt = dal.ExecuteDataset(sql, _pmc);
            return dt;
        }
        /// <summary>
        /// 搜索项目
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public DataSet SearchProject(string keyword)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection();
            _pmc.Add("project_name", keyword, DbType.AnsiString);
            // CONTAINS returns a relevance score and > 0 keeps every matching row; the results are
            // not sorted by that score.
            string sql = "select * from t_xm_project  where contains(project_name,@project_name)>0";
            DataSet dt = dal.ExecuteDataset(sql, _pmc);
            return dt;
        }
        /// <summary>
        /// 搜索研究成果
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public DataSet SearchResult(string keyword)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection();
            _pmc.Add("name", keyword, DbType.AnsiString);
            // Matches only on the name column of t_cg_apply.
            string sql = "select * from t_cg_apply  t where contains( t.name, @name) > 0";
            DataSet dt = dal.ExecuteDataset(sql, _pmc);
            return dt;
        }
        /// <summary>
        /// 搜索学术资源
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public DataSet SearchHuman(string keyword)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection();
            _pmc.Add("username", keyword, DbType.AnsiString);
            // Searches the USERNAME column of t_rl_xxuserinfo.
            string sql = "select * from t_rl_xxuserinfo   t where contains( t.USERNAME, @USERNAME) > 0";
            DataSet dt = dal.ExecuteDataset(sql, _pmc);
            return dt;
        }
        /// <summary>
        /// 搜索科技资料
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public DataSet SearchTeckdata(string keyword)
        {
            QueryParameterCollection _pmc = new QueryParameterCollection();
            _pmc.Add("PROJECT_NAME", keyword, DbType.AnsiString);
            // Matches on PROJECT_NAME in SCIENCE_DATA, so a record is found by its project's name
            // and by no other field.
            string sql = "select * from SCIENCE_DATA   t where contains( t.PROJECT_NAME, @PROJECT_NAME) > 0";
            DataSet dt = dal.ExecuteDataset(sql, _pmc);
            return dt;
        }
    }
}
