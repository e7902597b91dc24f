/*
 * Pairs a menu price with its VAT value, both held as decimals.
 */
namespace Epos.DAL.Model
{
    public class MenuPriceUpModel
    {
        public decimal Price;
        public decimal Vat;
    }
}
