/*
 * Passes user subscription operations to SubCategoryDA, creating a new instance for each call.
 * AddUserSubCategory is the only method that builds data itself: it turns an array of category ids
 * into one SubCategory record each and sends each one to Add.
 */
using System;
using System.Data;
using PELVETRO.DAL.Manager;
using PELVETRO.Model.Manager;

namespace PELVETRO.BLL.Manager
{
    public class SubCategoryBL
    {
        //获取用户所订阅的类型
        public DataSet GetUserSubCategory(decimal user_sid)
        {
            SubCategoryDA s = new SubCategoryDA();
            return s.GetUserSubCategory(user_sid);
        }

        //删除某个用户所订阅的类型
        public int DeleteUserSubCategory(decimal user_sid)
        {
            return new SubCategoryDA().DeleteUserSubCategory(user_sid);
        }

        /// <summary>
        /// Returns the sum of the counts reported by each Add call. Three ids that each insert one
        /// row give 3, and an empty array makes no calls and returns 0.
        /// </summary>
        public int AddUserSubCategory(decimal user_sid, string[] category_sid, DateTime sDate, DateTime eDate)
        {
            SubCategoryDA s = new SubCategoryDA();
            int res = 0;
            SubCategory subCategory = null;
            foreach (string category in category_sid)
            {
                subCategory = new SubCategory();
                // Each entry must be a decimal string. A non-numeric entry throws FormatException
                // here, after all earlier entries in the array have already been passed to Add.
                subCategory.CategorySid = decimal.Parse(category);
                subCategory.UserSid = user_sid;
                subCategory.StartDate = sDate;
                subCategory.EndDate = eDate;
                // Every record built in this loop gets the same start date, end date and FLAG
                // value.
                subCategory.FLAG = "1";
                res = res + s.Add(subCategory);
            }

            return res;
        }

        //获取指定用户所订阅的资讯
        public DataSet GetArtical(decimal user_sid)
        {
            return new SubCategoryDA().GetArtical(user_sid);
        }

        //获取指定用户所订阅前10条资讯
        public DataSet GetArticalTop10(decimal user_sid)
        {
            return new SubCategoryDA().GetArticalTop10(user_sid);
        }

        //我的快讯全文搜索
        public DataSet SearchMyNews(decimal user_sid, string keyword)
        {
            return new SubCategoryDA().SearchMyNews(user_sid, keyword);
        }
    }
}
