/*
 * Carries a customer's id, name, email, phone and address as public fields.
 */
namespace Epos.DAL.Model
{
    public class CustomerModel
    {
        public int Id;
        public string Name;
        public string Email;
        public string Phone;
        public string Address;
    }
}
