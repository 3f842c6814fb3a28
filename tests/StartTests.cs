using Xunit;

// The game keeps its state in singletons (UserData, the form manager), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
	public class StartTests
	{
		[Fact]
		public void StartedProgramDrawsTheTitle()
		{
			var app = new main.AppMain();
			app.Start();
			for (int i = 0; i < 5; i++) {
				app.Update(0);
			}
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" Ver.1.01"));
		}
	}
}
