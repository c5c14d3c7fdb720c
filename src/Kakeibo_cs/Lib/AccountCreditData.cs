/*
 * Adds or removes one id, fixed at construction, in the AccountCreditNotYetConfirm table of the
 * user database.
 */
using CommonLib;
using System.Windows.Forms;

namespace Kakeibo_cs.Lib {
    internal class AccountCreditData {
        private int id;

        public AccountCreditData(int id) {
            this.id = id;
        }

        public void Insert() {
            // OR IGNORE skips the row instead of failing when it breaks a table constraint, such
            // as an id already present.
            string sql = "INSERT OR IGNORE INTO AccountCreditNotYetConfirm VALUES(" + id + ");";

            IDatabaseAccess database = UserDatabase.GetDatabase();
            database.Execute(sql);
        }

        public void Delete() {
            // An id not in the table deletes nothing.
            string sql = "DELETE FROM AccountCreditNotYetConfirm WHERE Id=" + id;

            IDatabaseAccess database = UserDatabase.GetDatabase();
            database.Execute(sql);
        }
    }
}
