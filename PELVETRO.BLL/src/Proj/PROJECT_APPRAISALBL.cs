/*
 * Forwards queries, inserts, updates and deletes for project appraisal records to a new
 * PORJECT_APPRAISALDA on each call. Its DataSets and counts come back unchanged, so any validation
 * or error handling lies in that layer.
 */
using System.Data;
using PELVETRO.Model.Proj;
using PELVETRO.DAL.Proj;


namespace PELVETRO.BLL.Proj
{
	public class PROJECT_APPRAISALBL
	{
		#region 查询
		#region 获得答辩秘书的信息
		/// <summary>
		/// Same lookup as GET_TXM below, but keyed by project id instead of user id.
		/// </summary>
		public DataSet GET_TXM_PROID(int PROID)
		{
			PORJECT_APPRAISALDA _param = new PORJECT_APPRAISALDA();
			return  _param.GET_TXM_PROID(PROID);
		}
		#endregion
		#region 根据属性获得相应属性
		public DataSet Get_app(int appid)
		{
			PORJECT_APPRAISALDA _param = new PORJECT_APPRAISALDA();
			return _param.Get_app(appid);
		}
		#endregion
		#region 获得答辩秘书的信息
		public DataSet GET_TXM(int userid)
		{
			PORJECT_APPRAISALDA _param = new PORJECT_APPRAISALDA();
			return  _param.GET_TXM(userid);
		}
		#endregion
		#endregion
		#region 增删改
		#region 添加
		public int Add(PORJECT_APPRAISAL _param)
		{
			PORJECT_APPRAISALDA da = new PORJECT_APPRAISALDA();
			int rst = 0;
			rst		= da.Add(_param);
			return rst;
		}
		#endregion

		#region  修改
		public int Update(PORJECT_APPRAISAL _param)
		{
			PORJECT_APPRAISALDA da = new PORJECT_APPRAISALDA();
			int rst = 0;
			rst		= da.Update(_param);
			return rst;
		}
		#endregion

		#region  删除
		public int Delete(int AppraisalId)
		{
			PORJECT_APPRAISALDA da = new PORJECT_APPRAISALDA();
			int rst = 0;
			rst		= da.Delete(AppraisalId);
			return rst;
		}
		#endregion
		#endregion
		#region 添加方面信息stringss
		public DataSet GETALLPorjectAppraisal()
		{
			PORJECT_APPRAISALDA PORJECTAPPRAISAL =new PORJECT_APPRAISALDA();
			return(PORJECTAPPRAISAL.GETALLPorjectAppraisal());
		}
		#endregion
		#region 修改单个的内容
		/// <summary>
		/// Changes a single part of the appraisal identified by APPRAISAL_id, passing zdm and zdz
		/// on unchanged; any check on them is left to the data layer.
		/// </summary>
		public int updatesingle(int APPRAISAL_id,string zdm ,string zdz)
		{
			PORJECT_APPRAISALDA da = new PORJECT_APPRAISALDA();
			int rst=0;
			rst=da.updatesingle(APPRAISAL_id,zdm,zdz);
			return rst;

		}
		#endregion
	}
}
