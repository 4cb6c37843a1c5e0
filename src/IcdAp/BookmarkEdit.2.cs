using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
namespace IcdAp{
    // ブックマーク情報の読込・保存
    // A recording's bookmarks are kept in its picture folder (m_strVoiscapePath): the pictures and
    // the picture index m_strPinPath, one 32-byte record per CPictureEntry (pid, reservePlay,
    // offset in ms, short file name). pid 0 is the title picture, the bookmarks follow from 1.
    public partial class BookmarkEdit{
        private const string PICTURE_INDEX_NAME = "INDEX.PIN";
        private const int PICTURE_ENTRY_SIZE = 40;
        private const int PICTURE_RECORD_SIZE = 32;
        private const int PICTURE_NAME_POS = 8;
        private const int PICTURE_NAME_SIZE = 24;
        private const int PICTURE_NEXT_POS = 32;
        //短いファイル名の領域
        private static IntPtr s_pShortFileName = Marshal.AllocHGlobal(PICTURE_NAME_SIZE);

        //機器のブックマーク情報を取得
        unsafe private ICDBM_ERR CreateDeviceBMInfo() {
            string[] arrMsg = m_iadMgr.GetMessageFiles((short)m_nSelectedFolderNo);
            if (m_nSelectedMsgNo < 0 || m_nSelectedMsgNo >= arrMsg.Length) {
                return ICDBM_ERR.ICDBM_NOT_FIND_FILE;
            }
            m_strDvfPath = arrMsg[m_nSelectedMsgNo];
            m_strVoiscapePath = m_iadMgr.GetBookmarkFolder((short)m_nSelectedFolderNo, (short)m_nSelectedMsgNo);
            return CreateBMInfo();
        }
        //PCファイルのブックマーク情報を取得
        unsafe private ICDBM_ERR CreatePCBMInfo() {
            // The handle of a PC file holds its full path (ANSI); a voiscape is the folder that
            // holds the sound file.
            string strPath = new string((sbyte*)m_iaf);
            if (Directory.Exists(strPath)) {
                m_strPCVoiscapePath = strPath;
                string[] arrFile = Directory.GetFiles(strPath, "*.*");
                m_strDvfPath = null;
                foreach (string strFile in arrFile) {
                    if (!Path.GetFileName(strFile).Equals(PICTURE_INDEX_NAME) && !CheckFileType(strFile)) {
                        m_strDvfPath = strFile;
                        break;
                    }
                }
                if (m_strDvfPath == null) {
                    return ICDBM_ERR.ICDBM_NO_VOISCAPE;
                }
                m_strVoiscapePath = strPath;
            } else if (File.Exists(strPath)) {
                // A single sound file keeps its pictures beside it, in its name with '.' in front.
                m_strDvfPath = strPath;
                m_strVoiscapePath = Path.Combine(Path.GetDirectoryName(strPath), "." + Path.GetFileName(strPath));
            } else {
                return ICDBM_ERR.ICDBM_NOT_FIND_FILE;
            }
            return CreateBMInfo();
        }
        //ピクチャインデックスからブックマーク情報を作成
        private ICDBM_ERR CreateBMInfo() {
            m_strPinPath = Path.Combine(m_strVoiscapePath, PICTURE_INDEX_NAME);
            m_stTitle = CreateBMFileInfo(false, 0, string.Empty, 0);
            m_nBMCount = 0;
            m_stArrBM = new stBookmarkFileInfo[0];
            if (!File.Exists(m_strPinPath)) {
                return ICDBM_ERR.ICDBM_OK;
            }
            try {
                byte[] arrIndex = File.ReadAllBytes(m_strPinPath);
                int nCount = arrIndex.Length / PICTURE_RECORD_SIZE;
                System.Collections.ArrayList arrBM = new System.Collections.ArrayList();
                for (int i = 0; i < nCount; i++) {
                    int nPos = i * PICTURE_RECORD_SIZE;
                    bool bExist = (arrIndex[nPos + 1] == 0);
                    int nOffset = BitConverter.ToInt32(arrIndex, nPos + 4);
                    int nLen = Array.IndexOf(arrIndex, (byte)0, nPos + PICTURE_NAME_POS, PICTURE_NAME_SIZE) - nPos - PICTURE_NAME_POS;
                    if (nLen < 0) {
                        nLen = PICTURE_NAME_SIZE;
                    }
                    string strName = System.Text.Encoding.Default.GetString(arrIndex, nPos + PICTURE_NAME_POS, nLen);
                    string strFilePath = bExist ? Path.Combine(m_strVoiscapePath, strName) : string.Empty;
                    if (arrIndex[nPos] == 0) {
                        m_stTitle = CreateBMFileInfo(bExist, 0, strFilePath, 0);
                        SetTitlePath(strFilePath);
                    } else {
                        arrBM.Add(CreateBMFileInfo(bExist, nOffset, strFilePath, 0));
                    }
                }
                m_stArrBM = (stBookmarkFileInfo[])arrBM.ToArray(typeof(stBookmarkFileInfo));
                m_nBMCount = m_stArrBM.Length;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return ICDBM_ERR.ICDBM_WRONG_FORMAT;
            }
            return ICDBM_ERR.ICDBM_OK;
        }
        //録音時間管理情報を作成
        private ICDBM_ERR CreateSoundInfo() {
            // The edited and undo copies each sit alone in a folder of their own, so dividing
            // works on that folder.
            string strExt = Path.GetExtension(m_strDvfPath);
            if (!CreateTempFilePath("EDIT" + strExt, ref m_strEditDvfPath)) {
                return ICDBM_ERR.ICDBM_NG;
            }
            if (!CreateTempFilePath("UNDO" + strExt, ref m_strUndoDvfPath)) {
                return ICDBM_ERR.ICDBM_NG;
            }
            // A sound that does not sit in its picture folder is edited in the copy from the start,
            // since dividing works on the folder of the sound.
            if ((String.Compare(Path.GetDirectoryName(m_strDvfPath), m_strVoiscapePath, true) != 0) &&
                !CopyFileA(m_strDvfPath, m_strEditDvfPath)) {
                return ICDBM_ERR.ICDBM_NG;
            }
            return UpdateRecTime();
        }
        //録音時間管理情報の更新
        private ICDBM_ERR UpdateSoundInfo(string strNewDvfDir) {
            try {
                string[] arrFile = Directory.GetFiles(strNewDvfDir, "*" + Path.GetExtension(m_strDvfPath));
                if (arrFile.Length == 0) {
                    return ICDBM_ERR.ICDBM_NOT_FIND_FILE;
                }
                // The bookmarks were kept by DeleteBookmark just before, so Undo (op 4) restores
                // them with the sound.
                BackupSoundInfo();
                File.Move(arrFile[0], m_strEditDvfPath);
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return ICDBM_ERR.ICDBM_NG;
            }
            return UpdateRecTime();
        }
        //録音時刻情報の取得
        //@param[in]     strDvfPath     Dvfパス
        //@param[out]    nDuration      録音時間(ms)
        private ICDBM_ERR GetRecTime(string strDvfPath, ref int nDuration, ref int nHour, ref int nMin, ref int nSec, ref int nMSec) {
            // The player's sound side reads the length from the file (the player object itself is
            // only handed over after Init).
            VoicePlayerEngine engine = new VoicePlayerEngine();
            int nLength = engine.Open(strDvfPath);
            engine.Close();
            if (nLength <= 0) {
                return ICDBM_ERR.ICDBM_WRONG_FORMAT;
            }
            nDuration = nLength;
            nHour = nLength / 3600000;
            nMin = (nLength % 3600000) / 60000;
            nSec = (nLength % 60000) / 1000;
            nMSec = nLength % 1000;
            return ICDBM_ERR.ICDBM_OK;
        }

