/*
 * Prepares a .bin image for transfer as hex strings and turns reply codes into text. DataInfoGet
 * builds one info string from the file's size, its MD5 and numbers parsed from the file name. It
 * uses the same 512-byte unit as ImageCut, which splits the file into numbered hex packets, so the
 * packet count it reports equals the number of entries ImageCut returns. ACKStatus takes the
 * status byte of a reply and prints the matching text from GetStatusMessage.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;

public class UpdataMCU
{

    /// <summary>
    /// Hashes the string's bytes in the system default encoding and returns 32 uppercase hex
    /// digits, unlike ComputeFileMD5, which hashes a file and returns lowercase.
    /// </summary>
    public static string MD5_Hash(string str_md5_in)
    {
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] fromData = Encoding.Default.GetBytes(str_md5_in);
        byte[] targetData = md5.ComputeHash(fromData);
        string byte2String = BitConverter.ToString(targetData);
        byte2String = byte2String.Replace("-", "");
        return byte2String;
    }

    public string DataInfoGet(string filePath)
    {

        if (!File.Exists(filePath))
        {
            Console.WriteLine("nofile");
            return null;
        }

        FileInfo fileInfo = new FileInfo(filePath);

        string PackageFlag = "10010000";//ImageInfo
        long length_int = fileInfo.Length;
        int ImageDataLen = 512;
        // Packets needed, rounded up: a 1300-byte file gives 3.
        int PackageOrder =(int)Math.Ceiling(length_int / 512.0);
        string md5 = ComputeFileMD5(filePath);

        string fileName = fileInfo.Name;
        string pattern = @"(\d+)\.(\d+)\.(\d+)_(\d+)\.(\d+)\.(\d+)_TP(\d+)\.bin";
        string BinText = null;
        Match match = Regex.Match(fileName, pattern);
        if (match.Success)
        {
            string HardwareType = "10";
            // Only 5601, 5610 and 5600 are mapped, to 10, 9 and 8; any other TP number keeps 10.
            if (int.Parse(match.Groups[7].Value) == 5601)
            {
                HardwareType = "10";
            }
            else if (int.Parse(match.Groups[7].Value) == 5610)
            {
                HardwareType = "9";
            }
            else if (int.Parse(match.Groups[7].Value) == 5600)
            {
                HardwareType = "8";
            }
            // Packs the fields as bit strings of widths 2, 4, 5, 2, 4, 5, 5 plus five zero bits,
            // 32 bits in all; 1.2.3_1.2.4_TP5610.bin gives 01001000011010010001000100100000, i.e.
            // 48691120. PadLeft never truncates, so a value too wide for its field lengthens the
            // string and shifts later fields, and trailing bits short of a whole byte are dropped
            // by the division by 8.
            BinText =
            Convert.ToString(int.Parse(match.Groups[1].Value), 2).PadLeft(2, '0') +
            Convert.ToString(int.Parse(match.Groups[2].Value), 2).PadLeft(4, '0') +
            Convert.ToString(int.Parse(match.Groups[3].Value), 2).PadLeft(5, '0') +
            Convert.ToString(int.Parse(match.Groups[4].Value), 2).PadLeft(2, '0') +
            Convert.ToString(int.Parse(match.Groups[5].Value), 2).PadLeft(4, '0') +
            Convert.ToString(int.Parse(match.Groups[6].Value), 2).PadLeft(5, '0') +
            Convert.ToString(int.Parse(HardwareType), 2).PadLeft(5, '0') +
            "00000";
            // Joins "90" (the flag 10010000), the size in at least four hex digits, 0200, the
            // packet count, the lowercase MD5, then the packed bytes; a 1300-byte file starts
            // 9005140200 0003 without the space.
            string hex =
                Convert.ToInt32(PackageFlag, 2).ToString("X") +
                length_int.ToString("X4") +
                ImageDataLen.ToString("X4") +
                PackageOrder.ToString("X4") +
                md5 +
                string.Join("", Enumerable.Range(0, BinText.Length / 8)
                    .Select(i => Convert.ToByte(BinText.Substring(i * 8, 8), 2).ToString("X2")));

            Console.WriteLine(hex);
            return hex;
        }
        else
        {
            return null;
        }
    }
    /// <summary>
    /// Streams the file through MD5 instead of loading it whole; a missing or unreadable file
    /// throws.
    /// </summary>
    public string ComputeFileMD5(string filePath)
    {
        string hash = string.Empty;

        using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] bytes = md5.ComputeHash(stream);
                StringBuilder builder = new StringBuilder();

                foreach (byte b in bytes)
                {
                    builder.Append(b.ToString("x2"));
                }

                hash = builder.ToString();
            }
        }

        return hash;
    }

    public List<string> ImageCut(string filePath)
    {
        int chunkSize = 512;
        // The whole file is cut into 512-byte chunks; only the last one may be shorter.
        List<string> ImageInfo = new List<string>();
        using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
        {
            byte[] buffer = new byte[chunkSize];
            int bytesRead;
            int CNT = 0;
            // 按块循环读取数据，直到文件读完
            while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                // 处理读取到的数据块buffer[0 ... bytesRead - 1]
                StringBuilder hexString = new StringBuilder(bytesRead * 2);
                for (int i = 0; i < bytesRead; i++)
                {
                    hexString.AppendFormat("{0:x2}", buffer[i]);
                }
                // The counter is cut to a byte first, so chunk 256 is numbered 0000 again. An
                // empty file yields an empty list.
                string formattedCnt = ((byte)CNT).ToString("X4");//10进制计数变16进制
                string formattedBytesLength = (hexString.Length / 2).ToString("X4");//计算每个包的长度并转16进制
                // Each entry is the 4-hex-digit sequence, the chunk's length (0200 for a full 512
                // bytes, less for a short final chunk), then the chunk in hex.
                string packet = formattedCnt + formattedBytesLength + hexString.ToString();//构造包的字段  1packet=516Byte
                ImageInfo.Add(packet);
                Console.WriteLine(packet);
                CNT++;
            }
        }
        return ImageInfo;
    }

    public void ACKStatus(List<byte> bytes)
    {
        // A reply shorter than two bytes is ignored; the second byte is formatted as two uppercase
        // hex digits to match the keys below.
        if (bytes.Count > 1)
        {
            String result = bytes[1].ToString("X2");
            Console.WriteLine(GetStatusMessage(result));
        }
    }

    public string GetStatusMessage(string statusCode)
    {
        // Keys are uppercase hex text such as "1A"; "1a" or any unlisted code gives the
        // unknown-status text.
        switch (statusCode)
        {
            case "00":
                return "操作成功";

            case "01":
                return "非法参数";

            case "02":
                return "Flash读取失败";

            case "03":
                return "Flash擦除失败";

            case "04":
                return "Flash写入失败";

            case "05":
                return "完整性（MD5）校验错误";

            case "06":
                return "CRC校验出错";

            case "07":
                return "不支持此命令";

            case "08":
                return "操作失败";

            case "10":
                return "接收完成";

            case "11":
                return "等待接收数据包";

            case "12":
                return "接收错误";

            case "13":
                return "接收超时";

            case "14":
                return "（拒绝升级）不支持此Image类型";

            case "15":
                return "（拒绝升级）差分包存放空间不足";

            case "16":
                return "（拒绝升级）源版本不一致";

            case "17":
                return "（拒绝升级）设备类型不一致";

            case "18":
                return "（拒绝升级）MCU主动拒绝";

            case "19":
                return "超时，执行自动升级";

            case "1A":
                return "(拒绝升级）当前已为目标版本";

            case "30":
                return "升级准备就绪";

            case "31":
                return "升级成功";

            case "32":
                return "升级失败";

            case "40":
                return "文件提取超时";

            case "41":
                return "上位机提取文件失败";

            case "42":
                return "上位机正在提取文件";

            case "EE":
                return "处于非升级模式状态";

            default:
                return "未知状态码";
        }
    }
}
