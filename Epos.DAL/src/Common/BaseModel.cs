/*
 * Base class that gives derived models one settable integer Statu property.
 */
namespace Epos.DAL.Common
{
    public class BaseModel
    {
        public int Statu { get; set; }
    }
}
