// Stand-in for the maker's framework (kairo.unity.form), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.form
{
	using kairo.unity.ui;
	/// <summary>
	/// A screen on the form stack. It takes the manager and its keys when it is made.
	/// </summary>
	public class FormBase
	{
		public Canvas canvas_;
		public FormManager formMan_;
		protected int id_;

		public FormBase()
		{
			formMan_ = FormManager.instance_;
			canvas_ = formMan_ != null ? formMan_.canvas_ : null;
		}
		/// <summary>The form's FORMID_* id.</summary>
		public virtual int GetId() { return id_; }
		/// <summary>Called when pushed, once the form is on the stack; false when it does not open.</summary>
		public virtual bool Init() { return true; }
		/// <summary>A frame of the top form.</summary>
		public virtual bool Update() { return true; }
		public virtual void Draw(Graphics g) { }
	}
}
