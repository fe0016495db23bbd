using System;
using System.Collections.Concurrent;
using System.IO;
using MiveRix.Embedded.Decoding;
using Xunit;

// The stand-in device is one folder named by an environment variable, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiveRix.Embedded.Tests
{
    /// <summary>
    /// A new stand-in device for one test: the MIVERIX_DEVICE folder with the `device` file it
    /// reports and the `barcodes` it presents.
    /// </summary>
    public sealed class DeviceFolder : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "miverix-" + Guid.NewGuid().ToString("N"));

        public DeviceFolder(string device = "", params string[] barcodes)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(FileNamed("device"), device);
            File.WriteAllLines(FileNamed("barcodes"), barcodes);
            Environment.SetEnvironmentVariable("MIVERIX_DEVICE", Folder);
        }

        public string FileNamed(string name) => Path.Combine(Folder, name);

        public string[] Log => File.Exists(FileNamed("log")) ? File.ReadAllLines(FileNamed("log")) : new string[0];

        public void Dispose() => Directory.Delete(Folder, true);

        /// <summary>
        /// The next event argument a handler has added, waiting five seconds at most.
        /// </summary>
        public static T Next<T>(BlockingCollection<T> events)
        {
            Assert.True(events.TryTake(out T next, 5000), "no event came");
            return next;
        }

        /// <summary>
        /// One scan, and what it read.
        /// </summary>
        public static DecodeAssembly.DecodeEventArgs Scan(DecodeAssembly Decoder)
        {
            BlockingCollection<DecodeAssembly.DecodeEventArgs> reads = new BlockingCollection<DecodeAssembly.DecodeEventArgs>();
            DecodeAssembly.DecodeEventHandler handler = (sender, e) => reads.Add(e);
            Decoder.DecodeEvent += handler;
            Decoder.ScanBarcode();
            DecodeAssembly.DecodeEventArgs read = Next(reads);
            Decoder.DecodeEvent -= handler;
            return read;
        }
    }
}
