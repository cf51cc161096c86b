// Stand-in for System.Data.OleDb.OleDbParameterCollection: the parameters in the order of the ? markers.
namespace Stubs.OleDb {
    using System.Collections.Generic;
    using System.Data;

    public sealed class OleDbParameterCollection : List<OleDbParameter>, IDataParameterCollection {
        /// <summary>
        /// An unknown name throws ArgumentOutOfRangeException here, while System.Data.OleDb throws
        /// IndexOutOfRangeException.
        /// </summary>
        object IDataParameterCollection.this[string name] {
            get { return this[FindIndex(p => p.ParameterName == name)]; }
            set { this[FindIndex(p => p.ParameterName == name)] = (OleDbParameter)value; }
        }

        bool IDataParameterCollection.Contains(string name) {
            return Exists(p => p.ParameterName == name);
        }

        int IDataParameterCollection.IndexOf(string name) {
            return FindIndex(p => p.ParameterName == name);
        }

        void IDataParameterCollection.RemoveAt(string name) {
            RemoveAt(FindIndex(p => p.ParameterName == name));
        }
    }
}
