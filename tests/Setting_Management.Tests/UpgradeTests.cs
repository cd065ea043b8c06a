/*
 * Drives the settings form end to end against the device held by Bench, with dialog texts
 * collected through Dialogs. It covers opening and closing the gateway and module OTA panels,
 * parsing upgrade file names, and full MCU and communication-module upgrades. TempFile writes each
 * input into its own fresh directory, so the file name can carry the version pattern the form
 * parses without clashing between tests. McuImage gives repeatable MCU data, and Records and
 * ModuleImage lay out module images record by record. Assertions check the command codes the
 * device received and the version it reports afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Sunny.UI;
using Xunit;

namespace Setting_Management.Tests
{
    public class UpgradeTests
    {
        public static string TempFile(string name, byte[] data)
        {
            string dir = Path.Combine(Path.GetTempPath(), "upgrade-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        public static string McuImage(int size)
        {
            var data = new byte[size];
            // Seeding Random with the size gives the same bytes for a given size on every run; the
            // name says current 1.2.3, target 1.2.4, hardware TP5601.
            new Random(size).NextBytes(data);
            return TempFile("1.2.3_1.2.4_TP5601.bin", data);
        }

        /// <summary>A module image: one record after another, address (4), length (2), type (1), payload.</summary>
        public static byte[] Records(params (byte type, byte[] payload)[] records)
        {
            var image = new List<byte>();
            foreach (var (type, payload) in records)
            {
                // Each address is 0x08001000 plus the record's offset in the image, and
                // BitConverter writes it and the 2-byte length in the machine's byte order.
                image.AddRange(BitConverter.GetBytes(0x08001000 + image.Count));
                image.AddRange(BitConverter.GetBytes((ushort)payload.Length));
                image.Add(type);
                image.AddRange(payload);
            }
            return image.ToArray();
        }

        /// <summary>
        /// Builds five records: 0x00 with four bytes, 0x01 with 300, middleType with 200, 0xFC with
        /// the MD5 of those two payloads, then an empty 0xFE. A nonzero md5Change flips bits of the
        /// first digest byte, so the MD5 no longer matches.
        /// </summary>
        private static string ModuleImage(byte middleType, byte md5Change = 0)
        {
            var data1 = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            var data2 = Enumerable.Range(0, 200).Select(i => (byte)(i * 7)).ToArray();
            var md5 = MD5.Create().ComputeHash(data1.Concat(data2).ToArray());
            md5[0] ^= md5Change;
            return TempFile("V07.19_07.18_COMM_5601_250109.bin", Records(
                (0x00, new byte[] { 1, 2, 3, 4 }), (0x01, data1), (middleType, data2), (0xFC, md5), (0xFE, new byte[0])));
        }

        [Fact]
        public void GatewayOtaPanel_ShowsVersionsAndClosesUnlocked()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench(d => { d.McuVersion = "1.2.5"; d.ModuleVersion = "07.20"; }))
                {
                    bench.SwitchOn();
                    bench.Click("uiSymbolButton1_Click");
                    Assert.True(bench.Control<UIPanel>("uiPanel1").Visible);
                    // the OTA button stands in front of the panel, so it must lie outside it
                    Assert.False(bench.Control<UIPanel>("uiPanel1").Bounds.IntersectsWith(bench.Control<UIButton>("uiSymbolButton1").Bounds));
                    Assert.Equal("当前MCU版本:1.2.5", bench.Text("uiLabel11").TrimEnd());
                    Assert.Equal("当前通信版本:07.20", bench.Text("uiLabel13").TrimEnd());
                    // uiButton10 stays disabled while the panel is open; the end of the test
                    // checks it is enabled again once the panel closes.
                    Assert.False(bench.Control<UIButton>("uiButton10").Enabled);
                    bench.Idle();
                    // A new device version appears only after uiButton24 queries again, so the
                    // label reads 1.2.6 after that click.
                    bench.Device.McuVersion = "1.2.6";
                    bench.Click("uiButton24_Click");
                    Assert.Equal("当前MCU版本:1.2.6", bench.Text("uiLabel11").TrimEnd());

                    bench.Click("uiSymbolLabel1_Click");
                    Assert.False(bench.Control<UIPanel>("uiPanel1").Visible);
                    Assert.True(bench.Control<UIButton>("uiButton10").Enabled);
                }
            });
        }

        [Fact]
        public void ChooseFile_ParsesMcuAndModuleNamesAndRejectsOthers()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                using (new Dialogs())
                {
                    // The field is set directly and only the name is parsed. MCU names read as
                    // current_target_hardware, and module names give the target version first.
                    Ui.Set(bench.Form, "strUpgradeFileFullName", "/tmp/1.2.3_1.2.4_TP5601.bin");
                    bench.Click("uiButton22_Click");
                    Assert.Equal("[升级包信息]：升级TP5601设备MCU: 当前版本: 1.2.3;目标版本: 1.2.4", bench.Text("uiLabel15"));
                    Ui.Set(bench.Form, "strUpgradeFileFullName", "/tmp/V07.19_07.18_COMM_5601_250109.bin");
                    bench.Click("uiButton22_Click");
                    Assert.Equal("[升级包信息]：升级5601设备通信模组: 目标版本: 07.19", bench.Text("uiLabel15"));
                    Ui.Set(bench.Form, "strUpgradeFileFullName", "/tmp/firmware.bin");
                    bench.Click("uiButton22_Click");
                    Assert.Equal("升级包解析失败", bench.Text("uiLabel15"));

                    // The second chooser, reporting in uiLabel16, gets the same MCU name and then
                    // the unmatched name.
                    Ui.Set(bench.Form, "strUpgradeFileFullName1", "/tmp/1.2.3_1.2.4_TP5601.bin");
                    bench.Click("uiButton19_Click_1");
                    Assert.Equal("[升级包信息]：升级TP5601设备MCU: 当前版本: 1.2.3;目标版本: 1.2.4", bench.Text("uiLabel16"));
                    Ui.Set(bench.Form, "strUpgradeFileFullName1", "/tmp/firmware.bin");
                    bench.Click("uiButton19_Click_1");
                    Assert.Equal("升级包解析失败", bench.Text("uiLabel16"));
                }
            });
        }

        /// <summary>
        /// uiButton22 parses the chosen file before uiButton23 starts the upgrade, then pumping
        /// stops at the first dialog message or the 30000 limit.
        /// </summary>
        private static void UpgradeMcu(Bench bench, Dialogs dialogs, string file)
        {
            bench.SwitchOn();
            Ui.Set(bench.Form, "strUpgradeFileFullName", file);
            bench.Click("uiButton22_Click");
            bench.Click("uiButton23_Click");
            Ui.PumpUntil(() => dialogs.Messages.Count > 0, 30000);
        }

        [Fact]
        public void McuUpgradeViaGateway_SendsTheWholeImageAndTheDeviceTakesTheNewVersion()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                using (var dialogs = new Dialogs())
                {
                    UpgradeMcu(bench, dialogs, McuImage(6000));
                    Assert.StartsWith("升级包发送成功", dialogs.Messages[0]);
                    // Twelve E1 commands, one per 512-byte chunk of the 6000-byte image.
                    Assert.Equal(12, bench.Device.Commands.Count(c => c == "E1"));
                    Assert.Equal("1.2.4", bench.Device.McuVersion);
                }
            });
        }

        [Fact]
        public void McuUpgradeViaGateway_RefusedHeader_Fails()
        {
            Ui.Run(() =>
            {
                // The device reports 1.2.2 while the file's current version is 1.2.3; the run must
                // end on E0 with nothing after it, and the version must not change.
                using (var bench = new Bench(d => d.McuVersion = "1.2.2"))
                using (var dialogs = new Dialogs())
                {
                    UpgradeMcu(bench, dialogs, McuImage(1000));
                    Assert.StartsWith("失败:升级失败", dialogs.Messages[0]);
                    Assert.Equal("E0", bench.Device.Commands.Last());
                    Assert.Equal("1.2.2", bench.Device.McuVersion);
                }
            });
        }

        [Fact]
        public void McuUpgrade_AbortedWhileSending_StopsBetweenPackets()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                using (var dialogs = new Dialogs())
                {
                    bench.SwitchOn();
                    Ui.Set(bench.Form, "strUpgradeFileFullName", McuImage(6000));
                    // updateMode is set directly instead of by the uiButton22 parse. Closing the
                    // panel after the first E1 must stop the send, so fewer than all 12 chunks go
                    // out and no E3 follows.
                    Ui.Set(bench.Form, "updateMode", 1);
                    bench.Click("uiButton23_Click");
                    Ui.PumpUntil(() => bench.Device.Commands.Contains("E1"));
                    bench.Click("uiSymbolLabel1_Click");
                    Ui.PumpUntil(() => dialogs.Messages.Any(m => m.StartsWith("失败:")), 30000);
                    Assert.Contains(dialogs.Messages, m => m.Contains("升级失败"));
                    Assert.InRange(bench.Device.Commands.Count(c => c == "E1"), 1, 11);
                    Assert.DoesNotContain("E3", bench.Device.Commands);
                }
            });
        }

        [Fact]
        public void ModuleUpgrade_SendsEveryRecordAcknowledged()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                using (var dialogs = new Dialogs())
                {
                    UpgradeMcu(bench, dialogs, ModuleImage(0x01));
                    Assert.StartsWith("升级成功", dialogs.Messages[0]);
                    // Five records give five E3 commands, each acknowledged.
                    Assert.Equal(5, bench.Device.Commands.Count(c => c == "E3"));
                }
            });
        }

        [Fact]
        public void ModuleUpgrade_RecordRefusedThreeTimes_Fails()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                using (var dialogs = new Dialogs())
                {
                    UpgradeMcu(bench, dialogs, ModuleImage(0x07));
                    Assert.StartsWith("失败:升级失败", dialogs.Messages[0]);
                    // The first two records are accepted, and the 0x07 record is sent three times
                    // before the upgrade gives up.
                    Assert.Equal(2 + 3, bench.Device.Commands.Count(c => c == "E3"));
                }
                // the last record, refused for a wrong image MD5
                using (var bench = new Bench())
                using (var dialogs = new Dialogs())
                {
                    // Every record type is valid here, but the digest in the 0xFC record no longer
                    // matches the payloads.
                    UpgradeMcu(bench, dialogs, ModuleImage(0x01, 0xFF));
                    Assert.StartsWith("失败:升级失败", dialogs.Messages[0]);
                }
            });
        }

        [Fact]
        public void ModuleOtaPanelAndMcuUpgradeViaModule()
        {
            Ui.Run(() =>
            {
                using (var bench = new Bench())
                using (var dialogs = new Dialogs())
                {
                    // The module path is switched on, and tab 1 is selected before its OTA panel
                    // is opened.
                    bench.SwitchOn(module: true);
                    bench.Control<UITabControl>("uiTabControl1").SelectedIndex = 1;
                    bench.Click("uiSymbolButton2_Click");
                    Assert.True(bench.Control<UIPanel>("uiPanel2").Visible);
                    // With no setup the device reports 1.2.3, the same version the image name
                    // gives as current.
                    Assert.Equal("当前MCU版本1.2.3", bench.Text("uiLabel14").TrimEnd());
                    bench.Idle();

                    // The MCU upgrade through the module uses the second file field and
                    // uiButton20, then waits for a dialog just as UpgradeMcu does.
                    Ui.Set(bench.Form, "strUpgradeFileFullName1", McuImage(1500));
                    bench.Click("uiButton20_Click");
                    Ui.PumpUntil(() => dialogs.Messages.Count > 0, 30000);
                    Assert.StartsWith("升级包发送成功", dialogs.Messages[0]);
                    Assert.Equal("1.2.4", bench.Device.McuVersion);

                    bench.Click("uiSymbolLabel2_Click");
                    Assert.False(bench.Control<UIPanel>("uiPanel2").Visible);
                }
            });
        }
    }
}
