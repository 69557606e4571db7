using System;
using System.Collections;

/// <summary>
/// 频道成员。
/// </summary>
public sealed class ChannelMember
{
    private int number;
    private string label = string.Empty;
    private int kind;
    private int id;
    private bool isFree;
    private bool isSpecial;
    private bool isMarked;
    private int discount;
    private int amount;
    private int amountMode;
    private string status = string.Empty;
    private int minimum;
    private int quantity;
    private int rate;
    private int itemNumber;
    private int variant;
    private int flags;
    private int state;
    private int group;
    private string freeText = string.Empty;
    private int stationId;
    private DateTime orderTime;
    private int printCount;
    private DateTime printTime;
    private bool isExtra;
    private int extraId;
    private bool isAllocated;
    private bool isCalculated;
    private int displayTarget;
    private int recordState;
    private bool hasId;
    private int itemId;
    private decimal price;
    private decimal retailPrice;
    private decimal costPrice;
    private int recordPartId;
    private int retailRate;

    /// <summary>
    /// 频道成员的默认容量。
    /// </summary>
    public static int GetDefaultCapacity()
    {
        return 16;
    }

    public int GetNumber() { return this.number; }
    public string GetLabel() { return this.label; }
    public int GetKind() { return this.kind; }
    public int GetId() { return this.id; }
    public bool IsFree() { return this.isFree; }
    public bool IsSpecial() { return this.isSpecial; }
    public bool IsMarked() { return this.isMarked; }
    public int GetDiscount() { return this.discount; }
    public int GetAmount() { return this.amount; }
    public int GetAmountMode() { return this.amountMode; }
    public string GetStatus() { return this.status; }
    public int GetMinimum() { return this.minimum; }
    public int GetQuantity() { return this.quantity; }
    public int GetRate() { return this.rate; }
    public int GetItemNumber() { return this.itemNumber; }
    public int GetVariant() { return this.variant; }
    public int GetFlags() { return this.flags; }
    public int GetState() { return this.state; }
    public int GetGroup() { return this.group; }
    public string GetFreeText() { return this.freeText; }
    public int GetStationId() { return this.stationId; }
    public DateTime GetOrderTime() { return this.orderTime; }
    public int GetPrintCount() { return this.printCount; }
    public DateTime GetPrintTime() { return this.printTime; }
    public bool IsExtra() { return this.isExtra; }
    public int GetExtraId() { return this.extraId; }
    public bool IsAllocated() { return this.isAllocated; }
    public bool IsCalculated() { return this.isCalculated; }
    public int GetDisplayTarget() { return this.displayTarget; }
    public int GetRecordState() { return this.recordState; }
    public bool HasId() { return this.hasId; }
    public int GetItemId() { return this.itemId; }
    public decimal GetPrice() { return this.price; }
    public decimal GetRetailPrice() { return this.retailPrice; }
    public decimal GetCostPrice() { return this.costPrice; }
    public int GetRecordPartId() { return this.recordPartId; }
    public int GetRetailRate() { return this.retailRate; }

    /// <summary>
    /// 克隆频道成员。
    /// </summary>
    public ChannelMember Clone()
    {
        return (ChannelMember)this.MemberwiseClone();
    }
}

/// <summary>
/// 组频道的成员列表。
/// </summary>
public sealed class ChannelBinding : CollectionBase
{
    // 所属组频道
    private ChannelInfo2 owner;

    public ChannelBinding(ChannelInfo2 owner)
    {
        this.owner = owner;
    }

    /// <summary>
    /// 增加成员。
    /// </summary>
    public void Add(ChannelMember member)
    {
        this.InnerList.Add(member);
    }
}

/// <summary>
/// 频道组集。
/// </summary>
public sealed class ChannelGroup : CollectionBase
{
    // 每组最大成员数
    private int membersPerGroup;

    public ChannelGroup(int membersPerGroup)
    {
        this.membersPerGroup = membersPerGroup;
    }

    /// <summary>
    /// 获取每组最大成员数。
    /// </summary>
    public int GetMembersPerGroup()
    {
        return this.membersPerGroup;
    }

    /// <summary>
    /// 移除组。
    /// </summary>
    public void Remove(ChannelInfo2 group)
    {
        this.InnerList.Remove(group);
    }
}

/// <summary>
/// 亚音频设置。
/// </summary>
internal sealed class ToneSetting
{
}

/// <summary>
/// 数据帧的来源。
/// </summary>
internal abstract class FrameBase
{
    public abstract FrameData CreateFrame();
}

internal enum FrameData
{
    Profile
}
