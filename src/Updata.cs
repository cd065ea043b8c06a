/*
 * Loads a whole binary file into a byte list and walks that list as a chain of records. Each
 * record is a 7-byte header (little-endian 32-bit address, little-endian 16-bit payload length,
 * one type byte) followed by the payload. A caller reads the bytes once with Updata, then calls
 * DataPackt.ParseImageData repeatedly with the same index variable, which each call moves past one
 * record until the call reports the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

public class Updata
{

    protected FileStream m_fsFile = null;
    protected bool m_bFileExist = false;
    string m_strFileFullName = "";
    public string m_strExcptMsg = "";

    public int m_nCurIndex = 0;

    public List<byte> m_lsFileContent = new List<byte>();

    /// <summary>
    /// The path is stored only when the file exists; otherwise a later read fails inside its try
    /// block and leaves the message in m_strExcptMsg.
    /// </summary>
    public Updata(string strFileFullName)
    {
        if (!File.Exists(strFileFullName))
        {
            m_bFileExist = false;
        }
        else
        {
            m_bFileExist = true;
            m_strFileFullName = strFileFullName;
        }
    }

    /// <summary>
    /// 读取文件内容为byte[]数组 放到lsFileContent中
    /// </summary>
    public List<byte> ReadAllBytes_FromFile()
    {
        try
        {
            m_fsFile = new FileStream(m_strFileFullName, FileMode.Open, FileAccess.Read);
            // The list is cleared rather than replaced, so a list returned by an earlier call is
            // refilled too.
            m_lsFileContent.Clear();
            BinaryReader br = new BinaryReader(m_fsFile);
            byte[] arrTmpBytes = br.ReadBytes((int)m_fsFile.Length);
            for (int i = 0; i < arrTmpBytes.Length; i++)
            {
                m_lsFileContent.Add(arrTmpBytes[i]);
            }
            m_fsFile.Close();
            return m_lsFileContent;
        }
        catch (Exception ex)
        {
            // Failure shows only as the null return; the message is kept for the caller.
            m_strExcptMsg = ex.Message;
            return null;
        }

    }

}

public class DataPackt
{
    public UInt32 m_dwAddr = 0;
    public UInt16 m_usLen = 0;
    public byte m_ucType = 0;
    /// <summary>
    /// 整个包的数据，包括包头 有效数据等
    /// </summary>
    public List<byte> m_lsTotalPktData = new List<byte>();
    /// <summary>
    /// 包类型：包头 数据包 结束包
    /// </summary>
    public enum en_PktType : byte
    {
        Header = 0x00,
        LoadData = 0x01,
        LastPkt = 0xFE,
        ImageMD5 = 0xFC
    }
    /// <summary>
    /// 解析当前的升级文件中的一包数据 index为当前解析到的index索引
    /// </summary>
    /// <param name="lsImageData">升级文件的数据</param>
    /// <param name="nIndex">引用传参</param>
    /// <returns>是否已解析到最后一包；这一包数据放到 m_lsTotalPktData 中</returns>
    public bool ParseImageData(List<byte> lsImageData, ref int nIndex)
    {
        m_lsTotalPktData.Clear();
        // Example: bytes 00 10 00 08 04 00 01 at nIndex give address 0x08001000, length 4 and type
        // 0x01 (LoadData). At least 7 + length bytes must remain from nIndex, or the list indexer
        // throws.
        m_dwAddr = (UInt32)(lsImageData[0 + nIndex] | lsImageData[1 + nIndex] << 8 |
                            lsImageData[2 + nIndex] << 16 | lsImageData[3 + nIndex] << 24);
        m_usLen = (UInt16)(lsImageData[4 + nIndex] | lsImageData[5 + nIndex] << 8);
        m_ucType = lsImageData[6 + nIndex];
        // The header is copied as well, so m_lsTotalPktData holds the record as stored: 11 bytes
        // in the example above.
        for (int nPktIndex = 0; nPktIndex < 7; nPktIndex++)
        {
            m_lsTotalPktData.Add(lsImageData[nIndex + nPktIndex]);
        }
        for (int nPktIndex = 0; nPktIndex < m_usLen; nPktIndex++)
        {
            m_lsTotalPktData.Add(lsImageData[nIndex + nPktIndex + 7]);
        }
        // nIndex now points at the next record's header, 11 bytes further on in the example.
        nIndex = nIndex + 7 + m_usLen;

        // Parsing ends on a LastPkt type byte even if bytes remain, or once the index has reached
        // the end of the data.
        if (m_ucType == (byte)en_PktType.LastPkt)
        {
            return true;
        }
        else if (nIndex < lsImageData.Count)
        {
            return false;
        }
        else
        {
           return true;
        }

    }
    /// <summary>
    /// nSeq:Image文件中的第几包数据
    /// </summary>
    /// <param name="nSeq"></param>
    /// <returns>每包Image信息的string</returns>
    public string ImageDataPktInfo(int nSeq)
    {
        // Reports the fields left by the latest ParseImageData call, e.g. "Addr=0x08001000
        // Len=0x0004(4) Type=0x01(Load Data)"; type bytes outside the enum print as Unknown.
        String strTmp = "[第" + nSeq.ToString() + "包ImageData Packge信息] ";
        strTmp += "Addr=0x" + m_dwAddr.ToString("X8") + " ";
        strTmp += "Len=0x" + m_usLen.ToString("X4") + "(" + m_usLen.ToString() + ") ";
        strTmp += "Type=0x" + m_ucType.ToString("X2");
        switch (m_ucType)
        {
            case (byte)en_PktType.Header: strTmp += "(Header)"; break;
            case (byte)en_PktType.LoadData: strTmp += "(Load Data)"; break;
            case (byte)en_PktType.LastPkt: strTmp += "(Last Pack)"; break;
            case (byte)en_PktType.ImageMD5: strTmp += "(Image MD5)"; break;
            default: strTmp += "(Unknown)"; break;
        }
        return strTmp;
    }

    public void Clear()
    {
        m_dwAddr = 0;
        m_usLen = 0;
        m_ucType = 0;
        m_lsTotalPktData.Clear();
    }
}
