// The library's caller: opens the decoder, configures it from the sample ExM file, scans what the
// device presents and prints each read, then the device's serial number.
using System;
using System.IO;
using System.Threading;
using MiveRix.Embedded.Decoding;
using MiveRix.Embedded.Utility;

class Program
{
    static void Main(string[] args)
    {
        string exm = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.exm");
        DecodeAssembly decoder = new DecodeAssembly();
        decoder.ConfigureFromExm(ref decoder, exm, ExmDecodeSection.Both);

        decoder.MultiDecodeEvent += (sender, e) => Console.WriteLine("Read " + e.Message + " (code id " + e.CodeId + ")");
        // Scanning ends after two attempts in a row read nothing.
        decoder.ScanMultipleBarcodes(2, 0);
        while (decoder.ScanInProgress)
            Thread.Sleep(50);

        Console.WriteLine("Serial number " + UtilMethods.GetSerialNumber().TrimEnd('\0'));
        decoder.Dispose();
    }
}
