/*
 * Checks the upgrade rules below the UI. These are frame building, CRC and reply parsing in
 * Protocol, reading a module image one record at a time in DataPackt, and the header and chunks
 * UpdataMCU builds from an MCU image file. Inputs are built in memory or as temporary files
 * through the helpers in UpgradeTests, and each expected value is traced by hand from those
 * inputs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Setting_Management.Tests
{
    public class UpgradeRuleTests
    {
        /// <summary>
        /// Turns hex text into bytes, two characters per byte; an odd trailing character is dropped
        /// by the integer division.
        /// </summary>
        private static List<byte> Bytes(string hex) =>
            Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToList();

        [Fact]
        public void Protocol_FrameLayoutAndCrc16CcittFalse()
        {
            // 123456789 is the standard CRC-16/CCITT-FALSE check input; its check value 0x29B1
            // comes back low byte first.
            Assert.Equal(new byte[] { 0xB1, 0x29 }, Protocol.CalData_CRC16_ListByte(Encoding.ASCII.GetBytes("123456789").ToList()));
            // The frame is the command E3, the data length 0003, a 00 byte, the three data bytes,
            // then the CRC over all of those: 9 bytes, or 18 hex characters.
            string frame = Protocol.CmdFrame(0xE3, new List<byte> { 0x01, 0x02, 0x03 });
            Assert.StartsWith("E3000300010203", frame);
            var crc = Protocol.CalData_CRC16_ListByte(Bytes("E3000300010203"));
            Assert.EndsWith(crc[0].ToString("X2") + crc[1].ToString("X2"), frame);
            Assert.Equal(18, frame.Length);
        }

        /// <summary>
        /// A well-formed 9-byte reply: the command, length 0001, a 00 byte, the status, the CRC
        /// over those five bytes, then the tail 0A 0D.
        /// </summary>
        private static List<byte> Reply(byte status)
        {
            var reply = new List<byte> { 0xE3, 0x00, 0x01, 0x00, status };
            reply.AddRange(Protocol.CalData_CRC16_ListByte(reply));
            reply.AddRange(new byte[] { 0x0A, 0x0D });
            return reply;
        }

        [Fact]
        public void Protocol_ParseRetData_AcceptsAGoodReplyAndNamesEachFailure()
        {
            var protocol = new Protocol();
            Assert.True(protocol.Parse_RetData(Reply(0x06)));
            Assert.Equal(0xE3, protocol.m_usCmdCode);
            Assert.Equal(0x06, protocol.m_ucRet_StateCode);
            // bytes after the tail: the frame ends at the tail's 0x0D
            Assert.True(protocol.Parse_RetData(Reply(0x00).Concat(new byte[] { 0x00 }).ToList()));

            // Each case below breaks one check and reads m_strFailInfo. Six bytes fail the total
            // length, and a length field of 9 fails the data length. Nine bytes without the tail
            // fail the end marker, and flipping the first CRC byte fails the CRC.
            Assert.False(protocol.Parse_RetData(Reply(0x00).Take(6).ToList()));
            Assert.Equal("返回帧总长度校验失败!", protocol.m_strFailInfo);

            var longLength = Reply(0x00);
            longLength[2] = 0x09;
            Assert.False(protocol.Parse_RetData(longLength));
            Assert.StartsWith("返回帧数据长度校验失败!", protocol.m_strFailInfo);

            var noTail = Reply(0x00).Take(7).Concat(new byte[] { 0x00, 0x00 }).ToList();
            Assert.False(protocol.Parse_RetData(noTail));
            Assert.Equal("返回帧结束标记检查失败!!", protocol.m_strFailInfo);

            var badCrc = Reply(0x00);
            badCrc[5] ^= 0xFF;
            Assert.False(protocol.Parse_RetData(badCrc));
            Assert.Equal("返回帧CRC16校验失败!", protocol.m_strFailInfo);
        }

        [Fact]
        public void ParseImageData_ReadsRecordsInTurnAndEndsOnLastRecordOrData()
        {
            // The records are 9, 10, 7 and 8 bytes long at offsets 0, 9, 19 and 26, making 34
            // bytes; the fourth record follows the 0xFE one.
            var image = UpgradeTests.Records((0x00, new byte[] { 9, 8 }), (0x01, new byte[] { 1, 2, 3 }), (0xFE, new byte[0]), (0x01, new byte[] { 4 })).ToList();
            var packet = new DataPackt();
            int index = 0;
            // Type 0x00 and 0x01 records return false and move index past them; the 0xFE record
            // and the final record at the end of the data both return true.
            Assert.False(packet.ParseImageData(image, ref index));
            Assert.Equal(0x08001000u, packet.m_dwAddr);
            Assert.Equal(9, index);
            Assert.Equal(image.Take(9), packet.m_lsTotalPktData);
            Assert.False(packet.ParseImageData(image, ref index));
            Assert.Equal(3, packet.m_usLen);
            Assert.Equal(1, packet.m_ucType);
            Assert.True(packet.ParseImageData(image, ref index));
            Assert.Equal(0xFE, packet.m_ucType);
            Assert.True(packet.ParseImageData(image, ref index));
            Assert.Equal(image.Count, index);
        }

        [Fact]
        public void DataInfoGet_BuildsTheHeaderFromLengthMd5AndFileName()
        {
            var data = new byte[6000];
            new Random(1).NextBytes(data);
            string path = UpgradeTests.TempFile("1.2.3_1.2.4_TP5610.bin", data);
            var mcu = new UpdataMCU();
            string header = mcu.DataInfoGet(path);
            // 6000 is 0x1770 and the chunk size 0x0200 is 512, so 6000 / 512 rounded up gives 12
            // (0x000C) chunks, as ImageCut makes. The 32 MD5 characters and the 8-character
            // version word then bring it to 54.
            Assert.Equal("90" + "1770" + "0200" + "000C", header.Substring(0, 14));
            Assert.Equal(mcu.ComputeFileMD5(path), header.Substring(14, 32));
            // 01 0010 00011 01 0010 00100 01001 00000: current 1.2.3, target 1.2.4, hardware type 9 (TP5610).
            Assert.Equal(Convert.ToUInt32("01001000011010010001000100100000", 2).ToString("X8"), header.Substring(46));
            Assert.Equal(54, header.Length);

            // A name without the version and hardware pattern yields no header.
            string other = Path.Combine(Path.GetDirectoryName(path), "firmware.bin");
            File.WriteAllBytes(other, data);
            Assert.Null(mcu.DataInfoGet(other));
        }

        [Fact]
        public void ImageCut_CutsTheWholeFileIntoNumberedChunksWithTheirLengths()
        {
            var data = new byte[6000];
            new Random(2).NextBytes(data);
            var packets = new UpdataMCU().ImageCut(UpgradeTests.TempFile("1.2.3_1.2.4_TP5601.bin", data));
            // 6000 bytes make 11 chunks of 512 and one of 6000 - 5632 = 368 (0x0170) bytes. Each
            // chunk string is a four-digit chunk number and a four-digit length before the data.
            Assert.Equal(12, packets.Count);
            Assert.Equal("000A0200", packets[10].Substring(0, 8));
            Assert.Equal("000B0170", packets[11].Substring(0, 8));
            Assert.Equal((6000 - 11 * 512) * 2, packets[11].Length - 8);
            Assert.Equal(data, packets.SelectMany(p => Enumerable.Range(0, (p.Length - 8) / 2)
                .Select(i => Convert.ToByte(p.Substring(8 + 2 * i, 2), 16))).ToArray());
        }
    }
}
