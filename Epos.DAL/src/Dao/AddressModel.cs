namespace Epos.DAL.Dao
{
    public class AddressModel
    {
        public string address;

        public decimal latitude;

        public decimal longitude;
    }
}
