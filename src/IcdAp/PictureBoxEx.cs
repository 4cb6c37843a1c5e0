using System.Drawing;			// Graphics
using System.Windows.Forms;		// UserControl

namespace IcdAp
{
	/* MouseÇ∆KeyboardÇÃè¡Ç¿Ç§EventÇ∆ÇÃÇ›ïsóv */
	/// <summary>
	/// PictureBox ÇÃä»ó◊ÉNÉâÉX
	/// </summary>
	internal class PictureBoxEx : PictureBox
	{
        /// <summary>
		/// ŽžŽˆŽŸŽ—,Ž¡Žž±ÊÇæÕÚÛ°¿Ø³lÖI
		/// </summary>
		public PictureBoxEx() : base()
		{
		}

		/// <summary>
		/// KeyPressÇÉAÉNÉeÉBÉuÉâÉCÉv Ç∑ÇÈÅiDataGridÇ Scrollâª könPÇÕd_֓ʵ:KeyPressÇ…ÇµÇΩÇ¢Åj
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Raises only the event declared below; base.OnKeyPress is not called, so the base
			// KeyPress event never fires.
			if (this.KeyPress != null)
				this.KeyPress(this, e);
		}

		public new event KeyPressEventHandler KeyPress;
	}
}
