/*
 * Tracks which sound banks each module type has requested and passes the actual load and unload
 * calls on to AkBankManager. Each type keeps its own count per bank name. LoadBank and UnloadBank
 * change that count, and they only reach the engine on the first load or the final unload of a
 * name within a type. A static instance is set in Awake and backs the static focus and
 * unload-readiness queries, which return true when no instance exists. OnDestroy releases
 * everything still recorded, and DumpBanks writes the current table to a text file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using UnityEngine;

[AddComponentMenu("Wwise/AkBankU1")]
public class AkBankU1 : AkUnityEventHandler
{
    //AkBankU1定义了不同模块的增补Bank类型
    public bool loadAsynchronous = false;
    private bool mFocus = true;                                 //初始为true,避免Focus事件还没来得及通知时,audioListen提前运行

    private bool mUnloadBankOK = true;                          //Bank Unload和Audio system lock是否已经准备好

    // 不同的模块共用一个增补Bank的时候，使用type区分优先级
    private Dictionary<int, Dictionary<string, int>> mSndBanks = new Dictionary<int, Dictionary<string, int>>();    //记录了引用关系，不过在AkBankManager里面也有对应的引用计数。

    protected override void Awake()
    {
        base.Awake();
        // The static accessors read whichever instance ran Awake most recently.
        m_bankSelf = this;
    }

    protected override void Start()
    {
        base.Start();
    }

    public override void HandleEvent(GameObject in_gameObject)
    {
    }

    //当应用程序被退化到后台，应当把已经加载的Bank全部释放，避免没有被退出的前台Audiolisten导致Audio system lock
    public void UnloadBanks()
    {
        if (mSndBanks.Count == 0)
        {
            return;
        }

        // Each recorded name gets exactly one AkBankManager.UnloadBank call, whatever its count.
        // The table is then cleared, so later UnloadBank calls for those names find nothing and do
        // nothing.
        foreach (int type in mSndBanks.Keys)
        {
            Dictionary<string, int> sndBank = null;

            if (mSndBanks.TryGetValue(type, out sndBank))
            {
                foreach (string bankName in sndBank.Keys)
                {
                    AkBankManager.UnloadBank(bankName);
                }
            }
        }
        mSndBanks.Clear();
    }


    public static bool IsFocus()
    {
        if (m_bankSelf != null)
        {
            return m_bankSelf.mFocus;
        }

        return true;
    }

    //Wwise 4.0改变引擎初始化的流程之后,不进行音效Bank的卸载
    private void OnApplicationFocus(bool focus)
    {
    }

    public static void SetUnloadBanksOK(bool isOK)
    {
        if (m_bankSelf != null)
        {
            m_bankSelf.mUnloadBankOK = isOK;
        }
    }

    public static bool IsUnLoadBanksOK()
    {
        if (m_bankSelf != null)
        {
            return m_bankSelf.mUnloadBankOK;
        }

        return true;
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Releases every bank the component still holds, so none outlive it.
        UnloadBanks();
    }

    void LoadSoundBankDetail(string bankName)
    {
        // loadAsynchronous chooses between a blocking load and an asynchronous load that has no
        // completion callback.
        if (!loadAsynchronous)
        {
            AkBankManager.LoadBank(bankName, false, false);
        }
        else
        {
            AkBankManager.LoadBankAsync(bankName, null);
        }
    }

    public void LoadBank(int type, string bankName)
    {
        if (string.IsNullOrEmpty(bankName))
        {
            return;
        }

        Dictionary<string, int> sndBank = null;
        // Counts are kept per type, so the same name requested under two types triggers two engine
        // loads.
        if (mSndBanks.TryGetValue(type, out sndBank))
        {
            int refCount = 0;
            // Example: two LoadBank(1,"A") calls store 0 and then 1. Two UnloadBank(1,"A") calls
            // then lower it to 0, and after that unload it and remove it.
            if (sndBank.TryGetValue(bankName, out refCount))
            {
                //已经存在，加载过了
                refCount += 1;
                sndBank[bankName] = refCount;
            }
            else
            {
                sndBank[bankName] = refCount;
                LoadSoundBankDetail(bankName);
            }
        }
        else
        {
            sndBank = new Dictionary<string, int>();
            sndBank[bankName] = 0;
            mSndBanks[type] = sndBank;

            LoadSoundBankDetail(bankName);
        }
    }

    public void UnloadBank(int type, string bankName)
    {
        if (string.IsNullOrEmpty(bankName))
        {
            return;
        }

        Dictionary<string, int> sndBank = null;
        if (mSndBanks.TryGetValue(type, out sndBank))
        {
            int refCount = 0;
            if (sndBank.TryGetValue(bankName, out refCount))
            {
                // A count of 0 means this is the last holder, so the engine unload happens here.
                // Unknown types or names are ignored.
                if (refCount == 0)
                {
                    AkBankManager.UnloadBank(bankName);
                    sndBank.Remove(bankName);
                }
                else
                {
                    refCount -= 1;
                    sndBank[bankName] = refCount;
                }
            }
        }
    }

    public void UnloadBanks(int type)
    {
        Dictionary<string, int> sndBank = null;
        if (!mSndBanks.TryGetValue(type, out sndBank))
        {
            return;
        }
        // Unloads each name once, ignoring its count, and then drops the whole type.
        foreach (string bankName in sndBank.Keys)
        {
            AkBankManager.UnloadBank(bankName);
        }
        mSndBanks.Remove(type);
    }

    public void DumpBanks()
    {
        var content = new List<string>();
        content.Add("AkBankU1 Start.");
        var Banks = mSndBanks;
        int bankCount = 0;
        foreach (int type in Banks.Keys)
        {
            Dictionary<string, int> sndBank = null;

            if (!Banks.TryGetValue(type, out sndBank))
            {
                continue;
            }

            content.Add("-----------Bank type:" + type + "-----------");

            foreach (var pair in sndBank)
            {
                content.Add("name:" + pair.Key + ", refCounts:" + pair.Value);
                bankCount++;
            }
        }
        // The figure is the number of bank entries listed across all types.
        content.Add("AkBankU1 Total Bank:" + bankCount);
        content.Add("AkBankU1 End.");

        // The file sits in the folder above Application.dataPath and is overwritten on each dump.
        string filePath = Application.dataPath + "/../AudioBankDump.txt";
        WriteToText(filePath, content);
        GSELog.LogInfo("AkBankU1 DumpBanks Finish! bank count:" + bankCount + ",dump output path: " + filePath);
    }
    private void WriteToText(string path, List<string> content)
    {
        // Passing false for append replaces any existing file, and the text is written as UTF-8.
        using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
        {
            for (int i = 0; i < content.Count; ++i)
            {
                writer.WriteLine(content[i]);
            }
            writer.Flush();
        }
    }

    //为了兼容Wwise移动平包,部分逻辑需要函数回调
    private static AkBankU1 m_bankSelf = null;
}
