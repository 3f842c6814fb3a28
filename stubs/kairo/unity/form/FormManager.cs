// Stand-in for the maker's framework (kairo.unity.form), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.form
{
	using System.Collections.Generic;
	using kairo.unity.ui;
	/// <summary>
	/// The stack of forms: the top one is updated each frame, all are drawn bottom to top.
	/// </summary>
	public class FormManager
	{
		public static FormManager instance_;
		public Canvas canvas_;
		public Graphics graphics_;
		private List<FormBase> forms_ = new List<FormBase>();

		public FormManager(Canvas canvas, Graphics g)
		{
			canvas_ = canvas;
			graphics_ = g;
			instance_ = this;
		}
		/// <summary>Puts f on top and runs its Init, which may pop it again; Init's answer.</summary>
		public bool Push(FormBase f)
		{
			f.formMan_ = this;
			f.canvas_ = canvas_;
			forms_.Add(f);
			return f.Init();
		}
		/// <summary>Takes the top form off; true.</summary>
		public bool Pop()
		{
			if (forms_.Count > 0) {
				forms_.RemoveAt(forms_.Count - 1);
			}
			return true;
		}
		/// <summary>
		/// Takes f off the stack wherever it stands, so a form that pushed another before it closes
		/// leaves that one on top; true.
		/// </summary>
		public bool Pop(FormBase f)
		{
			forms_.Remove(f);
			return true;
		}
		public FormBase GetTopForm()
		{
			return forms_.Count > 0 ? forms_[forms_.Count - 1] : null;
		}
		/// <summary>Empties the stack and makes f the only form.</summary>
		public bool ChangeCurrentForm(FormBase f)
		{
			forms_.Clear();
			return Push(f);
		}
		/// <summary>A frame of the top form; true when there is none.</summary>
		public bool Update()
		{
			FormBase top = GetTopForm();
			return top == null || top.Update();
		}
		/// <summary>Draws every form, bottom to top, into the manager's Graphics.</summary>
		public void DrawAllForms()
		{
			foreach (FormBase f in forms_.ToArray()) {
				f.Draw(graphics_);
			}
		}
	}
}
