/*
 * Business-layer wrapper for T_FRUIT records. Each call creates a fresh T_FRUIT_DA, forwards its
 * arguments unchanged and returns the DataSet or row count that call gives back. No state is kept
 * between calls.
 */
using System.Data;
using PELVETRO.Model.OTHER;
using PELVETRO.DAL.OTHER;
namespace PELVETRO.BLL.OTHER
{
    public class T_FRUIT_BL
    {

        /// <summary>
        /// 获得某一单的信息
        /// </summary>
        public DataSet get_all(int id)
        {
            T_FRUIT_DA mydal = new T_FRUIT_DA();
            return mydal.get_all(id);

        }

        /// <summary>
        /// 新增
        /// </summary>
        public int Add(T_FRUIT _param)
        {
            T_FRUIT_DA mydal = new T_FRUIT_DA();
            return (mydal.Add(_param));
        }

        /// <summary>
        /// 修改
        /// </summary>
        public int Update(T_FRUIT _param)
        {
            T_FRUIT_DA mydal = new T_FRUIT_DA();
            return (mydal.Update(_param));
        }

        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(int ID)
        {
            T_FRUIT_DA mydal = new T_FRUIT_DA();
            return (mydal.Delete(ID));
        }

        /// <summary>
        /// 根据record_id查表
        /// </summary>
        public DataSet GETALL(int ID)
        {
            T_FRUIT_DA mydal = new T_FRUIT_DA();
            return (mydal.GETALL(ID));
        }

        /// <summary>
        /// Overload of GETALL that takes a string. C# chooses the overload from the argument's
        /// compile-time type, so a numeric string such as "5" comes here, not to the int lookup.
        /// </summary>
        public DataSet GETALL(string str1)
        {
            T_FRUIT_DA mydal = new T_FRUIT_DA();
            return (mydal.GETALL(str1));
        }

        /// <summary>
        /// 根据record_id查表
        /// </summary>
        public DataSet GETALL_unit(int record_id)
        {
            // record_id is forwarded unchanged to T_FRUIT_DA.GETALL_unit. Despite the similar
            // name, this is a separate data-layer call from either GETALL overload.
            T_FRUIT_DA mydal = new T_FRUIT_DA();
            return (mydal.GETALL_unit(record_id));
        }
    }
}
