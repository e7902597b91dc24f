/*
 * Result object that adds a list of card records to the BaseResult fields.
 */
namespace Epos.DAL.Biz {

    public class CardCodeList : BaseResult {
        public System.Collections.Generic.List<CardModel> CodeList;
    }
}
