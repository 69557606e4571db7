using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BFDX.IO.USB;
using Xunit;
using ChannelEntry = NamedItem;

public class EntryListTests
{
    private static ChannelEntry Entry(int id, string name)
    {
        return new ChannelEntry { ID = id, Name = name };
    }

    [Fact]
    public void TryAdd_TakesFreeIdAndUniqueName_RefusesWhenFull()
    {
        EntryList list = new EntryList("CH00", 3, 0);
        Assert.True(list.TryAdd(Entry(1, "Alpha")));
        ChannelEntry unnamed = Entry(1, "");
        Assert.True(list.TryAdd(unnamed));
        Assert.Equal(0, unnamed.ID);
        Assert.Equal("CH01", unnamed.Name);
        ChannelEntry twin = Entry(2, "Alpha");
        Assert.True(list.TryAdd(twin));
        Assert.Equal(2, twin.ID);
        Assert.Equal("CH02", twin.Name);
        Assert.False(list.TryAdd(Entry(5, "Bravo")));
        Assert.Equal(3, list.Count);
    }

    [Fact]
    public void Lookups_SortAndRemove()
    {
        EntryList list = new EntryList("CH00", 8, 0);
        ChannelEntry bravo = Entry(0, "Bravo"), alpha = Entry(1, "Alpha");
        list.TryAdd(bravo);
        list.TryAdd(alpha);
        Assert.True(list.ContainsName("Alpha"));
        Assert.False(list.ContainsName("alpha"));
        Assert.True(list.ContainsId(1));
        Assert.False(list.ContainsId(2));
        Assert.Same(alpha, list.FindByName("Alpha"));
        Assert.Null(list.FindByName("Charlie"));
        Assert.Same(bravo, list.FindById(0));
        Assert.Null(list.FindById(7));
        list.SortEntries();
        Assert.Equal(new[] { alpha, bravo }, list.ToList());
        list.RemoveEntry(alpha);
        Assert.Equal(new[] { bravo }, list.ToList());
    }
}

public class ChannelInfo2Tests
{
    [Fact]
    public void Clone_CopiesLabelAndMembers()
    {
        ChannelInfo2 info = new ChannelInfo2();
        info.Label("Bravo");
        ChannelMember member = new ChannelMember();
        info.Entries().Add(member);
        ChannelInfo2 copy = (ChannelInfo2)info.Clone();
        Assert.Equal("Bravo", copy.Label());
        ChannelMember copied = Assert.Single(copy.Entries().Cast<ChannelMember>());
        Assert.NotSame(member, copied);
    }

    [Fact]
    public void CompareTo_ByLabel()
    {
        ChannelInfo2 alpha = new ChannelInfo2(), bravo = new ChannelInfo2(), other = new ChannelInfo2();
        alpha.Label("Alpha");
        bravo.Label("Bravo");
        other.Label("Alpha");
        Assert.True(alpha.CompareTo(bravo) < 0);
        Assert.Equal(0, alpha.CompareTo(other));
        Assert.Equal(1, alpha.CompareTo("Alpha"));
        Assert.True(new ChannelInfo2().CompareTo(alpha) < 0);
    }

    [Fact]
    public void CanAddMember_WhileTheGroupLeavesRoom()
    {
        ChannelInfo2 info = new ChannelInfo2();
        Assert.False(info.CanAddMember());
        ChannelGroup group = new ChannelGroup(1);
        ((IList)group).Add(info);
        info.Parent(group);
        Assert.True(info.CanAddMember());
        info.Entries().Add(new ChannelMember());
        Assert.False(info.CanAddMember());
    }

    [Fact]
    public void Detach_RemovesFromGroup()
    {
        ChannelGroup group = new ChannelGroup(4);
        ChannelInfo2 info = new ChannelInfo2(), stays = new ChannelInfo2();
        ((IList)group).Add(info);
        ((IList)group).Add(stays);
        info.Parent(group);
        stays.Parent(group);
        info.Detach();
        Assert.Null(info.Parent());
        Assert.Same(stays, Assert.Single(group.Cast<ChannelInfo2>()));
        info.Detach();
        Assert.Equal(1, group.Count);
    }
}

// Every catalog look-up sorts its one shared array in place, so these run one at a time.
[Collection("catalog")]
public class UsbDeviceCatalogTests
{
    private static readonly string[] Allowed = { "DH500A", "DH510P", "DH520A", "DH530A", "DH540A", "DH560P",
        "DH570P", "DH580P", "DH585A", "DH590P", "DH600A", "DH610P" };

    private static string[] Keys(DeviceProfile[] devices)
    {
        return devices.Select(d => d.GetKey()).ToArray();
    }

