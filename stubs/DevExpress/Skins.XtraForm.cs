// Replacement of the commercial control suite's form border painter (namespace
// DevExpress.Skins.XtraForm): the form keeps the system's border; the painter decides whether the
// caption shows the help button.
using System.Windows.Forms;

namespace DevExpress.Skins.XtraForm
{
	public class FormPainter
	{
		private readonly Control m_owner;

		public FormPainter(Control owner, ISkinProvider provider)
		{
			m_owner = owner;
		}

		protected virtual bool ShouldAddHelpButton(Form form)
		{
			return form.HelpButton && !form.MinimizeBox && !form.MaximizeBox;
		}

		internal bool HelpButtonShown => ShouldAddHelpButton((Form)m_owner);
	}
}
