/*
 * Declares attributes that attach metadata to model classes and properties: a table name, a column
 * name, pairs of integers, a single integer, and a linked type with a property name. Each one only
 * stores its constructor arguments in private fields, and those that have properties hand the
 * stored values back unchanged.
 */
namespace BELNOLIO.Adk.Attributes
{
    using System;

    public class AdminDBTableNameAttribute : Attribute
    {
        private string v;
        public string TableName
        {
            get { return v; }
            // The setter lets the name be replaced after construction, and it makes no check for
            // null or empty text.
            set { v = value; }
        }

        public AdminDBTableNameAttribute(string v)
        {
            this.v = v;
        }
    }

    public class AdminDBNameAttribute : Attribute
    {
        private string v;
        public string DbName
        {
            get{return v;}
            set { v = value; }
        }       

        public AdminDBNameAttribute(string v)
        {
            this.v = v;
        }
    }

    public class AdminSinceAttribute : Attribute
    {
        private int v1;
        private int v2;

        public AdminSinceAttribute(int v1, int v2)
        {            
            this.v1 = v1;
            this.v2 = v2;
        }

        public int V1
        {
            get { return v1; }
        }

        public int V2
        {
            get { return v2; }
        }
    }

    public class AdminVersionAttribute : Attribute
    {
        private int v;

        public AdminVersionAttribute(int v)
        {
            this.v = v;
        }
    }

    public class ConnectedFieldAttribute : Attribute
    {
        private Type t;
        private string nm;

        /// <summary>
        /// Pairs a type with a property name exactly as given, without checking that the type has
        /// such a property; Child and Nm return the two values.
        /// </summary>
        public ConnectedFieldAttribute(Type t, string prop)
        {            
            this.t = t;
            this.nm = prop;
        }

        public Type Child
        {
            get => t;
        }

        public string Nm
        {
            get => nm;            
        }
    }



}
