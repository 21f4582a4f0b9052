/*
 * Returns all types as a DataSet through a new MLTypeDA per call, holding no state between calls.
 */
using System.Data;
using PELVETRO.Common;
using PELVETRO.Model.Manager;
using PELVETRO.DAL.Manager;


namespace PELVETRO.BLL.Manager
{
    /// <summary>
    /// Read-only list of types.
    /// </summary>
    public class MLTypeBL
    {
        public DataSet GetAllTypes()
        {
            return new MLTypeDA().GetAllTypes();
        }

    }
}
