/*
 * Serializes an object to JSON, POSTs it to an address built from a base address, a method name
 * and a request type, then reads the whole reply as text and deserializes it as
 * DaltaviaInnerResponse.
 */
using System;
using System.Text;
using System.Net;
using Newtonsoft.Json;
using System.IO;

namespace IxlaNix
{
    class JsonUtil
    {
        public JsonUtil() 
        {
        }       



        /// <summary>
        /// Serializes param as the request body and returns the reply deserialized as
        /// DaltaviaInnerResponse.
        /// </summary>
        public DaltaviaInnerResponse sendJsonRPCRequest(Object param, string method, string requestType, string IP)
        {
            string jsonReqData = JsonConvert.SerializeObject(param);
            string url = IP + "/" + method+"_"+requestType;
            // The body is sent as UTF-8 bytes, and the byte count sets how much is written.
            byte[] bs=Encoding.UTF8.GetBytes(jsonReqData);
           
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method="POST";
            request.ContentType = "text/xml";           
            Stream reqStream=request.GetRequestStream();
            reqStream.Write(bs, 0, bs.Length);
            reqStream.Flush();
            // Closing the request stream finishes the body before GetResponse is called.
            reqStream.Close();

           
            // GetResponse throws WebException on protocol errors, so those never reach
            // deserialization.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            StreamReader reader = new StreamReader(response.GetResponseStream());
            string strResult = reader.ReadToEnd();          
            reader.Close();
            response.Close();
            return JsonConvert.DeserializeObject<DaltaviaInnerResponse>(strResult);
        }

    }
    
}
