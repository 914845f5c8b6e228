// Stand-in for the SQLite asset, through Microsoft.Data.Sqlite.
using Microsoft.Data.Sqlite;

public class SqliteDatabase {
  string name;

  public SqliteDatabase(string name) { this.name = name; }

  public DataTable ExecuteQuery(string query) {
    using SqliteConnection connection = new SqliteConnection("Data Source=" + name + ";Mode=ReadOnly");
    connection.Open();
    DataTable table = new DataTable();
    table.Load(new SqliteCommand(query, connection).ExecuteReader());
    return table;
  }
}
