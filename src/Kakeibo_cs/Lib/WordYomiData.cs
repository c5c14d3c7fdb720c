/*
 * One Word/Yomi row of the WordYomi table in the common database. An instance created with a word
 * counts as registered; one created without it is not registered until Update inserts it. Update
 * chooses UPDATE or INSERT from that flag. Word becomes read-only once registered, since it is the
 * key the row is found by.
 */
using System;
using System.Collections.Generic;
using CommonLib;

namespace Kakeibo_cs.Lib
{
    /**
	 * 単語リストからふりがな情報を取り出すDB
	 */
    public class WordYomiData
    {
        bool isRegistered;

        string word;
      /** とりあえず名前辞書を対象としてつくる */
        public string Word
        {
            get { return word; }
            set
            {
                if (this.isRegistered) throw new Exception("DB登録後は書き換え不可");
                word = value;
            }
        }

        public string Yomi;
        public bool IsRegistered { get { return isRegistered; } }

        public WordYomiData()
        {
        }

        public WordYomiData(string word)
        {
            // Marked registered without checking the database; Yomi stays null until it is set.
            this.word = word;
            isRegistered = true;
        }

        /** この単語のデータを削除 */
        internal void Delete()
        {
            // Nothing was stored, so there is nothing to delete; isRegistered stays unchanged
            // after a delete.
            if (!isRegistered) return;

            IDatabaseAccess cdb = CommonDatabase.GetDatabase();

            string sql = "DELETE FROM WordYomi WHERE Word=@Word";
            Dictionary<string, object> p = new Dictionary<string, object>();
            p["@Word"] = Word;
            cdb.Execute(sql, p);
        }

        /** データ追加 */
        private void insert()
        {
            IDatabaseAccess cdb = CommonDatabase.GetDatabase();

            // Values are given by position: word first, then reading.
            string sql = "INSERT INTO WordYomi VALUES(@Word,@Yomi)";
            Dictionary<string, object> p = new Dictionary<string, object>();
            p["@Word"] = Word;
            p["@Yomi"] = Yomi;
            cdb.Execute(sql, p);

            // After the insert, later Update calls run UPDATE, and Word can no longer be changed.
            isRegistered = true;
        }

        /** データ上書き */
        internal void Update()
        {
            if (isRegistered)
            {
                IDatabaseAccess cdb = CommonDatabase.GetDatabase();

                string sql = "UPDATE WordYomi SET Yomi=@Yomi WHERE Word=@Word";
                Dictionary<string, object> p = new Dictionary<string, object>();
                p["@Word"] = Word;
                p["@Yomi"] = Yomi;
                cdb.Execute(sql, p);
            }
            else
            {
                insert();
            }
        }
    }
}
