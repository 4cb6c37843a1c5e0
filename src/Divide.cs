using System;
using Microsoft.Win32;
using System.IO;
using IcdInfo;
using IadMan;
using System.Runtime.InteropServices;
using System.Diagnostics;

    internal class Divide
    {
        #region コンバートステートチェック  

		/// <summary>
		/// 現在有効なファイルへの切り替えができるか
		/// できなければ、なぜできないのかの情報も与える
		/// </summary>
		public int CheckCanDivide(string strSourceFileName)
		{
			int l_int;

			unsafe
			{
				// The native call takes an ANSI char pointer, so the string is copied to unmanaged
				// memory and released right after the call.
				IntPtr	TempIntPtr = Marshal.StringToHGlobalAnsi(strSourceFileName);
				sbyte*	cSourceFileName =  (sbyte*)(void*)TempIntPtr;
				// All bits set is passed as the second argument.
				l_int = Module1.convCheckCanConvertFileToFileType( cSourceFileName , 0xffffffff ); 
				Marshal.FreeHGlobal(TempIntPtr);
			}
			return l_int;
		}

		/// <summary>
		/// リードなどにおいてアクセスが可能か判定する
		/// </summary>
		public int CheckDivideSourceAccessible(String strSourceFileName)
		{
			bool isError = true;

            try
            {
                // File.Open with only a mode asks for read-write access with no sharing, so a
                // read-only or already opened file throws and ends up returning 0.
                FileStream	atTestSampleFile
                        = File.Open(strSourceFileName, FileMode.Open);

                if (atTestSampleFile.CanRead == isError)
                {
					atTestSampleFile.Close();
					return (1);
                }
				else
				{
					return (0);
				}
            }
            catch (Exception f)
            {
				Debug.WriteLine(f.Message);
                // Any failure to open gives the same result as an unreadable file.
                return (0);
            }
		}
        #endregion    // アクセス判定
	}
