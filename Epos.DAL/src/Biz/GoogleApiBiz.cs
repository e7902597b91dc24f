/*
 * Declares an empty business class whose only member is a parameterless constructor.
 */
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.DAL.Model;
using Newtonsoft.Json;

namespace Epos.DAL.Biz
{
    public class GoogleApiBiz
    {
        public GoogleApiBiz()
        {
        }
    }
}