        unsafe public IcdApVoicePlayer* GetPlayerObject() {
            return m_icdvp;
        }
        //ブックマーク数を取得する
        public int GetBookmarkCount(ref int nCount) {
            nCount = m_nBMCount;
            return 0;
        }
        //ブックマークの表示状態を取得する
        //  先頭(オフセット0)のブックマークはLEAD
        public int GetBMStatus(int nIdx, ref BM_STATUS eStatus) {
            if (m_stArrBM == null || nIdx < 0 || nIdx >= m_nBMCount) {
                return -1;
            }
            bool bLead = (m_stArrBM[nIdx].m_nOffset == 0);
            if (m_stArrBM[nIdx].m_bExist) {
                eStatus = bLead ? BM_STATUS.PICTURE_LEAD : BM_STATUS.PICTURE;
            } else {
                eStatus = bLead ? BM_STATUS.NOPICTURE_LEAD : BM_STATUS.NOPICTURE;
            }
            return 0;
        }
        private int GetBMPicExist(int nIdx, ref bool bExist) {
            if (m_stArrBM == null || nIdx < 0 || nIdx >= m_nBMCount) {
                return -1;
            }
            bExist = m_stArrBM[nIdx].m_bExist;
            return 0;
        }
        private int GetBMOffset(int nIdx, ref int nOffset) {
            if (m_stArrBM == null || nIdx < 0 || nIdx >= m_nBMCount) {
                return -1;
            }
            nOffset = m_stArrBM[nIdx].m_nOffset;
            return 0;
        }
        private int GetBMFilePath(int nIdx, ref string strFilePath) {
            if (m_stArrBM == null || nIdx < 0 || nIdx >= m_nBMCount) {
                return -1;
            }
            strFilePath = m_stArrBM[nIdx].m_strFilePath;
            return 0;
        }

