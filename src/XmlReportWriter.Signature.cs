using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

internal sealed partial class XmlReportWriter
{
    // 签名头："DH500S"
    private static readonly byte[] SignatureHeader = { 0x44, 0x48, 0x35, 0x30, 0x30, 0x53 };

    /// <summary>
    /// 设备块：所连接设备的键和序列号（XML）。
    /// </summary>
    private static byte[] BuildDeviceBlock(DeviceSource source)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            using (XmlWriter writer = XmlWriter.Create(stream))
            {
                writer.WriteStartElement("Device");
                WriteElement(writer, "Key", source.GetDevice().GetProfile().GetKey());
                WriteElement(writer, "SerialNumber", source.GetDevice().GetSerialNumber());
                writer.WriteEndElement();
            }
            return stream.ToArray();
        }
    }
}

/// <summary>
/// 以键的散列对字节加扰。
/// </summary>
internal static class ByteTransformer
{
    private static byte[] key;

    internal static void SetKey(string text)
    {
        using (SHA256 sha = SHA256.Create())
        {
            key = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
        }
    }

    internal static byte[] Transform(byte[] data)
    {
        byte[] result = new byte[data.Length];
        for (int i = 0; i < data.Length; i++)
        {
            result[i] = (byte)(data[i] ^ key[i % key.Length]);
        }
        return result;
    }
}

internal static class ByteEncoder
{
    internal static byte[] Encode(string text)
    {
        return Encoding.UTF8.GetBytes(text);
    }
}

internal enum ConfigSection : byte
{
    DeviceInfo = 1
}

internal static class ArrayJoiner
{
    /// <summary>
    /// 段号和索引在前，数据在后。
    /// </summary>
    internal static byte[] Join(ConfigSection section, byte index, byte[] data)
    {
        return Join(new byte[] { (byte)section, index }, data);
    }

    internal static byte[] Join(byte[] first, byte[] second)
    {
        byte[] result = new byte[first.Length + second.Length];
        Buffer.BlockCopy(first, 0, result, 0, first.Length);
        Buffer.BlockCopy(second, 0, result, first.Length, second.Length);
        return result;
    }
}

internal static class RuntimeInfo
{
    /// <summary>
    /// 本程序的标识：程序集名称和版本。
    /// </summary>
    internal static byte[] GetIdentity()
    {
        AssemblyName name = typeof(RuntimeInfo).Assembly.GetName();
        return Encoding.UTF8.GetBytes(name.Name + " " + name.Version);
    }
}
