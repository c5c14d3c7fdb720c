/*
 * One row of the Category table, held in memory. An Id of zero means the category is not stored
 * yet: Update then inserts it with Sort one past the current maximum and reads the new row id
 * back. For a stored category, Update rewrites name, icon, sort, use flag and memo by Id. The icon
 * is kept as a CategoryIconImage built from the name given to IconName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CommonLib;

namespace Kakeibo_cs.Lib
{
    public class CategoryData : IComparable
    {
        /// <summary>
        /// カテゴリデータベースのID
        /// </summary>
        private int id;
        /// <summary>
        /// Category.IsRegisterd が true のときのみ利用可能.
        /// </summary>
        public int Id { get { return id; } }

        /// <summary>
        /// Category.IsRegisterd が false の場合, nullが返る.
        /// </summary>
        public string IconName
        {
            // Null only while IconName has never been assigned, as after the id constructor.
            get { return iconImage == null ? null : iconImage.Name; }
            set { iconImage = new CategoryIconImage(value); }
        }
        private CategoryIconImage iconImage;

        /// <summary>
        /// Category.IsRegisterd が false の場合, null が返る.
        /// </summary>
        public Bitmap IconImage { get { return iconImage == null ? null : iconImage.Image; } }

        /// <summary>
        /// 並び順
        /// </summary>
        public int Sort = 0;
        /// <summary>
        /// 使用するか
        /// </summary>
        public bool Use;
        /// <summary>
        /// カテゴリ名
        /// </summary>
        public string Name = null;
        /// <summary>
        /// Written only when a row is inserted; Update on a stored row leaves the table's InEx
        /// unchanged.
        /// </summary>
        public CategoryInEx InEx;
        /// <summary>
        /// 任意の文字列
        /// </summary>
        public string Memo = null;

        
        
        /// <summary>
        /// カテゴリがデータベースに登録されているかどうか
        /// </summary>
        public bool IsRegisterd { get { return Id != 0; } }
        
        /// <summary>
        /// アイコン無しのカテゴリを作成する.
        /// </summary>
        public CategoryData()
        {
            // A new unregistered category starts with the "None" icon.
            IconName = "None";
        }

        /// <summary>
        /// Used when loading stored rows; the icon stays null until IconName is set.
        /// </summary>
        public CategoryData(int id)
        {
            this.id = id;
        }
        public override string ToString()
        {
            // The name is the text shown when this object is displayed as a string.
            return Name;
        }
        /// <summary>
        /// 現在のカテゴリ情報で更新する.
        /// </summary>
        public void Update()
        {
            IDatabaseAccess dba = UserDatabase.GetDatabase();

            Dictionary<string, object> param = new Dictionary<string, object>();
            {
                param["@Name"] = Name;
                param["@Icon"] = IconName;
                // The flag is stored as 1 or 0.
                param["@Use"] = Use ? 1 : 0;
                param["@Memo"] = Memo;
                string sql;
                if (IsRegisterd)
                {
                    // Only this path writes the object's Sort; the insert computes its own.
                    sql = "UPDATE Category SET Name=@Name, Icon=@Icon, Sort=@Sort, Use=@Use, Memo=@Memo WHERE Id = @Id";
                    param["@Id"] = Id;
                    param["@Sort"] = Sort;
                    dba.Execute(sql, param);
                }
                else
                {
                    // Sort becomes MAX(Sort)+1, or 1 when the table is empty. For example, a
                    // largest Sort of 4 gives 5; the object's Sort field is not read here.
                    sql = @"
                    INSERT INTO Category (Name,Icon,InEx,Use,Sort,Memo)
                    SELECT @Name,@Icon,@InEx,@Use,
                      CASE WHEN MAX(Sort) IS NULL THEN 1
                           ELSE MAX(Sort)+1 END,
                      @Memo
                      FROM Category";

                    param["@InEx"] = InEx;
                    dba.Execute(sql, param);

                    // SQLite's last_insert_rowid gives the rowid of the insert just run on this
                    // connection.
                    sql = "SELECT last_insert_rowid()";
                    System.Data.DataTable dt = dba.Select(sql);
                    System.Data.DataRow row = dt.Rows[0];
                    // SQLite returns the rowid as a long, which is narrowed to int.
                    id = (int)(long)row[0];
                }

            }
        }
        /// <summary>
        /// カテゴリをデータベースから削除する.
        /// すでに削除済みの場合は何もしない.
        /// 削除後ID, アイコンは保持するため, 再度削除はできない(登録されていないカテゴリから情報が変わるわけではない).
        /// 
        /// </summary>
        public void Delete()
        {
            IDatabaseAccess dba = UserDatabase.GetDatabase();
            if (IsRegisterd)
            {
                string sql = "DELETE FROM Category WHERE Id = @Id";
                Dictionary<string, object> param = new Dictionary<string, object>();
                param["@Id"] = id;
                dba.Execute(sql, param);
            }
        }

        public int CompareTo(object obj)
        {
            CategoryData cd = obj as CategoryData;
            if (cd == null) return -1;
            // Orders by Id; for example, Ids 3 and 5 give −2. Any object that is not a
            // CategoryData compares as −1.
            return id - cd.Id;
        }
    }
}