        //編集結果を保存する
        //@retval  エラーコード
        unsafe public ICDBM_ERR UpdateBMInfo() {
            ICDBM_ERR ret = CheckFileAttributes(m_strDvfPath);
            if (ret != ICDBM_ERR.ICDBM_OK) {
                return ret;
            }
            // A bookmark past the end of the recording is refused before anything is written.
            for (int i = 0; i < m_nBMCount; i++) {
                if ((m_stArrBM[i].m_nEditOp != 3) && (m_stArrBM[i].m_nOffset > m_nRecTime)) {
                    return ICDBM_ERR.ICDBM_NG;
                }
            }
            CPictureEntry* cPicEntry = ConstructPictureEntry((CPictureEntry*)new_(PICTURE_ENTRY_SIZE));
            try {
                //音声の書き戻し
                if (File.Exists(m_strEditDvfPath)) {
                    if (!CopyFileA(m_strEditDvfPath, m_strDvfPath)) {
                        return ICDBM_ERR.ICDBM_NG;
                    }
                }
                //画像の書き込み
                if ((m_iadMgr == null) && !Directory.Exists(m_strVoiscapePath)) {
                    Directory.CreateDirectory(m_strVoiscapePath);
                }
                if (m_stTitle.m_bExist && (m_stTitle.m_strFilePath.Length != 0)) {
                    CreatePictureEntry(cPicEntry, m_stTitle, 0);
                }
                byte bPid = 1;
                for (int i = 0; i < m_nBMCount; i++) {
                    if (m_stArrBM[i].m_nEditOp == 3) {
                        continue;
                    }
                    if (m_stArrBM[i].m_bExist && !WritePictureFile(m_stArrBM[i].m_strFilePath)) {
                        return ICDBM_ERR.ICDBM_NG;
                    }
                    CreatePictureEntry(cPicEntry, m_stArrBM[i], bPid++);
                }
                //ピクチャインデックスの書き込み
                string strPinPath = (m_iadMgr != null) ? GetTempFilePath(PICTURE_INDEX_NAME) : m_strPinPath;
                WritePictureIndex(strPinPath, cPicEntry);
                if ((m_iadMgr != null) && !WritePictureFile(strPinPath)) {
                    return ICDBM_ERR.ICDBM_NG;
                }
                //削除された画像の削除
                if (!DeleteBookmarkPictureFiles()) {
                    return ICDBM_ERR.ICDBM_NG;
                }
                m_ChgTitlePic = (m_stTitle.m_nEditOp != 0);
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return ICDBM_ERR.ICDBM_NG;
            } finally {
                while (cPicEntry != null) {
                    CPictureEntry* cNext = *(CPictureEntry**)((byte*)cPicEntry + PICTURE_NEXT_POS);
                    DestructPictureEntry(cPicEntry);
                    cPicEntry = cNext;
                }
            }
            return ICDBM_ERR.ICDBM_OK;
        }
        //画像ファイルをピクチャフォルダへ書き込む(既にある場合は何もしない)
        unsafe private bool WritePictureFile(string strFilePath) {
            if (String.Compare(Path.GetDirectoryName(strFilePath), m_strVoiscapePath, true) == 0) {
                return true;
            }
            if (m_iadMgr == null) {
                return CopyFileA(strFilePath, Path.Combine(m_strVoiscapePath, Path.GetFileName(strFilePath)));
            }
            IntPtr filePath = Marshal.StringToHGlobalAnsi(strFilePath);
            int nRet = m_iadMgr.WriteBookmarkFile((short)m_nSelectedFolderNo, (short)m_nSelectedMsgNo, (sbyte*)(void*)filePath);
            Marshal.FreeHGlobal(filePath);
            return (nRet == 0);
        }
        //ピクチャインデックスの書き込み
        unsafe private void WritePictureIndex(string strPinPath, CPictureEntry* cPicEntry) {
            byte[] arrRecord = new byte[PICTURE_RECORD_SIZE];
            using (FileStream fs = new FileStream(strPinPath, FileMode.Create, FileAccess.Write)) {
                // The list head carries no entry.
                CPictureEntry* cEnt = *(CPictureEntry**)((byte*)cPicEntry + PICTURE_NEXT_POS);
                while (cEnt != null) {
                    Marshal.Copy((IntPtr)cEnt, arrRecord, 0, PICTURE_RECORD_SIZE);
                    fs.Write(arrRecord, 0, PICTURE_RECORD_SIZE);
                    cEnt = *(CPictureEntry**)((byte*)cEnt + PICTURE_NEXT_POS);
                }
            }
        }

