using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using com.garrarex.AnalyticMod;
using Xunit;

namespace Tests.Parts
{
    [Collection("Forms")]
    public class AnalyticModTests
    {
        /// <summary>
        /// A line's count file for one day, as the analytic module stores it: a header (version 100,
        /// item count, item size 11, the day, the last in and out counts, an XOR checksum) and one
        /// 11-byte item per second of the day (state, in, out, checksum).
        /// </summary>
        private static void WriteCountFile(string path, DateTime day, params (DateTime time, uint countIn, uint countOut)[] items)
        {
            int last = 0;
            foreach (var item in items)
                last = Math.Max(last, (int)item.time.TimeOfDay.TotalSeconds);
            var file = new byte[27 + (last + 1) * 11];
            BitConverter.GetBytes((ushort)100).CopyTo(file, 0);
            BitConverter.GetBytes((uint)(last + 1)).CopyTo(file, 2);
            BitConverter.GetBytes((uint)11).CopyTo(file, 6);
            BitConverter.GetBytes(day.ToFileTime()).CopyTo(file, 10);
            BitConverter.GetBytes(items[items.Length - 1].countIn).CopyTo(file, 18);
            BitConverter.GetBytes(items[items.Length - 1].countOut).CopyTo(file, 22);
            Checksum(file, 0, 26);
            foreach (var item in items)
            {
                int offset = 27 + (int)item.time.TimeOfDay.TotalSeconds * 11;
                BitConverter.GetBytes((ushort)CountState.kNormal).CopyTo(file, offset);
                BitConverter.GetBytes(item.countIn).CopyTo(file, offset + 2);
                BitConverter.GetBytes(item.countOut).CopyTo(file, offset + 6);
                Checksum(file, offset, 10);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, file);
        }

        private static void Checksum(byte[] file, int offset, int length)
        {
            byte sum = (byte)'O';
            for (int i = offset; i < offset + length; i++)
                sum ^= file[i];
            file[offset + length] = sum;
        }

