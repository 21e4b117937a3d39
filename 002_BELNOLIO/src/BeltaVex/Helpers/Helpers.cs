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
    public class ProjectLookupModel : IProjectCacheModel
    {
        public void CreateFrom(BELNOLIO.Adk.Models.Project model)
            {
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
            Active = !(r["AVSLUTATX"] != DBNull.Value && Convert.ToBoolean(r["AVSLUTATX"]));
            Code = (r["PROJEKT"] == DBNull.Value) ? string.Empty : Convert.ToString(r["Projekt"]).TrimEnd();
            Text = (r["NAMN"] == DBNull.Value) ? string.Empty : Convert.ToString(r["NAMN"]).TrimEnd();
            }

        public bool Active { get; set; }

        public string Code { get; set; }

        public string Text { get; set; }
    }

    public class SQLFieldsHelper
        {
        public static void MapTableRowTo(System.Data.DataRow dataRow, object v)
            {
            Type type = v.GetType();
            List<string> fields = new List<string>();
            PropertyInfo[] props = type.GetProperties();
            foreach (PropertyInfo propinfoa in props)
                {
                try
                    {
                    object[] attrs1 = propinfoa.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.ConnectedFieldAttribute), true);
                    if (attrs1 == null || attrs1.Length < 1)
                        {
                        continue;
                        }

                    BELNOLIO.Adk.Attributes.ConnectedFieldAttribute ring = (BELNOLIO.Adk.Attributes.ConnectedFieldAttribute)attrs1[0];
                    if (ring.Child == null)
                        {
                        continue;
                        }

                    Type type_dataRow = ring.Child;
                    if (!data.ContainsKey(type_dataRow))
                        {
                        continue;
                        }
                    InfoSubContainer infoSub;
                    if (!data[type_dataRow].Coupl.TryGetValue(ring.Nm, out infoSub))
                        {
                        continue;

                        }
                    object partvalue = dataRow[infoSub.GetKey()];
                    Type thistype = propinfoa.PropertyType;
                    //set value
                    if (thistype == typeof(string))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            propinfoa.SetValue(v, string.Empty, null);
                            }
                        else
                            {
                            propinfoa.SetValue(v, partvalue.ToString().TrimEnd(), null);
                            }
                        continue;

                        }

                    if (thistype == typeof(System.Double))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            continue;
                            }
                        else
                            {
                            propinfoa.SetValue(v, Convert.ToDouble(partvalue), null);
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
                            propinfoa.SetValue(v, Convert.ToDouble(partvalue), null);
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
                            propinfoa.SetValue(v, Convert.ToDecimal(partvalue), null);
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
                            propinfoa.SetValue(v, Convert.ToDecimal(partvalue), null);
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
                            propinfoa.SetValue(v, Convert.ToInt32(partvalue), null);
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
                            propinfoa.SetValue(v, Convert.ToInt32(partvalue), null);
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
                            propinfoa.SetValue(v, Convert.ToInt64(partvalue), null);
                            }
                        continue;
                        }
                    if (thistype == typeof(System.Nullable<long>))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            propinfoa.SetValue(v, null, null);
                            }
                        else
                            {
                            propinfoa.SetValue(v, Convert.ToInt64(partvalue), null);
                            }
                        continue;
                        }

                    if (thistype == typeof(DateTime))
                        {
                        if (partvalue == DBNull.Value)
                            {
                            propinfoa.SetValue(v, new DateTime(1899, 12, 31), null);
                            }
                        else
                            {
                            propinfoa.SetValue(v, Convert.ToDateTime(partvalue), null);
                            }
                        continue;
                        }
                    if (thistype == typeof(System.Nullable<DateTime>))
                    {
                        if (partvalue == DBNull.Value)
                        {
                            propinfoa.SetValue(v, null, null);
                        }
                        else
                        {
                            propinfoa.SetValue(v, Convert.ToDateTime(partvalue), null);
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
                            propinfoa.SetValue(v, Convert.ToBoolean(partvalue), null);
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
                            propinfoa.SetValue(v, Convert.ToBoolean(partvalue), null);
                            }
                        continue;
                        }
                    }
                catch (Exception e)
                    {
                    throw new Exception("Failed on property " + propinfoa.Name, e);
                    }
                }

            return; ;
            }

        public static List<string> GetSQLFields(Type type)
            {
            List<string> fields = new List<string>();
            PropertyInfo[] props = type.GetProperties();
            foreach (PropertyInfo propinfoa in props)
                {
                object[] attrs1 = propinfoa.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.ConnectedFieldAttribute), true);
                if (attrs1 == null || attrs1.Length < 1)
                    {
                    continue;
                    }

                BELNOLIO.Adk.Attributes.ConnectedFieldAttribute ring = (BELNOLIO.Adk.Attributes.ConnectedFieldAttribute)attrs1[0];
                if (ring.Child == null)
                    {
                    continue;
                    }
                Type type_dataRow = ring.Child;
                if (!data.ContainsKey(type_dataRow))
                    {
                    continue;
                    }
                InfoSubContainer infoSub;
                if (!data[type_dataRow].Coupl.TryGetValue(ring.Nm, out infoSub))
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

            return fields; ;
            }

        private static Dictionary<Type, InfoContainer> data = new Dictionary<Type, InfoContainer>();

        public class InfoContainer
            {
            Type T { get; set; }

            internal void Add(InfoSubContainer infcItem) { Coupl.Add(infcItem.PropertyName, infcItem); }

            public Dictionary<string, SQLFieldsHelper.InfoSubContainer> Coupl = new Dictionary<string, SQLFieldsHelper.InfoSubContainer>();
            }

        public class InfoSubContainer
            {
            public string PropertyName { get; set; }

            public string Table { get; set; }

            public string FieldName { get; set; }

            public string GetKey() { return this.Table + "_" + this.FieldName; }
            }

        public static void BuildReflectionTypes(Type type)
            {
            lock (data)
                {
                PropertyInfo[] props = type.GetProperties();
                foreach (var prop in props)
                    {
                    object[] attrs1 = prop.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.ConnectedFieldAttribute), true);
                    if (attrs1 == null || attrs1.Length < 1)
                        {
                        continue;
                        }

                    BELNOLIO.Adk.Attributes.ConnectedFieldAttribute ring = (BELNOLIO.Adk.Attributes.ConnectedFieldAttribute)attrs1[0];
                    if (ring.Child == null)
                        {
                        continue;
                        }
                    if (data.ContainsKey(ring.Child))
                        {
                        continue;
                        }
                    InfoContainer infoc = new InfoContainer();
                    data.Add(ring.Child, infoc);
                    string table = string.Empty;
                    object[] attrs2 = ring.Child.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute), true);
                    if (attrs2 != null && attrs2.Length > 0)
                        {
                        BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute ring3 = (BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute)attrs2[0];
                        table = ring3.TableName;
                        }
                    //now loop subProperties to the Attribute
                    foreach (var eprop in ring.Child.GetProperties())
                    {
                        var Attrss = eprop.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.AdminDBNameAttribute), true);
                        if (Attrss == null || Attrss.Length < 1)
                            continue;

                        object[] attrSince = eprop.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.AdminSinceAttribute), true);
                        if (attrSince != null && attrSince.Length > 0)
                        {
                            if (!AdkUtils.IsSqlVersion && !(((BELNOLIO.Adk.Attributes.AdminSinceAttribute)attrSince[0]).V1 < 2018))
                                continue;
                        }
                        string fieldtable = table;
                        object[] attrs5 = eprop.GetCustomAttributes(typeof(BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute), true);
                        if (attrs5 != null && attrs5.Length > 0)
                        {
                            BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute ring6 = (BELNOLIO.Adk.Attributes.AdminDBTableNameAttribute)attrs5[0];
                            if (!string.IsNullOrWhiteSpace(ring6.TableName))
                            {
                                fieldtable = ring6.TableName;
                            }
                        }
                        BELNOLIO.Adk.Attributes.AdminDBNameAttribute ring8 = (BELNOLIO.Adk.Attributes.AdminDBNameAttribute)Attrss[0];
                        
                            if (!string.IsNullOrWhiteSpace(ring8.DbName) && !string.IsNullOrWhiteSpace(fieldtable))
                        {
                            var infoSub = new InfoSubContainer() { Table = fieldtable, FieldName = ring8.DbName, PropertyName = eprop.Name };
                            infoc.Add(infoSub);
                        }
                    }
                    }
                }
            return;
            }
        }
}