    [Fact]
    public void GetSortedDevices_AllByKey()
    {
        string[] all = Allowed.Concat(new[] { "DH530S", "DH560S", "DH570S", "DH580S", "DH590S", "DH600S", "DH610S" })
            .OrderBy(k => k, StringComparer.Ordinal).ToArray();
        Assert.Equal(all, Keys(UsbDeviceCatalog.GetSortedDevices()));
    }

    [Fact]
    public void GetSortedMatchingDevices_OnlyAllowed()
    {
        Assert.Equal(Allowed, Keys(UsbDeviceCatalog.GetSortedMatchingDevices()));
    }

    [Fact]
    public void FindAndContains_KnownAndUnknownKey()
    {
        Assert.Equal("DH510P Mobile", UsbDeviceCatalog.FindDeviceByKey("DH510P").GetKeyText());
        Assert.True(UsbDeviceCatalog.ContainsDeviceKey("DH510P"));
        Assert.Null(UsbDeviceCatalog.FindDeviceByKey("DH999X"));
        Assert.False(UsbDeviceCatalog.ContainsDeviceKey("DH999X"));
    }

    [Fact]
    public void AreSameDeviceGroup_PairsOnly()
    {
        Assert.True(UsbDeviceCatalog.AreSameDeviceGroup("DH560P", "DH560S"));
        Assert.False(UsbDeviceCatalog.AreSameDeviceGroup("DH560P", "DH570P"));
        Assert.False(UsbDeviceCatalog.AreSameDeviceGroup("DH500A", "DH510P"));
        Assert.True(UsbDeviceCatalog.AreSameDeviceGroup("DH500A", "DH500A"));
    }

    [Fact]
    public void CreateDeviceInfo_TheDh500UsbIds()
    {
        DeviceInfo info = UsbDeviceCatalog.CreateDeviceInfo();
        Assert.Equal(new Guid("88bae032-5a81-49f0-bc3d-a4ff138216d6"), info.ClassGuid);
        Assert.Equal(new Guid("a5dcbf10-6530-11d2-901f-00c04fb951ed"), info.InterfaceClassGuid);
        Assert.Equal(@"USB\VID_1A86&PID_5000", info.DeviceID);
    }
}

