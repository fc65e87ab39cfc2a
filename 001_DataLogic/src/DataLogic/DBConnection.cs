/*
 * Opens a MySQL connection to the named database as soon as it is constructed, taking the server
 * name and a language flag from IniSkola.ini through IniFileMethods. The settings must be read
 * before CreateConnection builds the connection string, and callers reach the open connection
 * through GetConnection and close it through CloseConnection.
 */
using System;
using MySql.Data.MySqlClient;
using Nastavnicki;

namespace DataLogic
{
    public class DBConnection
    {


        private MySqlConnection conn;
        private String dbName;
        private String serverName;
        private String charset;

        public DBConnection(String dbName)
        {
            GetIniData();

            this.dbName = dbName;

            // Only the exact string "1" selects cp1250; any other value, or a key missing from the
            // file, selects cp1251.
            if (IniFileMethods.GetValue("Jezik", @"IniSkola.ini") == "1")
            {
                charset = "cp1250";
            }
            else
            {
                charset = "cp1251";
            }
            
            CreateConnection();
        }

        private void GetIniData()
        {
           serverName = IniFileMethods.GetValue("Server", @"IniSkola.ini");
        }

        private void CreateConnection()
        {
            try
            {
                String connString = "Database=" + dbName + ";" +
                      "Data Source=" + serverName + ";" +
                      "User Id=root;" +
                      "charset=" + charset;
              
                conn = new MySqlConnection(connString);
                // Open runs inside the constructor, so an unreachable server or unknown database
                // makes the constructor throw the MySqlException and no object is returned.
                conn.Open();
              
            }
            catch (MySqlException)
            {
                throw;
            }
        }

        public MySqlConnection GetConnection()
        {
            return conn;
        }

        public void CloseConnection()
        {
            conn.Close();
        }

    }
}
