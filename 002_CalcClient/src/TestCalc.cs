/*
 * Creates a CalculatorWebService client for one endpoint, prints its answer to Add(2, 3), and
 * prints any exception's message instead of crashing.
 */
using System;

namespace CalcClient {
  class TestCalc {
    [STAThread]
    static void Main(string[] args) {

      Console.Write("\n  Calc Web Service");
      Console.Write("\n ==================\n");

      try {
        CalculatorWebService p = new CalculatorWebService("http://calcservice.example/calcWebService/Calc.asmx");
        Console.Write("\n  Calling CalculatorWebService.Add(2,3)");
        Console.Write("\n  Reply from Web Service: {0}\n\n", (p.Add(2, 3)).ToString());
        Console.WriteLine("\n  Press any key to exit");
        // Waits for input so the window stays open after the reply.
        Console.Read();
      }
      catch(System.Exception e) {
        // The program ends right after this message, without waiting for a key.
        Console.Write("\n\n  {0}",e.Message);
      }
    }
  }
}
