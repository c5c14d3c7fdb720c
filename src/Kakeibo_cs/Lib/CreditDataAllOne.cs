/*
 * A pseudo card meaning all cards, with Id and Sort of -1 and Use set. Update and Delete are
 * overridden with empty bodies, so calling them writes nothing.
 */
using CommonLib;

namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// すべてのカードを選択した場合に使用するダミーのカード
    /// </summary>
    class CreditDataAllOne : CreditData
    {
        public CreditDataAllOne()
            : base()
        {
            this.Name = "すべてのカード";
            this.id = -1;
            this.Sort = -1;
            this.Use = true;
            this.Memo = null;
        }

        public override void Update()
        {
        }

        public override void Delete()
        {
        }
    }
}
