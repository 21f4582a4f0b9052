/*
 * Thin pass-through to T_criterion_DA. Each method creates a new data-access object and returns
 * its result unchanged, so the class keeps no state and its methods can be called in any order.
 */
using System;
using PELVETRO.Model.OTHER;
using PELVETRO.DAL.OTHER;
using System.Data;

namespace PELVETRO.BLL.OTHER
{
    public class T_criterion_BL
    { 

        public DataSet get_all(int id)
        {
            T_criterion_DA dal = new T_criterion_DA();
            return dal.get_all(id);
        }

        /// <summary>
        /// 插入一条记录
        /// </summary>
        public int Add(T_criterion _param)
        {
            T_criterion_DA dal = new T_criterion_DA();
            return dal.Add(_param);

        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Update(T_criterion _param)
        {
            T_criterion_DA dal = new T_criterion_DA();
            return dal.Update(_param);

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public int Delete(Int32 ID)
        {
            T_criterion_DA dal = new T_criterion_DA();
            return dal.Delete(ID);

        }

        /// <summary>
        /// 按编号取得数据
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataSet GETALL(int ID)
        {
            T_criterion_DA dal = new T_criterion_DA();
            return dal.GETALL(ID);
        }

        /// <summary>
        /// Overload keyed by a string instead of an int id. The argument is handed to the data
        /// layer as it is, with no filtering in this class.
        /// </summary>
        public DataSet GETALL(string str1)
        {
            T_criterion_DA dal = new T_criterion_DA();
            return dal.GETALL(str1);

        }

        /// <summary>
        /// Looks up by record_id through the data layer's separate GETALL_unit query, not through
        /// GETALL.
        /// </summary>
        public DataSet GETALL_unit(int record_id)
        {
            T_criterion_DA dal = new T_criterion_DA();
            return dal.GETALL_unit(record_id);
        }
    }
}
