using System;
using System.IO;
using Brarara;
using Xunit;

namespace Tests
{
    public class TraceLogTests
    {
        [Fact]
        public void TraceLogWritesItsFile()
        {
            string name = Path.Combine(Path.GetTempPath(), "tracelog" + Guid.NewGuid().ToString("N"));
            var log = new ObneTo("TraceLogTests", name, 4, ObneTo.LoggingType.ToTextFile);
            log.WriteInformation("hello trace");
            log.mySource.Close();
            Assert.Contains("hello trace", File.ReadAllText(name + ".log"));
        }
    }
}
