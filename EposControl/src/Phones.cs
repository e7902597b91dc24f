/*
 * Holds the state of one phone call: a status code, the caller number, a call id and the customer
 * name.
 */
using System;
using System.Diagnostics;

namespace EposControl
{
    public class Phones
    {
        public int Status { get; set; }
        public string ANI { get; set; }
        public int CallID { get; set; }

        private string _customerName;

        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                // A null value is ignored, so the previous name stays in place.
                if (value != null)
                {
                    try
                    {
                        _customerName = value;
                    }
                    catch(ArgumentException e)
                    {
                        string addr = @"log.txt";
                        Trace.Listeners.Add(new TextWriterTraceListener(addr));  
                        Trace.WriteLine(e.Message);
                        Trace.Flush();  
                    }
                }
            }
        }
    }
}
