// Stand-in for the SSM.DatabaseManager data-access library, which no registry serves. It maps the
// model attributes to tables and columns and runs the work on MariaDB through MySqlConnector.
using MySqlConnector;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace SSM.DatabaseManager
{
    public enum EditAction { Insert, Update }

    public enum SearchOperators { Equal, CompareToList, StartsWith }

    [AttributeUsage(AttributeTargets.Class)]
    public class EditTransactionAttribute : Attribute
    {
        public EditTransactionAttribute(string tableName) { TableName = tableName; }
        public string TableName { get; }
        public EditAction EditAction { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SelectTransactionAttribute : Attribute
    {
        public SelectTransactionAttribute(string tableName) { TableName = tableName; }
        public string TableName { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class EditActionAttribute : Attribute
    {
        public EditActionAttribute(EditAction action) { Action = action; }
        public EditAction Action { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class KeyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : Attribute
    {
        public ForeignKeyAttribute(string tableName) { TableName = tableName; }
        public string TableName { get; }
    }

    public class FetchResult<T1, T2>
    {
        public List<T1> Result1 { get; set; }
        public List<T2> Result2 { get; set; }
    }

    /// <summary>
    /// The current database. Each call opens its own pooled connection, so threads may share it.
    /// </summary>
    public class Transactions : IDisposable
    {
        public static Transactions Current { get; private set; }

        private readonly string _connectionString;

        private Transactions(string connectionString)
        {
            var sql = new SqlConnectionStringBuilder(connectionString);
            _connectionString = new MySqlConnectionStringBuilder
            {
                Server = sql.DataSource.Split('\\')[0],
                Database = sql.InitialCatalog,
                UserID = sql.UserID,
                Password = sql.Password,
                CharacterSet = "utf8mb4",
                ConnectionTimeout = 5,
                Pooling = true
            }.ConnectionString;
        }

        public static void CreateCurrent(string connectionString)
        {
            Current = new Transactions(connectionString);
        }

        public void Insert(object entity) => InsertRange(new[] { entity });

        public void InsertRange(IEnumerable entities)
        {
            foreach (var entity in entities)
            {
                var columns = Columns(entity.GetType()).ToList();
                Execute($"INSERT INTO `{TableName(entity.GetType(), true)}` ({string.Join(", ", columns.Select(c => $"`{c.Name}`"))}) " +
                        $"VALUES ({string.Join(", ", columns.Select(c => "@" + c.Name))})",
                    columns.Select(c => Parameter(c.Name, c.GetValue(entity))));
            }
        }

        public void Update(object entity)
        {
            var keys = Keys(entity.GetType()).ToList();
            var columns = Columns(entity.GetType()).Except(keys).ToList();
            Execute($"UPDATE `{TableName(entity.GetType(), true)}` SET {string.Join(", ", columns.Select(c => $"`{c.Name}` = @{c.Name}"))} " +
                    $"WHERE {string.Join(" AND ", keys.Select(c => $"`{c.Name}` = @{c.Name}"))}",
                columns.Concat(keys).Select(c => Parameter(c.Name, c.GetValue(entity))));
        }

        /// <summary>
        /// Deletes the rows of T whose column equals the value; with no column, every row.
        /// </summary>
        public void Delete<T>(Expression<Func<T, object>> column = null, object value = null)
        {
            var name = column == null ? null : Member(column);
            Execute($"DELETE FROM `{TableName(typeof(T), true)}`" + (name == null ? "" : $" WHERE `{name}` = @p"),
                name == null ? new MySqlParameter[0] : new[] { Parameter("p", value) });
        }

        public FetchResult<T1, T2> Fetch<T1, T2>(string commandText, CommandType commandType, params SqlParameter[] parameters)
            where T1 : new() where T2 : new()
        {
            using (var connection = Open())
            using (var command = new MySqlCommand(commandText, connection) { CommandType = commandType })
            {
                foreach (var p in parameters)
                    command.Parameters.Add(Parameter(p.ParameterName.TrimStart('@'), p.Value));
                using (var reader = command.ExecuteReader())
                {
                    var result = new FetchResult<T1, T2> { Result1 = Read<T1>(reader) };
                    result.Result2 = reader.NextResult() ? Read<T2>(reader) : new List<T2>();
                    return result;
                }
            }
        }

        internal List<T> Select<T>(string where, IEnumerable<MySqlParameter> parameters, int pageSize) where T : new()
        {
            using (var connection = Open())
            using (var command = new MySqlCommand($"SELECT * FROM `{TableName(typeof(T), false)}`{where}" +
                                                  (pageSize > 0 ? " LIMIT " + pageSize : ""), connection))
            {
                command.Parameters.AddRange(parameters.ToArray());
                using (var reader = command.ExecuteReader())
                    return Read<T>(reader);
            }
        }

        public void Dispose()
        {
            MySqlConnection.ClearAllPools();
        }

        private MySqlConnection Open()
        {
            var connection = new MySqlConnection(_connectionString);
            connection.Open();
            return connection;
        }

        private void Execute(string sql, IEnumerable<MySqlParameter> parameters)
        {
            using (var connection = Open())
            using (var command = new MySqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters.ToArray());
                command.ExecuteNonQuery();
            }
        }

        private static List<T> Read<T>(MySqlDataReader reader) where T : new()
        {
            var list = new List<T>();
            var properties = Enumerable.Range(0, reader.FieldCount)
                .Select(i => typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase))
                .ToArray();
            while (reader.Read())
            {
                var entity = new T();
                for (var i = 0; i < properties.Length; i++)
                {
                    if (properties[i] == null || !properties[i].CanWrite || reader.IsDBNull(i))
                        continue;
                    var type = Nullable.GetUnderlyingType(properties[i].PropertyType) ?? properties[i].PropertyType;
                    var value = reader.GetValue(i);
                    properties[i].SetValue(entity, type.IsEnum ? Enum.ToObject(type, Convert.ToInt32(value))
                        : type == typeof(Guid) ? (value is Guid ? value : Guid.Parse(value.ToString()))
                        : Convert.ChangeType(value, type));
                }
                list.Add(entity);
            }
            return list;
        }

        internal static string TableName(Type type, bool edit)
        {
            var editTable = type.GetCustomAttribute<EditTransactionAttribute>()?.TableName;
            var selectTable = type.GetCustomAttribute<SelectTransactionAttribute>()?.TableName;
            return (edit ? editTable ?? selectTable : selectTable ?? editTable) ?? type.Name;
        }

        internal static string Member<T, TValue>(Expression<Func<T, TValue>> column)
        {
            var body = column.Body is UnaryExpression unary ? unary.Operand : column.Body;
            return ((MemberExpression)body).Member.Name;
        }

        internal static MySqlParameter Parameter(string name, object value) =>
            new MySqlParameter(name, value is Enum ? Convert.ToInt32(value) : value ?? DBNull.Value);

        private static IEnumerable<PropertyInfo> Columns(Type type) =>
            type.GetProperties().Where(p => p.GetCustomAttribute<EditActionAttribute>() != null);

        private static IEnumerable<PropertyInfo> Keys(Type type) =>
            type.GetProperties().Where(p => p.GetCustomAttribute<PrimaryKeyAttribute>() != null);
    }

    public class SelectTransaction<T> where T : new()
    {
        private readonly List<string> _conditions = new List<string>();
        private readonly List<MySqlParameter> _parameters = new List<MySqlParameter>();

        public int PageSize { get; set; }
        public List<T> Entities { get; private set; } = new List<T>();

        public SelectTransaction<T> AddFilter<TValue>(Expression<Func<T, TValue>> column, object value, SearchOperators op = SearchOperators.Equal)
        {
            var name = Transactions.Member(column);
            var p = "p" + _parameters.Count;
            if (op == SearchOperators.CompareToList)
            {
                var values = ((IEnumerable)value).Cast<object>().ToList();
                _conditions.Add(values.Any()
                    ? $"`{name}` IN ({string.Join(", ", values.Select((v, i) => $"@{p}_{i}"))})"
                    : "FALSE");
                _parameters.AddRange(values.Select((v, i) => Transactions.Parameter($"{p}_{i}", v)));
                return this;
            }
            _conditions.Add(op == SearchOperators.StartsWith ? $"LEFT(`{name}`, CHAR_LENGTH(@{p})) = @{p}" : $"`{name}` = @{p}");
            _parameters.Add(Transactions.Parameter(p, value));
            return this;
        }

        public void Fetch()
        {
            Entities = Transactions.Current.Select<T>(
                _conditions.Any() ? " WHERE " + string.Join(" AND ", _conditions) : "", _parameters, PageSize);
        }
    }
}
