using System;
using Microsoft.Win32;
using System.IO;
using IcdInfo;
using IadMan;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections;

    internal class Divide
    {
        #region コンバートステートチェック  

		/// <summary>
		/// 現在有効なファイルへの切り替えができるか
		/// できなければ、なぜできないのかの情報も与える
		/// </summary>
		public int CheckCanDivide(string strSourceFileName)
		{
			int nResult;

			unsafe
			{
				// The native call takes an ANSI char pointer, so the string is copied to unmanaged
				// memory and released right after the call.
				IntPtr	TempIntPtr = Marshal.StringToHGlobalAnsi(strSourceFileName);
				sbyte*	cSourceFileName =  (sbyte*)(void*)TempIntPtr;
				// All bits set is passed as the second argument.
				nResult = Module1.convCheckCanConvertFileToFileType( cSourceFileName , 0xffffffff ); 
				Marshal.FreeHGlobal(TempIntPtr);
			}
			return nResult;
		}

		/// <summary>
		/// リードなどにおいてアクセスが可能か判定する
		/// </summary>
		public int CheckDivideSourceAccessible(String strSourceFileName)
		{
			bool isReadable = true;

            try
            {
                // The file is opened for reading only and shared with other readers and writers,
                // so a read-only or already opened file can still be checked.
                FileStream	atTestSampleFile
                        = File.Open(strSourceFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                if (atTestSampleFile.CanRead == isReadable)
                {
					atTestSampleFile.Close();
					return (1);
                }
				else
				{
					return (0);
				}
            }
            catch (Exception ex)
            {
				Debug.WriteLine(ex.Message);
                // Any failure to open gives the same result as an unreadable file.
                return (0);
            }
		}
        #endregion    // アクセス判定

		/// <summary>
		/// Divides the voiscape strSrcDir at nOffset bytes of its sound data into the voiscapes
		/// strDstDir1 and strDstDir2. Each picture goes with the part it falls in, its offset made
		/// relative to that part, and its thumbnail with it. A part that would hold no sound is not
		/// made. Returns 0, 2 when strSrcDir holds no sound, or the conversion library's code.
		/// </summary>
		public int DoVoiscapeDivide(string strSrcDir, string strDstDir1, string strDstDir2, int nOffset, short nLanguage)
		{
			string strSound = Module1.VoiscapeSound(strSrcDir);
			if (strSound == null)
			{
				return 2;
			}
			string[] strDstDirs = { strDstDir1, strDstDir2 };
			string[] strDstSounds = new string[2];
			for (int n = 0; n < 2; n++)
			{
				Directory.CreateDirectory(strDstDirs[n]);
				strDstSounds[n] = Path.Combine(strDstDirs[n], Path.GetFileName(strSound));
			}
			int nResult;
			unsafe
			{
				IntPtr	pSrc = Marshal.StringToHGlobalAnsi(strSound);
				IntPtr	pDst1 = Marshal.StringToHGlobalAnsi(strDstSounds[0]);
				IntPtr	pDst2 = Marshal.StringToHGlobalAnsi(strDstSounds[1]);
				nResult = Module1.convFileDivide((sbyte*)pSrc, (sbyte*)pDst1, (sbyte*)pDst2, (uint)nOffset, nLanguage);
				Marshal.FreeHGlobal(pSrc);
				Marshal.FreeHGlobal(pDst1);
				Marshal.FreeHGlobal(pDst2);
			}
			for (int n = 0; n < 2; n++)
			{
				if (nResult != 0 || !File.Exists(strDstSounds[n]))
				{
					Directory.Delete(strDstDirs[n], true);
					continue;
				}
				ArrayList arrPic = new ArrayList();
				foreach (byte[] rec in Module1.VoiscapeLoad(Path.Combine(strSrcDir, Module1.VOISCAPE_PICTURE_INDEX)))
				{
					int nPicOffset = BitConverter.ToInt32(rec, 4);
					if ((nPicOffset < nOffset) == (n == 0))
					{
						Buffer.BlockCopy(BitConverter.GetBytes(nPicOffset - n * nOffset), 0, rec, 4, 4);
						arrPic.Add(rec);
						Module1.VoiscapeCopyPicture(strSrcDir, strDstDirs[n], rec);
					}
				}
				ArrayList arrThumb = new ArrayList();
				foreach (byte[] rec in Module1.VoiscapeLoad(Path.Combine(strSrcDir, Module1.VOISCAPE_THUMB_INDEX)))
				{
					foreach (byte[] pic in arrPic)
					{
						if (Module1.VoiscapeName(pic) == Module1.VoiscapeName(rec))
						{
							arrThumb.Add(rec);
							break;
						}
					}
				}
				nResult = Module1.VoiscapeSave(Path.Combine(strDstDirs[n], Module1.VOISCAPE_PICTURE_INDEX), arrPic)
					| Module1.VoiscapeSave(Path.Combine(strDstDirs[n], Module1.VOISCAPE_THUMB_INDEX), arrThumb);
			}
			return nResult;
		}
	}
