/*
 * Manages all the SQLite databases this class opens, each kept in a db folder beside the
 * executable: three per-site image databases, an account store, a version store, a page-extractor
 * index and one page-extractor database per named job. Constructing the class runs a first-run
 * check that creates any missing files and tables. Most methods then open their own connection,
 * run one statement and dispose it. Three query methods leave their connection, command or reader
 * in instance fields, so the caller must finish with the result and then call the matching close
 * method. Text values go in as parameters, while numbers, table names and SET clauses are spliced
 * into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows;

namespace ImageDownloadApplication
{
    /// <summary>
    /// Instances hold no settings of their own, because every path comes from the static fields
    /// below. Any number of instances therefore work on the same files.
    /// </summary>
    class Sqlite
    {
        /// <summary>
        /// Folder for every database file, ending with a backslash so a file name can be appended
        /// directly. firstRun and the page-extractor methods test File.Exists against paths built
        /// from it.
        /// </summary>
        public static readonly String imagedbPath = AppDomain.CurrentDomain.BaseDirectory + "db\\";
        /// <summary>
        /// Connection strings for the three image databases. Each file holds one `image` table
        /// built by forFirstCreateTable, and these strings are what the image methods take as their
        /// str argument.
        /// </summary>
        public static readonly String imagedbFile_AnimePictures = "Data Source =" + AppDomain.CurrentDomain.BaseDirectory + "db\\Image_AnimePictures.db";
        public static readonly String imagedbFile_Yande = "Data Source =" + AppDomain.CurrentDomain.BaseDirectory + "db\\Image_yande.db";
        public static readonly String imagedbFile_Konachan = "Data Source = " + AppDomain.CurrentDomain.BaseDirectory + "db\\Image_Konachan.db";
        /// <summary>
        /// Account file, holding both the `account` table and the `download` history table.
        /// </summary>
        public static readonly String accountDatabase = "Data Source = " + AppDomain.CurrentDomain.BaseDirectory + "db\\AccountData.db";
        /// <summary>
        /// Version file, holding the `version` and `eachversion` tables.
        /// </summary>
        public static readonly String systemDatabase = "Data Source = " + AppDomain.CurrentDomain.BaseDirectory + "db\\System.db";
        /// <summary>
        /// Connection-string prefix that stops at the folder. Callers append a file name, such as
        /// "pageExtractor_Total.db" or a job name plus ".db".
        /// </summary>
        public static readonly String pageExtractor = "Data Source = " + AppDomain.CurrentDomain.BaseDirectory + "db\\";
        /// <summary>
        /// Backtick-quoted table names meant for the setTable and tableName arguments. Those
        /// arguments are pasted into SQL exactly as given, so the quotes must already be present.
        /// </summary>
        public static readonly String updatePageExtractor_URLs = "`URLs`";
        public static readonly String updatePageExtractor_Content = "`Content`";
        public static readonly String updatePageExtractor_PageSearchWindow = "`PageSearchWindow`";

        /// <summary>
        /// Reader, command and connection that stay open after selectImage(str, is_downloaded,
        /// sina_sended) returns, so the caller can iterate the reader; closeSelectImage releases
        /// them.
        /// </summary>
        private SQLiteDataReader imageSelect_sqlDataReader = null;
        private SQLiteCommand imageSelect_sqlcommand = null;
        private SQLiteConnection imageSelect_sqlite = null;

        /// <summary>
        /// Connection and command kept by selectPageExtractor(database, str, i) until
        /// closePageExtractor disposes them.
        /// </summary>
        private SQLiteDataReader pageExtractor_sqlDataReader = null;
        private SQLiteCommand pageExtractor_sqlCommand = null;
        private SQLiteConnection pageExtractor_sqlite = null;

        /// <summary>
        /// Connection and command kept by selectDownloadInfo until closeDownloadInfo disposes them.
        /// </summary>
        private SQLiteConnection downloadInfo_sqlite = null;
        private SQLiteCommand downloadInfo_Command = null;

        /// <summary>
        /// Every construction repeats the existence checks, so a new instance can be used at once
        /// against files that already exist.
        /// </summary>
        public Sqlite()
        {
            firstRun();
        }

        /// <summary>
        /// Creates whatever is missing, relying on SQLite to create a database file when a
        /// connection opens a path that does not exist. If the folder itself is absent, the three
        /// image files are made first, so the per-file checks below skip them; the account and
        /// system files still come from their own checks. An exception stops the remaining steps
        /// and shows one warning box instead of propagating. Files after the failing step stay
        /// uncreated until the next construction.
        /// </summary>
        private void firstRun()
        {
            try
            {
                if (!Directory.Exists(imagedbPath))
                {
                    Directory.CreateDirectory(imagedbPath);
                    forFirstCreateTable(imagedbFile_AnimePictures);
                    forFirstCreateTable(imagedbFile_Yande);
                    forFirstCreateTable(imagedbFile_Konachan);
                }

                // Covers a folder that exists but has lost a file. The table statements use IF NOT
                // EXISTS, so running them again on an existing table changes nothing.
                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "db\\Image_AnimePictures.db"))
                {
                    forFirstCreateTable(imagedbFile_AnimePictures);
                }

                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "db\\Image_yande.db"))
                {
                    forFirstCreateTable(imagedbFile_Yande);
                }

                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "db\\Image_Konachan.db"))
                {
                    forFirstCreateTable(imagedbFile_Konachan);
                }

                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "db\\AccountData.db"))
                {
                    forFirstCreateAccountDataTable(accountDatabase);
                }

                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "db\\System.db"))
                {
                    forFirstCreateSystemDataTable();
                }
            }catch(Exception)
            {
                MessageBox.Show("创建数据库时出错！", "警告");
            }
        }

        /// <summary>
        /// Creates the `image` table in the database named by the connection string str.
        /// `image_num` is the number that selectImage, insertImage and updateImage use to find
        /// rows. `is_downloaded` and `sina_sended` are 0/1 flags that default to 0. The URL, hash
        /// and location are filled in by updateImage.
        /// </summary>
        private void forFirstCreateTable(String str)
        {
            using (SQLiteConnection conn = new SQLiteConnection(str))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `image` (`id` INTEGER PRIMARY KEY AUTOINCREMENT,`image_num` int NOT NULL,`is_downloaded` tinyint(1) DEFAULT '0',`image_url` tinytext NOT NULL,`hashcode` tinytext DEFAULT NULL,`image_location` tinytext DEFAULT NULL,`sina_sended`	tinyint(1) DEFAULT '0'); ", conn))
                    Command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds two tables in the account file. `account` is kept to one row by
        /// insertAccountData. `download` is written by insertDownloadInfo and read newest-first by
        /// selectDownloadInfo.
        /// </summary>
        private void forFirstCreateAccountDataTable(String database)
        {
            using (SQLiteConnection conn = new SQLiteConnection(database))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `account` (`username` TEXT,`password` TEXT,`accesstoken` TEXT,`expiredtime` INTEGER);", conn))
                {
                    Command.ExecuteNonQuery();
                }
            }

            using (SQLiteConnection conn = new SQLiteConnection(database))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `download` (`id` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,`URL` TEXT,`title` TEXT,`Content` TEXT,`imagePath` TEXT,`torrentPath` TEXT);", conn))
                {
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// `version` has three columns that selectSystemDatabase(tableName, getKeyName) reads by
        /// position. `eachversion` maps a name to a version and is used by the other
        /// selectSystemDatabase overload, updateSystemDatabase and insertSystemDatabase(fileName,
        /// version).
        /// </summary>
        private void forFirstCreateSystemDataTable()
        {
            using (SQLiteConnection conn = new SQLiteConnection(systemDatabase))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `version` (`newversion` INTEGER,`nowversion` INTEGER,`newfile` TEXT);", conn))
                {
                    Command.ExecuteNonQuery();
                }

                using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `eachversion` (`name` TEXT,`version` INTEGER);", conn))
                {
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Appends one row in the three-column `version` layout to tableName. The table name and
        /// both integers are spliced into the SQL text; only newfile is a parameter, and a null
        /// newfile is stored as an empty string. Older rows are not removed, and the reader reads
        /// only the first row returned, so clear the table with deleteSystemDatabase first to keep
        /// one current row.
        /// </summary>
        public void insertSystemDatabase(String tableName, int newversion, int nowversion, String newfile)
        {
            using (SQLiteConnection conn = new SQLiteConnection(systemDatabase))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("INSERT INTO `" + tableName + "` (`newversion`,`nowversion`,`newfile`) VALUES (" + newversion + "," + nowversion + ",@newfile);", conn))
                {
                    Command.Parameters.AddWithValue("@newfile", newfile ?? "");
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Removes every row of tableName. The name is wrapped in backticks here, so pass it
        /// without quotes.
        /// </summary>
        public void deleteSystemDatabase(String tableName)
        {
            using(SQLiteConnection conn = new SQLiteConnection(systemDatabase))
            {
                conn.Open();
                using(SQLiteCommand Command = new SQLiteCommand("DELETE FROM `"+tableName+"`;", conn))
                {
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads only the first row of tableName and returns [newversion, nowversion, newfile] with
        /// just the requested slot filled; the other slots stay null. For a row (7, 5, "a.zip"),
        /// "nowversion" gives [null, "5", null] and "all" gives ["7", "5", "a.zip"]. An
        /// unrecognised key or an empty table gives three empty strings. Columns are read by
        /// position, so the table must use the `version` layout. getKeyName must not be null.
        /// </summary>
        public String[] selectSystemDatabase(String tableName,String getKeyName)
        {
            using(SQLiteConnection conn = new SQLiteConnection(systemDatabase))
            {
                String[] keyValue = new String[3];
                conn.Open();
                // `WHERE 1` is always true, so this selects every row; only the first one is read
                // below.
                using(SQLiteCommand Command = new SQLiteCommand("SELECT * FROM `"+tableName+"` WHERE 1;",conn))
                {
                    using(SQLiteDataReader reader = Command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            if (getKeyName.Equals("newversion"))
                            {
                                keyValue[0] = reader.GetInt32(0)+"";
                                return keyValue;
                            }
                            else if (getKeyName.Equals("nowversion"))
                            {
                                keyValue[1] = reader.GetInt32(1)+"";
                                return keyValue;
                            }
                            else if (getKeyName.Equals("newfile"))
                            {
                                keyValue[2] = reader.GetString(2);
                                return keyValue;
                            }
                            else if (getKeyName.Equals("all"))
                            {
                                keyValue[0] = reader.GetInt32(0)+"";
                                keyValue[1] = reader.GetInt32(1)+"";
                                keyValue[2] = reader.GetString(2);
                                return keyValue;
                            }
                            else
                            {
                                keyValue[0] = "";
                                keyValue[1] = "";
                                keyValue[2] = "";
                                return keyValue;
                            }
                        }
                        else
                        {
                            keyValue[0] = "";
                            keyValue[1] = "";
                            keyValue[2] = "";
                            return keyValue;
                        }
                            
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a file name in `eachversion` and returns its version, or -1 when no row
        /// matches. When several rows share the name, only the first returned is used.
        /// </summary>
        public int selectSystemDatabase(String searchFileName)
        {
            using (SQLiteConnection conn = new SQLiteConnection(systemDatabase))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("SELECT `version` FROM `eachversion` WHERE `name` = @name;", conn))
                {
                    Command.Parameters.AddWithValue("@name", searchFileName ?? "");
                    using (SQLiteDataReader reader = Command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            return reader.GetInt32(0);
                        }
                        else
                            return -1;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the version on every `eachversion` row with this name. If there is none, nothing is
        /// written and no error is raised, so a new name needs insertSystemDatabase(fileName,
        /// version) instead.
        /// </summary>
        public void updateSystemDatabase(String fileName,int version)
        {
            using (SQLiteConnection conn = new SQLiteConnection(systemDatabase))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("UPDATE `eachversion` SET `version` = " + version + " WHERE `name` = @name;", conn))
                {
                    Command.Parameters.AddWithValue("@name", fileName ?? "");
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Adds a name/version row without checking for an existing one. `name` has no uniqueness
        /// constraint, so calling this for a name already stored creates a second row.
        /// </summary>
        public void insertSystemDatabase(String fileName,int version)
        {
            using (SQLiteConnection conn = new SQLiteConnection(systemDatabase))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("INSERT INTO `eachversion` (`name`,`version`) VALUES (@name," + version + ");", conn))
                {
                    Command.Parameters.AddWithValue("@name", fileName ?? "");
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns true when no `image` row has this image_num, so true means the number is still
        /// new. The number is written as a quoted literal; SQLite converts it to a number before
        /// comparing with the int column, so 42 matches a stored 42.
        /// </summary>
        public Boolean selectImage(String str, int num)
        {
            using (SQLiteConnection conn = new SQLiteConnection(str))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("SELECT * FROM `image` WHERE `image_num` = '" + num + "';", conn))
                {
                    using (SQLiteDataReader reader = Command.ExecuteReader())
                    {
                        if (!reader.Read())
                            return true;
                        else
                            return false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a connection that stays open after return and hands back a live reader over rows
        /// whose two flags equal the given values; for example, (1, 0) lists downloaded images not
        /// yet sent. Read the results, then call closeSelectImage. Do this before calling again,
        /// because each call overwrites the three fields.
        /// </summary>
        public SQLiteDataReader selectImage(String str,int is_downloaded, int sina_sended)
        {
            imageSelect_sqlite = new SQLiteConnection(str);
            imageSelect_sqlite.Open();
            String sqlstr = "SELECT * FROM `image` WHERE `is_downloaded`=" + is_downloaded + " AND `sina_sended`=" + sina_sended + ";";
            imageSelect_sqlcommand = new SQLiteCommand(sqlstr, imageSelect_sqlite);
            imageSelect_sqlDataReader = imageSelect_sqlcommand.ExecuteReader();
            return imageSelect_sqlDataReader;
        }

        /// <summary>
        /// Releases the reader, then the command, then the connection, and nulls each field, so a
        /// second call does nothing.
        /// </summary>
        public void closeSelectImage()
        {
            if(imageSelect_sqlDataReader != null)
            {
                imageSelect_sqlDataReader.Close();
                imageSelect_sqlDataReader = null;
            }

            if(imageSelect_sqlcommand != null)
            {
                imageSelect_sqlcommand.Dispose();
                imageSelect_sqlcommand = null;
            }

            if(imageSelect_sqlite != null)
            {
                imageSelect_sqlite.Dispose();
                imageSelect_sqlite = null;
            }
        }

        /// <summary>
        /// Adds a placeholder row for image number num with is_downloaded 0. `image_url` is NOT
        /// NULL, so 0 is stored there until updateImage writes the real URL; hash and location
        /// start as NULL. There is no duplicate check here, and selectImage(str, num) returning
        /// true is the test for a new number.
        /// </summary>
        public void insertImage(String str, int num)
        {
            using (SQLiteConnection conn = new SQLiteConnection(str))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("INSERT INTO `image` (`id`,`image_num`,`is_downloaded`,`image_url`,`hashcode`,`image_location`,`sina_sended`) VALUES (NULL," + num + ",0,0,NULL,NULL,0);", conn))
                {
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Marks every row with this image_num as downloaded and stores the URL, hash, location and
        /// sent flag; null strings become empty strings. If no row has that number, nothing
        /// changes, so insertImage must run first.
        /// </summary>
        public void updateImage(String str, String url, int num, String hashcode, String location, int sended)
        {
            using (SQLiteConnection conn = new SQLiteConnection(str))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("UPDATE `image` SET `is_downloaded` = 1,`image_url` = @url,`hashcode`= @hashcode,`image_location`=@location,`sina_sended`=" + sended + " WHERE `image_num` = " + num + ";", conn))
                {
                    Command.Parameters.AddWithValue("@url", url ?? "");
                    Command.Parameters.AddWithValue("@hashcode", hashcode ?? "");
                    Command.Parameters.AddWithValue("@location", location ?? "");
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same as the overload above, but `hashcode` is left untouched, so it keeps the NULL from
        /// insertImage or any value written earlier.
        /// </summary>
        public void updateImage(String str, String url, int num, String location, int sended)
        {
            using (SQLiteConnection conn = new SQLiteConnection(str))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("UPDATE `image` SET `is_downloaded` = 1,`image_url` = @url,`image_location`=@location,`sina_sended`=" + sended + " WHERE `image_num` = " + num + ";", conn))
                {
                    Command.Parameters.AddWithValue("@url", url ?? "");
                    Command.Parameters.AddWithValue("@location", location ?? "");
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs `UPDATE image SET` with sqlstr pasted in after it. sqlstr supplies the assignments
        /// and any WHERE clause, for example "`sina_sended` = 1 WHERE `image_num` = 42"; without a
        /// WHERE, every row in the table changes.
        /// </summary>
        public void updateImage(String str, String sqlstr)
        {
            using (SQLiteConnection conn = new SQLiteConnection(str))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("UPDATE `image` SET " + sqlstr + ";", conn))
                {
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Sets up a page-extraction job called database. The shared index file
        /// pageExtractor_Total.db gets its `database` and `PageSearchWindow` tables only when that
        /// file is missing. The job file &lt;database&gt;.db gets `URLs` and `Content`. The name is
        /// added to the index with is_Saved 0 only when the job file is created, so an existing job
        /// file never causes a second registration.
        /// </summary>
        public void createPageExtractorDatabaseForFirst(String database)
        {
            if (!File.Exists(imagedbPath + "pageExtractor_Total.db"))
            {
                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                {
                    conn.Open();
                    // Holds twenty-one columns per job. selectPageExtractorTotal(database) returns
                    // them in this order, so adding or reordering columns changes the array it
                    // returns.
                    using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `database` (`id` INTEGER PRIMARY KEY AUTOINCREMENT,`name` TEXT NOT NULL,`is_Saved` INTEGER,`URL` TEXT DEFAULT NULL,`startPage` INTEGER,`endPage` INTEGER,`depth` INTEGER,`process` INTEGER,`insideChecked` INTEGER,`insideCustom` TEXT,`title` TEXT,`removeURLs` TEXT,`agreeURLs` TEXT,`agreeOnlyOne` INTEGER,`endWithURLs` TEXT,`sleepTime` INTEGER,`locationChecked` TEXT,`database_IP` TEXT,`database_User` TEXT,`database_Password` TEXT,`is_AntiIP` TEXT);", conn))
                    {
                        Command.ExecuteNonQuery();
                    }
                }

                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                {
                    conn.Open();
                    using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `PageSearchWindow` (`id` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,`database_IP` TEXT NOT NULL,`database_User` TEXT NOT NULL,`database_Password` TEXT);", conn))
                    {
                        Command.ExecuteNonQuery();
                    }
                }
            }

            // The file is tested before any connection opens it, because opening creates the file
            // and would make this check fail on every later call.
            if (!File.Exists(imagedbPath + database + ".db"))
            {
                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + database + ".db"))
                {
                    conn.Open();
                    // `URL_Hashcode` and `title_Hashcode` store string hash codes next to the
                    // text, so a lookup can compare an integer before comparing text. The three
                    // tinyint flags start at 0.
                    using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `URLs` (`id` INTEGER PRIMARY KEY AUTOINCREMENT,`URL` TEXT NOT NULL,`URL_Hashcode` int NOT NULL,`title` TEXT DEFAULT NULL,`title_Hashcode` int DEFAULT 0,`is_ImageDownloaded` tinyint DEFAULT 0,`is_TorrentDownloaded` tinyint DEFAULT 0,`has_Content` tinyint DEFAULT 0);", conn))
                    {
                        Command.ExecuteNonQuery();
                    }

                    // `id_FromURLs` holds the `id` of the URLs row that the content belongs to. It
                    // has no key, so nothing in the schema stops two Content rows for one URL.
                    using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `Content` (`id_FromURLs` INTEGER NOT NULL,`content` TEXT DEFAULT NULL,`imagePath` TEXT DEFAULT NULL,`torrentPath` TEXT DEFAULT NULL);", conn))
                    {
                        Command.ExecuteNonQuery();
                    }
                }

                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                {
                    conn.Open();
                    using (SQLiteCommand Command = new SQLiteCommand("INSERT INTO `database` (`id`,`name`,`is_Saved`) VALUES (NULL,@name,0);", conn))
                    {
                        Command.Parameters.AddWithValue("@name", database ?? "");
                        Command.ExecuteNonQuery();
                    }
                }
            }

        }

        /// <summary>
        /// Registers a job name without creating its job file. When the index file is new, it is
        /// built and the name inserted. When it already exists, the name is searched for first, so
        /// it is inserted only once.
        /// </summary>
        public void createPageExtractorDatabaseForLocalFirst(String database)
        {
            if (!File.Exists(imagedbPath + "pageExtractor_Total.db"))
            {
                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                {
                    conn.Open();
                    using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `database` (`id` INTEGER PRIMARY KEY AUTOINCREMENT,`name` TEXT NOT NULL,`is_Saved` INTEGER,`URL` TEXT DEFAULT NULL,`startPage` INTEGER,`endPage` INTEGER,`depth` INTEGER,`process` INTEGER,`insideChecked` INTEGER,`insideCustom` TEXT,`title` TEXT,`removeURLs` TEXT,`agreeURLs` TEXT,`agreeOnlyOne` INTEGER,`endWithURLs` TEXT,`sleepTime` INTEGER,`locationChecked` TEXT,`database_IP` TEXT,`database_User` TEXT,`database_Password` TEXT,`is_AntiIP` TEXT);", conn))
                    {
                        Command.ExecuteNonQuery();
                    }
                }

                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                {
                    conn.Open();
                    using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `PageSearchWindow` (`id` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,`database_IP` TEXT NOT NULL,`database_User` TEXT NOT NULL,`database_Password` TEXT);", conn))
                    {
                        Command.ExecuteNonQuery();
                    }
                }

                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                {
                    conn.Open();
                    using (SQLiteCommand Command = new SQLiteCommand("INSERT INTO `database` (`id`,`name`,`is_Saved`) VALUES (NULL,@name,0);", conn))
                    {
                        Command.Parameters.AddWithValue("@name", database ?? "");
                        Command.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                // Records whether the name is already registered. The lookup runs on its own
                // connection, which is closed before any insert.
                Boolean isHave = false;
                using(SQLiteConnection conn = new SQLiteConnection(pageExtractor+ "pageExtractor_Total.db"))
                {
                    conn.Open();
                    using(SQLiteCommand Command = new SQLiteCommand("SELECT * FROM `database` WHERE `name` = @name;", conn))
                    {
                        Command.Parameters.AddWithValue("@name", database ?? "");
                        using(SQLiteDataReader reader = Command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                isHave = true;
                            }
                            else
                                isHave = false;
                        }
                    }
                }

                if (!isHave)
                {
                    using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                    {
                        conn.Open();
                        using (SQLiteCommand Command = new SQLiteCommand("INSERT INTO `database` (`id`,`name`,`is_Saved`) VALUES (NULL,@name,0);", conn))
                        {
                            Command.Parameters.AddWithValue("@name", database ?? "");
                            Command.ExecuteNonQuery();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Only makes sure the index file and its two tables exist; no job name is registered.
        /// </summary>
        public void createPageExtractorDatabaseForLocalFirst()
        {
            if (!File.Exists(imagedbPath + "pageExtractor_Total.db"))
            {
                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                {
                    conn.Open();
                    using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `database` (`id` INTEGER PRIMARY KEY AUTOINCREMENT,`name` TEXT NOT NULL,`is_Saved` INTEGER,`URL` TEXT DEFAULT NULL,`startPage` INTEGER,`endPage` INTEGER,`depth` INTEGER,`process` INTEGER,`insideChecked` INTEGER,`insideCustom` TEXT,`title` TEXT,`removeURLs` TEXT,`agreeURLs` TEXT,`agreeOnlyOne` INTEGER,`endWithURLs` TEXT,`sleepTime` INTEGER,`locationChecked` TEXT,`database_IP` TEXT,`database_User` TEXT,`database_Password` TEXT,`is_AntiIP` TEXT);", conn))
                    {
                        Command.ExecuteNonQuery();
                    }
                }

                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                {
                    conn.Open();
                    using (SQLiteCommand Command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `PageSearchWindow` (`id` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,`database_IP` TEXT NOT NULL,`database_User` TEXT NOT NULL,`database_Password` TEXT);", conn))
                    {
                        Command.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Empties `PageSearchWindow`, then inserts one row of IP, user and password into
        /// tableName. tableName is pasted unquoted, so pass updatePageExtractor_PageSearchWindow or
        /// another backtick-quoted name. The delete and the insert use separate connections, so a
        /// failed insert leaves the table empty. Nulls become empty strings.
        /// </summary>
        public void insertPageExtractorTotal(String tableName, String IP, String user, String password)
        {
            using(SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
            {
                conn.Open();
                using(SQLiteCommand Command = new SQLiteCommand("DELETE FROM `PageSearchWindow`;", conn))
                {
                    Command.ExecuteNonQuery();
                }
            }

            using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("INSERT INTO " + tableName + " (`id`,`database_IP`,`database_User`,`database_Password`) VALUES (NULL,@IP,@user,@password);", conn))
                {
                    Command.Parameters.AddWithValue("@IP", IP ?? "");
                    Command.Parameters.AddWithValue("@user", user ?? "");
                    Command.Parameters.AddWithValue("@password", password ?? "");
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns [id, IP, user, password] from `PageSearchWindow`. The loop overwrites the array
        /// for each row, so with several rows the last one read wins, and an empty table leaves
        /// four nulls.
        /// </summary>
        public String[] selectPageExtractorTotal()
        {
            using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
            {
                String[] keyValue = new String[4];
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("SELECT * FROM `PageSearchWindow` WHERE 1;", conn))
                {
                    using (SQLiteDataReader reader = Command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            keyValue[0] = reader.GetInt32(0) + "";
                            keyValue[1] = reader.GetString(1);
                            keyValue[2] = reader.GetString(2);
                            keyValue[3] = reader.GetString(3);
                        }
                            
                    }
                }

                return keyValue;
            }
        }

        /// <summary>
        /// SQLcommand is the SET list pasted into the statement, for example "`depth` = 2,
        /// `sleepTime` = 500". Only rows whose `name` equals database change, and an unknown name
        /// changes nothing.
        /// </summary>
        public void updatePageExtractorTotal(String database, String SQLcommand)
        {
            using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("UPDATE `database` SET " + SQLcommand + " WHERE `name` = @name;", conn))
                {
                    Command.Parameters.AddWithValue("@name", database ?? "");
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the 21 columns of the job row as strings, in table order. GetValue(..) + ""
        /// turns NULL into "" and a number into its text, so depth 3 gives "3". With no matching
        /// row every slot stays null; with several rows, the last one read fills the array.
        /// </summary>
        public String[] selectPageExtractorTotal(String database)
        {
            using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
            {
                String[] keyValue = new String[21];
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("SELECT * FROM `database` WHERE `name`=@name;", conn))
                {
                    Command.Parameters.AddWithValue("@name", database ?? "");
                    using (SQLiteDataReader reader = Command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            keyValue[0] = reader.GetInt32(0) + "";
                            keyValue[1] = reader.GetString(1);
                            keyValue[2] = reader.GetValue(2) + "";
                            keyValue[3] = reader.GetValue(3) + "";
                            keyValue[4] = reader.GetValue(4) + "";
                            keyValue[5] = reader.GetValue(5) + "";
                            keyValue[6] = reader.GetValue(6) + "";
                            keyValue[7] = reader.GetValue(7) + "";
                            // `insideChecked` (index 8) and `agreeOnlyOne` (index 13) can hold
                            // text despite their INTEGER declaration, because SQLite keeps the
                            // stored type per value. Checking the affinity reads either form as a
                            // string.
                            keyValue[8] = reader.GetFieldAffinity(8) == TypeAffinity.Text ? reader.GetString(8) : reader.GetValue(8) + "";
                            keyValue[9] = reader.GetValue(9) + "";
                            keyValue[10] = reader.GetValue(10) + "";
                            keyValue[11] = reader.GetValue(11) + "";
                            keyValue[12] = reader.GetValue(12) + "";
                            keyValue[13] = reader.GetFieldAffinity(13) == TypeAffinity.Text ? reader.GetString(13) : reader.GetValue(13) + "";
                            keyValue[14] = reader.GetValue(14) + "";
                            keyValue[15] = reader.GetValue(15) + "";
                            keyValue[16] = reader.GetValue(16) + "";
                            keyValue[17] = reader.GetValue(17) + "";
                            keyValue[18] = reader.GetValue(18) + "";
                            keyValue[19] = reader.GetValue(19) + "";
                            keyValue[20] = reader.GetValue(20) + "";
                        }
                    }
                }

                return keyValue;
            }
        }

        /// <summary>
        /// Adds a URL row to job database. A title of exactly "NULL" gets hash 0, matching the
        /// column default, but is still stored as the text "NULL"; any other title stores
        /// title.GetHashCode(). The URL hash is spliced in as a number, and the text values go in
        /// as parameters. Neither url nor title may be null, because both are dereferenced before
        /// the insert.
        /// </summary>
        public void insertPageExtractor(String database, String url, String title, int is_ImageDownloaded, int is_TorrentDownloaded, int has_Content)
        {
            int title_Hashcode;
            if (title.Equals("NULL"))
                title_Hashcode = 0;
            else
                title_Hashcode = title.GetHashCode();
            using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + database + ".db"))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("INSERT INTO `URLs` (`id`,`URL`,`URL_Hashcode`,`title`,`title_Hashcode`,`is_ImageDownloaded`,`is_TorrentDownloaded`,`has_Content`) VALUES (NULL,@url," + url.GetHashCode() + ",@title," + title_Hashcode + "," + is_ImageDownloaded + "," + is_TorrentDownloaded + "," + has_Content + ");", conn))
                {
                    Command.Parameters.AddWithValue("@url", url);
                    Command.Parameters.AddWithValue("@title", title);
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Applies the SET list setStr to the row with this `id` in setTable. setTable is pasted as
        /// given, so pass a backtick-quoted name such as updatePageExtractor_URLs, and the table
        /// must have an `id` column. Example: ("job", 5, "`has_Content` = 1",
        /// updatePageExtractor_URLs).
        /// </summary>
        public void updatePageExtractor(String database,int id,String setStr,String setTable)
        {
            using(SQLiteConnection conn = new SQLiteConnection(pageExtractor+database+".db"))
            {
                conn.Open();
                using(SQLiteCommand Command = new SQLiteCommand("UPDATE "+setTable+" SET "+setStr+" WHERE `id` = "+id+";",conn))
                {
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same as the id overload but with no WHERE clause, so setStr applies to every row of
        /// setTable.
        /// </summary>
        public void updatePageExtractor(String database, String setStr, String setTable)
        {
            using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + database + ".db"))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("UPDATE " + setTable + " SET " + setStr + ";", conn))
                {
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Stores extracted content for the URLs row numbered id_FromURLs. Nulls become empty
        /// strings.
        /// </summary>
        public void insertPageExtractor(String database, int id_FromURLs, String content, String imagePath, String torrentPath)
        {
            using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + database + ".db"))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("INSERT INTO `Content` (`id_FromURLs`,`content`,`imagePath`,`torrentPath`) VALUES (" + id_FromURLs + ",@content,@imagePath,@torrentPath);", conn))
                {
                    Command.Parameters.AddWithValue("@content", content ?? "");
                    Command.Parameters.AddWithValue("@imagePath", imagePath ?? "");
                    Command.Parameters.AddWithValue("@torrentPath", torrentPath ?? "");
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns true when the job has no row for this exact URL. The hash filter narrows the
        /// candidates, and the text comparison settles cases where two different URLs share a hash
        /// code. url must not be null.
        /// </summary>
        public Boolean selectPageExtractor(String database,String url)
        {
            using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + database + ".db"))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("SELECT * FROM `URLs` WHERE `URL_Hashcode` = " + url.GetHashCode() + " AND `URL` = @url;", conn))
                {
                    Command.Parameters.AddWithValue("@url", url);
                    using (SQLiteDataReader reader = Command.ExecuteReader())
                    {
                        if (!reader.Read())
                            return true;
                        else
                            return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when no `Content` row refers to this URLs id, meaning content for that page
        /// has not been stored yet.
        /// </summary>
        public Boolean selectPageExtractor(String database, int id)
        {
            using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + database + ".db"))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("SELECT * FROM `Content` WHERE `id_FromURLs` = " + id + ";", conn))
                {
                    using (SQLiteDataReader reader = Command.ExecuteReader())
                    {
                        if (!reader.Read())
                            return true;
                        else
                            return false;
                    }
                }
            }
        }

        /// <summary>
        /// Substring search over a job's URLs: i = 0 matches `URL` and i = 1 matches `title`, so
        /// str "abc" finds "x/abc/y". The pattern is built in SQL from the parameter, so % or _
        /// inside str still act as wildcards, and LIKE ignores ASCII case. A null str becomes "",
        /// which gives '%%' and matches every non-NULL value. The rows are copied into the DataSet.
        /// The connection opened here stays in fields until closePageExtractor.
        /// </summary>
        public DataSet selectPageExtractor(String database, String str,int i)
        {
            pageExtractor_sqlite = new SQLiteConnection(pageExtractor + database + ".db");
            pageExtractor_sqlite.Open();
            String sqlstr = "";
            switch (i)
            {
                case 0:
                    sqlstr = "SELECT * FROM `URLs` WHERE `URL` like '%' || @str || '%';";
                    break;
                case 1:
                    sqlstr = "SELECT * FROM `URLs` WHERE `title` like '%' || @str || '%';";
                    break;
            }
            pageExtractor_sqlCommand = new SQLiteCommand(sqlstr, pageExtractor_sqlite);
            pageExtractor_sqlCommand.Parameters.AddWithValue("@str", str ?? "");
            SQLiteDataAdapter sda = new SQLiteDataAdapter(pageExtractor_sqlCommand);
            DataSet set = new DataSet();
            sda.Fill(set);
            return set;
        }

        /// <summary>
        /// Releases whatever selectPageExtractor left open and nulls the fields, so a repeat call
        /// does nothing.
        /// </summary>
        public void closePageExtractor()
        {
            if(pageExtractor_sqlDataReader != null)
            {
                pageExtractor_sqlDataReader.Close();
                pageExtractor_sqlDataReader = null;
            }

            if(pageExtractor_sqlCommand != null)
            {
                pageExtractor_sqlCommand.Dispose();
                pageExtractor_sqlCommand = null;
            }

            if(pageExtractor_sqlite != null)
            {
                pageExtractor_sqlite.Dispose();
                pageExtractor_sqlite = null;
            }
        }

        /// <summary>
        /// Lists job names from the index. When removeRemoteDatabase is true, only rows whose
        /// `locationChecked` text is exactly 'True' are kept; the comparison is case-sensitive, so
        /// 'true' or NULL is excluded. When it is false, every name is returned.
        /// </summary>
        public List<String> getDatabaseName(Boolean removeRemoteDatabase)
        {
            if (removeRemoteDatabase)
            {
                List<String> resList = new List<string>();
                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                {
                    conn.Open();
                    using (SQLiteCommand Command = new SQLiteCommand("SELECT * FROM `database` WHERE `locationChecked` = 'True';", conn))
                    {
                        using (SQLiteDataReader reader = Command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                resList.Add(reader.GetString(1));
                            }
                        }
                    }

                }

                return resList;
            }
            else
            {
                List<String> resList = new List<string>();
                using (SQLiteConnection conn = new SQLiteConnection(pageExtractor + "pageExtractor_Total.db"))
                {
                    conn.Open();
                    using (SQLiteCommand Command = new SQLiteCommand("SELECT * FROM `database` WHERE 1;", conn))
                    {
                        using (SQLiteDataReader reader = Command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                resList.Add(reader.GetString(1));
                            }
                        }
                    }
                }

                return resList;
            }
        }

        /// <summary>
        /// Replaces the stored account. All rows are deleted, then one is inserted, so `account`
        /// holds at most one row afterwards. The two steps use separate connections, so a failed
        /// insert leaves the table empty.
        /// </summary>
        public void insertAccountData(String username,String password,String accessToken,int expiredTime)
        {
            using(SQLiteConnection conn = new SQLiteConnection(accountDatabase))
            {
                conn.Open();
                using(SQLiteCommand Command = new SQLiteCommand("DELETE FROM `account`;", conn))
                {
                    Command.ExecuteNonQuery();
                }
            }

            using (SQLiteConnection conn = new SQLiteConnection(accountDatabase))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("INSERT INTO `account` (`username`,`password`,`accesstoken`,`expiredtime`) VALUES (@username,@password,@accesstoken,"+expiredTime+");", conn))
                {
                    Command.Parameters.AddWithValue("@username", username ?? "");
                    Command.Parameters.AddWithValue("@password", password ?? "");
                    Command.Parameters.AddWithValue("@accesstoken", accessToken ?? "");
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Uses the same slot pattern as selectSystemDatabase over [username, password,
        /// accesstoken, expiredtime], reading only the first row. "expiredtime" with a stored 3600
        /// gives [null, null, null, "3600"]. An unknown key or no stored account gives four empty
        /// strings. getKeyName must not be null.
        /// </summary>
        public String[] selectAccountData(String getKeyName)
        {
            using (SQLiteConnection conn = new SQLiteConnection(accountDatabase))
            {
                String[] keyValue = new String[4];
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("SELECT * FROM `account` WHERE 1;", conn))
                {
                    using (SQLiteDataReader reader = Command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            if (getKeyName.Equals("username"))
                            {
                                keyValue[0] = reader.GetString(0);
                                return keyValue;
                            }
                            else if (getKeyName.Equals("password"))
                            {
                                keyValue[1] = reader.GetString(1);
                                return keyValue;
                            }
                            else if (getKeyName.Equals("accesstoken"))
                            {
                                keyValue[2] = reader.GetString(2);
                                return keyValue;
                            }
                            else if (getKeyName.Equals("expiredtime"))
                            {
                                keyValue[3] = reader.GetInt32(3)+"";
                                return keyValue;
                            }
                            else if (getKeyName.Equals("all"))
                            {
                                keyValue[0] = reader.GetString(0);
                                keyValue[1] = reader.GetString(1);
                                keyValue[2] = reader.GetString(2);
                                keyValue[3] = reader.GetInt32(3) + "";
                                return keyValue;
                            }
                            else
                            {
                                keyValue[0] = "";
                                keyValue[1] = "";
                                keyValue[2] = "";
                                keyValue[3] = "";
                                return keyValue;
                            }
                        }
                        else
                        {
                            keyValue[0] = "";
                            keyValue[1] = "";
                            keyValue[2] = "";
                            keyValue[3] = "";
                            return keyValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the stored account; selectAccountData then returns four empty strings.
        /// </summary>
        public void deleteAccountData()
        {
            using (SQLiteConnection conn = new SQLiteConnection(accountDatabase))
            {
                conn.Open();
                using (SQLiteCommand Command = new SQLiteCommand("DELETE FROM `account`;", conn))
                {
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Appends one history row to `download` in the account file. `id` is NULL, so SQLite
        /// assigns the next autoincrement value, which selectDownloadInfo orders by. Nulls become
        /// empty strings.
        /// </summary>
        public void insertDownloadInfo(String url,String title,String content,String imagePath,String torrentPath)
        {
            using(SQLiteConnection conn = new SQLiteConnection(accountDatabase))
            {
                conn.Open();
                using(SQLiteCommand Command = new SQLiteCommand
                    ("INSERT INTO `download` (`id`,`URL`,`title`,`Content`,`imagePath`,`torrentPath`) VALUES(NULL,@url,@title,@content,@imagePath,@torrentPath);", conn))
                {
                    Command.Parameters.AddWithValue("@url", url ?? "");
                    Command.Parameters.AddWithValue("@title", title ?? "");
                    Command.Parameters.AddWithValue("@content", content ?? "");
                    Command.Parameters.AddWithValue("@imagePath", imagePath ?? "");
                    Command.Parameters.AddWithValue("@torrentPath", torrentPath ?? "");
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns download history newest first. isLimit 0 returns every row; isLimit 1 adds LIMIT
        /// limitNum, so 10 gives the ten highest ids. The connection opened here stays in fields
        /// until closeDownloadInfo.
        /// </summary>
        public DataSet selectDownloadInfo(int isLimit,int limitNum)
        {
            downloadInfo_sqlite = new SQLiteConnection(accountDatabase);
            downloadInfo_sqlite.Open();
            String sqlstr ="";
            switch (isLimit)
            {
                case 0:
                    sqlstr = "SELECT * FROM `download` ORDER BY `id` DESC;";
                    break;
                case 1:
                    sqlstr = "SELECT * FROM `download` ORDER BY `id` DESC LIMIT "+limitNum+";";
                    break;
            }

            downloadInfo_Command = new SQLiteCommand(sqlstr, downloadInfo_sqlite);
            SQLiteDataAdapter sda = new SQLiteDataAdapter(downloadInfo_Command);
            DataSet set = new DataSet();
            sda.Fill(set);
            return set;
        }

        /// <summary>
        /// Disposes the command before the connection and nulls both, so a second call does
        /// nothing.
        /// </summary>
        public void closeDownloadInfo()
        {
            if(downloadInfo_Command != null)
            {
                downloadInfo_Command.Dispose();
                downloadInfo_Command = null;
            }

            if(downloadInfo_sqlite != null)
            {
                downloadInfo_sqlite.Dispose();
                downloadInfo_sqlite = null;
            }
        }
    }
}
