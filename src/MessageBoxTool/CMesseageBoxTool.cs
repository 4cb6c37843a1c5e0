/*
 * Static Show overloads pass their arguments unchanged, in the same order, to
 * System.Windows.Forms.MessageBox.Show and return its DialogResult. The overloads come in pairs:
 * one takes an owner window pWnd and the other does not. Each pair drops one trailing option from
 * the pair before it. pStr1 fills the message text position and pStr2 the caption. No state is
 * kept, so the overloads can be called in any order.
 */
using System.Windows.Forms;

namespace MessageBoxTool
{
	/// <summary>
	/// メッセージ ボックスを表示するツール。
	/// </summary>
	public class CMesseageBoxTool
	{
		/// <summary>
		/// 指定した所有者でウィンドウにメッセージ ボックスを表示し、メッセージ、タイトル バーのキャプション、ボタン、アイコン、デフォルト ボタンおよびメッセージ ボックス オプションを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult  Show( System.Windows.Forms.IWin32Window pWnd, 
															    string pStr1, 
															    string pStr2, 
															    System.Windows.Forms.MessageBoxButtons Mbb, 
															    System.Windows.Forms.MessageBoxIcon Mbi, 
															    System.Windows.Forms.MessageBoxDefaultButton Mbdb, 
															    System.Windows.Forms.MessageBoxOptions Mbo
															   )
		{
			// This is the fullest form: besides the buttons, icon and default button, Mbo adds
			// display options such as right-aligned or right-to-left text.
			return System.Windows.Forms.MessageBox.Show( pWnd, 
				                                         pStr1, 
				                                         pStr2, 
				                                         Mbb, 
				                                         Mbi, 
				                                         Mbdb, 
				                                         Mbo 
				                                       );
		}

		/// <summary>
		/// メッセージ、タイトル バーのキャプション、ボタン、アイコン、デフォルト ボタンおよびメッセージ ボックス オプションを指定して、メッセージ ボックスを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(
																string pStr1, 
																string pStr2, 
																System.Windows.Forms.MessageBoxButtons Mbb, 
																System.Windows.Forms.MessageBoxIcon Mbi,
																System.Windows.Forms.MessageBoxDefaultButton Mbdb, 
																System.Windows.Forms.MessageBoxOptions Mbo
															  )
		{
			// This is the same as the owner form, but with no owner given, so WinForms attaches
			// the box to the currently active window.
			return System.Windows.Forms.MessageBox.Show(	pStr1,
															pStr2,
															Mbb,
															Mbi,
															Mbdb,
															Mbo 
													   );
		}

		/// <summary>
		/// 指定した所有者でウィンドウにメッセージ ボックスを表示し、メッセージ、タイトル バーのキャプション、ボタン、アイコンおよびデフォルト ボタンを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult  Show( System.Windows.Forms.IWin32Window pWnd, 
																string pStr1, 
																string pStr2, 
																System.Windows.Forms.MessageBoxButtons Mbb, 
																System.Windows.Forms.MessageBoxIcon Mbi, 
																System.Windows.Forms.MessageBoxDefaultButton Mbdb
															  )
		{
			// Mbdb picks the button that starts with focus. For example, YesNo with Button2 makes
			// Enter answer No.
			return System.Windows.Forms.MessageBox.Show(	pWnd, 
															pStr1, 
															pStr2, 
															Mbb, 
															Mbi, 
															Mbdb
													   );
		}

		/// <summary>
		/// メッセージ、タイトル バーのキャプション、ボタン、アイコンおよびデフォルト ボタンを指定して、メッセージ ボックスを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(
																string pStr1, 
																string pStr2, 
																System.Windows.Forms.MessageBoxButtons Mbb, 
																System.Windows.Forms.MessageBoxIcon Mbi,
																System.Windows.Forms.MessageBoxDefaultButton Mbdb 
															  )
		{
			// This keeps the default-button choice but gives no owner.
			return System.Windows.Forms.MessageBox.Show(	pStr1,
															pStr2,
															Mbb,
															Mbi,
															Mbdb 
													   );
		}

		/// <summary>
		/// 指定した所有者でウィンドウにメッセージ ボックスを表示し、メッセージ、タイトル バーのキャプション、ボタンおよびアイコンを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult  Show( System.Windows.Forms.IWin32Window pWnd, 
																string pStr1, 
																string pStr2, 
																System.Windows.Forms.MessageBoxButtons Mbb, 
																System.Windows.Forms.MessageBoxIcon Mbi
															  )
		{
			// Without Mbdb the first button starts with focus, so with YesNo, Enter answers Yes.
			return System.Windows.Forms.MessageBox.Show(	pWnd, 
															pStr1, 
															pStr2, 
															Mbb, 
															Mbi
													   );
		}

		/// <summary>
		/// メッセージ、キャプション、ボタンおよびアイコンを指定して、メッセージ ボックスを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(
																string pStr1, 
																string pStr2, 
																System.Windows.Forms.MessageBoxButtons Mbb, 
																System.Windows.Forms.MessageBoxIcon Mbi 
															  )
		{
			// This gives buttons and an icon, with no owner.
			return System.Windows.Forms.MessageBox.Show(	pStr1,
															pStr2,
															Mbb,
															Mbi 
													   );
		}

		/// <summary>
		/// 指定した所有者でウインドウに、指定したメッセージ、キャプションおよびボタンを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult  Show( System.Windows.Forms.IWin32Window pWnd, 
																string pStr1, 
																string pStr2, 
																System.Windows.Forms.MessageBoxButtons Mbb
															  )
		{
			// No icon is passed, so the box shows text and buttons only.
			return System.Windows.Forms.MessageBox.Show(	pWnd, 
															pStr1, 
															pStr2, 
															Mbb
													   );
		}

		/// <summary>
		/// メッセージ、キャプションおよびボタンを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(
																string pStr1, 
																string pStr2, 
																System.Windows.Forms.MessageBoxButtons Mbb 
															  )
		{
			// This gives buttons and no icon, with no owner.
			return System.Windows.Forms.MessageBox.Show(	pStr1,
															pStr2,
															Mbb
													   );
		}

		/// <summary>
		/// 指定した所有者でウインドウに、指定したメッセージおよびキャプションを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult  Show( System.Windows.Forms.IWin32Window pWnd, 
																string pStr1, 
																string pStr2 
															  )
		{
			// Without Mbb the box shows only an OK button.
			return System.Windows.Forms.MessageBox.Show(	pWnd, 
															pStr1, 
															pStr2
													   );
		}

		/// <summary>
		/// メッセージおよびキャプションを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(
																string pStr1, 
																string pStr2 
															  )
		{
			// This shows only an OK button, with a caption and no owner.
			return System.Windows.Forms.MessageBox.Show(	pStr1,
															pStr2
													   );
		}

		/// <summary>
		/// 　指定した所有者でウィンドウに、指定したメッセージボックスを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult  Show( System.Windows.Forms.IWin32Window pWnd, 
																string pStr 
															  )
		{
			// Only the message text is passed, so the caption is empty and only OK is shown.
			return System.Windows.Forms.MessageBox.Show(	pWnd, 
															pStr
													   );
		}

		/// <summary>
		/// メッセージボックスと、OK ボタンを表示します。
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(
																string pStr 
															 )
		{
			// This is the simplest form: text and an OK button, with no owner or caption.
			return System.Windows.Forms.MessageBox.Show(	pStr
													   );
		}
	}
}
