namespace form
{
	using main;
	using kairo.unity.ui;

	/// <summary>
	/// The first form: loads the game's data tables and the system save, then hands on to the title.
	/// </summary>
	public class BootForm : MyFormBase
	{
		public BootForm()
		{
			id_ = AppData.FORMID_BOOT;
		}

		public override bool Init()
		{
			apdat_.LoadTables(System.IO.Path.Combine(System.AppContext.BaseDirectory, "res"));
			apdat_.sysSave_.Load(AppData.RS_SYSTEM, AppData.RSSYS_SYSSAVE);
			// The volumes set in the config are kept in the system save.
			for (int i = 0; i < SubForm.CONFIG_SAVEI.Length; i++) {
				apdat_.SetSoundLevel(i, apdat_.sysSave_.ints[SubForm.CONFIG_SAVEI[i]]);
			}
			return true;
		}

		public override bool Update()
		{
			return formMan_.ChangeCurrentForm(apdat_.frmTitle_);
		}
	}
}
