/*
 * Keyword search over several data sources. SearchEquipment, SearchProject, SearchResult,
 * SearchHuman and SearchTeckdata each split the input into terms, run one SearchFrom6DB query per
 * term, and merge the per-term DataSets into one. Terms therefore act as alternatives: a row found
 * by any term ends up in the result. Two further methods read equipment lists straight from
 * EquipmentDA without splitting anything.
 */
using System;
using PELVETRO.DAL.web.Search;
using PELVETRO.DAL.TeckBasic;
using System.Data;
namespace PELVETRO.BLL.web.Search
{
	/// <summary>
	/// SearchFrom6DB 的摘要说明。
	/// </summary>
	public class SearchFrom6DBBL
	{
		
		//根据关键字搜索相关的仪器设备
		//返回所有符合条件的结果，先搜索项目的实施单位名称，再搜索项目的名称，最后项目的实施人
		public DataSet SearchEquipment(string keywords) 
		{
			// Only this search returns null for a null input. The other four call Replace on
			// keywords directly, so a null there throws NullReferenceException.
			if(keywords==null)
			{
				return null;
			}
			//目前假定所有的表示多个关键字并列关系的符号都为空格
			keywords=keywords.Replace(' ','+');

			// Spaces are turned into '+' so that both act as separators. For example, "laser
			// cutter+lens" becomes "laser++cutter+lens" and splits into "laser", "", "cutter",
			// "lens".
			string[] keywordArray=keywords.Split('+');  //将关键字按空格分割

			DataSet ds=null;
			
			//调用数据访问器开始获得相应的数据
			SearchFrom6DB SearchFrom6DBDAOBJ=new SearchFrom6DB();

			foreach(string stemp in keywordArray) //根据每一个关键字进行查询，将查询的结构存储在data set中
			{
				// Empty pieces from doubled, leading or trailing separators are skipped, so the
				// example above runs three queries. If every piece is empty, as for "" or "   ",
				// ds stays null and null is returned.
				if(stemp.Length<1)
				{
					continue;
				}
				DataSet dsTemp=SearchFrom6DBDAOBJ.SearchEquipment(stemp);
				if(ds!=null)
				{
					// DataSet.Merge adds each later term's rows into the first term's DataSet.
					// Where a table has a primary key, a row found by several terms is merged onto
					// the existing row instead of being added again.
					ds.Merge(dsTemp);
				}
				else
				{
					ds=dsTemp;
				}				
			}			
			return ds;
		}
		
		//获得共享最好的仪器前N位
		public DataSet GetTopShareEuipment(int topNumber)
		{          
			EquipmentDA _EquipmentDA = new EquipmentDA();
			// topNumber is forwarded unchanged as the count limit.
			return _EquipmentDA.GetTopShareEuipment(topNumber);
		}
		
		public DataSet GetHasPictureEQU()
		{
			EquipmentDA _EquipmentDA = new EquipmentDA();
			return _EquipmentDA.GetHasPictureEQU();
		}





		
		//根据关键字搜索相关的项目
		//返回所有符合条件的结果，先搜索项目的实施单位名称，再搜索项目的名称，最后项目的实施人
		public DataSet SearchProject(string keywords) 
		{
			//目前假定所有的表示多个关键字并列关系的符号都为空格
			keywords=keywords.Replace(' ','+');

			string[] keywordArray=keywords.Split('+');  //将关键字按空格分割

			DataSet ds=null;
			
			//调用数据访问器开始获得相应的数据
			SearchFrom6DB SearchFrom6DBDAOBJ=new SearchFrom6DB();

			foreach(string stemp in keywordArray) //根据每一个关键字进行查询，将查询的结构存储在data set中
			{
				if(stemp.Length<1)
				{
					continue;
				}
				// Same split, skip-empty and merge steps as SearchEquipment, but each term goes to
				// SearchProject.
				DataSet dsTemp=SearchFrom6DBDAOBJ.SearchProject(stemp);
				if(ds!=null)
				{
					ds.Merge(dsTemp);
				}
				else
				{
					ds=dsTemp;
				}
				
			}			
			return ds;
		}
		
		//根据关键字搜索相关的项目
		//返回所有符合条件的结果，先搜索项目的实施单位名称，再搜索项目的名称，最后项目的实施人
		public DataSet SearchResult(string keywords) 
		{
			//目前假定所有的表示多个关键字并列关系的符号都为空格
			keywords=keywords.Replace(' ','+');

			string[] keywordArray=keywords.Split('+');  //将关键字按空格分割

			DataSet ds=null;
			
			//调用数据访问器开始获得相应的数据
			SearchFrom6DB SearchFrom6DBDAOBJ=new SearchFrom6DB();

			foreach(string stemp in keywordArray) //根据每一个关键字进行查询，将查询的结构存储在data set中
			{
				if(stemp.Length<1)
				{
					continue;
				}
				// Same per-term loop, querying SearchResult; all-empty input again leaves ds null.
				DataSet dsTemp=SearchFrom6DBDAOBJ.SearchResult(stemp);
				if(ds!=null)
				{
					ds.Merge(dsTemp);
				}
				else
				{
					ds=dsTemp;
				}				
			}			
			return ds;
		}

        /// <summary>
        /// 根据关键词模糊检索专家
        /// </summary>
        /// <param name="keywords">   搜索关键词  </param>
        public DataSet SearchHuman(string keywords)
        {
            //目前假定所有的表示多个关键字并列关系的符号都为空格
            keywords = keywords.Replace(' ', '+');

            string[] keywordArray = keywords.Split('+');  //将关键字按空格分割

            DataSet ds = null;

            //调用数据访问器开始获得相应的数据
            SearchFrom6DB SearchFrom6DBDAOBJ = new SearchFrom6DB();

            foreach (string stemp in keywordArray) //根据每一个关键字进行查询，将查询的结构存储在data set中
            {
                if (stemp.Length < 1)
                {
                    continue;
                }
                // Same per-term loop, querying SearchHuman, so experts matching any one term are
                // included.
                DataSet dsTemp = SearchFrom6DBDAOBJ.SearchHuman(stemp);
                if (ds != null)
                {
                    ds.Merge(dsTemp);
                }
                else
                {
                    ds = dsTemp;
                }
            }
            return ds;
        }
		
		
		
		
		
		
		
		//根据关键字搜索相关的技术基础数据
		//返回所有符合条件的结果，先搜索项目的实施单位名称，再搜索项目的名称，最后项目的实施人
		public DataSet SearchTeckdata(string keywords) 
		{
			//目前假定所有的表示多个关键字并列关系的符号都为空格
			keywords=keywords.Replace(' ','+');

			string[] keywordArray=keywords.Split('+');  //将关键字按空格分割

			DataSet ds=null;
			
			//调用数据访问器开始获得相应的数据
			SearchFrom6DB SearchFrom6DBDAOBJ=new SearchFrom6DB();

			foreach(string stemp in keywordArray) //根据每一个关键字进行查询，将查询的结构存储在data set中
			{
				if(stemp.Length<1)
				{
					continue;
				}
				// Same per-term loop, querying SearchTeckdata; the first non-empty term's DataSet
				// becomes the one that later terms merge into.
				DataSet dsTemp=SearchFrom6DBDAOBJ.SearchTeckdata(stemp);
				if(ds!=null)
				{
					ds.Merge(dsTemp);
				}
				else
				{
					ds=dsTemp;
				}				
			}			
			return ds;
		}
		
		
			
			
	}
}
