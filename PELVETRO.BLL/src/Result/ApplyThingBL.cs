/*
 * Business-layer wrapper over ApplyThingDA for ApplyThing records: list, next key, add, fetch one,
 * update and delete. The static listing methods share the private applythings field. Each instance
 * method uses its own ApplyThingDA and returns its result unchanged.
 */
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;
using System.Data;
namespace PELVETRO.BLL.Result
{
    public class ApplyThingBL
    {
        //全部实体：
        private static DataSet applythings = null ;

        public static DataSet GetAllApplyThings()
        {
            return GETALLTCgApplyThings(false);
        }

        //全部列表实体：
        public static DataSet GETALLTCgApplyThings(bool reload)
        {
            // Uses applythings only when it is non-null and reload is false. Otherwise it returns
            // a fresh ApplyThingDA query result without storing it in the field.
            if (applythings == null || reload)
            {
                ApplyThingDA mydal = new ApplyThingDA();
                return mydal.GETALLTCgApplyThing();
            }
            return applythings;
        }


        //获取最大值ID：
        /// <summary>
        /// 获得最大数
        /// </summary>
        public int GetPK()
        {
            ApplyThingDA mydal = new ApplyThingDA();
            return (mydal.GetPK());
        }


        //新增：
        /// <summary>
        /// 增加记录
        /// </summary>
        public int Add(ApplyThing applything)
        {
            ApplyThingDA mydal = new ApplyThingDA();
            return (mydal.Add(applything));
        }

        //单个实体：
        public ApplyThing GetApplyThing(decimal SID)
        {
            ApplyThingDA mydal = new ApplyThingDA();
            return (mydal.GetApplyThing(SID));
        }

        //修改实体：
        public int UpdateApplyThing(ApplyThing applything)
        {
            ApplyThingDA mydal = new ApplyThingDA();
            return (mydal.Update(applything));
        }

        //删除：
        public int DeleteApplyThing(decimal SID)
        {
            ApplyThingDA mydal = new ApplyThingDA();
            // The decimal is turned into an int by formatting and parsing it. 7 becomes "7" and
            // then 7, but 7.5 (or 7.0 written with a scale, as "7.0") throws FormatException. A
            // value above int.MaxValue throws OverflowException.
            return (mydal.Delete(int.Parse(SID.ToString())));
        }
    }
}
