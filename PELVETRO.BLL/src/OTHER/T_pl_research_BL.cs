/*
 * Thin pass-through to T_pl_research_DA. Every method builds a new data-access object and returns
 * its result unchanged, so the queries and any checks happen in the data layer.
 */
using System.Data;
using PELVETRO.Model.OTHER;
using PELVETRO.DAL.OTHER;

namespace PELVETRO.BLL.OTHER
{
    public class T_pl_research_BL
    {


        public DataSet get_all(int id)
        {
            T_pl_research_DA dl = new T_pl_research_DA();
            return dl.get_all(id);
        }
        public int Add(T_pl_research _param)
        {
            T_pl_research_DA dl = new T_pl_research_DA();
            return dl.Add(_param);
        }

        public int Update(T_pl_research _param)
        {
            T_pl_research_DA dl = new T_pl_research_DA();
            return dl.Update(_param);
        }

        public int Delete(int ID)
        {
            T_pl_research_DA dl = new T_pl_research_DA();
            return dl.Delete(ID);
        }

        /// <summary>
        /// The two GETALL overloads are picked by argument type at compile time. An id held in a
        /// string goes to the string overload, not this one.
        /// </summary>
        public DataSet GETALL(int ID)
        {
            T_pl_research_DA dl = new T_pl_research_DA();
            return dl.GETALL(ID);
        }


        public DataSet GETALL(string str1)
        {
            T_pl_research_DA dl = new T_pl_research_DA();
            return dl.GETALL(str1);

        }
        /// <summary>
        /// Passes record_id through unchanged; the data layer decides what GETALL_unit returns.
        /// </summary>
        public DataSet GETALL_unit(int record_id)
        {
            T_pl_research_DA dl = new T_pl_research_DA();
            return dl.GETALL_unit(record_id);
        }
    }
}
