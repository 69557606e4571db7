/// <summary>
/// 成员字段的能力标志。
/// </summary>
public class CapabilityBase
{
	public virtual bool HasFreeFields()
	{
		return false;
	}

	public virtual bool HasMarkField()
	{
		return false;
	}

	public virtual bool HasStatusField()
	{
		return false;
	}

	public virtual bool HasAmountModeField()
	{
		return false;
	}

	public virtual bool HasMinimumField()
	{
		return false;
	}

	public virtual bool HasNumberField()
	{
		return false;
	}

	public virtual bool HasAmountField()
	{
		return false;
	}

	public virtual bool HasAllowedField()
	{
		return false;
	}

	public virtual bool HasSecondMinimumField()
	{
		return false;
	}

	public virtual bool HasQuantityField()
	{
		return false;
	}

	public virtual bool HasRateField()
	{
		return false;
	}

	public virtual bool HasSecondStatusField()
	{
		return false;
	}

	public virtual bool HasDiscountField()
	{
		return false;
	}

	/// <summary>
	/// 按设备状态校验标志。
	/// </summary>
	public virtual void CheckState()
	{
	}
}

/// <summary>
/// 基本记录的字段标志。
/// </summary>
public class BasicRecordFlags : CapabilityBase
{
	public virtual bool IncludeIdFlag()
	{
		return false;
	}

	public virtual bool IncludeItemId()
	{
		return false;
	}

	public virtual bool IncludeItemIdAlt()
	{
		return false;
	}

	public virtual bool IncludeGroup()
	{
		return false;
	}

	public virtual bool IncludeQuantity()
	{
		return false;
	}

	public virtual bool IncludePrice()
	{
		return false;
	}

	public virtual bool IncludeRate()
	{
		return false;
	}

	public virtual bool IncludeRetailPrice()
	{
		return false;
	}

	public virtual bool IncludeCostPrice()
	{
		return false;
	}

	public virtual bool IncludeRecordState()
	{
		return false;
	}

	public virtual bool IncludeRecordPart()
	{
		return false;
	}

	public virtual bool IncludeState()
	{
		return false;
	}

	public virtual bool IncludeRetailRate()
	{
		return false;
	}

	public virtual bool IncludeExtra()
	{
		return false;
	}

	public virtual bool IncludeRetailPriceAlt()
	{
		return false;
	}
}

/// <summary>
/// 完整记录的字段标志：基本记录的字段之外另有的字段。
/// </summary>
public class FullRecordFlags : BasicRecordFlags
{
	public virtual bool IncludeItemNumber()
	{
		return false;
	}

	public virtual bool IncludeVariant()
	{
		return false;
	}

	public virtual bool IncludeFlags()
	{
		return false;
	}

	public virtual bool IncludeSecondState()
	{
		return false;
	}

	public virtual bool IncludeSecondGroup()
	{
		return false;
	}

	public virtual bool IncludeStatus()
	{
		return false;
	}

	public virtual bool IncludePrintCount()
	{
		return false;
	}

	public virtual bool IncludePrintTime()
	{
		return false;
	}

	public virtual bool IncludeAllocation()
	{
		return false;
	}

	public virtual bool IncludeCalculation()
	{
		return false;
	}

	public virtual bool IncludeDisplayTarget()
	{
		return false;
	}

	public virtual bool IncludeSecondRecordState()
	{
		return false;
	}
}

/// <summary>
/// 连接选项的字段标志。
/// </summary>
public class OptionFlags
{
	public virtual bool IncludeTimeout()
	{
		return false;
	}

	public virtual bool IncludeEnabled()
	{
		return false;
	}
}

/// <summary>
/// 数据块的字段标志。
/// </summary>
public class BlockFlags
{
	public virtual bool IncludeFlag()
	{
		return false;
	}

	public virtual bool IncludeType()
	{
		return false;
	}

	public virtual bool IncludeSourceId()
	{
		return false;
	}

	public virtual bool IncludeTargetId()
	{
		return false;
	}

	public virtual bool IncludeSourceName()
	{
		return false;
	}

	public virtual bool IncludeTime()
	{
		return false;
	}

	public virtual bool IncludeMemo()
	{
		return false;
	}
}

/// <summary>
/// 亚音频能力参数基类。
/// </summary>
public abstract class CapabilityHandle
{
	public abstract AudioChipType SubAudioChip { get; }

	public abstract bool NoneEnable { get; }

	public abstract bool InvertEnable { get; }

	public abstract bool CustomizeEnable { get; }

	public abstract string[] listCTCS { get; }

	public abstract string[] listDCS { get; }
}

public enum AudioChipType
{
	Etmc
}
