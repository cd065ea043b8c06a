/*
 * Builds command frames and checks reply frames for a binary serial protocol. CmdFrame lays out a
 * command as command code, data length, data and CRC-16, with each 16-bit value low byte first,
 * and returns the frame as a hex string. On the receive side, Find_BootReadyBeginIndex finds where
 * a reply starts in a byte stream. Parse_RetData then checks the reply's length, end marker and
 * CRC, and stores its fields in the public members. FrameInfo formats those members, using the
 * status table the constructor fills. The parsed members keep their values until Clear or the next
 * parse overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

//使用通讯通用协议

public class Protocol
{
    /// <summary>
    /// 清空解析结果
    /// </summary>
    public void Clear()
    {
        // Empties the data list in place rather than replacing it, so anyone holding a reference
        // to m_lsData sees it become empty.
        m_usCmdCode = 0;
        m_ucRet_StateCode = 0;
        m_usDataLen = 0;
        m_usCRC16Val = 0;
        m_lsData.Clear();
        m_strFailInfo = "";
    }

    /// <summary>
    /// Parse_RetData reads the command code and data length as little-endian 16-bit values and the
    /// status code from one byte. m_usCRC16Val holds the CRC it recomputes, not the one received.
    /// </summary>
    public UInt16 m_usCmdCode = 0;                                  //命令码
    public UInt16 m_usDataLen = 0;                                  //数据长度 即数据内容的长度 
    public UInt16 m_ucRet_StateCode = 0;                               //状态码 表示响应的状态信息
    public List<Byte> m_lsData = new List<Byte>();                  //数据内容
    public UInt16 m_usCRC16Val = 0;                                 //CRC16值
    /// <summary>
    /// Parse_RetData sets this only when it returns false, and a successful parse leaves earlier
    /// text in place.
    /// </summary>
    public string m_strFailInfo = "";                                 //失败原因

    //用于容纳返回状态的字典 说明命令执行成功还是失败
    private Dictionary<uint, string> dictCmdStateCode = new Dictionary<uint, string>();


    /// <summary>
    /// These are static and writable, so a change affects every instance. Parse_RetData rejects
    /// input shorter than m_nBootFrameMinLen and allows the data to take at most Count minus this
    /// value bytes.
    /// </summary>
    public static int m_nReadyFrameLen = 6;                  //Ready帧长6
    public static int m_nBootFrameMinLen = 7;                       //Boot返回帧的最小长度

    //命令类型
    public enum m_enCmdType : UInt16
    {
        /// <summary>
        /// Every code fits in the low byte, so it goes out as code, 0x00. This is the pair
        /// Find_BootReadyBeginIndex searches for with Ready.
        /// </summary>
        Ready = 0xE0,                   //Ready
        Boot = 0xE1,                    //Boot
        GetVer = 0xE2,                  //得到版本
        Write = 0xE3,                   //文件数据写入
        EraseFlash = 0xEE,              //擦除Flash
        WriteFactoryInfo = 0xEC,        //写入出厂信息
        ReadFactoryInfo = 0xEB          //读出厂信息
    };


    //BootLader内部处理状态码
    public enum m_enCmdStatus : Byte
    {
        Success = 0x00,             //成功
        InvalidPara = 0x01,         //命令参数非法
        ReadFlash_Fail = 0x02,      //Flash读取失败
        EraseFlash_Fail = 0x03,     //Flash擦除失败
        WriteFlash_Fail = 0x04,     //flash写入
        Completeness_Fail = 0x05,   //完整性校验
        CRC_Fail = 0x06,            //传输数据CRC16校验
        DeEnc_Fail = 0x07,          //解密失败
        InvalidOpt = 0x08,          //非法操作，即无法对请求的对象进行操作。 
                                    //即在程序不在升级模式下，尝试升级，或在升级模式下。试图发送非写请求命令
    };
    /// <summary>
    /// The keys match m_enCmdStatus, and Get_StatusInfo reports any other code as unknown.
    /// </summary>
    public Protocol()
    {
        //初始化对象的内部字典
        dictCmdStateCode.Add(0x00, "操作成功");
        dictCmdStateCode.Add(0x01, "非法参数");
        dictCmdStateCode.Add(0x02, "Flash读取失败");
        dictCmdStateCode.Add(0x03, "Flash擦除失败");
        dictCmdStateCode.Add(0x04, "Flash写入失败");
        dictCmdStateCode.Add(0x05, "完整性校验出错");
        dictCmdStateCode.Add(0x06, "CRC校验出错");
        dictCmdStateCode.Add(0x07, "解密错误");
        dictCmdStateCode.Add(0x08, "非法操作");
    }

    /// <summary>
    /// 根据命令码命令名 
    /// </summary>
    /// <returns></returns>
    private string CmdTypeInfo()
    {
        // Codes outside m_enCmdType fall through to "Unknown".
        switch (m_usCmdCode)
        {
            case 0xE0:
                return "Ready";
            case 0xE1:
                return "Boot Cmd";
            case 0xE2:
                return "Get Software Version";
            case 0xE3:
                return "Write";
            case 0xEE:
                return "Erase Flash";
            case 0xEC:
                return "Write Factory Info";
            case 0xEB:
                return "Read Factory Info";

        }
        return "Unknown";
    }

    /// <summary>
    /// 找到响应报文起始位置
    /// </summary>
    /// <param name="lsInput"></param>
    /// <returns></returns>
    public int Find_BootReadyBeginIndex(List<Byte> lsInput)
    {
        //返回CmdCode以0xE0,0x00 开始
        for (int i = 0; i < lsInput.Count; i++)
        {
            // The i < Count - 1 test keeps the look-ahead at i + 1 inside the list. Only the first
            // match counts: for 55 E0 00 05 it returns 1.
            if (lsInput[i] == 0xE0 && i < lsInput.Count - 1)
            {
                if (lsInput[i + 1] == 0x00)
                {
                    //得到返回帧开始位置
                    return i;
                }
            }
        }
        //没有找到开始位置，返回 -1 
        return -1;
    }

    /// <summary>
    /// 解析接收到的响应报文
    /// </summary>
    /// <param name="lsRetFrame"></param>
    /// <returns></returns>
    public bool Parse_RetData(List<Byte> lsRetFrame)
    {
        //返回帧长度判断
        if (lsRetFrame.Count < m_nBootFrameMinLen)
        {
            // The check runs before any field is written, so the members keep their earlier
            // values.
            m_strFailInfo = "返回帧总长度校验失败!";
            return false;
        }

        //解析命令码
        m_usCmdCode = (UInt16)(lsRetFrame[0] + (lsRetFrame[1] << 8));
        //解析数据长度
        m_usDataLen = (UInt16)(lsRetFrame[2] + (lsRetFrame[3] << 8));
        //解析状态码
        m_ucRet_StateCode = lsRetFrame[4];
        // Example: a 9-byte reply passes with a length field of 2 (9 - 7 = 2) and fails with 3.
        // The header fields are already overwritten by the time this fails.
        if (lsRetFrame.Count - m_nBootFrameMinLen < m_usDataLen)
        {
            m_strFailInfo = "返回帧数据长度校验失败!接收帧长度:" + lsRetFrame.Count.ToString() + " 帧长度字段:" + m_usDataLen.ToString();
            return false;
        }

        //接收数据内容
        m_lsData.Clear();
        // The length check above ensures 4 + m_usDataLen stays at least 3 below Count, so every
        // index is in range.
        for (int i = 0; i < m_usDataLen; i++)
        {
            m_lsData.Add(lsRetFrame[4 + i]);
        }

        int nFrameDataLen = 0;
        //查找帧尾
        if (lsRetFrame[lsRetFrame.Count - 1] != 0x0D || lsRetFrame[lsRetFrame.Count - 2] != 0x0A)
        {
            // When the input does not end in 0x0A 0x0D, the first such pair sets the frame end.
            // Example: 12 bytes with the pair at 7 and 8 give nFrameDataLen 9, and bytes 9 to 11
            // are ignored.
            bool bSearchEndTail = false;
            for (int i = 0; i < lsRetFrame.Count; i++)
            {
                if (lsRetFrame[i] == 0x0D)
                {
                    // A 0x0D at byte 0 has no byte before it, so it cannot end the tail.
                    if (i > 0 && lsRetFrame[i - 1] == 0x0A)
                    {
                        // The frame ends with this 0x0D, so it is i+1 bytes long.
                        nFrameDataLen = i + 1;
                        bSearchEndTail = true;
                        break;
                    }

                }
            }
            if (bSearchEndTail == false)
            {
                m_strFailInfo = "返回帧结束标记检查失败!!";
                return false;
            }
        }
        else
        {
            nFrameDataLen = lsRetFrame.Count;
        }

        //长度校验通过，重新计算CRC16值
        List<byte> lstCRC16Val = CalFrame_CRC16_ListByte(lsRetFrame, nFrameDataLen - 2);

        // The helper subtracts 2 more, so the CRC covers nFrameDataLen - 4 bytes. Example: a
        // 9-byte frame is checked over bytes 0 to 4, against bytes 5 and 6, low byte first.
        m_usCRC16Val = (UInt16)(lstCRC16Val[0] + (lstCRC16Val[1] << 8));

        //CRC16一致性检测
        if (lstCRC16Val[0] != lsRetFrame[nFrameDataLen - 4] || lstCRC16Val[1] != lsRetFrame[nFrameDataLen - 3])
        {
            m_strFailInfo = "返回帧CRC16校验失败!";
            return false;
        }



        // m_strFailInfo is not cleared on success, so only the return value reports the outcome.
        return true;
    }
    /// <summary>
    /// A linear scan of the table; a code with no entry gives "未知".
    /// </summary>
    private string Get_StatusInfo()
    {
        foreach (KeyValuePair<uint, string> d in dictCmdStateCode)
        {
            if (m_ucRet_StateCode == d.Key)
            {
                return d.Value;
            }
        }
        return "未知";
    }
    public string FrameInfo()
    {
        string strRet = "[BootLoader返回信息] 命令码:" + m_usCmdCode.ToString("X4") + "  状态码:" + m_ucRet_StateCode.ToString("X2")+"("+ Get_StatusInfo() + ")" + "  CRC16值" + m_usCRC16Val.ToString("X4") ;
        return strRet;
    }





    //计算CRC16
    private static UInt16 Cal_CRC16_U16(List<Byte> lsData, int nLen)
    {
        // CRC-16/CCITT-FALSE over the first nLen bytes: polynomial 0x1021, start value 0xFFFF,
        // most significant bit first and no final XOR.
        UInt16 init = 0xFFFF;

        for (int j = 0; j < nLen; j++)
        {
            init ^= (UInt16)(lsData[j] << 8);

            for (byte i = 0; i < 8; i++)
            {
                if ((init & 0x8000) != 0)
                {
                    init = (UInt16)((init << 1) ^ 0x1021);
                }
                else //若MSB为0，则仅左移1位
                {
                    init = (UInt16)(init << 1);
                }
            }
        }
        return init;
    }
    //计算CRC16  返回size为2的CRC16值
    public static List<Byte> CalData_CRC16_ListByte(List<byte> lsData)
    {
        List<Byte> ret = new List<byte>();
        UInt16 u16CRCVal = Cal_CRC16_U16(lsData, lsData.Count);
        // The CRC is stored low byte first, the order in which CmdFrame appends it and
        // Parse_RetData compares it.
        ret.Add((Byte)(u16CRCVal & 0xFF));
        ret.Add((Byte)((u16CRCVal >> 8) & 0xFF));
        return ret;
    }

    //计算CRC16 返回一帧报文中有效 内容值内的CRS16
    public List<Byte> CalFrame_CRC16_ListByte(List<byte> lsFrame)
    {
        List<Byte> ret = new List<byte>();
        // The last two bytes of the list are left out.
        UInt16 u16CRCVal = Cal_CRC16_U16(lsFrame, lsFrame.Count - 2);
        ret.Add((Byte)(u16CRCVal & 0xFF));
        ret.Add((Byte)((u16CRCVal >> 8) & 0xFF));
        return ret;
    }

    //计算CRC16    针对指定长度的报文帧进行计算
    public List<Byte> CalFrame_CRC16_ListByte(List<byte> lsFrame, int nFrameLen)
    {
        List<Byte> ret = new List<byte>();
        UInt16 u16CRCVal = Cal_CRC16_U16(lsFrame, nFrameLen - 2);
        ret.Add((Byte)(u16CRCVal & 0xFF));
        ret.Add((Byte)((u16CRCVal >> 8) & 0xFF));
        return ret;
    }
    
    /// <summary>
    /// 生成一帧命令 并进行CRC16计算 最后返回整个的字符串
    /// </summary>
    /// <param name="usCmdCode"></param>
    /// <param name="lsData"></param>
    /// <returns></returns>
    public static string CmdFrame(UInt16 usCmdCode, List<Byte> lsData)
    {
        // Example: usCmdCode 0xE2 with null data gives E2 00 00 00 plus two CRC bytes, 12 hex
        // characters in all. A null list and an empty list both give length 0.
        List<Byte> lsOut = new List<byte>();

        lsOut.Add((Byte)(usCmdCode & 0xFF));
        lsOut.Add((Byte)((usCmdCode >> 8) & 0xFF));
        if (lsData == null)
        {
            lsOut.Add(0x00);
            lsOut.Add(0x00);
        }
        else
        {
            // Counts above 65535 wrap in this cast.
            UInt16 usLen = (UInt16)lsData.Count;
            lsOut.Add((Byte)(usLen & 0xFF));
            lsOut.Add((Byte)((usLen >> 8) & 0xFF));
            foreach (var item in lsData)
            {
                lsOut.Add(item);
            }
        }

        //计算CRC
        List<byte> lstCRC16Val = CalData_CRC16_ListByte(lsOut);
        lsOut.Add(lstCRC16Val[0]);
        lsOut.Add(lstCRC16Val[1]);

        // Each byte becomes two uppercase hex digits with no separator, the form the hex senders
        // in the serial managers turn back into bytes.
        String strInfo = "";
        foreach (var item in lsOut)
        {
            strInfo += item.ToString("X2");
        }

        return strInfo;
    }

}
