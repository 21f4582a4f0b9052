/*
 * Business-layer facade over xm_projectDA for research project records. Every method creates a
 * fresh xm_projectDA and returns its result. The four static GetAllProjectinfo variants also store
 * their DataSet in the shared static Projectinfo field, so the latest list query from any caller
 * overwrites it. Single projects are read as a DataRow by id and written as xm_project models
 * through Add, Update, updateinfo and UpdatePacking, or through updatesingle and updatedouble with
 * zdm and zdz values. The remaining methods wrap listing, number lookups and the username lookup.
 */
using System.Data;
using PELVETRO.Model;
using PELVETRO.DAL;

namespace PELVETRO.BLL.Proj
{
    /// <summary>
    /// xm_projectBL 的摘要说明
    /// </summary>
    public class xm_projectBL
    {
        public int UPDATE_PROJECT_CURR(int projectid, string code, string unit, string headway)
        {
            PELVETRO.DAL.Proj.xm_projectDA projectDA = new PELVETRO.DAL.Proj.xm_projectDA();
            // The four values are forwarded in the same order, and the int result comes back
            // unchanged.
            return projectDA.UPDATE_PROJECT_CURR(projectid, code, unit, headway);
        }

        public DataSet GET_PROJECT_CURR_FIND(string findstr)
        {
            PELVETRO.DAL.Proj.xm_projectDA projectDA = new PELVETRO.DAL.Proj.xm_projectDA();
            // findstr is passed as is, with no trimming or escaping at this layer.
            return projectDA.GET_PROJECT_CURR_FIND(findstr);
        }

        public DataSet GET_PROJECT_CURR()
        {
            PELVETRO.DAL.Proj.xm_projectDA projectDA = new PELVETRO.DAL.Proj.xm_projectDA();
            return projectDA.GET_PROJECT_CURR();
        }

        public int updatedouble(string idstr, string zdm,string zdz)
        {
            PELVETRO.DAL.Proj.xm_projectDA projectDA = new PELVETRO.DAL.Proj.xm_projectDA();
            // Takes an id string rather than the int id that updatesingle takes, and passes zdm
            // and zdz through in the same order.
            return projectDA.updatedouble(idstr, zdm, zdz);
        }
        /// <summary>
        /// 所有科研项目信息
        /// </summary>
        private static DataSet Projectinfo = null;

        /// <summary>
        /// 获取所有科研项目信息
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllProjectinfo(int userid)
        {
            PELVETRO.DAL.Proj.xm_projectDA Dt = new PELVETRO.DAL.Proj.xm_projectDA();
            // The result is stored in the static field before it is returned; because the field is
            // static, every caller in the process shares it, and it holds whichever of the four
            // list methods ran last.
            DataSet result = Dt.GETALLTXmProject(userid);
            Projectinfo = result;
            return result;
        }
        
        public static DataSet GetAllProjectinfo_unit_find(int userid, string str1)
        {
            PELVETRO.DAL.Proj.xm_projectDA Dt = new PELVETRO.DAL.Proj.xm_projectDA();
            // str1 is passed with userid to the _unit_find query, and the result replaces the
            // shared field.
            DataSet result = Dt.GETALLTXmProject_unit_find(userid, str1);
            Projectinfo = result;
            return result;
        }
        public static DataSet GetAllProjectinfo_unit(int userid)
        {
            PELVETRO.DAL.Proj.xm_projectDA Dt = new PELVETRO.DAL.Proj.xm_projectDA();
            // Same pattern as GetAllProjectinfo, using the _unit query.
            DataSet result = Dt.GETALLTXmProject_unit(userid);
            Projectinfo = result;
            return result;
        }
        public static DataSet GetAllProjectinfo_unit1(int userid)
        {
            PELVETRO.DAL.Proj.xm_projectDA Dt = new PELVETRO.DAL.Proj.xm_projectDA();
            // Same pattern again, using the _unit1 query.
            DataSet result = Dt.GETALLTXmProject_unit1(userid);
            Projectinfo = result;
            return result;
        }


        /// <summary>
        /// 获取单条科研项目
        /// </summary>
        /// <param name="proid">编号</param>
        /// <returns></returns>
        public static DataRow GetProjectinfo(int proid)
        {
            PELVETRO.DAL.Proj.xm_projectDA Dt = new PELVETRO.DAL.Proj.xm_projectDA();
            // Static like the list methods, but it leaves the shared field untouched and returns
            // one DataRow.
            return Dt.GETTXmProject(proid);
        }
        /// <summary>
        /// 删除单条信息
        /// </summary>
        /// <param name="proid"></param>
        /// <returns></returns>
        public int delete_xm(int proid)
        {
            PELVETRO.DAL.Proj.xm_projectDA projectinfo = new PELVETRO.DAL.Proj.xm_projectDA();
            // Returns the data layer's int result for the delete by proid.
            return projectinfo.Delete(proid);
        }

