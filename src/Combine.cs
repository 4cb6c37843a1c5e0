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
            bool result = IsReadOnlyFileReg(strFilePath, isReadOnlyAttributes);

            return (result);
        }

        /// <summary>
        /// 引数で渡されたファイルが指定された属性を持つか判定する
        /// </summary>
        protected static bool IsReadOnlyFileReg(string strFilePath, FileAttributes isReadOnlyAttributes)
        {
            FileAttributes pathAttributes;

            // Throws FileNotFoundException, UnauthorizedAccessException or ArgumentException for a
            // missing, denied or malformed path; callers must catch them.
            pathAttributes = File.GetAttributes(strFilePath);

            // True if any bit of the mask is set, e.g. Archive|ReadOnly (0x21) & ReadOnly (0x1) =
            // 1 gives true.
            return ((pathAttributes & isReadOnlyAttributes) != 0);
        }

        #endregion		// ファイル属性チェック
    }
