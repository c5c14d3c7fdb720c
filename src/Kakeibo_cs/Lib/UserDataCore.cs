/*
 * Keeps a database file path together with that file's last-write time, read once in the
 * constructor. CreateUserDataFromFile tries to build a UserData and, if that constructor throws
 * anything, returns a CrushUserData for the same path. DeleteDatabase clears the backup files
 * through Backup before removing the database itself.
 */
using System;
using System.IO;
using System.Data.SQLite;
using Microsoft.VisualBasic.FileIO;

namespace Kakeibo_cs.Lib {
    /// <summary>
    /// データベースへの接続
    /// </summary>
    public class UserDataCore {
        protected string databaseFile;
        protected DateTime startDatabaseDate;

        internal string DatabaseFile {
            get {
                return this.databaseFile;
            }
        }

        internal DateTime StartDatabaseDate {
            get {
                return this.startDatabaseDate;
            }
        }

        public UserDataCore(string databaseFile) {
            this.databaseFile = databaseFile;
            this.startDatabaseDate = File.GetLastWriteTime(databaseFile);
        }

        internal void DeleteDatabase() {
            Backup backup = new Backup(this);
            backup.ClearFiles();
            // The database goes to the recycle bin rather than being deleted outright, and only
            // error dialogs are shown.
            FileSystem.DeleteFile(this.DatabaseFile, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
        }

        public static UserDataCore CreateUserDataFromFile(string databaseFile) {
            try {
                return new UserData(databaseFile);
            } catch {
                // 開けなかったら誰かがバックアップ中のものである可能性がある
                // とりあえずDBファイルが存在するかどうかだけチェックして返す
                return new CrushUserData(databaseFile);
            }
        }
    }
}
