using Xunit;

namespace Kakeibo.Tests
{
	public class SmokeTests
	{
		[Fact]
		public void Runs()
		{
			Assert.True(true);
		}
	}
}
