/*
 * Holds the message text and list of lines returned for a job query.
 */
using System.Collections.Generic;

namespace IxlaNix
{
    class DaltaviaInnerResponse
    {
        public string msg { get; set; }
        public List<string> data { get; set; }
    }
}
