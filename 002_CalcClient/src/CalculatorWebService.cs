/*
 * Calls a remote Add operation over SOAP at a caller-supplied URL, sending two integers as a
 * document-style request and returning the integer reply.
 */
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CalcClient {
  // SOAP client proxy for the CalculatorEx web service in 001_CalculationServices.
  [WebServiceBinding(Namespace = "http://CalculationServices.com")]
  public class CalculatorWebService : SoapHttpClientProtocol {
    public CalculatorWebService(string url) {
      Url = url;
    }

    [SoapDocumentMethod("http://CalculationServices.com/Add",
      RequestNamespace = "http://CalculationServices.com", ResponseNamespace = "http://CalculationServices.com")]
    public int Add(int num1, int num2) {
      // Invoke looks up this method by the name "Add" to read its SOAP attributes, so the string
      // must match the method name.
      object[] results = Invoke("Add", new object[] { num1, num2 });
      // The first element of the results holds the operation's return value.
      return (int)results[0];
    }
  }
}
