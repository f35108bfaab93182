// Stand-in for the remote Math web service (SOAP 1.1, document/literal, wrapped), for running the
// proxy here. Usage: mono MathService.exe http://127.0.0.1:8089/
namespace MathService {
    
    public static class Program {
        
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        
        private const string Namespace = "http://mathservice.example/Math/";
        
        public static void Main(string[] args) {
            Program.Start(args[0]);
            System.Console.WriteLine("Math service stand-in listening on " + args[0]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
        
        public static void Start(string prefix) {
            System.Net.HttpListener listener = new System.Net.HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(Program.Accept, listener);
        }
        
        private static void Accept(System.IAsyncResult result) {
            System.Net.HttpListener listener = (System.Net.HttpListener)result.AsyncState;
            System.Net.HttpListenerContext context = listener.EndGetContext(result);
            listener.BeginGetContext(Program.Accept, listener);
            string body;
            try {
                System.Xml.XmlDocument request = new System.Xml.XmlDocument();
                request.Load(context.Request.InputStream);
                System.Xml.XmlNamespaceManager names = new System.Xml.XmlNamespaceManager(request.NameTable);
                names.AddNamespace("soap", Program.Soap);
                names.AddNamespace("m", Program.Namespace);
                System.Xml.XmlElement operation = (System.Xml.XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/m:*", names);
                string name = operation.LocalName;
                int value = Program.Compute(name, System.Xml.XmlConvert.ToInt32(operation["a", Program.Namespace].InnerText), System.Xml.XmlConvert.ToInt32(operation["b", Program.Namespace].InnerText));
                body = "<" + name + "Response xmlns=\"" + Program.Namespace + "\"><" + name + "Result>" + System.Xml.XmlConvert.ToString(value) + "</" + name + "Result></" + name + "Response>";
            } catch (System.Exception e) {
                context.Response.StatusCode = 500;
                body = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(e.Message) + "</faultstring><detail /></soap:Fault>";
            }
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Program.Soap + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
        
        private static int Compute(string operation, int a, int b) {
            switch (operation) {
                case "Addition": return a + b;
                case "Subtraction": return a - b;
                case "Multiplication": return a * b;
                case "Division": return a / b;
            }
            throw new System.NotSupportedException("Unknown operation " + operation);
        }
    }
}
