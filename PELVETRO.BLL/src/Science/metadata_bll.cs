/*
 * Business layer for metadata class records: each method makes a fresh metadata_dal and returns
 * its DataRow, DataSet or count. The reads cover lookups by SID or definition string, child lists
 * by parent id, and several name-keyed class lookups whose string arguments are passed through
 * unchanged. Inserts and updates take a metadata_mod, and deletes take an id.
 */
using System.Data;
using PELVETRO.DAL.Science;
using PELVETRO.Model.Science;

namespace PELVETRO.BLL.Science
{
    public class metadata_bll
    {
        public DataRow get_metadataclass(int SID)
        {
            metadata_dal dl = new metadata_dal();
            return dl.get_metadataclass(SID);
        }
        /// <summary>
        /// Calls metadata_dal.get_define, a method with a different name; check_define further down
        /// calls a separate check_define method.
        /// </summary>
        public DataRow get_define_meta(string define)
        {
            metadata_dal dl = new metadata_dal();
            return dl.get_define(define);
        }
        /// <summary>
        /// Takes the SID as a decimal directly, whereas delete below takes an int and casts it. The
        /// int-to-decimal cast is exact for every int value.
        /// </summary>
        public int deletemetadataclass(decimal SID)
        {
            metadata_dal dl = new metadata_dal();
            return dl.deletemetadataclass(SID);
        }
        public DataSet getmetadataclass(int pid)
        {
            metadata_dal dl = new metadata_dal();
            return dl.getmetadataclass(pid);

        }
        //处理初始名称
        public DataRow getstartclassname_row()
        {
            metadata_dal dl = new metadata_dal();
            return dl.getstartclassname_row();
        }
        public DataSet getstartclassname_set()
        {
            metadata_dal dl = new metadata_dal();
            return dl.getstartclassname_set();
        }
        public DataSet getfristclassname(string startname)
        {
            metadata_dal dl = new metadata_dal();
            return dl.getfristclassname(startname);
        }
        public DataRow getfristclassname_row(string startname)
        {
            metadata_dal dl = new metadata_dal();
            return dl.getfristclassname_row(startname);
        }
        public DataSet getsecondclassname(string pre_class_name)
        {
            metadata_dal dl = new metadata_dal();
            return dl.getsecondclassname(pre_class_name);
        }
        public int addmetadataclass(metadata_mod param)
        {
            metadata_dal dl = new metadata_dal();
            return dl.addmetadataclass(param);
        }
        public int update(metadata_mod param)
        {
            metadata_dal dl = new metadata_dal();
            return dl.update(param);
        }
        /// <summary>
        /// Takes no arguments, unlike getfristclassname and getsecondclassname, and calls
        /// frist_classname and second_classname on the data layer.
        /// </summary>
        public DataSet fristclassname()
        {
            metadata_dal dl = new metadata_dal();
            return dl.frist_classname();
        }
        public DataSet secondclassname()
        {
            metadata_dal dl = new metadata_dal();
            return dl.second_classname();
        }
        public DataRow thrid_classname(string name)
        {
            metadata_dal dl = new metadata_dal();
            return dl.thrid_classname(name);
        }
        /// <summary>
        /// Widens project_id to decimal before calling metadata_dal.delete.
        /// </summary>
        public int delete(int project_id)
        {
            metadata_dal dl = new metadata_dal();
            return dl.delete((decimal)project_id);
        }
        public DataRow check_define(string define)
        {
            metadata_dal dl = new metadata_dal();
            return dl.check_define(define);
        }
    }
}
