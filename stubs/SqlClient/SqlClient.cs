// Stand-in for System.Data.SqlClient: there is no SQL Server on this machine. These classes are
// compiled into the program, take the place of System.Data's (warning CS0436) and hand every call
// on to MariaDB through MySqlConnector. Only the members the program calls are here. A data
// source of "." (with or without an instance name) is this machine.
using System.Collections;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Unlike System.Data's SqlConnection, this class is not IDisposable, so it cannot be used in a
    /// using block.
    /// </summary>
    public sealed class SqlConnection
    {
        internal readonly MySqlConnection Inner;

        public SqlConnection(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = connectionString };
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            // Only data source, database, user id and password are read, and the instance name
            // after a backslash is dropped. A string without one of these keys throws here, unlike
            // SqlClient, which accepts integrated security without a user id.
            string server = given["data source"].ToString().Split('\\')[0];
            builder.Server = server == "." ? "localhost" : server;
            builder.Database = given["database"].ToString();
            builder.UserID = given["user id"].ToString();
            builder.Password = given["password"].ToString();
            Inner = new MySqlConnection(builder.ConnectionString);
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }
    }

    public sealed class SqlCommand
    {
        private readonly MySqlCommand command = new MySqlCommand();
        private SqlConnection connection;

        public SqlCommand()
        {
            Parameters = new SqlParameterCollection(command.Parameters);
        }

        public string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = value; }
        }

        public CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public SqlConnection Connection
        {
            get { return connection; }
            set { connection = value; command.Connection = value == null ? null : value.Inner; }
        }

        public SqlParameterCollection Parameters { get; private set; }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(command.ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }
    }

    public sealed class SqlParameterCollection
    {
        private readonly MySqlParameterCollection parameters;

        internal SqlParameterCollection(MySqlParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// The indexer returns MySqlConnector's parameter type, not a SqlParameter as in
        /// System.Data.
        /// </summary>
        public MySqlParameter this[string parameterName]
        {
            get { return parameters[parameterName]; }
        }

        public MySqlParameter AddWithValue(string parameterName, object value)
        {
            return parameters.AddWithValue(parameterName, value);
        }

        public MySqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            // System.Data's own SqlParameter tells which DbType a SqlDbType stands for.
            DbType type = new SqlParameter { SqlDbType = sqlDbType }.DbType;
            return parameters.Add(new MySqlParameter { ParameterName = parameterName, DbType = type });
        }

        public void Clear()
        {
            parameters.Clear();
        }
    }

    /// <summary>
    /// Reads the rows of one command; every member hands on to MySqlConnector's reader.
    /// </summary>
    public sealed class SqlDataReader : DbDataReader
    {
        private readonly MySqlDataReader reader;

        internal SqlDataReader(MySqlDataReader reader)
        {
            this.reader = reader;
        }

        public override object this[int ordinal] { get { return reader[ordinal]; } }
        public override object this[string name] { get { return reader[name]; } }
        public override int Depth { get { return reader.Depth; } }
        public override int FieldCount { get { return reader.FieldCount; } }
        public override bool HasRows { get { return reader.HasRows; } }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return reader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return reader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return reader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return reader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return reader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return reader.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return reader.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return reader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return reader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return reader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return reader.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
        public override DataTable GetSchemaTable() { return reader.GetSchemaTable(); }
        public override string GetString(int ordinal) { return reader.GetString(ordinal); }
        public override object GetValue(int ordinal) { return reader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return reader.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
        public override bool NextResult() { return reader.NextResult(); }
        public override bool Read() { return reader.Read(); }
        public override void Close() { reader.Close(); }
    }
}
