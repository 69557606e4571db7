// Stand-in for the DH500 device at the far end of the link (DeviceSource): the device itself can't
// be had here. It keeps the items downloaded to it in a file, so that a later read, also in a later
// run, returns them; it reports its catalog key and its serial number, and runs its active items.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using BFDX.IO.USB;

internal sealed class Dh500Device
{
    // The catalog key the device reports (family + model).
    private const string Key = "DH510P";

    private readonly string file;

    internal Dh500Device(string file)
    {
        this.file = file;
        if (!File.Exists(file))
        {
            string serial = "DH" + new Random().Next(10000000, 100000000).ToString(CultureInfo.InvariantCulture);
            File.WriteAllLines(file, new[] { serial, string.Empty });
        }
    }

    internal DeviceProfile GetProfile()
    {
        return UsbDeviceCatalog.FindDeviceByKey(Key);
    }

    internal string GetSerialNumber()
    {
        return File.ReadAllLines(this.file)[0];
    }

    /// <summary>When the items were last written to the device; null if never.</summary>
    internal DateTime? GetLastWritten()
    {
        string ticks = File.ReadAllLines(this.file)[1];
        return ticks.Length == 0 ? (DateTime?)null : new DateTime(long.Parse(ticks, CultureInfo.InvariantCulture));
    }

    internal List<Item> ReadItems()
    {
        List<Item> items = new List<Item>();
        string[] lines = File.ReadAllLines(this.file);
        for (int i = 2; i < lines.Length; i++)
        {
            string[] parts = lines[i].Split(new[] { '\t' }, 3);
            items.Add(new Item(int.Parse(parts[0], CultureInfo.InvariantCulture), parts[2], parts[1] == "1"));
        }
        return items;
    }

    internal int WriteItems(IEnumerable<Item> items)
    {
        List<string> lines = new List<string> { this.GetSerialNumber(), DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture) };
        foreach (Item item in items)
        {
            lines.Add(item.Id.ToString(CultureInfo.InvariantCulture) + "\t" + (item.Active ? "1" : "0") + "\t" + item.Name);
        }
        File.WriteAllLines(this.file, lines);
        return lines.Count - 2;
    }

    /// <summary>Runs the active items the device holds; returns how many ran.</summary>
    internal int Run()
    {
        return this.ReadItems().FindAll(item => item.Active).Count;
    }
}
