/*
 * Looks up product prices and firmware revisions in a MySQL database. Each public static lookup
 * builds a fresh instance from the class's fixed settings, opens a connection, runs one SELECT
 * through the shared reader routine, parses the first field of the result and closes the
 * connection again. Results come back through ref parameters, and the return value is a status
 * code: 0 for success and 1 for any failure. The reader routine joins every row into one string
 * with a semicolon after each column, so callers strip the last character before parsing. On an
 * instance, MySQLOpenConnection must succeed before MySQLSendQuery or MySQLCloseConnection can
 * work, because both use the connection field it sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data;

public class DT_MySQL
{
    /// <summary>
    /// Holds the connection settings that MySQLOpenConnection copies into the connection string.
    /// All fields are strings, including the port.
    /// </summary>
    public struct Constructor
    {
        public string server;
        public string port;
        public string user;
        public string pw;
        public string database;
    }

    /// <summary>
    /// These fixed settings are used only by MySQLOpenConnectionIntern, so every static lookup
    /// connects with them. The public constructor takes its settings from the caller instead.
    /// </summary>
    private const string CONST_SERVER = "db.example";
    private const string CONST_PORT = "3306";
    private const string CONST_USER = "YOUR_DB_USER";
    private const string CONST_PW = "YOUR_DB_PASSWORD";
    private const string CONST_DATABASE = "YOUR_DB_NAME";

    private Constructor constructor;
    /// <summary>
    /// Assigned only in MySQLOpenConnection and null before that. A query or close on an unopened
    /// instance throws inside its try block and returns status 1.
    /// </summary>
    private MySqlConnection connection;

    public DT_MySQL(Constructor _constructor)
    {
        constructor = _constructor;
    }

    /*
     * Stellt ein Verbindung zur MySQL Datenbank her.
     * Return: 0 - ok
     *         1 - fail
     */
    public uint MySQLOpenConnection()
    {
        uint status = 0;
        String connectionString = "";
        connectionString = connectionString + "server=" + constructor.server + ";";
        connectionString = connectionString + "port=" + constructor.port + ";";
        connectionString = connectionString + "username=" + constructor.user + ";";
        connectionString = connectionString + "password=" + constructor.pw + ";";
        connectionString = connectionString + "database=" + constructor.database + ";";
        // With this option, MySql.Data returns DateTime.MinValue for zero dates instead of
        // throwing when a row is read.
        connectionString = connectionString + "Convert Zero Datetime=True;";

        try
        {
            connection = new MySqlConnection(connectionString);
            connection.Open();
        }
        catch (MySqlException ex)
        {
            switch (ex.Number)
            {
                case 0:
                    MessageBox.Show("MySQL Error - Could not reach server!");
                    break;
                case 1045:
                    MessageBox.Show("MySQL Error - User/PW incorrect!");
                    break;
                default:
                    MessageBox.Show(ex.ToString());
                    break;
            }
            // Only MySqlException is caught here, so other exception types from creating or
            // opening the connection reach the caller.
            status = 1;
        }

        return status;
    }

    /*
     * Schliesst ein Verbindung zur MySQL Datenbank.
     * Return: 0 - ok
     *         1 - fail
     */
    public uint MySQLCloseConnection()
    {
        uint status = 0;
        try
        {
            connection.Close();
        }
        catch (Exception ex)
        {
            status = 1;
        }

        return status;
    }

    /*
     * Stellt eine Anfrage an die MySQL Datenbank
     * Return: 0 - ok
     *         1 - fail
     */
    public uint MySQLSendQuery(string query, ref List<string> buffer)
    {
        // Passes no parameters, so the query text must already be complete.
        return MySQLSendQuery(query, ref buffer, null);
    }

    /// <summary>
    /// Rows are appended to buffer, which is never cleared. A row holding 12.5 and "abc" becomes
    /// "12.5;abc;". Any exception stops reading and returns 1, and rows read before it stay in
    /// buffer.
    /// </summary>
    private uint MySQLSendQuery(string query, ref List<string> buffer, MySqlParameter[] parameters)
    {
        uint status = 0;
        try
        {
            using (MySqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = query;
                if (parameters != null)
                    cmd.Parameters.AddRange(parameters);
                using (MySqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        string row = "";
                        for (int i = 0; i < rdr.FieldCount; i++)
                        {
                            // ToString and the callers' float.TryParse both use the current culture, so a
                            // decimal column round-trips as long as the culture does not change between
                            // them.
                            row = row + rdr.GetValue(i).ToString() + ";";
                        }
                        buffer.Add(row);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            status = 1;
        }
        return status;
    }

    /*
     * Stellt eine Verbindung mit den Datenbankdaten aufbau.
     * Return: 0 - ok
     *         1 - fail
     */
    private static uint MySQLOpenConnectionIntern(ref DT_MySQL mysql)
    {
        // The caller's mysql reference is always replaced. If opening fails, the new instance is
        // still assigned but has no open connection, and status is 1.
        uint status = 0;

        DT_MySQL.Constructor constructor;
        constructor.server = CONST_SERVER;
        constructor.port = CONST_PORT;
        constructor.user = CONST_USER;
        constructor.pw = CONST_PW;
        constructor.database = CONST_DATABASE;
        mysql = new DT_MySQL(constructor);
        if (mysql.MySQLOpenConnection() == 1)
            status = 1;

        return status;
    }

    /*
     * Holt den Preis des Produktes mittels des Produktnamens.
     * Return: 0 - ok
     *         1 - fail
     */
    public static uint MySQLProductGetPrice(string productName, string language, ref float price)
    {
        uint status = 0;
        DT_MySQL mysql = null;

        // Each lookup opens and closes its own connection, so separate calls share no state.
        if (DT_MySQL.MySQLOpenConnectionIntern(ref mysql) == 0)
        {
            String sql = "SELECT PreisVK FROM " +
                         "Produkt WHERE Sprache=@language AND ProduktName=@productName";
            MySqlParameter[] parameters =
            {
                new MySqlParameter("@language", language),
                new MySqlParameter("@productName", productName)
            };
            List<string> buff = new List<string>();
            if (mysql.MySQLSendQuery(sql, ref buff, parameters) == 0)
            {
                // Exactly one matching row is required. With zero rows or duplicate rows, status
                // is 1 and price keeps the caller's value.
                if (buff.Count == 1)
                {
                    // Removes the trailing semicolon from the single-column row, so "19.90;"
                    // becomes "19.90". If parsing fails, TryParse sets price to 0 and status
                    // becomes 1.
                    if (!float.TryParse(buff[0].Substring(0, buff[0].Length - 1), out price))
                        status = 1;
                }
                else
                    status = 1;
            }
            else
                status = 1;
            // The close runs whether or not the query succeeded. A close failure turns a
            // successful lookup into status 1, even though price was already written.
            if (mysql.MySQLCloseConnection() == 1)
                status = 1;
        }
        else
            status = 1;

        return status;
    }

    /*
     * Holt die Revision mittels Dateinamen Firmeware
     * Return: 0 - ok
     *         1 - fail
     */
    public static uint MySQLGetNewestRevisionByFileNameFirmware(string fileNameFirmware, ref float revision)
    {
        uint status = 0;
        DT_MySQL mysql = null;

        if (DT_MySQL.MySQLOpenConnectionIntern(ref mysql) == 0)
        {
            String sql = "SELECT RevisionNummer FROM " +
                        "Revision WHERE DateiNameFirmware=@fileNameFirmware ORDER BY RevisionNummer DESC";
            MySqlParameter[] parameters =
            {
                new MySqlParameter("@fileNameFirmware", fileNameFirmware)
            };
            List<string> buff = new List<string>();
            if (mysql.MySQLSendQuery(sql, ref buff, parameters) == 0)
            {
                // The rows are sorted in descending order, so the first row holds the highest
                // revision. Any further rows are ignored, and an empty result gives status 1.
                if (buff.Count > 0)
                {
                    if (!float.TryParse(buff[0].Substring(0, buff[0].Length - 1), out revision))
                        status = 1;
                }
                else
                    status = 1;
            }
            else
                status = 1;

            // As in the other lookups, a close failure sets status 1 after revision may already
            // have been written.
            if (mysql.MySQLCloseConnection() == 1)
                status = 1;
        }
        else
            status = 1;

        return status;
    }

    /*
     * Holt die Revision mittel Produktnamen
     * Return: 0 - ok
     *         1 - fail
     */
    public static uint MySQLGetNewestRevisionByProductName(string productName, ref float revision)
    {
        uint status = 0;
        DT_MySQL mysql = null;

        if (DT_MySQL.MySQLOpenConnectionIntern(ref mysql) == 0)
        {
            String sql = "SELECT RevisionNummer FROM " +
                        "Revision WHERE ProduktName LIKE @productPattern ORDER BY RevisionNummer DESC";
            MySqlParameter[] parameters =
            {
                new MySqlParameter("@productPattern", "%" + productName + ",%")
            };
            List<string> buff = new List<string>();
            if (mysql.MySQLSendQuery(sql, ref buff, parameters) == 0)
            {
                if (buff.Count > 0)
                {
                    // Uses the same row handling as the file-name lookup: take the first row, drop
                    // its trailing semicolon, then parse it.
                    if (!float.TryParse(buff[0].Substring(0, buff[0].Length - 1), out revision))
                        status = 1;
                }
                else
                    status = 1;
            }
            else
                status = 1;

            if (mysql.MySQLCloseConnection() == 1)
                status = 1;
        }
        else
            status = 1;

        return status;
    }

    /*
     * Prüft ob eine Revision mittels Dateinamen Firmware existiert
     * Return: 0 - ok
     *         1 - fail
     */
    public static uint MySQLCheckRevisionExistByFileNameFirmware(string fileNameFirmware, float revision, ref bool revisionExist)
    {
        uint status = 0;
        DT_MySQL mysql = null;
        string buff2;

        if (DT_MySQL.MySQLOpenConnectionIntern(ref mysql) == 0)
        {
            // Formats the revision with two decimals and forces a dot in any culture, so 1.5 gives
            // "1.50" even where the culture would write "1,50". The result is placed in quotes in
            // the SQL text.
            buff2 = revision.ToString("0.00");
            buff2 = buff2.Replace(",", ".");

            String sql = "SELECT RevisionNummer FROM " +
                         "Revision WHERE DateiNameFirmware=@fileNameFirmware AND RevisionNummer='" + buff2 + "'";
            MySqlParameter[] parameters =
            {
                new MySqlParameter("@fileNameFirmware", fileNameFirmware)
            };
            List<string> buff = new List<string>();
            if (mysql.MySQLSendQuery(sql, ref buff, parameters) == 0)
            {
                // Only exactly one row counts as existing. Zero rows or several rows set
                // revisionExist to false while status stays 0.
                if (buff.Count == 1)
                    revisionExist = true;
                else
                    revisionExist = false;
                status = 0;
            }
            else
            {
                revisionExist = false;
                status = 1;
            }

            if (mysql.MySQLCloseConnection() == 1)
            {
                // A close failure also clears revisionExist, so a true result is reported only
                // when the whole open-query-close sequence succeeded.
                revisionExist = false;
                status = 1;
            }
        }
        else
            status = 1;

        // If the connection could not be opened, status is 1 and revisionExist keeps whatever
        // value the caller passed in.
        return status;

    }

    /*
     * Prüft ob eine Revision mittels Produktnamen existiert
     * Return: 0 - ok
     *         1 - fail
     */
    public static uint MySQLCheckRevisionExistByProductName(string productName, float revision, ref bool revisionExist)
    {
        uint status = 0;
        DT_MySQL mysql = null;
        string buff2;

        if (DT_MySQL.MySQLOpenConnectionIntern(ref mysql) == 0)
        {
            // Uses the same dot-decimal, two-place formatting as the file-name check, so the
            // revision string matches in any culture.
            buff2 = revision.ToString("0.00");
            buff2 = buff2.Replace(",", ".");

            String sql = "SELECT RevisionNummer FROM " +
                         "Revision WHERE ProduktName LIKE @productPattern AND RevisionNummer='" + buff2 + "'";
            MySqlParameter[] parameters =
            {
                new MySqlParameter("@productPattern", "%" + productName + ",%")
            };
            List<string> buff = new List<string>();
            if (mysql.MySQLSendQuery(sql, ref buff, parameters) == 0)
            {
                // Several products can match the pattern, so a revision shared by two matching
                // rows gives revisionExist false.
                if (buff.Count == 1)
                    revisionExist = true;
                else
                    revisionExist = false;
                status = 0;
            }
            else
            {
                revisionExist = false;
                status = 1;
            }

            if (mysql.MySQLCloseConnection() == 1)
            {
                revisionExist = false;
                status = 1;
            }
        }
        else
            status = 1;

        // As in the file-name check, revisionExist is left unchanged when the connection fails to
        // open.
        return status;

    }
}
