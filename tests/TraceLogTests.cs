using System;
using System.IO;
using Brarara;
using Xunit;

namespace Tests
{
    public class TraceLogTests
    {
        // As 006 and 028 log: EtLogTrace(name, fileName) writes name.log at the Warning threshold,
        // so critical messages reach the file and information messages do not.
        [Fact]
        public void TraceLogWritesItsFile()
        {
            string name = Path.Combine(Path.GetTempPath(), "tracelog" + Guid.NewGuid().ToString("N"));
            var log = new EtLogTrace("TraceLogTests", name);
            log.WriteInformation("hello information");
            log.WriteCritical("hello critical");
            string text = File.ReadAllText(name + ".log");
            Assert.Contains("hello critical", text);
            Assert.DoesNotContain("hello information", text);
        }
    }
}
