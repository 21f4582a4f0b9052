/*
 * Business-layer wrapper for LABORATORY_SYSTEM records that adds no logic of its own. Each method
 * creates a new LABORATORY_SYSTEM_DA, passes its arguments through unchanged and returns that
 * call's result as is. Nothing is checked, cached or shared between calls, so the methods can be
 * called in any order.
 */
using System.Data;
using PELVETRO.Model.OTHER;
using PELVETRO.DAL.OTHER;
namespace PELVETRO.BLL.OTHER
{
    public class LABORATORY_SYSTEM_BL
    {

        /// <summary>
        /// Passes id unchanged to LABORATORY_SYSTEM_DA.get_all. The data layer alone decides how
        /// this differs from GETALL, which also takes an int.
        /// </summary>
        public DataSet get_all(int id)
        {
            LABORATORY_SYSTEM_DA mydal = new LABORATORY_SYSTEM_DA();
            return mydal.get_all(id);
        }
        /// <summary>
        /// 新增
        /// </summary>
        public int Add(LABORATORY_SYSTEM _param)
        {
            LABORATORY_SYSTEM_DA mydal = new LABORATORY_SYSTEM_DA();
            return (mydal.Add(_param));
        }
        /// <summary>
        /// 修改
        /// </summary>
        public int Update(LABORATORY_SYSTEM _param)
        {
            LABORATORY_SYSTEM_DA mydal = new LABORATORY_SYSTEM_DA();
            return (mydal.Update(_param));
        }
        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(int SID)
        {
            LABORATORY_SYSTEM_DA mydal = new LABORATORY_SYSTEM_DA();
            return (mydal.Delete(SID));
        }
        /// <summary>
        /// 根据SID查表
        /// </summary>
        public DataSet GETALL(int SID)
        {
            LABORATORY_SYSTEM_DA mydal = new LABORATORY_SYSTEM_DA();
            return (mydal.GETALL(SID));
        }
        /// <summary>
        /// 设备检索
        /// </summary>
        public DataSet GETALL_unit(string str1)
        {
            // str1 reaches the data layer exactly as given. Null or empty text is not filtered
            // here.
            LABORATORY_SYSTEM_DA mydal = new LABORATORY_SYSTEM_DA();
            return (mydal.GETALL_unit(str1));
        }
        /// <summary>
        /// 管理员
        /// </summary>
        public DataSet get_all_manager()
        {
            // Takes no parameters; the returned DataSet is whatever the data layer's
            // get_all_manager selects.
            LABORATORY_SYSTEM_DA mydal = new LABORATORY_SYSTEM_DA();
            return (mydal.get_all_manager());
        }
    }
}
