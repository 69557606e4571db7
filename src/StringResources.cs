using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

/// <summary>
/// 字符串表：嵌入资源 Strings.txt，每行 “编号<TAB>文本”。
/// </summary>
internal static class StringResources
{
    private static readonly Dictionary<int, string> table = Load();

    private static Dictionary<int, string> Load()
    {
        Dictionary<int, string> strings = new Dictionary<int, string>();
        using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Strings.txt"))
        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int tab = line.IndexOf('\t');
                if (tab > 0)
                {
                    strings.Add(int.Parse(line.Substring(0, tab)), line.Substring(tab + 1));
                }
            }
        }
        return strings;
    }

    internal static string GetString(int id)
    {
        return table[id];
    }
}
