using System.Data;
using System.IO;
using PELVETRO.Model.TeckBasic;
using PELVETRO.DAL.TeckBasic;

namespace PELVETRO.BLL.TeckBasic
{
    /// <summary>
    /// Large shared scientific equipment, plus its sharing, reviews, experts and subscriptions.
    /// </summary>
    public class EquipmentBL
    {
        /// <summary>
        /// 增加大型共用科学仪器设备 
        /// </summary>
        /// <param name="equ"></param>
        /// <returns></returns>
        public int Add(Equipment equ)
        {
            return new EquipmentDA().Add(equ);
        }

        /// <summary>
        /// 删除大型共用科学仪器设备
        /// </summary>
        ///  <param name="sid">sid</param>
        ///   <param name="picDIR">物理路径</param>
        /// <returns></returns>
        public int Delete(int sid, string picDIR)
        {
            // Stays 0 when no equipment has this sid, so nothing is deleted and the caller gets 0.
            int re = 0;
            EquipmentDA da = new EquipmentDA();
            Equipment equip = (Equipment)da.GetEquipmentBySID(sid);
            if (equip != null)
            {
                try
                {//修改文件只读属性
                    // Plain string concatenation, so picDIR must end with a path separator.
                    File.SetAttributes(picDIR + equip.AddressOfPicture, FileAttributes.Normal);
                    File.Delete(picDIR + equip.AddressOfPicture);
                }
                catch { }
                re = da.Delete(sid);
            }
            return re;
        }

        /// <summary>
        /// 获取待审核的大型共用科学仪器设备
        /// </summary>
        /// <param name="org_sid">单位标识</param>
        /// <returns></returns>
        public DataSet GetEquipmentForApprove(decimal org_sid)
        {
            return new EquipmentDA().GetEquipmentForApprove(org_sid);
        }


        /// <summary>
        /// 审核大型共用科学仪器设备
        /// </summary>
        /// <param name="sid">设备标识</param>
        /// <param name="flag">状态标志</param>
        /// <returns></returns>
        public int UpdateApproveFlag(decimal sid, string flag)
        {
            return new EquipmentDA().UpdateApproveFlag(sid, flag);
        }

        /// <summary>
        /// 获取当前用户提交的大型共用设备(包括审核与未审核)
        /// </summary>
        /// <param name="userid">用户标识</param>
        /// <returns></returns>
        public DataSet GetMyEquipment(string userid)
        {
            return new EquipmentDA().GetMyEquipment(userid);
        }