        /// <summary>
        /// The analytic module as VV starts it, on a window of its own, with its data in a folder
        /// of its own under Common Documents; the system state it reports is handed to check.
        /// </summary>
        private static void WithModule(Action<CAnalyticMod, string, Func<SystemState?>> check)
        {
            // The module puts its program's folder on the native library path; the test host
            // runs the tests in a domain without a program, so an empty one is run first.
            if (Assembly.GetEntryAssembly() == null)
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                AssemblyBuilder program = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("AnalyticHost"), AssemblyBuilderAccess.Save, folder);
                TypeBuilder type = program.DefineDynamicModule("AnalyticHost", "AnalyticHost.exe").DefineType("Program");
                MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Static | MethodAttributes.Public, typeof(void), Type.EmptyTypes);
                main.GetILGenerator().Emit(OpCodes.Ret);
                type.CreateType();
                program.SetEntryPoint(main);
                program.Save("AnalyticHost.exe");
                AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(folder, "AnalyticHost.exe"));
            }
            string name = "Tests" + Path.GetRandomFileName().Replace(".", "");
            // the Common Documents folder (README: setup)
            string documents = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Common Documents", null);
            string data = Path.Combine(documents, "GarraRex", "Analytic-" + name);
            var parent = new Form();
            parent.CreateControl();
            IntPtr handle = parent.Handle;
            var module = new CAnalyticMod();
            SystemState? state = null;
            module.onSystemStateChanged = s => state = s;
            try
            {
                module.init(parent, name);
                check(module, data, () =>
                {
                    for (int i = 0; i < 300 && (state == null || state == SystemState.kInitialing); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    return state;
                });
            }
            finally
            {
                module.destroy();
                parent.Dispose();
                if (Directory.Exists(data))
                    Directory.Delete(data, true);
            }
        }

        /// <summary>
        /// VV's counting report: per-minute people counts of a camera's counting line, each bucket
        /// the rise of the line's cumulative counts over the minute, read from the day files the
        /// module keeps under Counting\yyyyMM.
        /// </summary>
        [Fact]
        public void CountReportGivesEachMinutesCountsFromTheStoredDay()
        {
            WithModule((module, data, state) =>
            {
                DateTime day = new DateTime(2024, 3, 15);
                DateTime two = day.AddHours(14);
                WriteCountFile(Path.Combine(data, "Counting", "202403", "20240315_SN1.1_0.dat"), day,
                    (two.AddSeconds(10), 3, 1), (two.AddSeconds(80), 5, 2), (two.AddSeconds(150), 9, 2));

                List<CountStatCollection> report = module.reportGetCountStat("SN1.1", two, two.AddMinutes(2), CountStatType.k1Min);

                Assert.Single(report);
                Assert.Equal(0, report[0].mId);
                Assert.Equal(new[] { "kNormal 3 1", "kNormal 2 1", "kNormal 4 0" },
                    report[0].mItems.ConvertAll(item => item.mState + " " + item.mCountIn + " " + item.mCountOut));
                Assert.Equal(two, report[0].mBeginTime);
                Assert.Equal(two.AddMinutes(3).AddSeconds(-1), report[0].mEndTime);
                Assert.Null(module.reportGetCountStat("SN9.9", DateTime.MinValue, DateTime.MaxValue, CountStatType.k1Min));
            });
        }

        /// <summary>
        /// Without a licence the module reports no valid licence, and a camera cannot be added for
        /// analysis: the engine's licence check refuses it.
        /// </summary>
        [Fact]
        public void WithoutALicenceNoCameraIsTakenForAnalysis()
        {
            WithModule((module, data, state) =>
            {
                Assert.Equal(SystemState.kNoValidLicense, state());

                var site = new SiteInfoItem { mEngId = 0, mSerial = "SN1", mCamId = 1, mUrl = "127.0.0.1", mPwd = "pwd", mEnabled = true };
                site.mEnabledFeature[SiteSettingItem.kCountingId] = true;
                Assert.False(module.siteRegister(site));
                Assert.Equal(ErrorCode.kEngineLicenseFailed, module.getLastError());
                Assert.Null(module.siteGetByEngId(0));
                Assert.Empty(module.licenseGetLicenseInfoList());
            });
        }

        /// <summary>
        /// The engine's result for a frame: a frame with nothing in view sends empty objects and
        /// events elements, and an object may come with an empty trail; the counts after them
        /// still reach the count store.
        /// </summary>
        [Fact]
        public void ResultsWithEmptyElementsStillGiveTheirObjectsAndCounts()
        {
            const string counts = "<counts><count><name>00CountingIn</name><val>5</val></count><count><name>00CountingOut</name><val>2</val></count></counts>";
            var empty = new ResultCollection();
            Assert.True(XmlFunctions.parseXmlResult("<vca><vca_status>1</vca_status><objects/><events/>" + counts + "</vca>", empty));
            Assert.Equal(new[] { "0 5 2" }, empty.mCounterResults.ConvertAll(c => c.mId + " " + c.mInCount + " " + c.mOutCount));

            var trails = new ResultCollection();
            XmlFunctions.parseXmlResult("<vca><objects><object><id>1</id><trail/></object><object><id>2</id></object></objects>" + counts + "</vca>", trails);
            Assert.Equal(new[] { 1, 2 }, trails.mTObjs.ConvertAll(o => o.mId));
            Assert.Single(trails.mCounterResults);
        }

        /// <summary>
        /// The setting sent to the engine is XML with dot decimals whatever the machine's locale,
        /// and a zone's name is written as the user typed it, quotes and ampersands included.
        /// </summary>
        [Fact]
        public void EngineSettingIsWellFormedXmlWithDotDecimalsUnderACommaLocale()
        {
            var setting = new SiteSettingItem();
            var zone = new ZoneObj { mName = "001Door \"A\" & B" };
            zone.mNodes.Add(new NodeObj(10, 10));
            zone.mNodes.Add(new NodeObj(200, 10));
            setting.mCountingSettings.Add(new CountingSetting { mId = 1, mZone = zone, mCalbration = new CountingCalibrationObj { R = 40 } });
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            string xml;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                xml = SiteSettingItemConverter.settingToXml(setting, new[] { true, false, false, false, false });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            Assert.Equal("001Door \"A\" & B", doc.SelectSingleNode("//Zone").Attributes["Name"].Value);
            Assert.Matches(@"^\d+\.\d{6}$", doc.SelectSingleNode("//CalibrationSettings").Attributes["TiltAngle"].Value);
            Assert.Equal("5.000000", doc.SelectSingleNode("//Classification/Area").Attributes["LowerThreshold"].Value);
        }
    }
}
