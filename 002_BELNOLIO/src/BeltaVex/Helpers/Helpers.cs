/*
 * Maps ADK model types to SQL columns and back, by reflection over their ConnectedField,
 * AdminDBTableName and AdminDBName attributes, and builds project lookup entries from a model or a
 * data row. BuildReflectionTypes has to run first for a type: it fills the shared static cache,
 * keyed by each connected child type, with the table and column behind every attributed child
 * property. GetSQLFields then turns each of the type's connected properties into a select
 * expression aliased Table_FieldName. MapTableRowTo reads a result row back through the same alias
 * and converts the value to the property's type. Both skip, without error, any property whose
 * child type or coupling is not in the cache.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Attributes;
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Reflection;

namespace BeltaVex.Helpers
{
    /// <summary>
    /// Filled through one of the two CreateFrom overloads; Active is the inverse of the project's
    /// closed flag.
    /// </summary>
    public class ProjectLookupModel : IProjectCacheModel
    {
        public void CreateFrom(BELNOLIO.Adk.Models.Project model)
            {
            // A null project gives an empty Code and Text and Active false instead of throwing.
            if (model == null)
            {
                Code = string.Empty;
                Text = string.Empty;
                Active = false;
            }
            else
            {
                Code = model.Code;
                Text = model.Name;
                Active = !model.Closed;
            }

            }

        public void CreateFrom(DataRow r)
            {
            // A missing (DBNull) closed flag counts as open, so Active is true; only a non-null
            // value that converts to true makes it false.
            Active = !(r["AVSLUTATX"] != DBNull.Value && Convert.ToBoolean(r["AVSLUTATX"]));
            // DBNull becomes an empty string, and trailing spaces are trimmed from the text
            // columns.
            Code = (r["PROJEKT"] == DBNull.Value) ? string.Empty : Convert.ToString(r["Projekt"]).TrimEnd();
            Text = (r["NAMN"] == DBNull.Value) ? string.Empty : Convert.ToString(r["NAMN"]).TrimEnd();
            }

        public bool Active { get; set; }

        public string Code { get; set; }

        public string Text { get; set; }
    }

    public class SQLFieldsHelper
        {
        /// <summary>
        /// For each property of v carrying a ConnectedFieldAttribute, finds the coupling named by
        /// the attribute's Nm in the cached child type and reads the row column named by that
        /// coupling's GetKey, which is the alias GetSQLFields put in the select list. The row must
        /// therefore come from a query built with GetSQLFields for the same type; a missing column
        /// throws and is rethrown naming the property. Property types other than those tested below
        /// are left unchanged.
        /// </summary>
        public static void MapTableRowTo(System.Data.DataRow dataRow, object v)
            {
            Type type = v.GetType();
            PropertyInfo[] props = type.GetProperties();
            foreach (PropertyInfo prop in props)
                {
                try
                    {
                    object[] connectedFieldAttrs = prop.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.ConnectedFieldAttribute), true);
                    if (connectedFieldAttrs == null || connectedFieldAttrs.Length < 1)
                        {
                        continue;
                        }

                    BELNOLIO.Adk.Attributes.ConnectedFieldAttribute connectedField = (BELNOLIO.Adk.Attributes.ConnectedFieldAttribute)connectedFieldAttrs[0];
                    if (connectedField.Child == null)
                        {
                        continue;
                        }

                    Type type_dataRow = connectedField.Child;
                    if (!data.ContainsKey(type_dataRow))
                        {
                        continue;
                        }
                    InfoSubContainer infoSub;
                    // Nm has to name a child property that BuildReflectionTypes registered;
                    // otherwise this property is skipped.
                    if (!data[type_dataRow].Couplings.TryGetValue(connectedField.Nm, out infoSub))
                        {
                        continue;

                        }
                    object partvalue = dataRow[infoSub.GetKey()];
                    Type thistype = prop.PropertyType;
                    //set value
                    if (thistype == typeof(string))
                        {
                        // DBNull becomes an empty string, and other values are trimmed at the end.
                        if (partvalue == DBNull.Value)
                            {
                            prop.SetValue(v, string.Empty, null);
                            }
                        else
                            {
                            prop.SetValue(v, partvalue.ToString().TrimEnd(), null);
                            }
                        continue;

                        }

                    if (thistype == typeof(System.Double))
                        {
                        // DBNull leaves the property as it was instead of writing a default; the
                        // same holds for decimal, int, long and bool, and for the nullable double,
                        // decimal, int and bool cases below.
                        if (partvalue == DBNull.Value)
                            {
                            continue;
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToDouble(partvalue), null);
                            }
                        continue;
                        }
                    if (thistype == typeof(System.Nullable<Double>))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            continue;
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToDouble(partvalue), null);
                            }
                        continue;
                        }

                    if (thistype == typeof(decimal))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            continue;
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToDecimal(partvalue), null);
                            }
                        continue;
                        }
                    if (thistype == typeof(System.Nullable<Decimal>))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            continue;
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToDecimal(partvalue), null);
                            }
                        continue;
                        }

                    if (thistype == typeof(int))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            continue;
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToInt32(partvalue), null);
                            }
                        continue;
                        }
                    if (thistype == typeof(System.Nullable<int>))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            continue;
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToInt32(partvalue), null);
                            }
                        continue;
                        }
                    if (thistype == typeof(long))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            continue;
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToInt64(partvalue), null);
                            }
                        continue;
                        }
                    if (thistype == typeof(System.Nullable<long>))
                        {
                        // Unlike the other nullable numeric cases, DBNull here clears the property
                        // to null.
                        if (partvalue == DBNull.Value)
                            {
                            prop.SetValue(v, null, null);
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToInt64(partvalue), null);
                            }
                        continue;
                        }

                    if (thistype == typeof(DateTime))
                        {
                        // A plain DateTime cannot be null, so DBNull is stored as 31 December
                        // 1899.
                        if (partvalue == DBNull.Value)
                            {
                            prop.SetValue(v, new DateTime(1899, 12, 31), null);
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToDateTime(partvalue), null);
                            }
                        continue;
                        }
                    if (thistype == typeof(System.Nullable<DateTime>))
                    {
                        if (partvalue == DBNull.Value)
                        {
                            // The nullable DateTime gets null for DBNull instead of the 1899 date.
                            prop.SetValue(v, null, null);
                        }
                        else
                        {
                            prop.SetValue(v, Convert.ToDateTime(partvalue), null);
                        }
                        continue;
                    }
                    if (thistype == typeof(bool))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            continue;
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToBoolean(partvalue), null);
                            }
                        continue;
                        }
                    if (thistype == typeof(System.Nullable<bool>))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            continue;
                            }
                        else
                            {
                            prop.SetValue(v, Convert.ToBoolean(partvalue), null);
                            }
                        continue;
                        }
                    }
                catch (Exception e)
                    {
                    // Wraps any conversion or column failure with the property name, keeping the
                    // original exception as the inner one.
                    throw new Exception("Failed on property " + prop.Name, e);
                    }
                }

            return;
            }

        /// <summary>
        /// Builds one select expression per connected property, in the order GetProperties returns
        /// them. Example: a coupling with Table Orders and FieldName Name gives [Orders].[Name] as
        /// [Orders_Name] when AdkUtils.IsSqlVersion is true, and Orders.Name as Orders_Name
        /// otherwise. That alias is the column MapTableRowTo later reads.
        /// </summary>
        public static List<string> GetSQLFields(Type type)
            {
            List<string> fields = new List<string>();
            PropertyInfo[] props = type.GetProperties();
            foreach (PropertyInfo prop in props)
                {
                object[] connectedFieldAttrs = prop.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.ConnectedFieldAttribute), true);
                if (connectedFieldAttrs == null || connectedFieldAttrs.Length < 1)
                    {
                    continue;
                    }

                BELNOLIO.Adk.Attributes.ConnectedFieldAttribute connectedField = (BELNOLIO.Adk.Attributes.ConnectedFieldAttribute)connectedFieldAttrs[0];
                if (connectedField.Child == null)
                    {
                    continue;
                    }
                Type type_dataRow = connectedField.Child;
                if (!data.ContainsKey(type_dataRow))
                    {
                    continue;
                    }
                InfoSubContainer infoSub;
                if (!data[type_dataRow].Couplings.TryGetValue(connectedField.Nm, out infoSub))
                    {
                    continue;

                    }
                string strSQlOne = string.Empty;

                if (AdkUtils.IsSqlVersion)
                    {
                    strSQlOne = "[" + infoSub.Table + "].[" + infoSub.FieldName + "] as [" + infoSub.GetKey() + "]";
                    }
                else
                    {
                    strSQlOne = infoSub.Table + "." + infoSub.FieldName + " as " + infoSub.GetKey();
                    }
                fields.Add(strSQlOne);
                }

            return fields;
            }

        /// <summary>
        /// Shared cache from a connected child type to its couplings. It is written only inside
        /// BuildReflectionTypes, under a lock on this dictionary, and read by GetSQLFields and
        /// MapTableRowTo.
        /// </summary>
        private static Dictionary<Type, InfoContainer> data = new Dictionary<Type, InfoContainer>();

        /// <summary>
        /// Holds the couplings of one child type, keyed by child property name; Add uses
        /// Dictionary.Add, so a second coupling with the same property name throws.
        /// </summary>
        public class InfoContainer
            {
            Type T { get; set; }

            internal void Add(InfoSubContainer infcItem) { Couplings.Add(infcItem.PropertyName, infcItem); }

            public Dictionary<string, SQLFieldsHelper.InfoSubContainer> Couplings = new Dictionary<string, SQLFieldsHelper.InfoSubContainer>();
            }

        /// <summary>
        /// Ties one child property to its table and column; GetKey joins them with an underscore,
        /// giving the column alias shared by the select list and the row reader.
        /// </summary>
        public class InfoSubContainer
            {
            public string PropertyName { get; set; }

            public string Table { get; set; }

            public string FieldName { get; set; }

            public string GetKey() { return this.Table + "_" + this.FieldName; }
            }

        /// <summary>
        /// Registers each connected child type of the given type once: later calls, and further
        /// properties that point to the same child, find it in the cache and skip it. For every
        /// child property with an AdminDBName it records the table and column. It uses the child
        /// class's AdminDBTableName unless the property has its own non-blank one. The whole scan
        /// runs under a lock on the cache.
        /// </summary>
        public static void BuildReflectionTypes(Type type)
            {
            lock (data)
                {
                PropertyInfo[] props = type.GetProperties();
                foreach (var prop in props)
                    {
                    object[] connectedFieldAttrs = prop.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.ConnectedFieldAttribute), true);
                    if (connectedFieldAttrs == null || connectedFieldAttrs.Length < 1)
                        {
                        continue;
                        }

                    BELNOLIO.Adk.Attributes.ConnectedFieldAttribute connectedField = (BELNOLIO.Adk.Attributes.ConnectedFieldAttribute)connectedFieldAttrs[0];
                    if (connectedField.Child == null)
                        {
                        continue;
                        }
                    if (data.ContainsKey(connectedField.Child))
                        {
                        continue;
                        }
                    InfoContainer infoc = new InfoContainer();
                    // The container is added before it is filled, so if reading the attributes
                    // below throws, the child type stays registered with only the couplings added
                    // so far.
                    data.Add(connectedField.Child, infoc);
                    string table = string.Empty;
                    object[] tableNameAttrs = connectedField.Child.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute), true);
                    if (tableNameAttrs != null && tableNameAttrs.Length > 0)
                        {
                        BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute tableNameAttr = (BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute)tableNameAttrs[0];
                        table = tableNameAttr.TableName;
                        }
                    //now loop subProperties to the Attribute
                    foreach (var eprop in connectedField.Child.GetProperties())
                    {
                        var dbNameAttrs = eprop.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.AdminDBNameAttribute), true);
                        if (dbNameAttrs == null || dbNameAttrs.Length < 1)
                            continue;

                        object[] attrSince = eprop.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.AdminSinceAttribute), true);
                        if (attrSince != null && attrSince.Length > 0)
                        {
                            // When AdkUtils.IsSqlVersion is false, fields whose AdminSince V1 is
                            // 2018 or later are left out. For example, V1 2019 is skipped there
                            // but kept in the SQL version, and V1 2017 is kept in both.
                            if (!AdkUtils.IsSqlVersion && !(((BELNOLIO.Adk.Attributes.AdminSinceAttribute)attrSince[0]).V1 < 2018))
                                continue;
                        }
                        string fieldtable = table;
                        object[] fieldTableNameAttrs = eprop.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute), true);
                        if (fieldTableNameAttrs != null && fieldTableNameAttrs.Length > 0)
                        {
                            BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute fieldTableNameAttr = (BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute)fieldTableNameAttrs[0];
                            if (!string.IsNullOrWhiteSpace(fieldTableNameAttr.TableName))
                            {
                                fieldtable = fieldTableNameAttr.TableName;
                            }
                        }
                        BELNOLIO.Adk.Attributes.AdminDBNameAttribute dbNameAttr = (BELNOLIO.Adk.Attributes.AdminDBNameAttribute)dbNameAttrs[0];
                        
                            // A field with no column name, or with no table from either attribute,
                            // gets no coupling, so it never reaches a select list or a row
                            // mapping.
                            if (!string.IsNullOrWhiteSpace(dbNameAttr.DbName) && !string.IsNullOrWhiteSpace(fieldtable))
                        {
                            var infoSub = new InfoSubContainer() { Table = fieldtable, FieldName = dbNameAttr.DbName, PropertyName = eprop.Name };
                            infoc.Add(infoSub);
                        }
                    }
                    }
                }
            return;
            }
        }
}
