/*
 * Calls four integer operations on a remote SOAP service over HTTP, each in a blocking form and as
 * a Begin/End asynchronous pair. Each blocking method packs its two operands into an object array,
 * passes the operation name to the base class's Invoke, and unboxes the first element of the
 * returned array as the int result. The asynchronous pairs split that path: Begin sends the
 * request and returns an IAsyncResult, and the matching End call, given that object, reads the
 * reply.
 */
namespace CyreNix.dk.drasadex.web {
    
    /// <summary>
    /// Debugger stepping passes through this class's code instead of stopping in it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MathSoap", Namespace="http://mathservice.example/Math/")]
    public class Math : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Url is a settable base-class property, so a caller can point an instance at another
        /// endpoint after construction and before any call.
        /// </summary>
        public Math() {
            this.Url = "http://mathservice.example/math.asmx";
        }

        /// <summary>
        /// With Literal use and Wrapped style, a and b go out as child elements of one request
        /// element named after the operation, under the given namespace, and the reply is read back
        /// the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://mathservice.example/Math/Addition", RequestNamespace="http://mathservice.example/Math/", ResponseNamespace="http://mathservice.example/Math/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Addition(int a, int b) {
            // Invoke looks up this method's attribute by this name, so the string must match the
            // method name; a mismatch fails at call time, not at compile time.
            string methodName = "Addition";
            object[] results;
            results = this.Invoke(methodName, new object[] {
                a,
                b});
            // Element 0 holds the return value; the cast unboxes it. Faults returned by the
            // service surface earlier, as exceptions from Invoke.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginAddition(int a, int b, System.AsyncCallback callback, object asyncState) {
            string methodName = "Addition";
            object[] parameters = new object[2];
            parameters[0] = a;
            parameters[1] = b;

            // The callback, if given, runs when the reply arrives; asyncState comes back unchanged
            // through the IAsyncResult.
            return this.BeginInvoke(methodName, parameters, callback, asyncState);
        }
        
        public int EndAddition(System.IAsyncResult asyncResult) {
            object[] results;
            // EndInvoke waits if the reply has not arrived yet, and rethrows any fault here rather
            // than in BeginAddition, whose IAsyncResult it must receive.
            results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://mathservice.example/Math/Subtraction", RequestNamespace="http://mathservice.example/Math/", ResponseNamespace="http://mathservice.example/Math/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Subtraction(int a, int b) {
            string methodName = "Subtraction";
            object[] results;
            results = this.Invoke(methodName, new object[] {
                a,
                b});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSubtraction(int a, int b, System.AsyncCallback callback, object asyncState) {
            string methodName = "Subtraction";
            object[] parameters = new object[2];
            parameters[0] = a;
            parameters[1] = b;

            return this.BeginInvoke(methodName, parameters, callback, asyncState);
        }
        
        public int EndSubtraction(System.IAsyncResult asyncResult) {
            object[] results;
            results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://mathservice.example/Math/Multiplication", RequestNamespace="http://mathservice.example/Math/", ResponseNamespace="http://mathservice.example/Math/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Multiplication(int a, int b) {
            string methodName = "Multiplication";
            object[] results;
            results = this.Invoke(methodName, new object[] {
                a,
                b});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginMultiplication(int a, int b, System.AsyncCallback callback, object asyncState) {
            string methodName = "Multiplication";
            object[] parameters = new object[2];
            parameters[0] = a;
            parameters[1] = b;

            return this.BeginInvoke(methodName, parameters, callback, asyncState);
        }
        
        public int EndMultiplication(System.IAsyncResult asyncResult) {
            object[] results;
            results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://mathservice.example/Math/Division", RequestNamespace="http://mathservice.example/Math/", ResponseNamespace="http://mathservice.example/Math/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Division(int a, int b) {
            // The quotient is whatever the service returns; nothing here checks b, so a zero
            // divisor is sent as is.
            string methodName = "Division";
            object[] results;
            results = this.Invoke(methodName, new object[] {
                a,
                b});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginDivision(int a, int b, System.AsyncCallback callback, object asyncState) {
            string methodName = "Division";
            object[] parameters = new object[2];
            parameters[0] = a;
            parameters[1] = b;

            return this.BeginInvoke(methodName, parameters, callback, asyncState);
        }
        
        public int EndDivision(System.IAsyncResult asyncResult) {
            object[] results;
            results = this.EndInvoke(asyncResult);
            // As in the other End methods, a fault from the service is rethrown by EndInvoke
            // before this cast runs.
            return ((int)(results[0]));
        }
    }
}