public class CtcssDcsCapabilitiesTests
{
    [Fact]
    public void TonesCodesAndFlags()
    {
        CtcssDcsCapabilities caps = new CtcssDcsCapabilities();
        string[] tones = caps.listCTCS, codes = caps.listDCS;
        Assert.Equal(50, tones.Length);
        Assert.Equal("67.0", tones[0]);
        Assert.Equal("254.1", tones[49]);
        double[] hz = tones.Select(t => double.Parse(t, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        Assert.Equal(hz.OrderBy(f => f).Distinct(), hz);
        Assert.Equal(104, codes.Length);
        Assert.Equal("023", codes[0]);
        Assert.Equal("754", codes[103]);
        Assert.All(codes, c => Assert.Matches("^[0-7]{3}$", c));
        Assert.Equal(codes.OrderBy(c => c, StringComparer.Ordinal).Distinct(), codes);
        Assert.Equal(AudioChipType.Etmc, caps.SubAudioChip);
        Assert.True(caps.NoneEnable && caps.InvertEnable && caps.CustomizeEnable);
    }
}

public class ValueNodeTests
{
    [Fact]
    public void IntValue_CopyAndClone_KeepValueAndParameter()
    {
        IntValue source = new IntValue();
        source.SetNumber(42);
        source.SetParameterNumber(7);
        IntValue target = new IntValue();
        Assert.Same(target, target.CopyFrom(source));
        foreach (ValueNode node in new[] { target, source.Clone() })
        {
            Assert.Equal(42, node.GetContent());
            Assert.Equal(7, node.GetParameterNumber());
        }
    }

    [Fact]
    public void ObjectValue_CopyAndClone_KeepValueAndParameter()
    {
        IntValue source = new IntValue();
        source.SetNumber(42);
        source.SetParameterNumber(7);
        ObjectValue target = new ObjectValue();
        Assert.Same(target, target.CopyFrom(source));
        foreach (ValueNode node in new[] { target, Assert.IsType<ObjectValue>(target.Clone()) })
        {
            Assert.Equal(42, node.GetContent());
            Assert.Equal(7, node.GetParameterNumber());
        }
    }

    [Fact]
    public void IntValue_RefusesNodeOfOtherKind()
    {
        ObjectValue other = new ObjectValue();
        other.SetValue("text");
        other.SetParameterNumber(7);
        IntValue target = new IntValue();
        Assert.Throws<ArgumentOutOfRangeException>(() => target.CopyFrom(other));
        Assert.Equal(0, target.GetParameterNumber());
    }
}

public class XorStreamTests
{
    [Fact]
    public void WrittenBytesReadBackAtAnyPosition_BaseHoldsOthers()
    {
        byte[] plain = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
        MemoryStream store = new MemoryStream();
        XorStream stream = new XorStream(store, 0x5A);
        stream.Write(plain, 0, 100);
        stream.Write(plain, 100, 200);
        byte[] raw = store.ToArray();
        Assert.Equal(300, raw.Length);
        Assert.All(Enumerable.Range(0, 300), i => Assert.NotEqual(plain[i], raw[i]));
        byte[] part = new byte[60];
        stream.Seek(123, SeekOrigin.Begin);
        Assert.Equal(50, stream.Read(part, 10, 50));
        Assert.Equal(plain.Skip(123).Take(50), part.Skip(10));
        byte[] all = new byte[300];
        stream.Position = 0;
        Assert.Equal(300, stream.Read(all, 0, 300));
        Assert.Equal(plain, all);
    }
}

[Collection("catalog")]
public class SignatureTests
{
    private static string NewDeviceFile()
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dev");
    }

    [Fact]
    public void TryBuildSignature_DiffersBySerialNumber()
    {
        string file1 = NewDeviceFile(), file2 = NewDeviceFile();
        try
        {
            DeviceSource one = new DeviceSource(new ConnectionOptions(), new Dh500Device(file1));
            DeviceSource two = new DeviceSource(new ConnectionOptions(), new Dh500Device(file2));
            string serial = one.GetDevice().GetSerialNumber();
            Assert.NotEqual(serial, two.GetDevice().GetSerialNumber());
            Assert.True(XmlReportWriter.TryBuildSignature(one, out byte[] first));
            Assert.True(XmlReportWriter.TryBuildSignature(one, out byte[] again));
            Assert.True(XmlReportWriter.TryBuildSignature(two, out byte[] other));
            Assert.Equal(Encoding.ASCII.GetBytes("DH500S"), first.Take(6));
            int prefix = 6 + RuntimeInfo.GetIdentity().Length + 2 + serial.Length;
            Assert.Equal(first.Take(prefix), again.Take(prefix));
            Assert.NotEqual(first.Take(prefix), other.Take(prefix));
        }
        finally
        {
            File.Delete(file1);
            File.Delete(file2);
        }
    }

    [Fact]
    public void TryBuildSignature_NoneWithoutSourceOrLink()
    {
        Assert.False(XmlReportWriter.TryBuildSignature(null, out byte[] signature));
        Assert.Null(signature);
        string file = NewDeviceFile();
        try
        {
            ConnectionOptions off = new ConnectionOptions();
            off.SetEnabled(false);
            Assert.False(XmlReportWriter.TryBuildSignature(new DeviceSource(off, new Dh500Device(file)), out signature));
            Assert.Null(signature);
        }
        finally
        {
            File.Delete(file);
        }
    }
}

public class LicenseCheckerTests
{
    [Fact]
    public void EveryCheckRefused()
    {
        Assert.False(LicenseChecker.IsLicensed());
        JALBETIX.IO.USB.ProUSB dongle = new JALBETIX.IO.USB.ProUSB();
        Assert.False(LicenseChecker.CheckUsbLicense(null, dongle));
        Assert.False(LicenseChecker.ValidateUsbDevice(null, dongle));
        Assert.Empty(LicenseChecker.LoadDeviceList());
    }
}

public class OrderingTests
{
    [Fact]
    public void ItemsById_ThenName_ChannelEntriesByName()
    {
        Item oneB = new Item(1, "B", true), oneA = new Item(1, "A", false), twoA = new Item(2, "A", true);
        List<Item> items = new List<Item> { twoA, oneB, oneA };
        items.Sort();
        Assert.Equal(new[] { oneA, oneB, twoA }, items);
        Assert.True(new Item(1, "B", false).Equals(oneB));
        Assert.False(oneB.Equals(oneA));
        Assert.False(oneA.Equals(twoA));
        ChannelEntry alpha = new ChannelEntry { ID = 2, Name = "Alpha" }, bravo = new ChannelEntry { ID = 1, Name = "Bravo" };
        Assert.True(alpha.CompareTo(bravo) < 0);
        Assert.Equal(0, alpha.CompareTo(new ChannelEntry { ID = 9, Name = "Alpha" }));
        Assert.Equal(1, alpha.CompareTo("Alpha"));
    }
}
