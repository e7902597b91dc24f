/*
 * Public-field shapes: a request holding text, a coordinate and a distance, and a reply carrying a
 * code, a message and an address list.
 */
using System.Collections.Generic;

namespace Epos.DAL.Dao   {
    public class RequestModel {
        public string text;

        public decimal latitude;

        public decimal longitude;

        public int distance;
    }

    public class ResponseModel {
        public int code;
        public string msg;
        public List<AddressModel> data;

    }
}
