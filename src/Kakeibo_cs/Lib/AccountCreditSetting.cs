/*
 * A credit list for card settings. It passes NoRead to CreditList and loads all Credit rows by
 * Sort with its own query through sqlExecute. It offers swapping two cards' Sort values, checking
 * whether Account uses a card, and deleting a card.
 */
using CommonLib;

namespace Kakeibo_cs.Lib
{
    class AccountCreditSetting : CreditList
    {
        internal AccountCreditSetting()
            : base(ConstractType.NoRead)
        {
            var sql = "SELECT * FROM Credit ORDER BY Sort";

            sqlExecute(sql);
        }

        internal void ExchangeSort(CreditData data1, CreditData data2)
        {
            // Swap example: Sort values 2 and 5 become 5 and 2, and each row is written with
            // Update right after its new value is set.
            var temp = data1.Sort;
            data1.Sort = data2.Sort;
            data1.Update();
            data2.Sort = temp;
            data2.Update();
        }

        internal bool IsCreditUsedInAccount(CreditData data)
        {
            Account ac = new Account();

            return ac.IsCreditUsed(data);
        }

        internal void DeleteData(CreditData data)
        {
            Account ac = new Account();
            // Both Account calls run before data.Delete, so the Credit row itself is removed last.
            ac.DeleteCredit(data);
            ac.DeleteEmptyAccountRow();
            data.Delete();
        }

    }
}