        /// <summary>
        /// 添加项目信息
        /// </summary>
        /// <param name="projectinfo"></param>
        /// <returns></returns>
        public int Add(PELVETRO.Model.Proj.xm_project projectinfo)
        {
            PELVETRO.DAL.Proj.xm_projectDA xm_projectinfo = new PELVETRO.DAL.Proj.xm_projectDA();
            return xm_projectinfo.Add(projectinfo);
        }
        /// <summary>
        /// 修改项目信息
        /// </summary>
        /// <param name="projectinfo"></param>
        /// <returns></returns>
        public int Update(PELVETRO.Model.Proj.xm_project projectinfo)
        {
            PELVETRO.DAL.Proj.xm_projectDA xm_projectinfo = new PELVETRO.DAL.Proj.xm_projectDA();
            return xm_projectinfo.Update(projectinfo);
        }
        /// <summary>
        /// 获取专家和单位编号
        /// </summary>
        /// <param name="dw"></param>
        /// <param name="typestr"></param>
        /// <returns></returns>
        public string GetxmbhBL(string dw, string typestr)
        {
            string xmbh;
            DAL.Proj.xm_projectDA dadw = new DAL.Proj.xm_projectDA();
            // dw and typestr are passed in that order, and the string is returned exactly as
            // produced.
            xmbh = dadw.Getxmbh(dw, typestr);
            return xmbh;
        }
        /// <summary>
        /// 获取前台最大编号
        /// </summary>
        /// <returns></returns>
        public int getProject_id()
        {
            int lastid;
            DAL.Proj.xm_projectDA daper = new DAL.Proj.xm_projectDA();
            // The int comes straight from the data layer, and a new query runs on every call.
            lastid = daper.getProject_id();
            return lastid;
        }
        /// <summary>
        /// 获取后台最大编号
        /// </summary>
        /// <returns></returns>
        public int getProject_curid()
        {
            int lastid;
            DAL.Proj.xm_projectDA daper = new DAL.Proj.xm_projectDA();
            // Calls a different data-layer method from getProject_id, and its value is returned
            // unchanged.
            lastid = daper.getProject_curid();
            return lastid;
        }
        public int updatesingle(int Project_id, string zdm, string zdz)
        {
            PELVETRO.DAL.Proj.xm_projectDA project = new PELVETRO.DAL.Proj.xm_projectDA();
            // Uses an int Project_id, unlike updatedouble, which takes an id string.
            int rtn = project.updatesingle(Project_id, zdm, zdz);
            return rtn;
        }

        public int updateinfo(PELVETRO.Model.Proj.xm_project projectinfo)
        {
            PELVETRO.DAL.Proj.xm_projectDA xm_projectinfo = new PELVETRO.DAL.Proj.xm_projectDA();
            // Calls Updateinfo rather than Update; both take the same model type, and which
            // columns each writes is set in the data layer.
            return xm_projectinfo.Updateinfo(projectinfo);
        }
        public int UpdatePacking(PELVETRO.Model.Proj.xm_project projectinfo)
        {
            PELVETRO.DAL.Proj.xm_projectDA xm_projectinfo = new PELVETRO.DAL.Proj.xm_projectDA();
            // A third update path for the same model, forwarding to UpdatePacking.
            return xm_projectinfo.UpdatePacking(projectinfo);
        }

        public DataSet GETALLExam(int psid, int lx)
        {
            DAL.Proj.xm_projectDA da = new DAL.Proj.xm_projectDA();
            // Here lx is an int, and psid and lx are forwarded in that order.
            return da.GETALLExam(psid, lx);
        }
        public DataSet GETALLSuccessExamlx(string unitname, int psid, string lx)
        {
            DAL.Proj.xm_projectDA da = new DAL.Proj.xm_projectDA();
            // Here lx is a string, unlike in GETALLExam and GETALLSuccessExam, and unitname is
            // added as the first argument.
            return da.GETALLSuccessExamlx(unitname,psid,lx);
        }

        /// <summary>
        /// 获取所有科研项目信息
        /// </summary>
        /// <param name="psid"></param>
        /// <param name="lx"></param>
        /// <returns></returns>
        public DataSet GETALLSuccessExam(int psid, int lx)
        {
            DAL.Proj.xm_projectDA da = new DAL.Proj.xm_projectDA();
            // Same parameters as GETALLExam, but it calls the data layer's GETALLSuccessExam
            // query.
            return da.GETALLSuccessExam(psid, lx);
        }

        
        public DataSet GETALL()
        {
            DAL.Proj.xm_projectDA da = new DAL.Proj.xm_projectDA();
            // Takes no arguments, so any filtering is done in the data layer.
            return da.GETALL();
        }
        public DataSet GETALLSuccessExamZJ() 
        {
            DAL.Proj.xm_projectDA da = new DAL.Proj.xm_projectDA();
            return da.GETALLSuccessExamZJ();
        }
        public string username(int bh)
        {
            DAL.Proj.xm_projectDA da = new DAL.Proj.xm_projectDA();
            // bh is an int key, and the string returned is exactly what the data layer gives.
            return da.username(bh);
        }

    }
}
