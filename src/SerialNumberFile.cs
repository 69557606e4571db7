using System;
using System.IO;

/// <summary>
/// 序列号文件：程序目录下的 SN&lt;槽位&gt;.txt。
/// </summary>
internal static class SerialNumberFile
{
    /// <summary>
    /// 读取指定槽位的序列号；没有该文件时返回 null。
    /// </summary>
    internal static string Load(int slot)
    {
        string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SN" + slot + ".txt");
        if (!File.Exists(path))
        {
            return null;
        }
        return File.ReadAllText(path).Trim();
    }
}
