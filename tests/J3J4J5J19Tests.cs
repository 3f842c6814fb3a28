using System.IO;
using Xunit;
using form;
using kairo.unity.ui;

namespace tests
{
	/// <summary>Save and load (J3), config (J4), texts and reports (J5), shopping (J19).</summary>
	public class J3J4J5J19Tests
	{
		private static main.AppMain Start()
		{
			kairo.unity.util.Property.saveDir_ = Path.Combine(Path.GetTempPath(), "j3j4j5j19_" + System.Guid.NewGuid().ToString("N"));
			var app = new main.AppMain();
			app.Start();
			Frames(app, "5");
			return app;
		}

		/// <summary>Runs host steps: key names held one frame, numbers for empty frames.</summary>
		private static void Frames(main.AppMain app, string steps)
		{
			foreach (string step in steps.Split(' ')) {
				if (int.TryParse(step, out int n)) {
					for (int i = 0; i < n; i++) app.Update(0);
				} else {
					app.Update(Canvas.KeyOf(step));
					app.Update(0);
				}
			}
		}

		private static SubForm Open(main.AppMain app, SubForm form)
		{
			app.formMan_.Push(form);
			app.Update(0);
			return form;
		}

		[Fact]
		public void ConfigChangesTheVolumesAndKeepsThemInTheSystemSave()
		{
			var app = Start();
			var form = Open(app, new SubForm(SubForm.TYPE_CONFIG));
			Frames(app, "RIGHT RIGHT DOWN RIGHT LEFT LEFT");
			Assert.Contains(app.graphics_.texts_, s => s.EndsWith(" BGM音量"));
			Assert.Equal(2, app.apdat_.sysSave_.ints[main.AppData.SYSSAVEI_BGM_LEVEL]);
			Assert.Equal(0, app.apdat_.sysSave_.ints[main.AppData.SYSSAVEI_SE_LEVEL]);
			Assert.Equal(102, SoundPlayer.GetInstance().volume_[0]);
			Assert.True(SoundPlayer.GetInstance().mute_[1]);
			Frames(app, "A");
			Assert.NotSame(form, app.formMan_.GetTopForm());
			var saved = new kairo.unity.util.Property(main.AppData.SYSSAVEI_END, main.AppData.SYSSAVEL_END, main.AppData.SYSSAVES_END, main.AppData.SYSSAVEB_END);
			Assert.True(saved.Load(main.AppData.RS_SYSTEM, main.AppData.RSSYS_SYSSAVE));
			Assert.Equal(2, saved.ints[main.AppData.SYSSAVEI_BGM_LEVEL]);
		}
	}
}
