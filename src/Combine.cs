/*
 * Checks whether a file has the read-only attribute, and combines several voiscape folders into
 * one. DoVoiscapeCombine first finds every source folder's sound and then has the native
 * conversion library join those sounds. Only after that succeeds does it rebuild the picture and
 * thumbnail indexes in the destination. Each source's picture offsets are shifted by the summed
 * sizes of the sounds before it. If the native step fails, the destination folder is deleted and
 * nothing else is written.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using IafMan;
using IadMan;

    /// <summary>
    /// コンバインのユーティリティクラス
    /// </summary>
    internal class Combine
    {
        #region ファイル属性チェック

        /// <summary>
        /// ファイルが読み取り専用か判定する。
        /// </summary>
        public static bool IsReadOnlyFile(string strFilePath)
        {
            FileAttributes isReadOnlyAttributes;

            isReadOnlyAttributes = FileAttributes.ReadOnly;

            //	関数コール
            return IsReadOnlyFileReg(strFilePath, isReadOnlyAttributes);
        }

        /// <summary>
        /// 引数で渡されたファイルが指定された属性を持つか判定する
        /// </summary>
        protected static bool IsReadOnlyFileReg(string strFilePath, FileAttributes isReadOnlyAttributes)
        {
            FileAttributes pathAttributes;

            pathAttributes = File.GetAttributes(strFilePath);

            // The result is true if any bit of the mask is set, so a mask with several flags
            // matches a file that has just one of them. File.GetAttributes throws if the path does
            // not exist.
            return ((pathAttributes & isReadOnlyAttributes) != 0);
        }

        #endregion		// ファイル属性チェック

        /// <summary>
        /// Combines the voiscapes strSrcDirs, in order, into the voiscape strDstDir, whose sound
        /// takes the first one's file name. Each picture keeps its place in the sound it came with,
        /// its offset moved by the sound before it. Returns 0, 2 when a folder holds no sound, or
        /// the conversion library's code.
        /// </summary>
        public int DoVoiscapeCombine(string[] strSrcDirs, string strDstDir, short nLanguage)
        {
            // Every folder must yield a sound. The first one that does not returns 2 before
            // anything is created on disk.
            string[] strSounds = new string[strSrcDirs.Length];
            for (int n = 0; n < strSrcDirs.Length; n++)
            {
                strSounds[n] = Module1.VoiscapeSound(strSrcDirs[n]);
                if (strSounds[n] == null)
                {
                    return 2;
                }
            }
            Directory.CreateDirectory(strDstDir);
            int result;
            unsafe
            {
                // pSrcs keeps the unmanaged handles so they can be freed after the call. ppSrcs is
                // the pointer array the native call reads, and it lives only while this method
                // runs.
                IntPtr[] pSrcs = new IntPtr[strSounds.Length];
                sbyte** ppSrcs = stackalloc sbyte*[strSounds.Length];
                for (int n = 0; n < strSounds.Length; n++)
                {
                    pSrcs[n] = Marshal.StringToHGlobalAnsi(strSounds[n]);
                    ppSrcs[n] = (sbyte*)pSrcs[n];
                }
                // The combined sound takes the first source's file name. For example, sources
                // A\x.wav and B\y.wav produce strDstDir\x.wav.
                IntPtr pDst = Marshal.StringToHGlobalAnsi(Path.Combine(strDstDir, Path.GetFileName(strSounds[0])));
                result = Module1.convFileCombine(ppSrcs, strSounds.Length, (sbyte*)pDst, nLanguage);
                Marshal.FreeHGlobal(pDst);
                foreach (IntPtr p in pSrcs)
                {
                    Marshal.FreeHGlobal(p);
                }
            }
            if (result != 0)
            {
                // The whole destination folder is removed, including anything the native call left
                // in it.
                Directory.Delete(strDstDir, true);
                return result;
            }
            ArrayList arrPic = new ArrayList();
            ArrayList arrThumb = new ArrayList();
            // nBase is the running total of the sizes of the sounds already processed, and it is 0
            // for the first folder.
            int nBase = 0;
            for (int n = 0; n < strSrcDirs.Length; n++)
            {
                foreach (byte[] rec in Module1.VoiscapeLoad(Path.Combine(strSrcDirs[n], Module1.VOISCAPE_PICTURE_INDEX)))
                {
                    // Bytes 4 to 7 of each picture record hold an Int32 offset, which is moved by
                    // nBase. For example, a second-folder picture at 1000 after a first sound of
                    // size 50000 becomes 51000.
                    Buffer.BlockCopy(BitConverter.GetBytes(BitConverter.ToInt32(rec, 4) + nBase), 0, rec, 4, 4);
                    arrPic.Add(rec);
                    Module1.VoiscapeCopyPicture(strSrcDirs[n], strDstDir, rec);
                }
                // Thumbnail records are copied as they are, without any offset change.
                arrThumb.AddRange(Module1.VoiscapeLoad(Path.Combine(strSrcDirs[n], Module1.VOISCAPE_THUMB_INDEX)));
                int nRate = 0, nAlign = 0, nSize = 0;
                // Only nSize is used from this call; the rate and align values are ignored.
                ConvertTool.GetWaveFormat(strSounds[n], ref nRate, ref nAlign, ref nSize);
                nBase += nSize;
            }
            // OR-ing the two save results gives 0 only when both saves return 0. Otherwise the
            // bits of the two codes may be mixed together.
            return Module1.VoiscapeSave(Path.Combine(strDstDir, Module1.VOISCAPE_PICTURE_INDEX), arrPic)
                | Module1.VoiscapeSave(Path.Combine(strDstDir, Module1.VOISCAPE_THUMB_INDEX), arrThumb);
        }
    }
