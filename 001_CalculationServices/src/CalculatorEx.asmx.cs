using System;
using System.Web;
using System.Web.Services;
using System.Web.UI.WebControls;

namespace CalculationServices
{
    /// <summary>
    /// Each client's stored value lives in its ASP.NET session under one shared key, so the memory
    /// methods need sessions enabled, while the arithmetic methods keep no state.
    /// </summary>
    [System.Web.Services.WebServiceAttribute(Namespace = "http://CalculationServices.com",
Description = "Demonstrates a statefull web service using a calculator with memory")]
    public class CalculatorEx : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true, Description = "Recalls the content of the memory")]
        public int MemoryRecall()
        {
            int result = 0;
            object sessionObj = Session["Calculator Memory"];
            // If this session has stored nothing yet, recall returns 0, the same value MemoryReset
            // writes.
            if (sessionObj != null)
                result = (int)sessionObj;
            return result;
        }

        [WebMethod(EnableSession = true, Description = "Stores the content in the memory")]
        public void MemoryStore(int num)
        {
            // Overwrites any earlier value, and the key must match the one MemoryRecall reads.
            Session["Calculator Memory"] = num;
        }

        [WebMethod(EnableSession = true, Description = "Resets the content of the memory")]
        public void MemoryReset()
        {
            Session["Calculator Memory"] = 0;
        }

        [WebMethod(Description = "Adds two integers and returns the sum")]
        public int Add(int num1, int num2)
        {
            // In an unchecked context, int overflow wraps, so Add(int.MaxValue, 1) returns
            // int.MinValue.
            return num1 + num2;
        }

        [WebMethod(Description = "Subtracts two integers and returns the result")]
        public int Subtract(int num1, int num2)
        {
            return num1 - num2;
        }

        [WebMethod(Description = "Divides two integers and returns the result")]
        public int Divide(int num1, int num2)
        {
            // Integer division truncates toward zero: Divide(7, 2) gives 3 and Divide(-7, 2) gives
            // -3, and a num2 of 0 throws DivideByZeroException.
            return num1 / num2;
        }

        [WebMethod(Description = "Multiplies two integers and returns the result")]
        public int Multiply(int num1, int num2)
        {
            return num1 * num2;
        }
    }
}
