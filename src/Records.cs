using System;
using System.Collections.Generic;

/// <summary>
/// 数据块记录。
/// </summary>
public sealed class Block
{
    private int flag;
    private int typeId;
    private int sourceId;
    private int targetId;
    private string sourceName = string.Empty;
    private DateTime time;
    private string memo = string.Empty;
    private readonly List<int> members = new List<int>();

    public int ID { get; set; }

    public string Name { get; set; } = string.Empty;

    public int GetFlag() { return this.flag; }
    public int GetTypeId() { return this.typeId; }
    public int GetSourceId() { return this.sourceId; }
    public int GetTargetId() { return this.targetId; }
    public string GetSourceName() { return this.sourceName; }
    public DateTime GetTime() { return this.time; }
    public string GetMemo() { return this.memo; }

    public int GetCount()
    {
        return this.members.Count;
    }

    public int this[int index]
    {
        get
        {
            return this.members[index];
        }
    }
}

/// <summary>
/// 页脚记录。
/// </summary>
public sealed class Footer
{
    private int style;
    private int mode;
    private int scale;

    public int GetStyle() { return this.style; }
    public int GetMode() { return this.mode; }
    public int GetScale() { return this.scale; }
}

/// <summary>
/// 文本记录。
/// </summary>
public sealed class TextItem
{
    public int ID { get; set; }

    public string Text { get; set; }
}
