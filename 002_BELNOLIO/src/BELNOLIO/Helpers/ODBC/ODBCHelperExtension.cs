/*
 * Builds a SELECT statement from a model type's attributes. ToSQL checks that the type derives
 * from AdkModel, asks Projection for the column list and TableName for the table. It then appends
 * an optional join, an optional bracketed condition and, for three document models, a fixed doktyp filter.
 * Projection aliases each AdminDBName column with its property name, so result columns can be
 * matched back to properties by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELNOLIO.Adk.Attributes;
using BELNOLIO.Adk.Models;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace BELNOLIO.Helpers.ODBC
{
    public static class ODBCHelperExtension
    {
        public static string ToSQL(this Type t, string cond = null, Tuple<string, string>[] projection = null, string join = null, bool projectiononly = false)
        {
            if (!t.IsSubclassOf(typeof(AdkModel)))
            {
                throw new NotSupportedException("The class must inherit from AdkModel");
            }

            var proj = t.Projection(projection, projectiononly);
            var tablename = t.TableName();

            if (tablename == null)
                throw new MissingFieldException(string.Format("Tablename is not mapped for type {0}", t));

            StringBuilder sb = new StringBuilder();

            sb.Append("select ");
            sb.Append(string.Join(", ", proj)).Append(" ");
            sb.Append("from ").Append(tablename);
            if (!string.IsNullOrEmpty(join))
            {
                sb.Append(" " + join + " ");
            }
            // "where 1=1" lets every later filter be appended with " and " whether or not cond was
            // given. The condition is bracketed, so an OR in it stays inside: with cond "kundnr = ?"
            // and table t, the result is "select ... from t where 1=1  and (kundnr = ?) ".
            sb.Append(" where 1=1 ");

            if (cond != null)
            {
                sb.Append(" and (").Append(cond).Append(") ");
            }

            // These three models get a fixed doktyp code appended after any caller condition, so a
            // query through one of them only returns rows that carry its code.
            if (t == typeof(BELNOLIO.Adk.Models.Invoice))
            {
                sb.Append(" and doktyp = 'F'");
            }
            else if (t == typeof(BELNOLIO.Adk.Models.Order))
            {
                sb.Append(" and doktyp = 'O'");
            }
            else if (t == typeof(BELNOLIO.Adk.Models.Offer))
            {
                sb.Append(" and doktyp = 'OF'");
            }
            
            return sb.ToString();
        }


        internal static string[] Projection(this Type t, Tuple<string, string>[] extra = null, bool projectiononly = false)
        {
            List<string> sbp = new List<string>();
            // With projectiononly the model's own columns are skipped and only the extra pairs are
            // used, so the attribute count check below does not apply.
            if (projectiononly)
            {
                if (extra != null)
                    sbp.AddRange(extra.Select(x => x.Item1 + " AS [" + x.Item2 + "]"));
                return sbp.ToArray();
            }


            // Each entry becomes "column AS [Property]": a Customer_number property with DbName
            // "kundnr" gives "kundnr AS [Customer_number]". Extra tuples are (expression, alias)
            // pairs rendered in the same shape.
            sbp = GetAdminDBNameAttribute(t).Select(x => x.Value + " AS [" + x.Key + "]").ToList();

            if (sbp.Count == 0)
                throw new NotImplementedException("The model does not have any dbname attributes");

            if (extra != null)
                sbp.AddRange(extra.Select(x => x.Item1 + " AS [" + x.Item2 + "]"));

            return sbp.ToArray();
        }

        internal static string TableName(this Type t)
        {
            return GetTableName(t);
        }


        /// <summary>
        /// Maps each property name to its column name. A property carrying more than one
        /// AdminDBName attribute would make Add throw on the repeated key.
        /// </summary>
        private static Dictionary<string, string> GetAdminDBNameAttribute(Type t)
        {
            var dd = new Dictionary<string, string>();

            PropertyInfo[] properties = t.GetProperties();
            foreach (PropertyInfo prop in properties)
            {
                var attrs = prop.GetCustomAttributes(true);
                foreach (Object attr in attrs)
                {
                    AdminDBNameAttribute dbNameAttr = attr as AdminDBNameAttribute;
                    if (dbNameAttr != null)
                    {
                        dd.Add(prop.Name, dbNameAttr.DbName);
                    }
                }
            }

            return dd;
        }

        /// <summary>
        /// Returns the TableName of the first AdminDBTableName attribute found, with inherited
        /// attributes included because inherit is true. With no such attribute it returns null,
        /// which ToSQL turns into MissingFieldException.
        /// </summary>
        private static string GetTableName(Type t)
        {
            var attrs = t.GetCustomAttributes(true);
            foreach (Object attr in attrs)
            {
                AdminDBTableNameAttribute tableNameAttr = attr as AdminDBTableNameAttribute;
                if (tableNameAttr != null)
                {
                    return tableNameAttr.TableName;
                }
            }

            return null;
        }
    }
}
