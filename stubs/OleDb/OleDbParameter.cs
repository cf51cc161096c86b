// Stand-in for System.Data.OleDb.OleDbParameter and OleDbType: a value bound by its position.
namespace Stubs.OleDb {
    using System.Data;

    public enum OleDbType {
        Date = 7,
        BigInt = 20,
        VarWChar = 202
    }

    public sealed class OleDbParameter : IDbDataParameter {
        public OleDbParameter(string name, object value) {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType) {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction,
                              bool isNullable, byte precision, byte scale, string srcColumn,
                              DataRowVersion srcVersion, object value) {
            ParameterName = parameterName;
            OleDbType = dbType;
            Size = size;
            Direction = direction;
            IsNullable = isNullable;
            Precision = precision;
            Scale = scale;
            SourceColumn = srcColumn;
            SourceVersion = srcVersion;
            Value = value;
        }

        /// <summary>
        /// OleDbType and DbType are independent here, while in System.Data.OleDb setting either one
        /// also sets the other.
        /// </summary>
        public OleDbType OleDbType { get; set; }
        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public bool IsNullable { get; set; }
        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public object Value { get; set; }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
        public int Size { get; set; }
    }
}
