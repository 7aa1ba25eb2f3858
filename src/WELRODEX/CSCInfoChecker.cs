/*
 * Compares a client-side sequence of check strings with entries delivered by the server, pairing
 * them by a running index. Each string given to CheckInfo gets the next index, and server entries
 * arrive through AddCheckInfoResOne. The mode decides what happens: INNIT ignores both inputs,
 * RECORD appends client entries to _infoCheckList where PopCheckInfo can take them, CHECK pairs
 * client and server entries by index, and WAIT holds entries until the client index reaches the
 * server's before switching to CHECK. Unpaired client entries wait in _infoCheckCache and early
 * server entries in _infoCheckList. The first mismatch stores an error text and turns checking
 * off.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using WELLANO;

namespace WELRODEX
{
    /// <summary>
    /// Mode values are stored as int in _infoCheckMode. INNIT (0) means checking is off.
    /// </summary>
    public enum CSE_INFOCHECK_ACTION
    {
        CSE_INFOCHECK_INNIT		    = 0,
	    CSE_INFOCHECK_CHECK		    = 1,		// Sync compare with server
        CSE_INFOCHECK_RECORD        = 2,        // Async compare with server
        CSE_INFOCHECK_WAIT          = 3,
    };
    public struct CSCInfoCheckData
    {
        public int checkIdx;
        public string checkString;
        
        [NoToLua]
        public CSCInfoCheckData(int idx, string str)
        {
            this.checkIdx = idx;
            this.checkString = str;
        }

        /// <summary>
        /// Declared without override, so it hides the inherited ToString and calls through object
        /// do not reach it. Index 3 with text abc gives [3]abc.
        /// </summary>
        [NoToLua]
        public string ToString()
        {
            string str = "[" + this.checkIdx + "]" + this.checkString;
	        return str;
        }
    }

    public class CSCInfoChecker
    {
        /// <summary>
        /// Starts at INNIT (0), so nothing is checked until SetCheckMode selects another mode.
        /// </summary>
        int _infoCheckMode = 0;
        int _infoCheckParam = 0;
        
        /// <summary>
        /// Index given to the latest client entry. It is reset to 0 whenever SetCheckMode switches
        /// checking on or off.
        /// </summary>
        int _infoCheckIndex;
        /// <summary>
        /// Null until a mismatch. It then holds the text built by SetCheckError until
        /// ClearCheckError runs.
        /// </summary>
        string _infoCheckError;
        
        /// <summary>
        /// In RECORD mode this holds client entries. In CHECK and WAIT it holds server entries that
        /// arrived ahead of the client, oldest first.
        /// </summary>
        private List<CSCInfoCheckData> _infoCheckList = new List<CSCInfoCheckData>();
        /// <summary>
        /// Client entries from CHECK or WAIT that are still waiting for the server entry with the
        /// same index, oldest first. It is capped at 500 entries.
        /// </summary>
        private List<CSCInfoCheckData> _infoCheckCache = new List<CSCInfoCheckData>();

        public void SetCheckMode(int mode, int param = 0)
        {
            GSELog.LogImpt("CSCInfoChecker.SetCheckMode " + mode + " " + param);
            // Entering or leaving INNIT resets the cache and the index, so a fresh run numbers
            // client entries from 1 again. Switching between the other modes keeps both.
            // _infoCheckList is not cleared here.
            if (_infoCheckMode == (int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_INNIT || mode == (int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_INNIT)
            {
                _infoCheckCache.Clear();
                _infoCheckIndex = 0;
            }
	        _infoCheckMode =mode;
            _infoCheckParam = param;
        }

        public int GetCheckMode()
        {
            return _infoCheckMode;
        }

        public void SetCheckError(CSCInfoCheckData clientInfo, CSCInfoCheckData serverInfo)
        {
            GSELogBase.LogErr("CSCInfoChecker.SetCheckError clientInfo = " + clientInfo.ToString());
            GSELogBase.LogErr("CSCInfoChecker.SetCheckError serverInfo = " + serverInfo.ToString());
            string clientStr;
            string serverStr;
            // Each text is cut to its first 50 characters for the stored message; the full strings
            // were already logged above.
            if (clientInfo.checkString.Length > 50) 
            {
                clientStr = clientInfo.checkString.Substring(0, 50);
            } 
            else 
            {
                clientStr = clientInfo.checkString;
            }
            if (serverInfo.checkString.Length > 50) 
            {
                serverStr = serverInfo.checkString.Substring(0, 50);
            } 
            else 
            {
                serverStr = serverInfo.checkString;
            }
            _infoCheckError = "CheckInfo failed. " + clientStr + ", " + serverStr;
            // Turns checking off directly instead of through SetCheckMode. Cache and index
            // therefore stay until the next SetCheckMode call, which resets them because the mode
            // is now INNIT.
            _infoCheckMode = (int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_INNIT;
        }

        public string GetCheckError()
        {
            return _infoCheckError;
        }

        public void ClearCheckError()
        {
            GSELogBase.LogErr("CSCInfoChecker.ClearCheckError");
            _infoCheckError = null;
        }

        [NoToLua]
        public bool CheckInfoImpl(CSCInfoCheckData info, CSCInfoCheckData checkInfo)
        {
            // Entries match only when the indices are equal and CompareTo returns 0 for the
            // strings. Any mismatch records the error and ends checking.
            if (checkInfo.checkIdx != info.checkIdx || checkInfo.checkString.CompareTo(info.checkString) != 0)
            {
                SetCheckError(info, checkInfo);
        	    return false;
            }
	        return true;
        }

        public void CheckInfo(string checkString)
        {
            // In INNIT the string is discarded and the index is not advanced.
            if (_infoCheckMode == (int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_INNIT)
            {
        	    return;
            }
            else if (_infoCheckMode == (int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_WAIT)
            {
        	    CheckInfoWait(checkString);
            }
            else
            {
        	    CheckInfoDo(checkString);
            }
        }

        [NoToLua]
        public void CheckInfoDo(string checkString)
        {
            // Because of the pre-increment, indices start at 1 after a reset.
            _infoCheckIndex++;
            GSELog.LogImpt("CSCInfoChecker.CheckInfoDo [" + _infoCheckIndex + "] " + checkString);
            CSCInfoCheckData info = new CSCInfoCheckData(_infoCheckIndex, checkString);
            if (_infoCheckMode == (int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_CHECK)
            {
                // With no server entry pending, the client entry waits in the cache. Past 500
                // cached entries, checking is turned off and both lists are cleared.
                if (_infoCheckList.Count < 1)
                {
                    _infoCheckCache.Add(info);
                    if (_infoCheckCache.Count > 500)
                    {
                        GSELogBase.LogErr("CSCInfoChecker.CheckInfoDo no server info received since client info more than 500, shut down check");
                        SetCheckMode((int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_INNIT, 0);
                        ClearCheckInfoList();
                    }
                }
                else
                {
                    CSCInfoCheckData checkInfo = _infoCheckList[0];
                    // Only a server entry with exactly this index is compared. If the head's index
                    // differs, this client entry is not kept and the head stays in place.
                    if (info.checkIdx == checkInfo.checkIdx)
                    {
                        if (!CheckInfoImpl(info, checkInfo))
                        {
                            return;
                        }
                        // The server entry is removed only on a match. On a mismatch the mode is
                        // already INNIT.
                        _infoCheckList.RemoveAt(0);
                    }
                }
            }
            else if (_infoCheckMode == (int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_RECORD)
            {
                // RECORD only appends; nothing is compared.
                _infoCheckList.Add(info);
            }
        }

        [NoToLua]
        public void CheckInfoWait(string checkString)
        {
            _infoCheckIndex++;
            GSELog.LogImpt("CSCInfoChecker.CheckInfoWait [" + _infoCheckIndex + "] " + checkString);
            if (_infoCheckList.Count > 0)
            {
                // Nothing happens until the client index reaches the oldest server index. With a
                // server entry at 5, client entries 1 to 4 are neither compared nor cached. At 5
                // the entries are compared, the server entry is removed and CHECK resumes.
                if (_infoCheckIndex >= _infoCheckList[0].checkIdx)
                {
                    CSCInfoCheckData info = new CSCInfoCheckData(_infoCheckIndex, checkString);
                    CSCInfoCheckData checkInfo = _infoCheckList[0];
                    if (!CheckInfoImpl(info, checkInfo))
                    {
                        return;
                    }
                    _infoCheckList.RemoveAt(0);
                    // Going from WAIT to CHECK through SetCheckMode keeps the cache and the index.
                    SetCheckMode((int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_CHECK, 0);
                }
            }
            else
            {
                // While no server entry has arrived, client entries are cached under the same 500
                // limit as in CHECK.
                CSCInfoCheckData info = new CSCInfoCheckData(_infoCheckIndex, checkString);
                _infoCheckCache.Add(info);

                if (_infoCheckCache.Count > 500)
                {
                    GSELogBase.LogErr("CSCInfoChecker.CheckInfoWait no server info received since client info more than 500, shut down check");
                    SetCheckMode((int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_INNIT, 0);
                    ClearCheckInfoList();
                }
            }
        }

        public void AddCheckInfoResOne(int idx, string str)
        {
            // INNIT drops the server entry. RECORD, like CHECK, goes to AddCheckInfoResDo.
            if (_infoCheckMode == (int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_INNIT)
            {
        	    return;
            }
            else if (_infoCheckMode == (int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_WAIT)
            {
        	    AddCheckInfoResWait(idx, str);
            }
            else
            {
        	    AddCheckInfoResDo(idx, str);
            }
        }

        [NoToLua]
        public void AddCheckInfoResDo(int idx, string str)
        {
            GSELog.LogImpt("CSCInfoChecker.AddCheckInfoResDo [" + idx + "] " + str);
            if (_infoCheckCache.Count > 0)
	        {
		        // Drops cached client entries older than the server index. The loop keeps i at 0
		        // and always removes the head, so it stops at the first entry at or above idx. For
		        // example, a cache of 3, 4, 5 with idx 4 leaves 4, 5.
		        for (int i = 0; i < _infoCheckCache.Count;)
		        {
			        if (_infoCheckCache[i].checkIdx < idx)
			        {
				        _infoCheckCache.RemoveAt(0);
			        }
			        else
			        {
				        break;
			        }
		        }
	        }
            if (_infoCheckCache.Count > 0)
            {
                CSCInfoCheckData info = new CSCInfoCheckData(idx, str);
                // The oldest remaining cached entry is compared. If its index is above idx, the
                // index check fails and an error is set.
                if (!CheckInfoImpl(_infoCheckCache[0], info))
                {
                    return;
                }
                _infoCheckCache.RemoveAt(0);
            }
            else if (_infoCheckIndex < idx)
            {
                CSCInfoCheckData info = new CSCInfoCheckData(idx, str);
                _infoCheckList.Add(info);
            }
        }

        [NoToLua]
        public void AddCheckInfoResWait(int idx, string str)
        {
            GSELog.LogImpt("CSCInfoChecker.AddCheckInfoResWait [" + idx + "] " + str);
            // If the client has already reached idx, the entry is matched against the cache as in
            // AddCheckInfoResDo, or kept in _infoCheckList when nothing is cached, and the mode
            // moves to CHECK. Otherwise it is only queued and WAIT continues.
            if (_infoCheckIndex >= idx)
            {
                for (int i = 0; i < _infoCheckCache.Count;)
		        {
			        if (_infoCheckCache[i].checkIdx < idx)
			        {
				        _infoCheckCache.RemoveAt(0);
			        }
			        else
			        {
				        break;
			        }
		        }

                CSCInfoCheckData info = new CSCInfoCheckData(idx, str);
                if (_infoCheckCache.Count > 0)
                {
                    if (!CheckInfoImpl(_infoCheckCache[0], info))
                    {
                        return;
                    }
                    _infoCheckCache.RemoveAt(0);
                }
                else
                {
                    _infoCheckList.Add(info);
                }
                    
                SetCheckMode((int)CSE_INFOCHECK_ACTION.CSE_INFOCHECK_CHECK);
            }
            else
            {
                CSCInfoCheckData info = new CSCInfoCheckData(idx, str);
                _infoCheckList.Add(info);
            }
        }

        public CSCInfoCheckData PopCheckInfo()
        {
            // Entries are taken oldest first. An empty list gives checkIdx -1 with an empty
            // string, so -1 marks that nothing was available.
            if (_infoCheckList.Count > 0)
	        {
		        CSCInfoCheckData info = _infoCheckList[0];
                _infoCheckList.RemoveAt(0);
		        return info;
	        }
	        return new CSCInfoCheckData(-1, string.Empty);
        }

        public int GetCheckInfoListCount()
        {
            return _infoCheckList.Count;
        }

        public void ClearCheckInfoList()
        {
            // Empties both lists but leaves the mode, the index and the error text unchanged.
            _infoCheckList.Clear();
            _infoCheckCache.Clear();
        }
    }
}
