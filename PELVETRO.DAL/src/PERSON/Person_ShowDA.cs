/*
 * Runs two fixed reads on t_rl_xxuserinfo. show_person returns six columns for every row, and
 * get_person returns the same columns for one sid, with the column names aliased to display labels
 * that callers must use when reading them.
 */
using System.Data;
using HFFramework.Data;
using DAL;
using PELVETRO.Model.PERSON;

namespace PELVETRO.DAL.PERSON
{
    public class Person_ShowDA:DABase
    {
        #region sql
        private const string showperson = @"select sid,username,sex,origin,nation,technique_headship from t_rl_xxuserinfo";
        private const string showperson_id = @"select sid as 编号,username as 姓名,sex as 性别,origin as 籍贯,nation as 民族,technique_headship as 职称 from t_rl_xxuserinfo where sid=@sid";
     
        #endregion

        public DataSet show_person()
        {
            DataSet reval = null;
            reval = dal.ExecuteDataset(showperson);
            return reval;
        }

        public DataTable get_person(int sid)
        {
            QueryParameterCollection parameters =new QueryParameterCollection();
            parameters.Add("sid", sid, DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(showperson_id,parameters);
            DataTable reval = null;
            // Only the first table is returned. A null DataSet yields null, while an unknown sid
            // yields an empty table.
            if (ds != null)
                reval = ds.Tables[0];
            return reval;
        }


    }
}