        //Voiscape一時フォルダの削除
        private void DeleteArrayTempFiles() {
            if (m_strArrTempFilePath == null) {
                return;
            }
            foreach (string strTempPath in m_strArrTempFilePath) {
                try {
                    if (Directory.Exists(strTempPath)) {
                        Directory.Delete(strTempPath, true);
                    }
                } catch (Exception ex) {
                    Debug.WriteLine(ex.ToString());
                }
            }
        }
        //画像ファイルの形式のチェック(JPEGとして読めること)
        private bool CheckFileFormat(string strFilePath) {
            bool bRet = false;
            try {
                using (Image img = Image.FromFile(strFilePath)) {
                    bRet = img.RawFormat.Equals(ImageFormat.Jpeg);
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            return bRet;
        }
        //保存先の空き容量のチェック
        //@param[out]  pulLackSize  不足サイズ
        unsafe private bool CheckDiskFreeSpace(string strFilePath, ulong* pulLackSize) {
            try {
                ulong ulNeed = (ulong)new FileInfo(strFilePath).Length;
                string strDir = Path.GetDirectoryName(m_strDvfPath);
                ulong ulFree = (ulong)new DriveInfo(Path.GetPathRoot(Path.GetFullPath(strDir))).AvailableFreeSpace;
                if (ulFree < ulNeed) {
                    if (pulLackSize != null) {
                        *pulLackSize = ulNeed - ulFree;
                    }
                    return false;
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }
        //フォルダ作成
        private bool CreateTempFolder(string strFolderPath) {
            try {
                if (!Directory.Exists(strFolderPath)) {
                    Directory.CreateDirectory(strFolderPath);
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        // PictureEntry: pid at +0, reservePlay at +1, offset at +4, the short file name at +8 and
        // the next entry of a list at +32.
        unsafe private static void* new_(int nSize) {
            return Module1.@new((uint)nSize);
        }
        unsafe private static void delete(void* p) {
            Module1.delete(p);
        }
        unsafe private static CPictureEntry* ConstructPictureEntry(CPictureEntry* cEnt) {
            if (cEnt != null) {
                for (int i = 0; i < PICTURE_ENTRY_SIZE; i++) {
                    ((byte*)cEnt)[i] = 0;
                }
            }
            return cEnt;
        }
        unsafe private static void DestructPictureEntry(CPictureEntry* cEnt) {
            delete(cEnt);
        }
        unsafe private static void SetPictureFileName(CPictureEntry* cEnt, sbyte* cFileName) {
            sbyte* cName = (sbyte*)((byte*)cEnt + PICTURE_NAME_POS);
            int i = 0;
            for (; (i < PICTURE_NAME_SIZE - 1) && (cFileName[i] != 0); i++) {
                cName[i] = cFileName[i];
            }
            cName[i] = 0;
        }
        //リストの末尾にエントリのコピーを追加する
        unsafe private static void AppendPictureEntry(CPictureEntry* cPicEntry, CPictureEntry* cEnt) {
            CPictureEntry* cCopy = ConstructPictureEntry((CPictureEntry*)new_(PICTURE_ENTRY_SIZE));
            Buffer.MemoryCopy(cEnt, cCopy, PICTURE_ENTRY_SIZE, PICTURE_RECORD_SIZE);
            CPictureEntry** pNext = (CPictureEntry**)((byte*)cPicEntry + PICTURE_NEXT_POS);
            while (*pNext != null) {
                pNext = (CPictureEntry**)((byte*)(*pNext) + PICTURE_NEXT_POS);
            }
            *pNext = cCopy;
        }
        unsafe private static sbyte* GetShortFileName(string strFilePath) {
            byte[] arrName = System.Text.Encoding.Default.GetBytes(Path.GetFileName(strFilePath));
            int nLen = Math.Min(arrName.Length, PICTURE_NAME_SIZE - 1);
            Marshal.Copy(arrName, 0, s_pShortFileName, nLen);
            ((byte*)s_pShortFileName)[nLen] = 0;
            return (sbyte*)s_pShortFileName;
        }
    }
}
