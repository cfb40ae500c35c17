using Xunit;

namespace Data_Worker.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Splits()
        {
            Assert.Equal(3, new Import().Split_Function("a,b/c").Length);
        }
    }
}
