/*
 * Holds a type key, a name and a sort position as serializable plain data, with each property
 * passing its field through unchanged.
 */
namespace PELVETRO.Model.Manager
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// [Serializable] lets formatter-based serialization copy the private fields, so renaming or
    /// retyping one changes the stored shape.
    /// </summary>
    [Serializable]
    public class DomainType
    {
        private string typeKey;
        private string typeName;
        /// <summary>
        /// SortId is decimal, so ordering by it is numeric: 2 comes before 10.
        /// </summary>
        private decimal sortId;

        public string TypeKey
        {
            get
            {
                return this.typeKey;
            }
            set
            {
                this.typeKey = value;
            }
        }

        public string TypeName
        {
            get
            {
                return this.typeName;
            }
            set
            {
                this.typeName = value;
            }
        }

        public decimal SortId
        {
            get
            {
                return this.sortId;
            }
            set
            {
                this.sortId = value;
            }
        }
    }
}
