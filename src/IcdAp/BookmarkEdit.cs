/*
 * Keeps an editable in-memory list of bookmarks for one recording, each with an offset, a picture
 * path, a picture-present flag and an edit-op code, plus a title picture. The list is built from
 * either a device manager or a PC file pointer, and the class supports add, delete, move, replace
 * and offset updates with one level of undo taken from snapshots. It also tracks the recording
 * time in a natively allocated time struct, and it can cut a time range out of the sound by
 * splitting the Dvf folder at two offsets and joining the kept parts. Copied pictures and work
 * folders live in one shared folder named IcdApBM under the system temp path. Init resets the
 * state and loads it; Free removes the edit and undo Dvf files and the whole temp folder.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using IadMan;
using IafMan;
using StringTools;
using System.Drawing;
using System.Diagnostics;
namespace IcdAp{
    public partial class BookmarkEdit{
        /// <summary>
        /// Leaves every field at its default; one of the public Init overloads must run before the
        /// other methods, because they read the fields Init assigns.
        /// </summary>
        public BookmarkEdit() {
        }
        //初期化
        unsafe private ICDBM_ERR Init(IcdApDeviceManager iadMgr, int nSelectedFolderNo, int nSelectedMsgNo, CIcdApFile* iaf) {
            // Every edit, undo and recording-time field is reset before loading, so a reused
            // instance starts with no bookmarks, no title and no pending undo.
            m_iadMgr = iadMgr;
            m_nSelectedFolderNo = nSelectedFolderNo;
            m_nSelectedMsgNo = nSelectedMsgNo;
            m_iaf = iaf;
            m_voiscape = null;
            m_strPCVoiscapePath = string.Empty;
            m_icdvp = null;
            m_nBMCount = 0;
            m_stArrBM = null;
            m_stTitle = null;
            m_strTitlePath = string.Empty;
            m_ChgTitlePic = false;
            m_strEditDvfPath = string.Empty;
            m_stRecTime = null;
            m_nRecTime = 0;
            m_strArrTempFilePath = null;
            m_nUndoOp = 0;
            m_stArrUndoBM = null;
            m_strUndoDvfPath = string.Empty;
            // The undo title starts as an empty entry with no picture rather than null.
            m_stUndoTitle = CreateBMFileInfo(false, 0, string.Empty, 0);
            m_nLanguage = 0;
            ICDBM_ERR ret;
            // The device manager wins when both sources are given; with neither, NG is returned
            // and nothing is built.
            if (m_iadMgr != null) {
                ret = CreateDeviceBMInfo();
            } else if (m_iaf != null) {
                ret = CreatePCBMInfo();
            } else {
                return ICDBM_ERR.ICDBM_NG;
            }
            if (ret != ICDBM_ERR.ICDBM_OK) {
                return ret;
            }
            // Sound info is built only after the bookmark info succeeds, and its result becomes
            // Init's result.
            ret = CreateSoundInfo();
            return ret;
        }
        unsafe public ICDBM_ERR Init(CIcdApFile* iaf) {
            // The folder and message numbers are -1 because only the device path uses them, when
            // deleting pictures through the manager.
            return Init(null, -1, -1, iaf);
        }
        unsafe public ICDBM_ERR Init(IcdApDeviceManager iadMgr, int nSelectedFolderNo, int nSelectedMsgNo) {
            return Init(iadMgr, nSelectedFolderNo, nSelectedMsgNo, null);
        }

        //終了処理
        public void Free() {
            // The edit and undo Dvf files are deleted first, then the IcdApBM folder is deleted
            // recursively with all the copied pictures and divide/combine work folders in it.
            DeleteSoundInfo();
            DeleteTempFolder(); //v5.0-13
        }
        unsafe public void SetPlayerObject(IcdApVoicePlayer* icdvp) {
            m_icdvp = icdvp;
        }
        public void SetLanguage(int nlan) {
            // The value is passed as a short to the Divide and Combine calls in DeleteSound.
            m_nLanguage = nlan;
        }

        //ブックマーク情報を取得する
        //@param[in]     nIdx        取得するブックマーク
        //@param[out]    bExist      画面表示の即時性(TRUE:即画面表示あり)
        //@param[out]    nOffset     ブックマークオフセット
        //@param[out]    strFilePath 画面表示ファイルパス
        //@retval        エラーコード
        public int GetBMInfo(int nIdx, ref bool bExist, ref int nOffset, ref string strFilePath) {
            // Stops at the first non-zero code, so after a failure the later ref parameters keep
            // the caller's values.
            int ret = 0;
            ret = GetBMPicExist(nIdx, ref bExist);
            if (ret != 0) {
                return ret;
            }
            ret = GetBMOffset(nIdx, ref nOffset);
            if (ret != 0) {
                return ret;
            }
            ret = GetBMFilePath(nIdx, ref strFilePath);
            return ret;
        }
        public bool GetBMTitleChangeFlg() {
            return m_ChgTitlePic;
        }
        public stBookmarkFileInfo GetBMTitleInfo() {
            return m_stTitle;
        }
        public string GetTitlePath() {
            return m_strTitlePath;
        }
        //画像ファイル情報構造体生成関数
        private stBookmarkFileInfo CreateBMFileInfo(bool bExist, int nOffset, string strFilePath, int nEditOp) {
            // Init uses this to give the undo title an empty placeholder.
            stBookmarkFileInfo stInfo = new stBookmarkFileInfo();
            stInfo.m_bExist = bExist;
            stInfo.m_nOffset = nOffset;
            stInfo.m_strFilePath = strFilePath;
            stInfo.m_nEditOp = nEditOp;
            return stInfo;
        }
        //ブックマーク情報のバックアップ
        private void BackupBMInfo() {
            try {
                // Each entry is copied into a new object, so later in-place changes to m_stArrBM
                // entries (offset, edit op, path) don't reach the snapshot; each call replaces the
                // previous snapshot, so only one level of undo exists.
                m_stArrUndoBM = new stBookmarkFileInfo[m_nBMCount];
                for (int i = 0; i < m_nBMCount; i++) {
                    m_stArrUndoBM[i] = new stBookmarkFileInfo();
                    m_stArrUndoBM[i].m_bExist = m_stArrBM[i].m_bExist;
                    m_stArrUndoBM[i].m_nEditOp = m_stArrBM[i].m_nEditOp;
                    m_stArrUndoBM[i].m_nOffset = m_stArrBM[i].m_nOffset;
                    m_stArrUndoBM[i].m_strFilePath = m_stArrBM[i].m_strFilePath;
                }
                // The title is copied the same way; if this copy throws, the exception is only
                // logged and the bookmark snapshot taken above stays in place.
                m_stUndoTitle = new stBookmarkFileInfo();
                m_stUndoTitle.m_bExist = m_stTitle.m_bExist;
                m_stUndoTitle.m_nEditOp = m_stTitle.m_nEditOp;
                m_stUndoTitle.m_nOffset = m_stTitle.m_nOffset;
                m_stUndoTitle.m_strFilePath = m_stTitle.m_strFilePath;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
        }
        //ブックマーク追加
        public bool AddBookmark(int nAddIdx, bool bExist, int nOffset, string strFilePath) {
            bool bAccessProt = true;
            try {
                // The snapshot is taken before any change, and op 2 tells Undo to restore it.
                BackupBMInfo(); //2011/01/06 ブクマ編集アンドゥ追加
                m_nUndoOp = 2; //2011/01/06 ブクマ編集アンドゥ追加
                string strNewFilePath = strFilePath;
                // Only an entry with a picture is copied into the temp folder under a new P-number
                // name; an entry without one keeps the caller's path.
                if (bExist) {
                    //画像ファイルを一時フォルダにコピー
                    strNewFilePath = CopyPictureFile(strFilePath);
                }
                //ブックマーク情報の配列領域を1つ拡張
                stBookmarkFileInfo[] stOrgArrBM = m_stArrBM;
                // The array is rebuilt one slot larger: the new entry goes at nAddIdx and the old
                // entries fill the other slots in order. Example: old [A,B,C] with nAddIdx 1 gives
                // [A,new,B,C]. nAddIdx must lie in 0..old count; a larger index makes the loop
                // read past the old array, which throws, and false is returned. With an empty list
                // only index 0 works.
                m_nBMCount++;
                m_stArrBM = new stBookmarkFileInfo[m_nBMCount];
                int j = 0;
                for (int i = 0; i < m_nBMCount; i++) {
                    if (i == nAddIdx) {
                        //ブックマーク情報の追加
                        m_stArrBM[i] = new stBookmarkFileInfo();
                        m_stArrBM[i].m_bExist = bExist;
                        m_stArrBM[i].m_nOffset = nOffset;
                        m_stArrBM[i].m_strFilePath = strNewFilePath;
                        m_stArrBM[i].m_nEditOp = 2;
                    } else {
                        m_stArrBM[i] = stOrgArrBM[j];
                        j++;
                    }
                }
                // bAccessProt is always true, so this runs only when no title path is set and the
                // new bookmark has a picture; that picture becomes the title with op 2, and the
                // title path is recomputed from it.
                if ((m_stTitle.m_strFilePath.Length == 0) && (bAccessProt == bExist)) {
                    m_stTitle.m_bExist = true;
                    m_stTitle.m_nOffset = 0;
                    m_stTitle.m_nEditOp = 2;
                    m_stTitle.m_strFilePath = strNewFilePath;
                    SetTitlePath(strNewFilePath);
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }
        //ブックマーク追加 画像有りの場所ではない場所に「画像なし」を追加できないことへの対応
        public bool AddNoPicLeadBookmark(int nAddIdx) {
            // Unlike AddBookmark, this takes no undo snapshot, leaves m_nUndoOp as it is and never
            // changes the title; it inserts an entry with no picture at offset 0 and op 2,
            // following the same index rule.
            try {
                //ブックマーク情報の配列領域を1つ拡張
                stBookmarkFileInfo[] stOrgArrBM = m_stArrBM;
                m_nBMCount++;
                m_stArrBM = new stBookmarkFileInfo[m_nBMCount];
                int j = 0;
                for (int i = 0; i < m_nBMCount; i++) {
                    if (i == nAddIdx) {
                        //ブックマーク情報の追加
                        m_stArrBM[i] = new stBookmarkFileInfo();
                        m_stArrBM[i].m_bExist = false;
                        m_stArrBM[i].m_nOffset = 0;
                        m_stArrBM[i].m_strFilePath = string.Empty;
                        m_stArrBM[i].m_nEditOp = 2;
                    } else {
                        m_stArrBM[i] = stOrgArrBM[j];
                        j++;
                    }
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }
        //ブックマーク削除
        public bool DeleteBookmark(int nDelIdx) {
            try {
                // Deletion only marks the entry with op 3. The entry stays in the array and in
                // m_nBMCount, so later loops must skip op-3 entries, as SetTitlePic does;
                // DeleteBookmarkPictureFiles uses the mark to remove the picture files.
                BackupBMInfo(); //2011/01/06 ブクマ編集アンドゥ追加
                m_nUndoOp = 3; //2011/01/06 ブクマ編集アンドゥ追加
                m_stArrBM[nDelIdx].m_nEditOp = 3;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }
        //ブックマーク移動
        public bool MoveBookmark(int nMoveIdx, int nMovedIdx, int nOffset) {
            try {
                // The snapshot is taken before the array is rebuilt, and op 1 tells Undo to
                // restore it.
                BackupBMInfo(); //2011/01/06 ブクマ編集アンドゥ追加
                m_nUndoOp = 1; //2011/01/06 ブクマ編集アンドゥ追加

                //ブックマーク情報退避
                stBookmarkFileInfo stMoveMarkInfo = new stBookmarkFileInfo();
                // The moved entry is a new object that carries the new offset; its edit op and
                // path are copied unchanged.
                stMoveMarkInfo.m_bExist = m_stArrBM[nMoveIdx].m_bExist;
                stMoveMarkInfo.m_nEditOp = m_stArrBM[nMoveIdx].m_nEditOp;
                stMoveMarkInfo.m_nOffset = nOffset;
                stMoveMarkInfo.m_strFilePath = m_stArrBM[nMoveIdx].m_strFilePath;
                //移動前のブックマーク情報削除
                stBookmarkFileInfo[] stOrgArrBM = m_stArrBM;
                // First pass: the count drops by one, and every entry except the one at nMoveIdx
                // is copied in order.
                m_nBMCount--;
                m_stArrBM = new stBookmarkFileInfo[m_nBMCount];
                int j = 0;
                for (int i = 0; i < stOrgArrBM.Length; i++) {
                    if (i != nMoveIdx) {
                        m_stArrBM[j] = stOrgArrBM[i];
                        j++;
                    }
                }
                // nMovedIdx counts positions in the original list, so a target after the removed
                // slot shifts down by one. Example: [A,B,C,D], moving 1 to 3 gives [A,C,D] after
                // removal, target 2, result [A,C,B,D].
                if (nMoveIdx < nMovedIdx) {
                    nMovedIdx--;
                }
                //移動後へ挿入
                stOrgArrBM = m_stArrBM;
                // Second pass inserts the saved entry at the adjusted index, with the same slot
                // rule as AddBookmark.
                m_nBMCount++;
                m_stArrBM = new stBookmarkFileInfo[m_nBMCount];
                int k = 0;
                for (int i = 0; i < m_nBMCount; i++) {
                    if (i == nMovedIdx) {
                        m_stArrBM[i] = stMoveMarkInfo;
                    } else {
                        m_stArrBM[i] = stOrgArrBM[k];
                        k++;
                    }
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }
        //ブックマーク変更
        public bool UpdateBookmark(int nUpdateIdx, int nOffset) {
            // Unlike the other editing methods, this takes no undo snapshot, leaves the edit op as
            // it is and catches no exceptions.
            if (m_stArrBM == null) {
                return false;
            }
            if (nUpdateIdx >= m_stArrBM.Length) {
                return false;
            }
            if (nOffset < 0) {
                return false;
            }
            m_stArrBM[nUpdateIdx].m_nOffset = nOffset;
            return true;
        }
        //ブックマーク画像を変更する
        //@param[in]    nReplaceIdx 変更するブックマーク(0～)
        //@param[in]    strFilePath 変更するファイルパス
        //@retval       FALSE:エラー発生
        public bool ReplaceBookmark(int nReplaceIdx, string strFilePath) {
            try {
                // The snapshot and op 2 are recorded before the checks below, so a call that
                // returns false still replaces the previous undo state.
                BackupBMInfo(); //2011/01/06 ブクマ編集アンドゥ追加
                m_nUndoOp = 2; //2011/01/06 ブクマ編集アンドゥ追加
                if (m_stArrBM == null) {
                    return false;
                }
                if (nReplaceIdx >= m_stArrBM.Length) {
                    return false;
                }
                //画像ファイルを一時フォルダにコピー
                string strCopyFilePath = CopyPictureFile(strFilePath);

                // The entry now points to the temp copy, always counts as having a picture, and is
                // marked as added (op 2).
                m_stArrBM[nReplaceIdx].m_strFilePath = strCopyFilePath;
                m_stArrBM[nReplaceIdx].m_bExist = true;
                m_stArrBM[nReplaceIdx].m_nEditOp = 2;
                //タイトル画像が未設定の場合
                if (String.Compare(m_stTitle.m_strFilePath, string.Empty) == 0) {
                    m_stTitle.m_bExist = true;
                    m_stTitle.m_nOffset = 0;
                    m_stTitle.m_strFilePath = strCopyFilePath;
                    m_stTitle.m_nEditOp = 5;
                    this.SetTitlePath(strCopyFilePath);
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }
        //タイトル画像を設定する
        //@param[in]    nDelIdx     削除するブックマーク(0～)
        //@retval       エラーコード
        public int SetTitlePic(int nDelIdx) {
            // Used after a bookmark is marked deleted. A new title is chosen only when that
            // bookmark's file is the current title (compared without regard to case) or when no
            // title is set; otherwise the method returns 0 and changes nothing.
            int ret = 0;
            //削除ブックマークのファイルパスを取得
            string strDelFilePath = m_stTitle.m_strFilePath;
            string strBMFilePath = m_stArrBM[nDelIdx].m_strFilePath;
            //タイトル画像設定ブックマーク削除であるか判定
            if ((String.Compare(strDelFilePath, strBMFilePath, true) != 0) &&
                (String.Compare(strDelFilePath, string.Empty, true) != 0)) {
                return ret;
            }

            //有効なブックマークを探す
            int i = 0;
            // The new title is the first entry that is not marked deleted and has a picture; if
            // there is none, the title is cleared. In both cases the title gets op 3 and its path
            // is recomputed, and the method always returns 0.
            for (; i < m_nBMCount; i++) {
                if ((m_stArrBM[i].m_nEditOp != 3) && (m_stArrBM[i].m_bExist == true)) {
                    break;
                }
            }
            if (i < m_nBMCount) {
                //タイトル画像情報の設定
                m_stTitle.m_bExist = m_stArrBM[i].m_bExist;
                m_stTitle.m_nOffset = 0;
                m_stTitle.m_strFilePath = m_stArrBM[i].m_strFilePath;
                m_stTitle.m_nEditOp = 3;
                this.SetTitlePath(m_stTitle.m_strFilePath);
            }
            if (i >= m_nBMCount) {
                //タイトル画像情報の設定からファイルパスを削除
                m_stTitle.m_bExist = false;
                m_stTitle.m_nOffset = 0;
                m_stTitle.m_strFilePath = string.Empty;
                m_stTitle.m_nEditOp = 3;
                this.SetTitlePath(string.Empty);
            }
            return ret;
        }

        //タイトル画像ファイルパスの保存
        public void SetTitlePath(string strTitlePath) {
            // Only the file name is kept and joined to m_strVoiscapePath, so a temp copy
            // ...\IcdApBM\P0000000.jpg maps to P0000000.jpg in that folder; an empty path yields
            // the folder itself.
            m_strTitlePath = Path.Combine(m_strVoiscapePath, Path.GetFileName(strTitlePath));
        }

        //Dvfファイルのパスを返す
        public bool GetDvfPath(ref string strDvfPath) {
            // Returns false only when no Dvf path is held.
            if (m_strDvfPath == null) {
                return false;
            }
            strDvfPath = m_strDvfPath;
            return true;
        }

        //編集用Dvfファイルのパスを返す
        public bool GetEditDvfPath(ref string strDvfPath) {
            // The edit copy is returned only while its file exists on disk; otherwise the original
            // Dvf path is given, so callers get the latest version.
            if (m_strEditDvfPath == null) {
                return false;
            }
            if (File.Exists(m_strEditDvfPath)) {
                strDvfPath = m_strEditDvfPath;
            } else {
                strDvfPath = m_strDvfPath;
            }
            return true;
        }

        //録音時刻情報の更新
        unsafe private ICDBM_ERR UpdateRecTime() {
            // Reads the time from the edit Dvf when it exists and from the original otherwise,
            // storing the total milliseconds in m_nRecTime and the parts in the native struct.
            ICDBM_ERR iRet = ICDBM_ERR.ICDBM_NG;
            int nHour = 0;
            int nMin = 0;
            int nSec = 0;
            int nMSec = 0;
            try {
                //録音時刻の取得
                if (File.Exists(m_strEditDvfPath)) {
                    iRet = GetRecTime(m_strEditDvfPath, ref m_nRecTime/*録音時間(ms)*/,
                        ref nHour, ref nMin, ref nSec, ref nMSec);
                } else {
                    iRet = GetRecTime(m_strDvfPath, ref m_nRecTime/*録音時間(ms)*/,
                        ref nHour, ref nMin, ref nSec, ref nMSec);
                }
                // On failure the struct keeps its old values and the error code is returned.
                if (iRet == ICDBM_ERR.ICDBM_OK) {
                    //録音時間情報の更新
                    if (m_stRecTime == null) {
                        // The struct is allocated once and reused by later updates; its four
                        // fields are written as shorts.
                        m_stRecTime = (ICD_TIME_t*)new_(8);
                    }
                    m_stRecTime->hour = (short)nHour;
                    m_stRecTime->min = (short)nMin;
                    m_stRecTime->sec = (short)nSec;
                    m_stRecTime->msec = (short)nMSec;
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return ICDBM_ERR.ICDBM_NG;
            }
            return iRet;
        }
        //録音時刻情報の更新
        unsafe public bool UpdateRecTime(int nRecTime) {
            try {
                m_nRecTime = nRecTime;
                if (m_stRecTime == null) {
                    m_stRecTime = (ICD_TIME_t*)new_(8);
                }
                // Splits the total into parts. Example: 3723456 ms gives 1 h, 2 min (3723456 %
                // 3600000 = 123456, / 60000 = 2), 3 s (3723456 % 60000 = 3456, / 1000 = 3) and 456
                // ms.
                m_stRecTime->hour = (short)(nRecTime / 3600000);
                m_stRecTime->min = (short)((nRecTime % 3600000) / 60000);
                m_stRecTime->sec = (short)((nRecTime % 60000) / 1000);
                m_stRecTime->msec = (short)(nRecTime % 1000);
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        //録音時刻情報の取得
        //@param[in]      strDvfPath  Dvfパス
        //@param[out]     nHour       録音時間（時）
        //@param[out]     nMin        録音時間（分）
        //@param[out]     nSec        録音時間（秒）
        //@param[out]     nMSec       録音時間（1/1000秒）
        //@retval         エラーコード
        private ICDBM_ERR GetRecTime(string strDvfPath, ref int nHour, ref int nMin, ref int nSec, ref int nMSec) {
            // Wraps the six-argument overload and discards the millisecond total.
            int nDuration = 0;
            return GetRecTime(strDvfPath, ref nDuration/*録音時間(ms)*/, ref nHour, ref nMin, ref nSec, ref nMSec);
        }
        //録音時刻情報の取得
        //@param[in]     strDvfPath     Dvfパス
        //@param[out]   録音時間(ms)
        //@retval       エラーコード
        private ICDBM_ERR GetRecTime(string strDvfPath, ref int nDuration) {
            // Wraps the six-argument overload and discards the hour-to-millisecond parts.
            int nHour = 0;
            int nMin = 0;
            int nSec = 0;
            int nMSec = 0;
            return GetRecTime(strDvfPath, ref nDuration, ref nHour, ref nMin, ref nSec, ref nMSec);
        }
        //録音時刻情報の取得
        //@param[out]     録音時間(ms)
        //@param[out]     nHour       録音時間（時）
        //@param[out]     nMin        録音時間（分）
        //@param[out]     nSec        録音時間（秒）
        //@param[out]     nMSec       録音時間（1/1000秒）
        unsafe public bool GetRecTime(ref int nDuration, ref int nHour, ref int nMin, ref int nSec, ref int nMSec) {
            // Returns false until an UpdateRecTime has allocated the struct. The total is rebuilt
            // from the stored parts, not from m_nRecTime: 1 h 2 min 3 s 456 ms gives
            // ((1*60+2)*60+3)*1000+456 = 3723456.
            if (m_stRecTime == null) {
                return false;
            }
            try {
                nDuration = (((m_stRecTime->hour * 60) + m_stRecTime->min) * 60 + m_stRecTime->sec) * 1000 + m_stRecTime->msec;
                nHour = m_stRecTime->hour;
                nMin = m_stRecTime->min;
                nSec = m_stRecTime->sec;
                nMSec = m_stRecTime->msec;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }
        //録音時刻情報の取得
        //@param[out]     nHour       録音時間（時）
        //@param[out]     nMin        録音時間（分）
        //@param[out]     nSec        録音時間（秒）
        //@param[out]     nMSec       録音時間（1/1000秒）
        public bool GetRecTime(ref int nHour, ref int nMin, ref int nSec, ref int nMSec) {
            // Discards the total and returns only the parts.
            int nDuration = 0;
            return GetRecTime(ref nDuration/*録音時間(ms)*/, ref nHour, ref nMin, ref nSec, ref nMSec);
        }
        //録音時刻情報の取得
        //@param[out]   録音時間(ms)
        public bool GetRecTime(ref int nDuration) {
            // Discards the parts and returns only the total.
            int nHour = 0;
            int nMin = 0;
            int nSec = 0;
            int nMSec = 0;
            return GetRecTime(ref nDuration, ref nHour, ref nMin, ref nSec, ref nMSec);
        }

        //録音時間管理情報の削除実行
        unsafe private ICDBM_ERR DeleteSoundInfo() {
            ICDBM_ERR ret = ICDBM_ERR.ICDBM_NG;
            try {
                // Each file is deleted only if it exists, and its path field is set to null, so
                // GetEditDvfPath returns false afterwards.
                if (m_strEditDvfPath != null) {
                    if (File.Exists(m_strEditDvfPath)) {
                        File.Delete(m_strEditDvfPath);
                    }
                    m_strEditDvfPath = null;
                }
                if (m_strUndoDvfPath != null) {
                    if (File.Exists(m_strUndoDvfPath)) {
                        File.Delete(m_strUndoDvfPath);
                    }
                    m_strUndoDvfPath = null;
                }
                m_stRecTime = null;
                m_nRecTime = 0;
                ret = ICDBM_ERR.ICDBM_OK;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            return ret;
        }
        //録音時間管理情報のバックアップ
        private ICDBM_ERR BackupSoundInfo() {
            ICDBM_ERR ret = ICDBM_ERR.ICDBM_NG;
            try {
                // Moves the current edit Dvf to the undo path rather than copying it, deleting any
                // older undo file first. Until a new edit Dvf is written, path lookups fall back
                // to the original Dvf. This sets op 4 but takes no bookmark snapshot, which Undo
                // case 4 also needs.
                if (File.Exists(m_strUndoDvfPath)) {
                    File.Delete(m_strUndoDvfPath);
                }
                if (File.Exists(m_strEditDvfPath)) {
                    File.Move(m_strEditDvfPath, m_strUndoDvfPath);
                }
                m_nUndoOp = 4;
                ret = ICDBM_ERR.ICDBM_OK;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            return ret;
        }
        //録音時間管理情報のアンドゥ実行
        private ICDBM_ERR UndoSoundInfo() {
            ICDBM_ERR ret = ICDBM_ERR.ICDBM_NG;
            try {
                // Deletes the current edit Dvf, moves the undo file back into its place, then
                // rereads the recording time from whichever Dvf now exists. With no undo file, the
                // original Dvf is in use again.
                if (File.Exists(m_strEditDvfPath)) {
                    File.Delete(m_strEditDvfPath);
                }
                if (File.Exists(m_strUndoDvfPath)) {
                    File.Move(m_strUndoDvfPath, m_strEditDvfPath);
                }
                UpdateRecTime();
                ret = ICDBM_ERR.ICDBM_OK;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            return ret;
        }

        //録音時間管理情報の一部削除実行
        public int DeleteSound(int nStartMSec, int nEndMSec) {
            // Removes nStartMSec..nEndMSec using five temp paths temp0..temp4. The current Dvf
            // folder is split at the start offset into temp0 and temp1 and at the end offset into
            // temp2 and temp3. The first output of the start split and the second output of the
            // end split are kept, and any failing split or combine removes the work paths and
            // returns its code.
            int ret = 0;
            try {
                //Voiscape一時フォルダを作成
                this.CreateArrayTempFilePath(5);

                //オフセット位置までに分割
                int nStartOffset = this.ConvMSecToOffset(nStartMSec);
                // Both times are clamped and converted to offsets against the current Dvf by
                // ConvMSecToOffset.
                int nEndOffset = this.ConvMSecToOffset(nEndMSec);
                string strDvfDir;
                // The source is the edit Dvf's folder when that file exists, so repeated cuts
                // build on the previous edit.
                if (File.Exists(m_strEditDvfPath)) {
                    strDvfDir = Path.GetDirectoryName(m_strEditDvfPath);
                } else {
                    strDvfDir = Path.GetDirectoryName(m_strDvfPath);
                }
                Divide divideDvf = new Divide();
                ret = divideDvf.DoVoiscapeDivide(strDvfDir, m_strArrTempFilePath[0], m_strArrTempFilePath[1],
                    nStartOffset, (short)m_nLanguage);
                if (ret != 0) {
                    //Voiscape一時フォルダを削除
                    this.DeleteArrayTempFiles();
                    return ret;
                }
                ret = divideDvf.DoVoiscapeDivide(strDvfDir, m_strArrTempFilePath[2], m_strArrTempFilePath[3],
                    nEndOffset, (short)m_nLanguage);
                if (ret != 0) {
                    //Voiscape一時フォルダを削除
                    this.DeleteArrayTempFiles();
                    return ret;
                }
                // When one split produces no folder for its kept side, the other part alone is
                // passed to UpdateSoundInfo; otherwise both parts are combined into temp4 first.
                if (!Directory.Exists(m_strArrTempFilePath[0])) {
                    ret = (int)UpdateSoundInfo(m_strArrTempFilePath[3]);
                } else if (!Directory.Exists(m_strArrTempFilePath[3])) {
                    ret = (int)UpdateSoundInfo(m_strArrTempFilePath[0]);
                } else {
                    //Voiscapeファイルの結合
                    string[] strArrPath = new string[2];
                    strArrPath[0] = m_strArrTempFilePath[0];
                    strArrPath[1] = m_strArrTempFilePath[3];
                    Combine combine = new Combine();
                    ret = combine.DoVoiscapeCombine(strArrPath, m_strArrTempFilePath[4], (short)m_nLanguage);
                    if (ret != 0) {
                        //Voiscape一時フォルダを削除
                        this.DeleteArrayTempFiles();
                        return ret;
                    }
                    ret = (int)UpdateSoundInfo(m_strArrTempFilePath[4]);
                }
            } catch (Exception ex) {
                // An exception is only logged, ret keeps its last value, and the work paths are
                // still deleted below.
                Debug.WriteLine(ex.ToString());
            }
            //Voiscape一時フォルダを削除
            this.DeleteArrayTempFiles();
            return ret;
        }

        //バックアップされた録音時間管理情報、ブックマーク情報のアンドゥ
        public bool Undo() {
            try {
                // Ops 1 to 3 restore the bookmark array and title from the snapshot. Op 4 also
                // restores the sound files. Any other value, including 0, restores nothing. If the
                // snapshot is null, reading its Length throws and false is returned with the undo
                // state left in place.
                int nUndoOp = m_nUndoOp;
                if (nUndoOp > 0) {
                    switch (nUndoOp) {
                        case 1://移動
                        case 2://追加
                        case 3://削除
                            m_stArrBM = m_stArrUndoBM;
                            m_nBMCount = m_stArrBM.Length;
                            m_stTitle = m_stUndoTitle;
                            break;
                        case 4://録音編集
                            m_stArrBM = m_stArrUndoBM;
                            m_nBMCount = m_stArrBM.Length;
                            m_stTitle = m_stUndoTitle;
                            UndoSoundInfo();
                            break;
                    }
                }
                m_nUndoOp = 0; //2011/01/12 変数のクリア漏れ対応
                m_stArrUndoBM = null; //2011/01/12 変数のクリア漏れ対応
                m_stUndoTitle = null; //2011/01/12 変数のクリア漏れ対応
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        //画像ファイルのチェック
        // 正常：0
        // ファイルが見つからない：1
        // ファイルの形式の不一致：2
        // ファイルの形式の不正：3
        // ファイルサイズ超過：4
        // 空きサイズ不足：5
        unsafe public int CheckPictureFile(string strFilePath, ulong* pulLackSize) {
            //ファイルの存在チェック
            if (!File.Exists(strFilePath)) {
                // The checks run in order and the first failure's code is returned; for example, a
                // missing file reports 1 without any other check. pulLackSize is only passed on to
                // CheckDiskFreeSpace.
                return 1;
            }
            //ファイルの形式（拡張子）のチェック
            if (!CheckFileType(strFilePath)) {
                return 2;
            }
            //ファイルの形式のチェック
            if (!CheckFileFormat(strFilePath)) {
                return 3;
            }
            //ファイルサイズのチェック
            if (!CheckPictureSize(strFilePath)) {
                return 4;
            }
            //空き容量のチェック
            if (!CheckDiskFreeSpace(strFilePath, pulLackSize)) {
                return 5;
            }
            return 0;
        }
        //画像ファイルの形式（拡張子）チェック
        public bool CheckFileType(string strFilePath) {
            bool bRet = false;
            try {
                string[] arrExtension = new string[1];
                //.jpgのみ
                arrExtension[0] = ".jpg";

                //ファイルいづれかの形式と一致するかを確認
                for (int i = 0; i < arrExtension.Length; i++) {
                    int nCmpRet = -1;
                    // Compares the end of the path to each extension without regard to case, so
                    // photo.JPG passes and photo.jpeg fails. A path shorter than the extension
                    // gives a negative start index, which throws; the exception is caught and the
                    // result stays false.
                    nCmpRet = String.Compare(strFilePath, strFilePath.Length - arrExtension[i].Length, arrExtension[i], 0, arrExtension[i].Length, true);
                    if (nCmpRet == 0) {
                        bRet = true;
                        break;
                    }
                }
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            return bRet;
        }
        //画像ファイルのサイズチェック
        public bool CheckPictureSize(string strFilePath) {
            bool bRet = false;
            try {
                FileStream fs = null;
                Image img = null;
                fs = new System.IO.FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                img = System.Drawing.Image.FromStream(fs);
                fs.Close();
                //指定形式サイズと比較
                if (img.Size == new Size(1280, 960)) {
                    bRet = true;
                } else if (img.Size == new Size(640, 480)) {
                    bRet = true;
                }
                img.Dispose();
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            return bRet;
        }
        //画像ファイルを一時フォルダにコピー
        private string CopyPictureFile(string strFilePath) {
            //一時フォルダ内のファイル名を生成
            int nFileNo = 0;
            string strTempFilePath;
            string strTempFileName;
            do {
                // Picks the lowest number whose name, P plus seven digits (P0000000, P0000001,
                // ...), is not already the base name of a bookmark file; entries marked deleted
                // still count. If all 10000000 names are taken, the last one tried, P9999999, is
                // used.
                strTempFileName = (string.Format("P{0:D7}", nFileNo));
                //同じファイル名が存在した場合は次の番号を試す
                if (!ExistFileNameInPictureFiles(strTempFileName)) {
                    break;
                }
                nFileNo++;
            } while (nFileNo < 10000000);
            strTempFileName = strTempFileName + Path.GetExtension(strFilePath);
            // The copy keeps the source extension, overwrites any file of that name in IcdApBM and
            // has its read-only flag cleared, so File.Delete and the recursive folder delete can
            // remove it later.
            strTempFilePath = GetTempFilePath(strTempFileName);
            //ファイルのコピー
            CopyFileA(strFilePath, strTempFilePath);
            //ファイル属性の変更
            File.SetAttributes(strTempFilePath, File.GetAttributes(strTempFilePath) & ~FileAttributes.ReadOnly);
            return strTempFilePath;
        }

        //画像ファイル名がブックマーク編集情報(一時)に存在する判定
        private bool ExistFileNameInPictureFiles(string strFileName) {
            bool bRet = false;
            // Compares base names without extension, with case counted.
            for (int i = 0; i < m_nBMCount; i++) {
                if (Path.GetFileNameWithoutExtension(m_stArrBM[i].m_strFilePath).Equals(strFileName)) {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        //画像ファイルが削除指示編集情報(一時)に存在する判定
        private bool ExistFileInDeletePictureFiles(string strFilePath) {
            // Compares file names with extension, and only against entries marked deleted (op 3).
            bool bRet = false;
            string strFileName = Path.GetFileName(strFilePath);
            for (int i = 0; i < m_nBMCount; i++) {
                if ((m_stArrBM[i].m_nEditOp == 3) &&
                    Path.GetFileName(m_stArrBM[i].m_strFilePath).Equals(strFileName)) {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        // ファイルをコピーする
        // @param[in]     strSourceFilePath   コピー元ファイルパス
        // @param[in]     strDestFilePath     コピー先ファイルパス
        private bool CopyFileA(string strSourceFilePath, string strDestFilePath) {
            bool bRet = false;
            try {
                // An existing destination is overwritten; a failure is logged and reported as
                // false instead of being thrown.
                File.Copy(strSourceFilePath, strDestFilePath, true);
                bRet = true;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            return bRet;
        }

        //Voiscape一時フォルダパスの配列作成
        //@param[in]  nCount  作成数
        private bool CreateArrayTempFilePath(int nCount) {
            bool bRet = false;
            try {
                // Produces the paths temp0..temp(n-1) inside IcdApBM, replacing any earlier array;
                // only the IcdApBM folder itself is created here.
                m_strArrTempFilePath = new string[nCount];
                for (int i = 0; i < nCount; i++) {
                    m_strArrTempFilePath[i] = GetTempFilePath("temp" + i.ToString());
                }
                bRet = true;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            return bRet;
        }
        //一時フォルダのパスを作成
        private string GetTempFilePath(string strFileName) {
            // Path.GetTempPath ends with a separator, so the result is <temp>IcdApBM\name; the
            // folder is created if missing, and an error yields an empty string.
            string strTempFilePath = string.Empty;
            try {
                StringBuilder sbFilePath = new StringBuilder();
                //システム一時フォルダを取得
                sbFilePath.Append(Path.GetTempPath());
                sbFilePath.Append("IcdApBM");
                if (!Directory.Exists(sbFilePath.ToString())) {
                    Directory.CreateDirectory(sbFilePath.ToString());
                }
                sbFilePath.Append(Path.DirectorySeparatorChar);
                sbFilePath.Append(strFileName);
                strTempFilePath = sbFilePath.ToString();
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            return strTempFilePath;
        }

        // 一時ファイルパスを作成する
        // @param[in]     strFileName       作成するファイル名
        // @param[out]    strTempFilePath   作成した一時ファイルパス
        //        注) 一時フォルダ「システム一時フォルダ\IcdApBM\ファイル名」が作成される
        private bool CreateTempFilePath(string strFileName, ref string strTempFilePath) {
            try {
                // Builds <temp>IcdApBM\name\name, creating both folder levels through
                // CreateTempFolder and returning false if either fails. Example: name x gives
                // ...\IcdApBM\x\x.
                StringBuilder sbString = new StringBuilder();
                if (sbString == null) {
                    return false;
                }
                //システム一時フォルダを取得
                sbString.Append(Path.GetTempPath());
                sbString.Append("IcdApBM");
                bool bRet = CreateTempFolder(sbString.ToString());
                if (!bRet) {
                    return false;
                }
                sbString.Append(Path.DirectorySeparatorChar);
                sbString.Append(strFileName);
                bRet = CreateTempFolder(sbString.ToString());
                if (!bRet) {
                    return false;
                }
                sbString.Append(Path.DirectorySeparatorChar);
                sbString.Append(strFileName);
                strTempFilePath = sbString.ToString();
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }
        //一時フォルダの削除
        private void DeleteTempFolder() {
            // Deletes the shared folder and everything in it; exceptions are not caught here, so
            // they pass to the caller of Free.
            string strTempFolder = Path.GetTempPath() + "IcdApBM";
            if (Directory.Exists(strTempFolder)) {
                Directory.Delete(strTempFolder, true);
            }
        }

        //録音時間(ms)からオフセットに変換する
        unsafe private int ConvMSecToOffset(int nMSec) {
            // Clamps the time to 0..m_nRecTime-1000, so the offset lies at least one second before
            // the end; with 60000 ms recorded, 59500 becomes 59000. The time is then passed in
            // seconds (59000 gives 59.0).
            if (nMSec < 0) {
                nMSec = 0;
            } else if (nMSec > (m_nRecTime - 1000)) {
                nMSec = m_nRecTime - 1000;
            }
            string strDvfPath;
            if (File.Exists(m_strEditDvfPath)) {
                strDvfPath = m_strEditDvfPath;
            } else {
                strDvfPath = m_strDvfPath;
            }
            // ConvertTool needs an ANSI copy of the current Dvf path, which is freed right after
            // the conversion.
            IntPtr dvfPath = Marshal.StringToHGlobalAnsi(strDvfPath);
            sbyte* cDvfPath = (sbyte*)(void*)dvfPath;
            int nOffset = ConvertTool.CnvTimeToOffset(cDvfPath, nMSec * 0.001);

            Marshal.FreeHGlobal(new IntPtr(cDvfPath));
            return nOffset;
        }
        //ブックマーク情報からPictureEntryを生成する
        //@param[out]  cPicEntry      データ格納エントリ
        //@param[in]   stBMFileInfo   ブックマーク情報
        //@param[in]   bPid           ピクチャID
        //@retval      TRUE:正常
        unsafe private bool CreatePictureEntry(CPictureEntry* cPicEntry, stBookmarkFileInfo stBMFileInfo, byte bPid) {
            // Allocates a native entry of PICTURE_ENTRY_SIZE, constructs it, fills it from the
            // bookmark, appends it to cPicEntry and then destructs the temporary entry.
            bool ret = false;
            CPictureEntry* cEnt = null;
            CPictureEntry* ptr = (CPictureEntry*)new_(PICTURE_ENTRY_SIZE);
            try {
                if (ptr != null) {
                    cEnt = ConstructPictureEntry(ptr);
                    ret = true;
                } else {
                    cEnt = null;
                    ret = true;
                }
            } finally {
                if (!ret) {
                    delete(ptr);
                }
            }
            cEnt->pid = bPid;
            // reservePlay is 0 when the bookmark has a picture and 1 otherwise.
            if (stBMFileInfo.m_bExist) {
                cEnt->reservePlay = 0;
            } else {
                cEnt->reservePlay = 1; //ブックマーク位置のみ。本来の意味とは違う。
            }
            cEnt->offset = stBMFileInfo.m_nOffset;
            // The path is passed through GetShortFileName before it is stored in the entry.
            sbyte* cFilePath = GetShortFileName(stBMFileInfo.m_strFilePath);
            SetPictureFileName(cEnt, cFilePath);
            AppendPictureEntry(cPicEntry, cEnt);
            DestructPictureEntry(cEnt);
            return true;
        }
        //ブックマーク画像ファイルの削除
        unsafe private bool DeleteBookmarkPictureFiles() {
            bool ret = true;
            try {
                // Only entries marked deleted that have a picture file on disk are removed:
                // through the device manager with the selected folder and message numbers when
                // connected, otherwise directly on the PC. A failure sets false but the loop goes
                // on with the remaining entries.
                for (int i = 0; i < m_nBMCount; i++) {
                    if ((m_stArrBM[i].m_nEditOp == 3) && m_stArrBM[i].m_bExist) {
                        string strDelFilePath = m_stArrBM[i].m_strFilePath;
                        if (File.Exists(strDelFilePath)) {
                            if (m_iadMgr != null) {
                                // 機器を接続している場合
                                IntPtr delPathChar = Marshal.StringToHGlobalAnsi(strDelFilePath);
                                sbyte* cDelFilePath = (sbyte*)(void*)delPathChar;
                                if (m_iadMgr.DeleteBookmarkPicture((short)m_nSelectedFolderNo, (short)m_nSelectedMsgNo, cDelFilePath) != 0) {
                                    ret = false;
                                }
                            } else if (m_iaf != null) {
                                bool bRet = DeleteBookmarkPicturePC(strDelFilePath);
                                if (!bRet) {
                                    ret = false;
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                ret = false;
                Debug.WriteLine(ex.ToString());
            }
            return ret;
        }
        //ブックマーク画像ファイルの削除(PC用)
        private bool DeleteBookmarkPicturePC(string strDelFilePath) {
            // Success means the file is gone afterwards; exceptions from File.Delete are not
            // caught here and reach the caller's catch.
            bool bRet = false;
            File.Delete(strDelFilePath);
            if (!File.Exists(strDelFilePath)) {
                bRet = true;
            }
            return bRet;
        }
        //ファイル存在チェック
        private ICDBM_ERR CheckFileExist(string strFilePath) {
            // Casts 2 to ICDBM_ERR for a missing file and 0 otherwise; CheckFileAttributes treats
            // any value other than ICDBM_OK as failure.
            int ret = 0;
            if (!File.Exists(strFilePath)) {
                ret = 2;
            }
            return (ICDBM_ERR)ret;
        }
        //ファイル読込専用チェック
        private ICDBM_ERR CheckFileReadOnly(string strFilePath) {
            // Returns ICDBM_READ_ONLY when the attribute is set; unexpected errors give ICDBM_NG.
            ICDBM_ERR ret = ICDBM_ERR.ICDBM_OK;
            try {
                if ((File.GetAttributes(strFilePath) & FileAttributes.ReadOnly) != 0) {
                    ret = ICDBM_ERR.ICDBM_READ_ONLY;
                }
            } catch (FileNotFoundException) {
                //存在チェックで判定しているためここでは何もしない
            } catch (Exception ex) {
                ret = ICDBM_ERR.ICDBM_NG;
                Debug.WriteLine(ex.ToString());
            }
            return ret;
        }
        //指定ファイルパスの属性チェック
        private ICDBM_ERR CheckFileAttributes(string strFilePath) {
            // Existence is checked first, then read-only, and the first non-OK result is returned.
            ICDBM_ERR ret = CheckFileExist(strFilePath);
            if (ICDBM_ERR.ICDBM_OK != ret) {
                return ret;
            }
            ret = CheckFileReadOnly(strFilePath);
            return ret;
        }
        //アクセス可能（SDメモリ書込可能）かチェック
        private ICDBM_ERR CheckAccessibleDisk(string strFilePath) {
            // Tests writability by creating and deleting _diskcheck at the root of the path's
            // drive. bRet is always true, so the stream is closed only when it is readable; an
            // unreadable stream stays open, the delete then throws IOException, and an IOException
            // maps to ICDBM_WRITE_PROTECT. Any other exception maps to ICDBM_NG.
            bool bRet = true;
            ICDBM_ERR ret = ICDBM_ERR.ICDBM_OK;
            string strTempPath = Path.GetPathRoot(strFilePath) + "\\" + "_diskcheck";
            try {
                //書き込みチェックファイル生成
                FileStream file = File.Create(strTempPath);
                //生成失敗はExceptionへ飛ぶはずだが書き込み専用でファイルが出来る場合があるので
                if (bRet == file.CanRead) {
                    file.Close();
                }
                //チェックファイル削除
                File.Delete(strTempPath);
            } catch (IOException) {
                ret = ICDBM_ERR.ICDBM_WRITE_PROTECT;
            } catch (Exception ex) {
                ret = ICDBM_ERR.ICDBM_NG;
                Debug.WriteLine(ex.ToString());
            }
            return ret;
        }
        /// <summary>
        /// Init uses m_iadMgr or m_iaf as the bookmark source, preferring the manager; the picture
        /// deletion follows the same order.
        /// </summary>
        private IcdApDeviceManager m_iadMgr;
        private int m_nSelectedFolderNo;
        private int m_nSelectedMsgNo;
        unsafe private CIcdApFile* m_iaf;
        unsafe private CVoiscapeFormat* m_voiscape;
        private string m_strPCVoiscapePath;
        unsafe private IcdApVoicePlayer* m_icdvp;
        /// <summary>
        /// Init sets the count to 0 and the add, delete and move methods keep it equal to
        /// m_stArrBM.Length. Loops run over this count and include entries marked deleted.
        /// </summary>
        private int m_nBMCount;
        private stBookmarkFileInfo[] m_stArrBM;
        private stBookmarkFileInfo m_stTitle;
        private string m_strTitlePath;
        private bool m_ChgTitlePic;
        /// <summary>
        /// The edit copy of the Dvf; path lookups use it only while its file exists, falling back
        /// to m_strDvfPath.
        /// </summary>
        private string m_strEditDvfPath;
        private bool m_bEditDvfChanged; //この編集で音声を変えた
        private string m_strVoiscapePath;
        private string m_strPinPath;
        private string m_strDvfPath;
        //録音時間情報
        unsafe private ICD_TIME_t* m_stRecTime;
        //録音時間
        private int m_nRecTime;
        //Voiscape一時フォルダ配列
        private string[] m_strArrTempFilePath; 
        /// <summary>
        /// Set by SetLanguage and passed as a short to Divide and Combine.
        /// </summary>
        private int m_nLanguage;
        //アンドゥ情報
        private int m_nUndoOp;
        /// <summary>
        /// Undo snapshot from BackupBMInfo, restored whole by Undo; m_nUndoOp (1 move, 2 add or
        /// replace, 3 delete, 4 sound edit) selects what Undo restores.
        /// </summary>
        private stBookmarkFileInfo[] m_stArrUndoBM;
        private stBookmarkFileInfo m_stUndoTitle;
        /// <summary>
        /// BackupSoundInfo moves the edit Dvf here and UndoSoundInfo moves it back.
        /// </summary>
        private string m_strUndoDvfPath;
    }
}