        public DataSet SearchMyOrgEquipment(decimal org_sid, string field, string keyWord)
        {
            try
            {
                return new EquipmentDA().SearchMyOrgEquipment(org_sid, field, keyWord);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 添加共享大型共用设备
        /// </summary>
        /// <param name="equ">共享设备对象</param>
        /// <returns></returns>
        public int ShareEquipment(EquipmentShared equ)
        {
            return new EquipmentSharedDA().Add(equ);
        }
        /// <summary>
        /// 删除共享信息
        /// </summary>
        /// <param name="sid">共享设备ID</param>
        /// <returns></returns>
        public int DeleteSharedEquipment(int sid)
        {
            return new EquipmentSharedDA().Delete(sid);
        }
        /// <summary>
        /// 获取已公布的大型共用设备
        /// </summary>
        /// <returns></returns>
        public DataSet GetPublicSharedEquipment()
        {
            return new EquipmentDA().GetPublicSharedEquipment();
        }

        /// <summary>
        /// where is handed to the data layer as given.
        /// </summary>
        public DataSet SearchPublicSharedEquipment(string where)
        {
            return new EquipmentDA().SearchPublicSharedEquipment(where);
        }

        /// <summary>
        /// 获取共享仪器设备
        /// </summary>
        /// <param name="num">前N个</param>
        /// <returns></returns>
        public DataSet GetTopShareEuipment(int num)
        {
            return new EquipmentDA().GetTopShareEuipment(num);
        }
        /// <summary>
        /// 获取所有共享仪器设备
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllShareEuipment()
        {
            return new EquipmentDA().GetAllShareEuipment();
        }

        /// <summary>
        /// 获取重点单位下技术委员会成员单位共享的仪器设备
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllShareEuipment(decimal orgid)
        {
            return new EquipmentDA().GetAllShareEuipment(orgid);
        }

        /// <summary>
        /// 获取共享单位
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllShareEuipmentOrg()
        {
            return new EquipmentDA().GetAllShareEuipmentOrg();
        }

        /// <summary>
        /// 获取新增共享仪器设备
        /// </summary>
        /// <param name="num">前N个</param>
        /// <returns></returns>
        public DataSet GetNewShareEuipment(int num)
        {
            return new EquipmentDA().GetNewShareEuipment(num);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Update(Equipment _param)
        {
            return new EquipmentDA().Update(_param);
        }
        /// <summary>
        /// 获取共享设备信息
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public Equipment GetEquipmentBySID(decimal sid)
        {

            return new EquipmentDA().GetEquipmentBySID(sid);

        }

        /// <summary>
        /// 更改点击率
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public int UpdateHitRate(decimal sid)
        {
            return new EquipmentDA().UpdateHitRate(sid);
        }
        /// <summary>
        /// 共享所有仪器设备
        /// </summary>
        /// <returns></returns>
        public int ShareAllEqu()
        {
            return new EquipmentDA().ShareAllEqu();
        }

        /// <summary>
        /// 保存订阅信息
        /// </summary>
        /// <param name="sub"></param>
        /// <returns></returns>
        public int AddEquSubscribe(EquSubscribe sub)
        {
            try
            {
                return new EquSubscribeDA().Add(sub);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 获取已审核通过的大型共用设备评议专家
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllEquExpertApproved()
        {
            try
            {
                return new EquExpertDA().GetAllEquExpertApproved();
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 获取大型共用设备评议专家
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllEquExpert()
        {
            try
            {
                return new EquExpertDA().GetAllEquExpert();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 专家申请注册
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public int AddExpert(EquExpert p)
        {
            try
            {
                return new EquExpertDA().Add(p);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 修改专家状态
        /// </summary>
        /// <param name="sid">专家表ＳＩＤ</param>
        /// <param name="flag">状态</param>
        /// <returns></returns>
        public int UpdateExpertFlag(decimal sid, string flag)
        {
            try
            {
                return new EquExpertDA().UpdateExpertFlag(sid, flag);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 获取定制信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetNewEquSubscribe()
        {
            return new EquSubscribeDA().GetNew();
        }

        /// <summary>
        /// 删除定制信息
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public int DelSubscribe(int sid)
        {
            return new EquSubscribeDA().Delete(sid);
        }

        /// <summary>
        /// 获取定制信息
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public EquSubscribe GetSubscribe(int sid)
        {
            return new EquSubscribeDA().GetSubscribe(sid);
        }
        /// <summary>
        /// 更新定制信息状态
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="flag">1表示已处理，０表示未处理</param>
        /// <returns></returns>
        public int UpdateSubscribeFlag(int sid, string flag)
        {
            return new EquSubscribeDA().UpdateSubscribeFlag(sid, flag);
        }

        /// <summary>
        /// 查找定制
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataSet SearchSubscribe(string where)
        {
            return new EquSubscribeDA().SearchSubscribe(where);
        }
        /// <summary>
        /// 获取设备系统信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetSysBySID(decimal sid)
        {
            return new EquipmentDA().GetSysBySID(sid);
        }
        /// <summary>
        /// 获取设备系统所属分支信息
        /// </summary>
        /// <param name="sid">设备系统层级父类ID</param>
        /// <returns></returns>
        public DataSet GetSyssBySID(decimal sid)
        {
            return new EquipmentDA().GetSyssBySID(sid);
        }
        /// <summary>
        /// 获取设备系统信息
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public DataSet GetSyxtBySID(decimal sid)
        {
            return new EquipmentDA().GetSyxtBySID(sid);
        }

        /// <summary>
        /// 获取大型设备评价信息
        /// </summary>
        /// <param name="equ_sid"></param>
        /// <returns></returns>
        public DataSet GetEQUPingJia(decimal equ_sid)
        {
            return new EquipmentDA().GetEQUPingJia(equ_sid);
        }

        /// <summary>
        /// 大型设备评价
        /// </summary>
        public int AddPingJia(EquPingJia o)
        {
            return new EquipmentDA().AddPingJia(o);
        }

        /// <summary>
        /// 获取设备类别
        /// </summary>
        /// <returns></returns>
        public DataSet GetEquTypes()
        {
            return new EquipmentDA().GetEquTypes();
        }
        /// <summary>
        /// 获取指定类型的大型设备
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataSet GetEuipmentByType(string type)
        {
            return new EquipmentDA().GetEuipmentByType(type);
        }
        /// <summary>
        /// 获取共享前Ｎ个的设备
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public DataSet GetAllSharedCount(int num)
        {
            return new EquipmentDA().GetAllSharedCount(num);
        }
    }
}
