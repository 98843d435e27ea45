// Stand-in for SQLite.Net-PCL: its connection, platform and attributes, handing on to the sqlite-net-pcl package.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SQLite.Net.Interop;
using Native = SQLite;

namespace SQLite.Net.Interop
{
    /// <summary>The platform the connection runs on; the app only passes it through.</summary>
    public interface ISQLitePlatform
    {
    }
}

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NotNullAttribute : Attribute
    {
    }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    public class SQLitePlatformAndroid : ISQLitePlatform
    {
    }

    /// <summary>The library's resource ids, assigned by the app's Resource.UpdateIdValues.</summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}

namespace SQLite.Net
{
    /// <summary>
    /// A connection to the database file at a path. Each operation opens the file, works and closes it again,
    /// so deleting the file between operations leaves no connection holding the old data: the next operation
    /// starts on a fresh file (with the tables this connection created made again).
    /// </summary>
    public class SQLiteConnection
    {
        private static readonly object Gate = new object();
        private readonly string _path;
        private readonly List<Type> _tables = new List<Type>();

        public SQLiteConnection(ISQLitePlatform platform, string path)
        {
            _path = path;
        }

        public int CreateTable<T>()
        {
            lock (Gate)
            {
                if (!_tables.Contains(typeof(T)))
                    _tables.Add(typeof(T));
            }
            return Run(typeof(T), c => (int)c.CreateTable(typeof(T), FlagsFor(typeof(T))));
        }

        public int Insert(object obj) => Run(obj.GetType(), c => c.Insert(obj));

        public int Update(object obj) => Run(obj.GetType(), c => c.Update(obj));

        /// <summary>The row with the primary key, or null when there is none.</summary>
        public T Find<T>(object pk) where T : new() => Run(typeof(T), c => c.Find<T>(pk));

        public int Delete<T>(object pk) => Run(typeof(T), c => c.Delete<T>(pk));

        /// <summary>The table's rows as a query; each evaluation (Count, ToList, ...) reads the table afresh.</summary>
        public IQueryable<T> Table<T>() where T : new()
        {
            return Rows<T>().AsQueryable();
        }

        private IEnumerable<T> Rows<T>() where T : new()
        {
            foreach (var row in Run(typeof(T), c => c.Table<T>().ToList()))
                yield return row;
        }

        private TResult Run<TResult>(Type type, Func<Native.SQLiteConnection, TResult> action)
        {
            lock (Gate)
            {
                using (var c = new Native.SQLiteConnection(_path))
                {
                    foreach (var table in _tables)
                        c.CreateTable(table, FlagsFor(table));
                    c.GetMapping(type, FlagsFor(type));
                    return action(c);
                }
            }
        }

        /// <summary>sqlite-net knows only its own attributes, so the key marked here is handed on as its implicit key "Id".</summary>
        private static Native.CreateFlags FlagsFor(Type type)
        {
            var key = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => p.IsDefined(typeof(Attributes.PrimaryKeyAttribute), true));
            if (key == null)
                return Native.CreateFlags.None;
            if (key.Name != "Id")
                throw new NotSupportedException("SQLite.Net stand-in: the primary key of " + type.Name + " must be named Id");
            return key.IsDefined(typeof(Attributes.AutoIncrementAttribute), true)
                ? Native.CreateFlags.ImplicitPK | Native.CreateFlags.AutoIncPK
                : Native.CreateFlags.ImplicitPK;
        }
    }
}
