/*
 * Checks that QuariRo reads raw serial bytes, drops what it cannot accept, asks its
 * OnGetActualPTZIDEvent handler for a site and an ID for each packet's address, and passes the
 * rewritten packet to OnDataReceivedEvent. The test writes bytes straight into its receive buffer
 * under its own lock and starts its reading worker by reflection. Each forwarded packet sets an
 * event that the test waits on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Tests.Parts
{
    [Collection("Forms")]
    public class QuariRoTests
    {
        // The serial port cannot be had here, so the bytes go where its DataReceived handler puts them.
        private static void Receive(QuariRo.QuariRo aux, params byte[] bytes)
        {
            // The write holds the instance's own buffer lock, so the reading worker never sees the
            // array and its length out of step. New bytes go after the length already stored, and
            // the array is created on first use.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            lock (typeof(QuariRo.QuariRo).GetField("m_lockReadWriteDataBuffer", flags).GetValue(aux))
            {
                FieldInfo buffer = typeof(QuariRo.QuariRo).GetField("m_dataBuffer", flags);
                FieldInfo length = typeof(QuariRo.QuariRo).GetField("m_dataBufferLen", flags);
                if (buffer.GetValue(aux) == null)
                    buffer.SetValue(aux, new byte[4096]);
                int len = (int)length.GetValue(aux);
                bytes.CopyTo((byte[])buffer.GetValue(aux), len);
                length.SetValue(aux, len + bytes.Length);
            }
        }

        [Fact]
        public void KeyboardPacketsAreRemappedToTheirSiteAndForwarded()
        {
            var aux = new QuariRo.QuariRo();
            var received = new List<string>();
            var sites = new List<string>();
            var got = new AutoResetEvent(false);
            aux.OnGetActualPTZIDEvent += delegate(object sender, byte address, ref string siteID, ref byte actualPTZID)
            {
                // For address 1 this gives site "00007" and ID 9, and for address 3 it gives
                // "00009" and ID 11, which are the sites the assertions expect.
                siteID = "0000" + (address + 6);
                actualPTZID = (byte)(address + 8);
            };
            aux.OnDataReceivedEvent += (sender, siteID, bytes, time) =>
            {
                sites.Add(siteID);
                received.Add(BitConverter.ToString(bytes));
                got.Set();
            };

            // a stray byte, a DM2 packet for keyboard address 1, a Pelco-D packet for address 1
            Receive(aux, 0x55, 0x02, 0x01, 0x05, 0x00, 0x08, 0xFF, 0x01, 0x00, 0x04, 0x20, 0x00, 0x25);
            ((BackgroundWorker)typeof(QuariRo.QuariRo).GetField("m_readDataBufferThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aux)).RunWorkerAsync();
            // Each wait ends when one packet has been forwarded, and gives up after five seconds.
            Assert.True(got.WaitOne(5000));
            // a DM2 packet with a wrong checksum is dropped, the Pelco-D one after it goes on
            Receive(aux, 0x02, 0x03, 0x05, 0x00, 0x09, 0xFF, 0x03, 0x00, 0x04, 0x20, 0x00, 0x27);
            Assert.True(got.WaitOne(5000));
            ((IDisposable)aux).Dispose();

            Assert.Equal(new[] { "02-09-05-00-10-FF-09-00-04-20-00-2D", "FF-0B-00-04-20-00-2F" }, received);
            Assert.Equal(new[] { "00007", "00009" }, sites);
        }
    }
}
