using System;
using System.Collections;
using System.Diagnostics;
using System.IO;

/// <summary>
/// The sound side of a native player block (IcdApVoicePlayer): it opens a recording, knows its
/// length and keeps the play position by the clock at the chosen speed. A PCM WAVE file hands its
/// samples to the sound output as the position passes them; the recorder's own codecs can't be
/// decoded here, so they play silently, their length worked out from their block sizes.
/// </summary>
internal sealed class VoicePlayerEngine
{
    // A recording in the recorder's own format starts with its Cvfa record (the codec at +64, the
    // frame table up to +32856, as GetCodecMode, CheckFrameTable and OffsetToLSN read it); its data blocks follow.
    private const int CVFA_SIZE = 32856;
    // The time one block holds is written nowhere in the program; a block is taken as 256 ms.
    private const int BLOCK_MSEC = 256;

    private static readonly Hashtable m_mapEngine = new Hashtable();

    private readonly SoundSink m_sink = new SoundSink();
    private readonly Stopwatch m_swClock = new Stopwatch();
    private FileStream m_fsVoice;
    private long m_lDataStart;
    private int m_nBytesPerSec;
    private int m_nBlockAlign;
    private int m_lDuration;
    private double m_dStartPos;
    private double m_dRate = 1.0;
    private long m_lFedBytes;

    /// <summary>The engine of the player block at pPlayer, made on first use.</summary>
    public static VoicePlayerEngine Of(IntPtr pPlayer)
    {
        VoicePlayerEngine engine = (VoicePlayerEngine)m_mapEngine[pPlayer];
        if (engine == null)
        {
            engine = new VoicePlayerEngine();
            m_mapEngine[pPlayer] = engine;
        }
        return engine;
    }

    /// <summary>
    /// Opens strPath and returns its length in ms, or -1 when it is neither a PCM WAVE file nor a
    /// recording in one of the recorder's block codecs. The previous file is closed first.
    /// </summary>
    public int Open(string strPath)
    {
        Close();
        FileStream fs;
        try
        {
            fs = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
        }
        catch (Exception)
        {
            return -1;
        }
        int nRate = 0;
        int nSize = 0;
        if (ConvertTool.GetWaveFormat(strPath, ref nRate, ref m_nBlockAlign, ref nSize))
        {
            m_nBytesPerSec = nRate * m_nBlockAlign;
            // The sound data closes the WAVE files the program makes and converts.
            m_lDataStart = fs.Length - nSize;
            m_lDuration = (int)((long)nSize * 1000 / m_nBytesPerSec);
        }
        else
        {
            int nBlock = 0;
            if (fs.Length > CVFA_SIZE)
            {
                fs.Position = 64;
                nBlock = BlockSize(new BinaryReader(fs).ReadUInt16());
            }
            if (nBlock == 0)
            {
                fs.Close();
                return -1;
            }
            // Each block is written with 3 bytes more, as OffsetToLSN counts; a part block still plays.
            long lBlocks = (fs.Length - CVFA_SIZE + nBlock + 2) / (nBlock + 3);
            m_lDuration = (int)(lBlocks * BLOCK_MSEC);
            m_nBytesPerSec = 0;
        }
        m_fsVoice = fs;
        m_dStartPos = 0;
        m_lFedBytes = 0;
        return m_lDuration;
    }

    /// <summary>The bytes of one data block of the recorder's codec wCodec (OffsetToLSN's table), 0 if none.</summary>
    private static int BlockSize(ushort wCodec)
    {
        switch (wCodec)
        {
            case 36:
            case 4132:
                return 280;
            case 30:
                return 1488;
            case 32:
                return 744;
            case 33:
                return 560;
            case 34:
                return 376;
            case 38:
                return 184;
            case 40:
            case 4136:
                return 144;
            case 41:
                return 96;
        }
        return 0;
    }

    /// <summary>Stops the clock and lets the file go, so it can be changed or deleted.</summary>
    public void Close()
    {
        m_swClock.Reset();
        m_dStartPos = 0;
        m_lDuration = 0;
        if (m_fsVoice != null)
        {
            m_fsVoice.Close();
            m_fsVoice = null;
        }
    }

    public bool IsPlaying
    {
        get { return m_swClock.IsRunning; }
    }

    /// <summary>The play position in ms: where the clock started plus the time since, at the speed.</summary>
    public int Position
    {
        get
        {
            double dPos = m_dStartPos + m_swClock.Elapsed.TotalMilliseconds * m_dRate;
            return (int)Math.Max(0, Math.Min(m_lDuration, dPos));
        }
        set
        {
            m_dStartPos = Math.Max(0, Math.Min(m_lDuration, value));
            if (m_swClock.IsRunning)
            {
                m_swClock.Restart();
            }
        }
    }

    /// <summary>Runs the clock at dRate times normal speed (below 0 runs it backwards).</summary>
    public void Play(double dRate)
    {
        if (m_fsVoice == null)
        {
            return;
        }
        m_dStartPos = Position;
        m_dRate = dRate;
        m_swClock.Restart();
    }

    /// <summary>Holds the position where it is.</summary>
    public void Pause()
    {
        m_dStartPos = Position;
        m_swClock.Reset();
    }

    /// <summary>
    /// Hands the sound output the samples between the last call and the position, and returns the
    /// position. After a jump back nothing is handed out until the position passes it again.
    /// </summary>
    public int Feed()
    {
        int lPos = Position;
        if (m_fsVoice == null || m_nBytesPerSec == 0)
        {
            return lPos;
        }
        long lTo = (long)lPos * m_nBytesPerSec / 1000 / m_nBlockAlign * m_nBlockAlign;
        if (lTo <= m_lFedBytes || !IsPlaying)
        {
            m_lFedBytes = lTo;
            return lPos;
        }
        byte[] abSamples = new byte[(int)Math.Min(lTo - m_lFedBytes, 1 << 20)];
        m_fsVoice.Position = m_lDataStart + m_lFedBytes;
        int nRead = m_fsVoice.Read(abSamples, 0, abSamples.Length);
        m_sink.Write(abSamples, nRead);
        m_lFedBytes = lTo;
        return lPos;
    }
}
