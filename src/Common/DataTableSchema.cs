using System;
using System.Data;
using System.Data.Linq;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace TaldaFen.Common
{
    /// <summary>
    /// 根据表结构/类返回
    /// </summary>
    public static class DataTableSchema
    {
        /// <summary>
        /// 获取指定类表的架构
        /// </summary>
        /// <param name="dataType">类型</param>
        /// <returns>数据表</returns>
        public static DataTable GetDataTableSchema(Type dataType)
        {
            if (dataType == null)
                throw new ArgumentNullException("dataType");

            // Create the table and locale
            var dataTable = new DataTable();
            // The invariant culture keeps parsing and sorting the same no matter which culture the
            // server runs under.
            dataTable.Locale = CultureInfo.InvariantCulture;

            // Get the type and properties of the type
            var properties = dataType.GetProperties();

            // Iterate each property and create a column in the table
            foreach (var property in properties)
            {                
                string propertyName=property.Name;
                // A property hidden with "new" shows up twice in GetProperties; this check keeps
                // the first one and avoids a duplicate-column exception.
                if (!dataTable.Columns.Contains(propertyName))
                {
                    // Every column is created as string, whatever type the property has.
                    dataTable.Columns.Add(propertyName);
                }                
            }

            return dataTable;
        }
        /// <summary>
        /// 获取表架构
        /// </summary>
        /// <param name="source"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static DataTable ToDataTable(this IQueryable source, DataContext db)
        {
            var dbCommand = db.GetCommand(source);
            // A connection the caller already opened is used as it is, but it is closed below in
            // every case.
            if (db.Connection.State == ConnectionState.Closed) db.Connection.Open();
            var dataTable = new DataTable();
            // Load reads the whole result set before the connection closes. If it throws, the
            // close call is skipped and the connection stays open.
            dataTable.Load(dbCommand.ExecuteReader());
            db.Connection.Close();
            return dataTable;
        }
    }
}
