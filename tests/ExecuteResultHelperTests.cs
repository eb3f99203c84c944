using Garretor.Comms.Accessors;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Testing;
using Xunit;

namespace Garretor.Comms.Tests
{
    public class ExecuteResultHelperTests
    {
        [Fact]
        public void ZeroSucceedsWithTheResultAndLogsNothing()
        {
            var logger = new FakeLogger();

            var result = ExecuteResultHelper.HandleResult(0, logger, 42);

            Assert.Equal(ExecuteCode.Successded, result.Code);
            Assert.Equal(42, result.Result);
            Assert.Equal(0, logger.Collector.Count);
        }

        [Fact]
        public void NonZeroFailsWithOneWarningNamingTheCode()
        {
            var logger = new FakeLogger();

            var result = ExecuteResultHelper.HandleResult(-28158, logger);

            Assert.Equal(ExecuteCode.Failure, result.Code);
            var record = Assert.Single(logger.Collector.GetSnapshot());
            Assert.Equal(LogLevel.Warning, record.Level);
            Assert.Contains("-28158", record.Message);
        }
    }
}
