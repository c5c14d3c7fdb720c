/*
 * Manages copies of one user's database file in KakeiboPath.BackupDirectory. A session calls
 * AutoBackupPreprocess first: it reads the AutoBackup setting and, if enabled, writes the current
 * time to BackupTime. Later, AutoBackup copies the database to a file named after it and today's
 * date, but only if the file changed since user.StartDatabaseDate, then prunes to the five newest
 * backups. GetBackupDatas lists backups by file name and opens each one to read its stored time
 * and counts. Restore moves the live database aside under a numbered BeforeRestore name and copies
 * the chosen backup into its place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CommonLib;
using System.IO;

namespace Kakeibo_cs.Lib
{
    class Backup
    {
        /** 自動バックアップするかどうか */
        public static bool IsAutoBackup
        {
            get
            {
                KakeiboConfig c = new KakeiboConfig(KakeiboConfigKeys.AutoBackup);
                // A missing setting counts as enabled; otherwise only "1" enables it.
                return !c.Exists || c.Value == "1";
            }
            set
            {
                KakeiboConfig c = new KakeiboConfig(KakeiboConfigKeys.AutoBackup);
                c.Value = value ? "1" : "0";
            }
        }

        private UserDataCore user;

        /** 保存期限を守るために削除する最大数 */
        private readonly int limitCount = 5;

        /// <summary>
        /// Captured in AutoBackupPreprocess, so AutoBackup follows the setting as it was at that
        /// point.
        /// </summary>
        private bool isBackup;

        /**
		 * コンストラクタ
		 * @param user 復元する先
		 */
        internal Backup(UserDataCore user)
        {
            this.user = user;
        }

        /**
		 * バックアップ日変更
		 */
        private void storeBackupTime()
        {
            //時間を格納
            KakeiboConfig c = new KakeiboConfig(KakeiboConfigKeys.BackupTime);
            // A 14-digit timestamp, checked later with DateParse.IsYmdhms in takeData. It is
            // written before the copy, so each backup file carries it.
            c.Value = DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /**
		 * 自動バックアップ前処理
		 */
        internal void AutoBackupPreprocess()
        {
            isBackup = IsAutoBackup;
            if (isBackup)
            {
                storeBackupTime();
            }
        }

        /**
		 * 自動バックアップ処理
		 */
        internal void AutoBackup()
        {
            if (!isBackup) return;
            // Skipped when the file's last write time still equals the time recorded in
            // user.StartDatabaseDate, meaning the database did not change.
            if (File.GetLastWriteTime(user.DatabaseFile) == user.StartDatabaseDate) return;

            //DBをバックアップフォルダ（アプリケーションと同じフォルダ内のbackupフォルダ）にコピー
            //ファイル名は普通にしてたら重複しちゃうので日付入れとく…

            backup();
            // Pruning runs after the copy, so the new backup is counted among those kept.
            deleteLimitOver();
        }

        /**
		 * バックアップファイルリストを取得
		 * @return <バックアップデータ>
		 */
        public List<BackupData> GetBackupDatas()
        {
            List<BackupData> list = getBackupFiles();
            for (int i = 0; i < list.Count; i++)
            {
                BackupData data = list[i];
                takeData(data);
            }
            //日時順（降順）
            list.Sort(delegate (BackupData d1, BackupData d2) {
                return DateTime.Compare(d2.Date, d1.Date);
            });
            return list;
        }

        /** BackupData リストアップ */
        private List<BackupData> getBackupFiles()
        {
            string[] files = Directory.GetFiles(KakeiboPath.BackupDirectory);
            List<BackupData> backupDatas = new List<BackupData>();
            foreach (string file in files)
            {
                string[] fileName = Path.GetFileName(file).Split('.');
                // Only names of the form identifier.tag.db for this database are accepted;
                // anything else in the folder is ignored.
                if (fileName.Length != 3 || fileName[2] != "db" || fileName[0] != this.userFileIdentifier) continue;

                BackupData backupData = new BackupData(file);
                //最終書き込み日時で代用
                backupData.Date = File.GetLastWriteTime(file);
                // Compares the first 13 characters, the length of "BeforeRestore", so numbered
                // names such as "BeforeRestore3" match. A tag that matches neither case leaves
                // Type at None.
                if (string.Compare(fileName[1], 0, "BeforeRestore", 0, 13) == 0)
                {
                    backupData.Type = BackupDataType.BeforeRestore;
                }
                else if (DateParse.IsYmd(fileName[1]))
                {
                    backupData.Type = BackupDataType.AutoBackup;
                    //バックアップで上書きされている場合があるのでここで日付を修正する
                    DateTime ymd = DateParse.Ymd(fileName[1]);
                    // If the file's write day differs from the day in its name, the name's day is
                    // used.
                    if(ymd.ToString("yyyyMMdd") != backupData.Date.ToString("yyyyMMdd"))
                    {
                        backupData.Date = ymd;
                    }
                }
                backupDatas.Add(backupData);
            }
            return backupDatas;
        }

        /**
		 * 解釈できるバックアップファイルなら詳細情報も取得
		 * @param BackupData data
		 */
        private bool takeData(BackupData data)
        {
            // Each listed file is opened as a database to read its own config and counts.
            using (KakeiboDatabase kdb = new KakeiboDatabase(data.File))
            {
                IDatabaseAccess tdb = kdb.GetDbAccess();
                KakeiboConfig backupInfoConfig = new KakeiboConfig(KakeiboConfigKeys.BackupTime, tdb);
                string backupTime;
                try
                {
                    backupTime = backupInfoConfig.Value;
                }
                catch
                {
                    //バックアップ情報を取得できないのはエラーデータ
                    data.Type = BackupDataType.None;
                    // A file with no readable BackupTime is marked unreadable but stays in the
                    // list.
                    return false;
                }

                // A malformed time keeps the type and date taken from the file name.
                if (!DateParse.IsYmdhms(backupTime))
                {
                    //バックアップの時刻が変なのは自動バックアップでない
                    return false;
                }

                // The stored backup time replaces the date taken from the file.
                data.Date = DateParse.Ymdhms(backupInfoConfig.Value);
                data.AccountRowCount = new Account(tdb).GetWriteCount();
                data.DiaryCount = new Diary(tdb).GetDiaryCount();

                return true;
            }
        }

        /** バックアップファイル保存 */
        private void backup()
        {
            // One file per day; a second backup on the same day overwrites it because of the
            // overwrite flag.
            string backupFile = KakeiboPath.BackupDirectory + userFileIdentifier + "."
                + DateTime.Today.ToString("yyyyMMdd") + ".db";
            File.Copy(user.DatabaseFile, backupFile, true);
        }

        /** 自動バックアップ保存期間を超えたバックアップの削除 */
        private void deleteLimitOver()
        {
            List<BackupData> dataList = GetBackupDatas();

            if (dataList.Count <= limitCount) return;
            // Deletes from index limitCount to the end of the newest-first list, whatever the
            // type. With 7 backups, indices 6 and 5 are removed.
            for (int i = dataList.Count - 1; i >= limitCount; i--)
            {
                BackupData data = dataList[i];
                File.Delete(data.File);
            }
        }

        /**
		 * @param BackupData 復元に使うファイル
		 */
        public void Restore(BackupData data)
        {
            // The BackupTime is written into the live database before it is moved aside, so the
            // BeforeRestore copy records when the restore happened.
            if (user is UserData)
            {
                UserDatabase.Connect(user.DatabaseFile);
                //最終書き込み日更新
                storeBackupTime();
                UserDatabase.Close();

                UserData backupUser = new UserData(data.File, (UserData)user);
                backupUser.Update();
            }

            string beforeReFile = null;
            // Uses the first unused number from 1 to 999.
            for (int i = 1; i < 1000; i++)
            {
                string candidate = KakeiboPath.BackupDirectory + userFileIdentifier + ".BeforeRestore" + i + ".db";
                if (!File.Exists(candidate))
                {
                    beforeReFile = candidate;
                    break;
                }
            }
            if (beforeReFile == null) throw new Exception("レストア前バックアップファイルが多すぎます。");

            // The move comes before the copy, so the current database is kept under the
            // BeforeRestore name before being replaced.
            File.Move(user.DatabaseFile, beforeReFile);
            File.Copy(data.File, user.DatabaseFile);
        }

        /** バックアップファイルをすべて削除 */
        public void ClearFiles()
        {
            // Uses getBackupFiles, so only files matching the naming pattern are deleted, and none
            // are opened.
            List<BackupData> list = getBackupFiles();
            foreach (BackupData data in list)
            {
                File.Delete(data.File);
            }
        }

        public enum BackupDataType { None, AutoBackup, BeforeRestore }

        /** バックアップリストボックスに載せるためのデータ */
        public class BackupData
        {
            public string File;
            public DateTime Date;
            public BackupDataType Type;
            public int AccountRowCount;
            public int DiaryCount;

            public string Info
            {
                get
                {
                    // Gives the list text for each type; None is shown as unreadable data.
                    switch (Type)
                    {
                        case BackupDataType.AutoBackup:
                            return "自動バックアップ";
                        case BackupDataType.BeforeRestore:
                            return "復元前バックアップ";
                        default:
                            return "読み込めないデータ";
                    }
                }
            }

            public BackupData(string file)
            {
                this.File = file;
            }
        }

        //同じデータベースを扱うオブジェクトの中で、同じデータベースファイルは一意である
        private string userFileIdentifier
        {
            get
            {
                // The database file name without its extension; "main.db" gives "main", and its
                // backups are named "main.<tag>.db".
                return Path.GetFileNameWithoutExtension(user.DatabaseFile);
            }
        }
    }
}
