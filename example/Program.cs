// Runs the four jobs of the Math proxy, blocking and as Begin/End pairs.
// Usage: mono Example.exe <service url> <a> <b>
namespace Example {
    
    public static class Program {
        
        public static void Main(string[] args) {
            CyreNix.dk.drasadex.web.Math math = new CyreNix.dk.drasadex.web.Math();
            math.Url = args[0];
            // A missing or non-numeric argument throws here, before any request is sent, and ends
            // the program.
            int a = int.Parse(args[1]);
            int b = int.Parse(args[2]);
            Program.Print("Addition", () => math.Addition(a, b));
            // Begin is passed no callback and no state, and End is called at once; End blocks
            // until the reply arrives, so the asynchronous path runs here like a blocking call.
            Program.Print("Addition (Begin/End)", () => math.EndAddition(math.BeginAddition(a, b, null, null)));
            Program.Print("Subtraction", () => math.Subtraction(a, b));
            Program.Print("Subtraction (Begin/End)", () => math.EndSubtraction(math.BeginSubtraction(a, b, null, null)));
            Program.Print("Multiplication", () => math.Multiplication(a, b));
            Program.Print("Multiplication (Begin/End)", () => math.EndMultiplication(math.BeginMultiplication(a, b, null, null)));
            // With b of 0 the service answers with a fault, which Print writes as a message
            // instead of a number.
            Program.Print("Division", () => math.Division(a, b));
            Program.Print("Division (Begin/End)", () => math.EndDivision(math.BeginDivision(a, b, null, null)));
        }
        
        private static void Print(string label, System.Func<int> call) {
            string result;
            try {
                result = call().ToString();
            } catch (System.Web.Services.Protocols.SoapException e) {
                result = e.Message;
            }
            System.Console.WriteLine(label + ": " + result);
        }
    }
}
