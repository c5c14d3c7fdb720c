/*
 * A favourite row stored in the AccountFavorite table. It adds Sort to AccountRowOptional and sets
 * tablename in every constructor. It supplies UPDATE, INSERT and DELETE statements that run
 * through the base updateCore, insertCore and deleteCore. Its parameters extend the base
 * dictionary with Day from insertDay, Sort, Use as 1 or 0, and Memo.
 */
using System.Collections.Generic;
using CommonLib;
using System.Windows.Forms;

namespace Kakeibo_cs.Lib
{
    public class AccountFavoriteData : AccountRowOptional
    {
        public int Sort { get; set; }

        public AccountFavoriteData()
            : base()
        {
            constract();
        }
        public AccountFavoriteData(int id)
            : base(id)
        {
            constract();
        }

        public AccountFavoriteData(AccountFavoriteData src)
            : base(src)
        {
            // Used by AccountFavorite.MoveData; Use, IsChanged and Sort are copied here in
            // addition to what base(src) copies.
            this.Use = src.Use;
            this.IsChanged = src.IsChanged;
            this.Sort = src.Sort;
            constract();
        }

        private void constract()
        {
            tablename = "AccountFavorite";
        }

        public override UpdateResult Update()
        {
            // Id is appended as text; every other column is bound from createUpdateSqlParam.
            var sql = @"
            UPDATE AccountFavorite
            SET Day=@Day, Content=@Content, CategoryId=@CategoryId, Income=@Income, Expenditure=@Expenditure,
                CreditId=@CreditId, Sort=@Sort, Use=@Use, Memo=@Memo
            WHERE Id = " + this.id.ToString();

            return updateCore(sql);
        }
        public override void Insert()
        {
            //日付は擬似的なデータなのでInsertされない
            var sql = @"
            INSERT INTO AccountFavorite
            (Day,CategoryId,Content,Income,Expenditure,CreditId,Sort,Use,Memo)
            VALUES(@Day,@CategoryId,@Content,@Income,@Expenditure,@CreditId,@Sort,@Use,@Memo)";

            insertCore(sql);
        }
        public override UpdateResult Delete()
        {
            var sql = "DELETE FROM " + tablename + " WHERE Id = " + this.id;

            return deleteCore(sql);
        }

        protected override Dictionary<string, object> createUpdateSqlParam()
        {
            var dic = base.createUpdateSqlParam();

            // Indexer assignment replaces any @Day the base dictionary holds with the
            // day-of-month, which is 1..31 or null.
            dic["@Day"] = this.insertDay;
            dic["@Sort"] = Sort;
            dic["@Use"] = Use ? 1 : 0;
            dic["@Memo"] = Memo;
            return dic;
        }
    }
}
