/*
 * Maps table rows to DTO objects and back by reflection, matching each public property to a column
 * of the same name. Select builds the query text and hands the rows to FromTable, which fills one
 * new DTO per row. Insert and Update list every property in the same order and pass the values
 * from Values, so the @pN placeholders line up with their arguments. Delete removes a row by its
 * ID alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DataAccessServices;
using TVAMS.DataTranslationServices.DataTranslationObjects;

namespace TVAMS.DataTranslationServices.DT
{
    /// <summary>
    /// Reads and writes the rows of a table as DTOs: a DTO's properties are its table's columns.
    /// </summary>
    public class ObjectDT
    {
        /// <summary>
        /// The rows of the table that the clause (WHERE, ORDER BY ...) keeps, its values given as
        /// @p0, @p1, ...
        /// </summary>
        public static IList<ObjectDTO> Select(Type dtoType, string table, string clause, params object[] args)
        {
            // The table name and clause are joined straight into the SQL text, so only the values
            // in args are sent as parameters.
            return FromTable(dtoType, DBAccess.CreateInstance().GetTable("SELECT * FROM " + table + " " + clause, args));
        }

        public static IList<ObjectDTO> FromTable(Type dtoType, DataTable table)
        {
            IList<ObjectDTO> list = new List<ObjectDTO>();
            foreach (DataRow row in table.Rows)
            {
                // The DTO type needs a public parameterless constructor, which also sets the
                // defaults that skipped columns keep.
                ObjectDTO dto = (ObjectDTO)Activator.CreateInstance(dtoType);
                foreach (PropertyInfo p in dtoType.GetProperties())
                {
                    // A property with no matching column, or whose column is NULL, keeps its
                    // constructor value; a text field set to "" stays "".
                    if (table.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
                    {
                        object value = row[p.Name];
                        // Trailing spaces are cut from text values only, so "AB  " is stored on
                        // the DTO as "AB".
                        p.SetValue(dto, value is string ? ((string)value).TrimEnd() : value, null);
                    }
                }
                list.Add(dto);
            }
            return list;
        }

        public static void Insert(string table, ObjectDTO dto)
        {
            PropertyInfo[] props = dto.GetType().GetProperties();
            // With properties Code, Name: INSERT INTO T (Code, Name) VALUES (@p0, @p1).
            string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table, string.Join(", ", props.Select(p => p.Name)),
                string.Join(", ", props.Select((p, i) => "@p" + i)));
            DBAccess.CreateInstance().ExecuteNonQuery(sql, Values(dto, props));
        }

        public static void Update(string table, ObjectDTO dto)
        {
            PropertyInfo[] props = dto.GetType().GetProperties();
            // The ID parameter follows the SET values: with 3 properties, SET uses @p0..@p2 and
            // WHERE ID = @p3.
            string sql = string.Format("UPDATE {0} SET {1} WHERE ID = @p{2}", table, string.Join(", ", props.Select((p, i) => p.Name + " = @p" + i)),
                props.Length);
            // dto.ID is added last so it takes the placeholder numbered props.Length.
            DBAccess.CreateInstance().ExecuteNonQuery(sql, Values(dto, props).Concat(new object[] { dto.ID }).ToArray());
        }

        public static void Delete(string table, Guid id)
        {
            DBAccess.CreateInstance().ExecuteNonQuery("DELETE FROM " + table + " WHERE ID = @p0", id);
        }

        private static object[] Values(ObjectDTO dto, PropertyInfo[] props)
        {
            return props.Select(p =>
            {
                object value = p.GetValue(dto, null);
                // A property named like CustomerID holding Guid.Empty is sent as null; ID itself
                // and non-Guid values pass unchanged.
                return p.Name != "ID" && p.Name.EndsWith("ID") && Guid.Empty.Equals(value) ? null : value;
            }).ToArray();
        }
    }
}
