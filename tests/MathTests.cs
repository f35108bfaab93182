namespace MathClient.Tests {
    
    using Xunit;
    
    public class MathTests {
        
        // The stand-in (stubs/MathService) runs in this process, on a free loopback port.
        private static readonly string Url = MathTests.StartService();
        
        private readonly CyreNix.dk.drasadex.web.Math math = new CyreNix.dk.drasadex.web.Math();
        
        public MathTests() {
            this.math.Url = MathTests.Url;
        }
        
        private static string StartService() {
            // Binding to port 0 makes the system choose an unused loopback port, which is read
            // back and released so that HttpListener can take it.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            MathService.Program.Start("http://127.0.0.1:" + port + "/");
            return "http://127.0.0.1:" + port + "/math.asmx";
        }
        
        // Runs a Begin/End pair and checks that the callback ran with asyncState handed back.
        private static int Pair(System.Func<System.AsyncCallback, object, System.IAsyncResult> begin, System.Func<System.IAsyncResult, int> end) {
            object state = new object();
            object seen = null;
            System.Threading.ManualResetEvent called = new System.Threading.ManualResetEvent(false);
            // End runs right after Begin and blocks until the reply; the callback may run on
            // another thread, so it may not have finished when End returns, which is why the wait
            // below is needed.
            int result = end(begin(r => { seen = r.AsyncState; called.Set(); }, state));
            // Waits at most ten seconds for the callback before failing.
            Assert.True(called.WaitOne(10000));
            Assert.Same(state, seen);
            return result;
        }
        
        [Fact]
        public void Addition() {
            Assert.Equal(9, this.math.Addition(7, 2));
            Assert.Equal(9, MathTests.Pair((c, s) => this.math.BeginAddition(7, 2, c, s), this.math.EndAddition));
        }
        
        [Fact]
        public void SubtractionKeepsTheOrderOfItsArguments() {
            Assert.Equal(5, this.math.Subtraction(7, 2));
            Assert.Equal(-5, this.math.Subtraction(2, 7));
            Assert.Equal(5, MathTests.Pair((c, s) => this.math.BeginSubtraction(7, 2, c, s), this.math.EndSubtraction));
            Assert.Equal(-5, MathTests.Pair((c, s) => this.math.BeginSubtraction(2, 7, c, s), this.math.EndSubtraction));
        }
        
        [Fact]
        public void Multiplication() {
            Assert.Equal(14, this.math.Multiplication(7, 2));
            Assert.Equal(14, MathTests.Pair((c, s) => this.math.BeginMultiplication(7, 2, c, s), this.math.EndMultiplication));
        }
        
        [Fact]
        public void DivisionGivesTheWholeNumberQuotient() {
            Assert.Equal(3, this.math.Division(7, 2));
            Assert.Equal(3, MathTests.Pair((c, s) => this.math.BeginDivision(7, 2, c, s), this.math.EndDivision));
        }
        
        [Fact]
        public void ZeroDivisorFaultThrowsFromDivisionAndFromEndNotBegin() {
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => this.math.Division(7, 0));
            System.IAsyncResult pending = this.math.BeginDivision(7, 0, null, null);
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => this.math.EndDivision(pending));
        }
    }
}
