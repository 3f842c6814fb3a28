namespace main
{
	using form;
	using game;
	using kairo.unity.form;
	using kairo.unity.ui;
	using kairo.unity.util;

	/// <summary>
	/// The start of the program. The host calls Start() once, then Update() once a frame with the
	/// keys held in that frame: input, the top form's Update, the talks of the events it ran, then
	/// Draw of every form.
	/// </summary>
	public class AppMain
	{
		public Canvas canvas_;
		public Graphics graphics_;
		public FormManager formMan_;
		public AppData apdat_;

		public void Start()
		{
			surface.GameView view = surface.GameView.GetInstance();
			canvas_ = new Canvas();
			graphics_ = new Graphics(view.GetGameWidth(), view.GetGameHeight());
			formMan_ = new FormManager(canvas_, graphics_);

			apdat_ = new AppData();
			UserData.apdat_ = apdat_;
			apdat_.resCom_ = new ResourceManager();
			apdat_.resMapChip_ = new ResourceManager();
			apdat_.resEvent_ = new ResourceManager();
			apdat_.resEffect_ = new ResourceManager();
			apdat_.resHuman_ = new ResourceManager();
			apdat_.resHumanWoman_ = new ResourceManager();
			apdat_.resClerk_ = new ResourceManager();
			apdat_.resKairo_ = new ResourceManager();
			apdat_.resTM_ = new ResourceManager();
			apdat_.resGameAnime_ = new ResourceManager();
			apdat_.resSound_ = new ResourceManager();
			apdat_.resChip_ = new ResourceManager();
			apdat_.resChipSeason_ = new ResourceManager();
			apdat_.sysSave_ = new Property(AppData.SYSSAVEI_END, AppData.SYSSAVEL_END, AppData.SYSSAVES_END, AppData.SYSSAVEB_END);
			apdat_.save_ = new Property(AppData.SAVEI_END, AppData.SAVEL_END, AppData.SAVES_END, AppData.SAVEB_END);
			apdat_.delayEvents_ = new java.util.Vector();
			UserData.NewGame();

			apdat_.frmBoot_ = new BootForm();
			apdat_.frmTitle_ = new TitleForm();
			apdat_.frmGame_ = new GameForm();
			apdat_.camera = new Camera();
			formMan_.Push(apdat_.frmBoot_);
		}

		public void Update(int keys)
		{
			canvas_.SetKeys(keys);
			formMan_.Update();
			apdat_.PushDelayEvents();
			graphics_.Clear();
			surface.GameView.GetInstance().ClearTouch();
			formMan_.DrawAllForms();
		}
	}
}
