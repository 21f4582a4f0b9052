/*
 * Adds, removes and lists the members of a project's group in T_IDE_PEOPLE, where a member is
 * identified by the pair of project ID and name.
 */
using System.Data;
using PELVETRO.Model.Proj;
using DAL;
using HFFramework.Data;
namespace PELVETRO.DAL.Proj
{
    public class App_PeopleDA:DABase
    {
        //添加组成员
        private const string instr = "insert into T_IDE_PEOPLE(PROJECT_ID,NAME,UNIT,DUTY) values(@PROJECT_ID,@NAME,@UNIT,@DUTY)";
        //添加组成员(更新)
        private const string upstr = "update T_IDE_PEOPLE set PROJECT_ID=@PROJECT_ID,NAME=@NAME,UNIT=@UNIT,DUTY=@DUTY where PROJECT_ID=@PROJECT_ID  and NAME=@NAME";
        /// <summary>
        /// Matches on project and name together, so every row sharing both values is removed in one
        /// call.
        /// </summary>
        private const string delstr = "delete from T_IDE_PEOPLE where PROJECT_ID=@PROJECT_ID and NAME=@NAME";
        private const string selstr = "select * from T_IDE_PEOPLE where PROJECT_ID=@PROJECT_ID";
        //添加组成员
        public int add(int PROJECT_ID, string NAME, string UNIT, string DUTY)
        {
            QueryParameterCollection param=new QueryParameterCollection();
            param.Add("PROJECT_ID",PROJECT_ID,System.Data.DbType.VarNumeric);
            param.Add("NAME",NAME,System.Data.DbType.AnsiString);
            param.Add("UNIT",UNIT,System.Data.DbType.AnsiString);
            param.Add("DUTY",DUTY,System.Data.DbType.AnsiString);
            // Returns the value of ExecuteNonQuery; no existence check is made, so adding the same
            // name twice inserts a second row unless the table itself refuses it.
            return dal.ExecuteNonQuery(instr,param);
        }
        //删除评审专家
        public int delsub(int PROJECT_ID,string NAME)
        {
            QueryParameterCollection param=new QueryParameterCollection();
            param.Add("PROJECT_ID",PROJECT_ID,System.Data.DbType.VarNumeric);
            param.Add("NAME",NAME,System.Data.DbType.AnsiString);
            return dal.ExecuteNonQuery(delstr, param);
        }
        //查找评审专家
        public DataSet selsub(int PROJECT_ID)
        {
            // The integer project ID is concatenated into the statement text, and the dataset is
            // returned as it comes back from dal, null included.
            DataSet ds = dal.ExecuteDataset("select * from T_IDE_PEOPLE where PROJECT_ID="+PROJECT_ID);
            if (ds != null)
                return ds;
            return null;
        }
    }
}
