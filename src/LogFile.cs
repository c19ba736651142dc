/*
 * Keeps the contact log in one SQLite table reached through ODBC, with one column per record field
 * taken by reflection from VariablesQSORecord.TextFields. Each public call opens its own
 * connection through Open, which creates the table when it is missing, and the connection closes
 * when the call leaves. Load reads the rows in key order, Insert writes one record and stores the
 * new key back on it, and CountAndLastKey summarises the table.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Reflection;

namespace ZalleDor
{
    /// <summary>
    /// The log: one table in an SQLite file opened through ODBC (driver SQLite3). The table is
    /// created when missing, with one column per record field.
    /// </summary>
    static class LogFile
    {
        static OdbcConnection Open(string path)
        {
            OdbcConnection connection = new OdbcConnection("Driver=SQLite3;Database=" + path + ";");
            connection.Open();
            string columns = string.Join(", ", VariablesQSORecord.TextFields.Select(f => f.Name + " TEXT"));
            // fldPrimaryKey is assigned by the file; every other column holds text.
            new OdbcCommand("CREATE TABLE IF NOT EXISTS QSO (fldPrimaryKey INTEGER PRIMARY KEY AUTOINCREMENT, " + columns + ")", connection).ExecuteNonQuery();
            return connection;
        }

        public static List<VariablesQSORecord> Load(string path)
        {
            List<VariablesQSORecord> list = new List<VariablesQSORecord>();
            using (OdbcConnection connection = Open(path))
            using (OdbcDataReader reader = new OdbcCommand("SELECT * FROM QSO ORDER BY fldPrimaryKey", connection).ExecuteReader())
            {
                while (reader.Read())
                {
                    VariablesQSORecord qso = new VariablesQSORecord { fldPrimaryKey = Convert.ToInt32(reader["fldPrimaryKey"]) };
                    foreach (FieldInfo f in VariablesQSORecord.TextFields)
                    {
                        // Each field is set from the column with its own name. Convert.ToString
                        // turns a database null into an empty string.
                        f.SetValue(qso, Convert.ToString(reader[f.Name]));
                    }
                    list.Add(qso);
                }
            }
            return list;
        }

        /// <summary>Inserts the contact and gives it the key the file assigned.</summary>
        public static void Insert(string path, VariablesQSORecord qso)
        {
            using (OdbcConnection connection = Open(path))
            {
                OdbcCommand insert = new OdbcCommand("INSERT INTO QSO (" + string.Join(", ", VariablesQSORecord.TextFields.Select(f => f.Name)) + ") VALUES (" +
                    string.Join(", ", VariablesQSORecord.TextFields.Select(f => "?")) + ")", connection);
                foreach (FieldInfo f in VariablesQSORecord.TextFields)
                {
                    // The placeholders are positional, so the parameters go in the same TextFields
                    // order as the column list. A null field is stored as empty text.
                    insert.Parameters.AddWithValue(f.Name, (string)f.GetValue(qso) ?? "");
                }
                insert.ExecuteNonQuery();
                // last_insert_rowid is kept per connection, so it must run on this same connection
                // right after the insert.
                qso.fldPrimaryKey = Convert.ToInt32(new OdbcCommand("SELECT last_insert_rowid()", connection).ExecuteScalar());
            }
        }

        /// <summary>The number of contacts and the highest key in the file.</summary>
        public static int[] CountAndLastKey(string path)
        {
            using (OdbcConnection connection = Open(path))
            using (OdbcDataReader reader = new OdbcCommand("SELECT COUNT(*), IFNULL(MAX(fldPrimaryKey), 0) FROM QSO", connection).ExecuteReader())
            {
                reader.Read();
                return new int[] { Convert.ToInt32(reader[0]), Convert.ToInt32(reader[1]) };
            }
        }
    }
}
