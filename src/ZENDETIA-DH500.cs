/*
 * Holds the configuration model for a radio-programming tool. EntryList keeps a capacity-bounded
 * list of channel entries and, on add, gives each entry a free ID and a unique name. ChannelInfo2
 * is a named group whose member limit comes from its parent ChannelGroup. RadioProfile,
 * FeatureFlags, SlotState and CtcssDcsCapabilities hold fixed or plain settings. LicenseChecker
 * hands every query to a script engine from AppResources. ComponentContext is the abstract base
 * that holds all subsystems of one configuration, including an EntryList and a ChannelGroup, and
 * keeps lock-free update and completion handler lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using JALBETIX.Cryptography;
using JALBETIX.Register;
using ChannelEntry = NamedItem;

/// <summary>
/// 内部频道集合类
/// </summary>
/// <remarks>
/// 以集合方式管理内部频道集。
/// </remarks>
public sealed class EntryList : CollectionBase
{
	// 内部频道名称式样
	private string namePattern;
	// 内部频道最大数量
	private int maxCount = 0;
	// 默认内部频道索引
	private int defaultIndex = 0;
	
	#region " 构造函数 "

	/// <summary>
	/// 内部频道集的构造函数
	/// </summary>
	/// <param name="namePattern">频道名称式样。</param>
	/// <param name="size">内部频道最大数量。</param>
	/// <param name="defaultIndex">默认内部频道的从 0 开始的索引值。</param>
	public EntryList( string namePattern, int size, int defaultIndex )
	{
		// The values are stored as given: nothing checks that defaultIndex lies inside size, and
		// defaultIndex is only read back by GetDefaultIndex.
		this.namePattern = namePattern;
		this.maxCount = size;
		this.defaultIndex = defaultIndex;
		this.InnerList.Clear();
	}

	#endregion

	#region " 容量 "

	/// <summary>
	/// 检测是否还可以增加内部频道。
	/// </summary>
	public bool HasRoom()
	{
		// Room exists only while the count is strictly below maxCount. For example, with maxCount
		// 3 two entries give true and three give false. A size of 0 or less makes this always
		// false, so TryAdd never adds.
		return this.InnerList != null && this.InnerList.Count < this.maxCount;
	}

	#endregion
		
	#region " 默认索引 "

	/// <summary>
	/// 获取默认内部频道的索引值。
	/// </summary>
	internal int GetDefaultIndex()
	{
		return this.defaultIndex;
	}

	#endregion

	#region " 增加方法 "

	/// <summary>
	/// 增加一个新的内部频道。
	/// </summary>
	/// <param name="channel">要增加的内部频道。如果其名称为空，以名称式样格式化其字符串作为内部频道的名字。</param>
	/// <returns>
	/// 成功返回为 <c>true</c>，否则为 <c>false</c>。
	/// </returns>
	public bool TryAdd( ChannelEntry channel )
	{
		// Any exception inside the block is swallowed and reported as false. This covers a null
		// channel, an existing entry with a null Name during the name check, and a namePattern
		// that int.ToString rejects.
		try
		{
			if ( this.HasRoom() )
			{
				// 构造索引号
				int index = channel.ID;
                string text = channel.Name;

				// 如果索引值已被占用，查找第一个空闲的索引值
				if ( this.ContainsId( index ) )
				{
					// Fill gaps
					index = 0;
					// Takes the lowest unused ID from 0 upward. For example, existing IDs 0, 1 and
					// 3 with maxCount 8 give 2. HasRoom allows fewer than maxCount entries, so at
					// least one ID in 0..maxCount-1 is free and the loop stops before maxCount.
					while ( index < this.maxCount && this.ContainsId( index ) )
					{
						index++;
					}
				}

				// Find a name for a new row
				if ( string.IsNullOrEmpty( text ) )
				{
					// namePattern is used as a numeric format string, and the number is the
					// 1-based ID. For example, ID 4 is formatted as the value 5.
					text = ( index + 1 ).ToString( this.namePattern );
				}

				// 对生成的名称唯一化
				if ( this.ContainsName( text ) )
				{
					// Candidates are the formatted numbers 1..maxCount, tried in order, and the
					// first unused one wins. This number does not follow the chosen ID. As long as
					// the pattern gives a distinct string for each number, one of the maxCount
					// candidates is free, because fewer than maxCount entries exist.
					for ( int i = 1; i <= this.maxCount; i++ )
					{
						text = i.ToString( this.namePattern );
						if ( !this.ContainsName( text ) )
						{
							break;
						}
					}
				}

				// ID and name are written only after both searches, so those searches compare
				// against existing entries alone. The owner is set before the entry joins the
				// list.
				channel.ID = index;
				channel.Name = text;
				channel.SetOwner( this );
				this.InnerList.Add( channel );
				return true;
			}
		}
		catch
		{
		}
		return false;
	}
	
	#endregion

	#region " 查找方法 "

	/// <summary>
	/// 检测是否具有指定的名称。
	/// </summary>
	/// <param name="name">名称。</param>
	/// <returns>指定的名称是否是该频道集合的项的名称。区分大小写。</returns>
	public bool ContainsName( string name )
	{
		foreach ( ChannelEntry c in this.InnerList )
		{
			// string.Equals compares ordinally. An entry whose Name is null throws
			// NullReferenceException here; TryAdd catches it, but a direct caller does not.
			if ( c.Name.Equals( name ) )
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 检测是否具有指定的索引值。
	/// </summary>
	/// <param name="index">索引值。</param>
    public bool ContainsId(int index)
    {
        foreach (ChannelEntry chn in this.InnerList)
        {
            // Linear scan over all entries. TryAdd's gap search can call this up to maxCount
            // times, so adding costs about maxCount times the entry count.
            if (chn.ID.Equals(index))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获取所指定的名称的频道。
    /// </summary>
    /// <param name="name">名称。</param>
    public ChannelEntry FindByName( string name )
    {
        // Returns the first entry in list order whose name matches exactly, or null when none
        // does.
        foreach ( ChannelEntry c in this.InnerList )
        {
            if ( c.Name.Equals( name ) )
            {
                return c;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取指定索引位置的频道。
    /// </summary>
    /// <param name="index">索引</param>
    public ChannelEntry FindById( int index )
    {
        // Matches the stored ID field, not the position in the list. After SortEntries or
        // RemoveEntry, an entry's ID and its position usually differ.
        foreach ( ChannelEntry c in this.InnerList )
        {
            if ( c.ID.Equals( index ) )
            {
                return c;
            }
        }
        return null;
    }

    /// <summary>
    /// 从频道集合类提取一般集合对象。
    /// </summary>
    /// <returns>一般集合对象。</returns>
    public List<ChannelEntry> ToList()
    {
        // The result is a separate list: adding to it or removing from it leaves this collection
        // unchanged.
        List<ChannelEntry> conv = new List<ChannelEntry>();
        foreach ( ChannelEntry chn in this.InnerList )
        {
            conv.Add( chn );
        }
        return conv;
    }
    #endregion

    #region " 接口 "

    /// <summary>
    /// 频道排序。
    /// </summary>
    public void SortEntries()
    {
        if ( this.Count > 1 )
        {
            // ArrayList.Sort orders entries by their own IComparable implementation. The count
            // check skips lists of zero or one entry.
            this.InnerList.Sort();
        }
    }

    /// <summary>
    /// 删除频道。
    /// </summary>
    /// <param name="channel">频道。</param>
    public void RemoveEntry( ChannelEntry channel )
    {
        // ArrayList.Remove takes out the first equal item and does nothing if the item is absent.
        // The removed ID becomes free for TryAdd's gap search.
        this.InnerList.Remove( channel );
    }

    #endregion
}

/// <summary>
/// 软件许可检查。
/// </summary>
internal static class LicenseChecker
{
	private static RSAsvr rsaServer = null;
	private static LicenseInfo licenseInfo = null;

	/// <summary>
	/// Runs once, before the class is first used: the script engine executes the entry named by the
	/// key string from the script stream.
	/// </summary>
	static LicenseChecker()
	{
		AppResources.GetScriptEngine().Run( AppResources.GetScriptStream(), "1#Bgc`Pom<", null );
	}

	/// <summary>
	/// 获取是否取得软件版权保护。
	/// </summary>
	/// <returns>如果取得了软件版权保护则为 True，否则为 False。</returns>
	internal static bool IsLicensed()
	{
		// Each query evaluates one keyed entry of the script stream and casts the result. A result
		// of another type throws InvalidCastException.
		return (bool)AppResources.GetScriptEngine().Evaluate( AppResources.GetScriptStream(), "f&FTb`Pom<", null );
	}

	private static byte[] GetKeyData()
	{
		return (byte[])AppResources.GetScriptEngine().Evaluate( AppResources.GetScriptStream(), "8*@e-`Pom<", null );
	}

	private static byte[] GetSignatureData()
	{
		return (byte[])AppResources.GetScriptEngine().Evaluate( AppResources.GetScriptStream(), "ETk<X`Pom<", null );
	}

	public static bool CheckUsbLicense( Form form, JALBETIX.IO.USB.ProUSB proUsb )
	{
		// The form and the USB object go to the script as positional arguments in this order.
		return (bool)AppResources.GetScriptEngine().Evaluate( AppResources.GetScriptStream(), "L%3'u`Pom<", new object[] { form, proUsb } );
	}

	public static bool ValidateUsbDevice( Form form, JALBETIX.IO.USB.ProUSB proUsb )
	{
		return (bool)AppResources.GetScriptEngine().Evaluate( AppResources.GetScriptStream(), "\\+ISU`Pom<", new object[] { form, proUsb } );
	}

	private static bool ReadUsbData( JALBETIX.IO.USB.ProUSB proUsb, out byte[] readData )
	{
		// Slot 1 is left null so the script can write the read data into the argument array.
		object[] args = new object[] { proUsb, (object)null };
		ScriptEngine engine = AppResources.GetScriptEngine();
		Stream stream = AppResources.GetScriptStream();
		try
		{
			return (bool)engine.Evaluate( stream, "eG-r!`Pom<", args );
		}
		finally
		{
			// Runs in finally, so readData is copied from slot 1 whether Evaluate returns or
			// throws.
			readData = (byte[])args[1];
		}
	}

	public static string[] LoadDeviceList()
	{
		return (string[])AppResources.GetScriptEngine().Evaluate( AppResources.GetScriptStream(), "Er<hm`Pom<", null );
	}
}

/// <summary>
/// 组频道。
/// </summary>
public sealed class ChannelInfo2 : ICloneable, IComparable
{
	// 频道组索引号
	private int number;
	// 是否锁定
	private bool isLocked;
	// 名称
	private string label;
	// 频道成员列表
	private ChannelBinding entries;
	// 所属频道集对象
	private ChannelGroup parent;

	#region " 构造函数 "

	/// <summary>
	/// A new group starts with an empty member list bound to itself, no parent, number 0 and
	/// unlocked.
	/// </summary>
	public ChannelInfo2()
	{
		this.Entries( new ChannelBinding( this ) );
	}

	#endregion

	#region " number 属性 "

	/// <summary>
	/// 获取频道组索引。
	/// </summary>
	public int Number()
	{
		return this.number;
	}

	/// <summary>
	/// 设置频道组索引。
	/// </summary>
	/// <param name="value">频道组索引。</param>
	public void Number( int value )
	{
		this.number = value;
	}

    /// <summary>
    /// 频道组最大数量。
    /// </summary>
    public static int MaxNumber()
    {
        // A fixed upper value. Nothing in this class applies it to Number.
        return 255;
    }

	#endregion

	#region " isLocked 属性 "

	/// <summary>
	/// 获取是否锁定。
	/// </summary>
	public bool IsLocked()
	{
		return this.isLocked;
	}

	/// <summary>
	/// 设置是否锁定。
	/// </summary>
	/// <param name="value">是否锁定。</param>
	public void IsLocked( bool value )
	{
		this.isLocked = value;
	}

	#endregion

	#region " label 属性 "

	/// <summary>
	/// 获取组频道的名称。
	/// </summary>
	public string Label()
	{
		return this.label;
	}

	/// <summary>
	/// 设置组频道的名称。
	/// </summary>
	/// <param name="value">名称。</param>
	public void Label( string value )
	{
		this.label = value;
	}

	#endregion

	#region " entries 属性 "

	/// <summary>
	/// 获取频道成员列表。
	/// </summary>
	public ChannelBinding Entries()
	{
		return this.entries;
	}

	/// <summary>
	/// 设置频道成员列表。
	/// </summary>
	/// <param name="value">频道成员列表。</param>
	public void Entries( ChannelBinding value )
	{
		this.entries = value;
	}

	#endregion

	#region " parent 属性 "

	/// <summary>
	/// 获取所属频道集对象。
	/// </summary>
	public ChannelGroup Parent()
	{
		return this.parent;
	}

	/// <summary>
	/// 设置所属频道集对象。
	/// </summary>
	/// <param name="value">所属频道集对象。</param>
	public void Parent( ChannelGroup value )
	{
		this.parent = value;
	}

	#endregion

	#region " 接口 "

	/// <summary>
	/// 测试是否可增加成员。
	/// </summary>
	/// <returns>是否可以增加。</returns>
	public bool CanAddMember()
	{
		if ( this.Parent() != null )
		{
			// Only a group attached to a parent can take members, and only while it has fewer than
			// the parent's per-group limit. A detached group always returns false.
			return this.Entries().Count < this.Parent().GetMembersPerGroup();
		}
		return false;
	}

	/// <summary>
	/// 从所属频道集对象中移除本组。
	/// </summary>
	public void Detach()
	{
		if ( this.Parent() != null )
		{
			// The parent is asked to remove this group while Parent still points to it; the link
			// is cleared only afterwards.
			this.Parent().Remove( this );
			this.Parent( null );
		}
	}

	#endregion

	#region " ICloneable 成员 "

	/// <summary>
	/// 克隆对象。
	/// </summary>
	/// <returns>克隆后的对象。</returns>
	public object Clone()
	{
		// Copies only the label and a clone of each member. Number, lock state and parent are not
		// copied, so the clone starts detached, numbered 0 and unlocked.
		ChannelInfo2 group = new ChannelInfo2();
		group.Label( this.Label() );
		group.Entries( new ChannelBinding( group ) );
		foreach ( ChannelMember ch in this.Entries() )
		{
			group.Entries().Add( ch.Clone() );
		}
		return group;
	}

	#endregion

	#region " IComparable 成员 "

	/// <summary>
	/// 实现与其它频道组作比较。
	/// </summary>
	/// <param name="obj">其它频道组对象。</param>
	/// <remarks>
	/// 使用名称进行比较。
	/// </remarks>
	public int CompareTo( object obj )
	{
		ChannelInfo2 b = obj as ChannelInfo2;
		if ( b != null )
		{
			// string.Compare is culture-sensitive, and a null label sorts before any non-null
			// label.
			return string.Compare( this.Label(), b.Label() );
		}
		else
		{
			// Any other type, and null, makes this group sort after the argument.
			return 1;
		}
	}

	#endregion
}

/// <summary>
/// 电台配置信息
/// </summary>
internal sealed class RadioProfile : FrameBase
{
	// 是否启用
	private bool isEnabled;
	// 是否可见
	private bool isVisible;
	// 主设置
	private ToneSetting primary;
	// 标题
	private string title;
	// 设置列表
	private ToneSetting[] items;
	// 附加设置列表
	private ToneSetting[] extras;
	// 备用设置
	private ToneSetting fallback;

	#region " isEnabled 属性 "

	/// <summary>
	/// 获取是否启用。
	/// </summary>
	public bool IsEnabled()
	{
		return this.isEnabled;
	}

	/// <summary>
	/// 设置是否启用。
	/// </summary>
	public void IsEnabled( bool value )
	{
		this.isEnabled = value;
	}

	#endregion

	#region " isVisible 属性 "

	/// <summary>
	/// 获取是否可见。
	/// </summary>
	public bool IsVisible()
	{
		return this.isVisible;
	}

	/// <summary>
	/// 设置是否可见。
	/// </summary>
	public void IsVisible( bool value )
	{
		this.isVisible = value;
	}

	#endregion

	#region " primary 属性 "

	/// <summary>
	/// 获取主设置
	/// </summary>
	public ToneSetting Primary()
	{
		return this.primary;
	}

	/// <summary>
	/// 设置主设置
	/// </summary>
	public void Primary( ToneSetting value )
	{
		this.primary = value;
	}

	#endregion

	#region " title 属性 "

	/// <summary>
	/// 获取标题
	/// </summary>
	public string Title()
	{
		return this.title;
	}

	/// <summary>
	/// 设置标题
	/// </summary>
	public void Title( string value )
	{
		this.title = value;
	}

	#endregion

	#region " items 属性 "

	/// <summary>
	/// 获取设置列表
	/// </summary>
	public ToneSetting[] Items()
	{
		return this.items;
	}

	/// <summary>
	/// 设置设置列表
	/// </summary>
	public void Items( ToneSetting[] value )
	{
		this.items = value;
	}

	#endregion

	#region " extras 属性 "

	/// <summary>
	/// 获取附加设置列表
	/// </summary>
	public ToneSetting[] Extras()
	{
		return this.extras;
	}

	/// <summary>
	/// 设置附加设置列表
	/// </summary>
	public void Extras( ToneSetting[] value )
	{
		this.extras = value;
	}

	#endregion

	#region " fallback 属性 "

	/// <summary>
	/// 获取备用设置
	/// </summary>
	public ToneSetting Fallback()
	{
		return this.fallback;
	}

	/// <summary>
	/// 设置备用设置
	/// </summary>
	public void Fallback( ToneSetting value )
	{
		this.fallback = value;
	}

	#endregion

	public override FrameData CreateFrame()
	{
		// Returns the same frame type whatever the field values are.
		return FrameData.Profile;
	}
}

/// <summary>
/// 功能支持标志。
/// </summary>
public sealed class FeatureFlags
{
	/// <summary>
	/// Every flag in this class returns a constant true.
	/// </summary>
	public bool FeatureOneSupported()
	{
		return true;
	}

	public bool FeatureTwoSupported()
	{
		return true;
	}

	public bool FeatureThreeSupported()
	{
		return true;
	}

	public bool FeatureFourSupported()
	{
		return true;
	}

	public bool FeatureFiveSupported()
	{
		return true;
	}

	public bool FeatureSixSupported()
	{
		return true;
	}

	public bool FeatureSevenSupported()
	{
		return true;
	}

	public bool FeatureEightSupported()
	{
		return true;
	}

	public bool FeatureNineSupported()
	{
		return true;
	}
}

/// <summary>
/// 槽位状态。
/// </summary>
internal sealed class SlotState
{
	// 槽位索引。
	private int slotIndex;

	#region " slotIndex 属性 "

	/// <summary>
	/// 获取槽位索引。
	/// </summary>
	public int SlotIndex()
	{
		return this.slotIndex;
	}

	/// <summary>
	/// 设置槽位索引。
	/// </summary>
	public void SlotIndex( int value )
	{
		this.slotIndex = value;
	}

	#endregion
}

/// <summary>
/// 亚音频能力参数类。
/// </summary>
public class CtcssDcsCapabilities : CapabilityHandle
{
    #region " 常量 "
    /// <summary>
    /// CTSC模式子音频频率(Hz)。
    /// </summary>
    private static double[] ctcsFrequencies;

    /// <summary>
    /// CTSC列表
    /// </summary>
    private static string[] ctcsList;

    /// <summary>
    /// DCS列表
    /// </summary>
    private static string[] dcsList;

    static CtcssDcsCapabilities()
    {
        // Fifty tone frequencies in Hz, in ascending order.
        ctcsFrequencies = new double[] {
            67.0, 69.3, 71.9, 74.4, 77.0, 79.7, 82.5, 85.4, 88.5, 91.5, 94.8, 97.4, 100.0, 103.5, 107.2, 110.9, 114.8,
            118.8, 123.0, 127.3, 131.8, 136.5, 141.3, 146.2, 151.4, 156.7, 159.8, 162.2, 165.5, 167.9, 171.3, 173.8, 177.3,
            179.9, 183.5, 186.2, 189.9, 192.8, 196.6, 199.5, 203.5, 206.5, 210.7, 218.1, 225.7, 229.1, 233.6, 241.8, 250.3, 254.1 };
        // The invariant culture with "0.0" fixes one decimal and a dot in any locale: 67.0 becomes
        // "67.0", 100.0 becomes "100.0". Position i here matches position i in ctcsFrequencies.
        ctcsList = Array.ConvertAll( ctcsFrequencies, f => f.ToString( "0.0", System.Globalization.CultureInfo.InvariantCulture ) );
        // The 104 codes are kept as strings so that leading zeros, as in "023", stay in the text.
        dcsList = new string[] {
            "023", "025", "026", "031", "032", "036", "043", "047", "051", "053", "054", "065", "071", "072", "073", "074",
            "114", "115", "116", "122", "125", "131", "132", "134", "143", "145", "152", "155", "156", "162", "165", "172",
            "174", "205", "212", "223", "225", "226", "243", "244", "245", "246", "251", "252", "255", "261", "263", "265",
            "266", "271", "274", "306", "311", "315", "325", "331", "332", "343", "346", "351", "356", "364", "365", "371",
            "411", "412", "413", "423", "431", "432", "445", "446", "452", "454", "455", "462", "464", "465", "466", "503",
            "506", "516", "523", "526", "532", "546", "565", "606", "612", "624", "627", "631", "632", "654", "662", "664",
            "703", "712", "723", "731", "732", "734", "743", "754" };
    }
    #endregion

    #region " 重载属性 "
    /// <summary>
    /// 返回亚音频芯片类型。
    /// </summary>
    public override AudioChipType SubAudioChip
    {
        get
        {
            // This capability and the flags below are constants, the same for every instance.
            return AudioChipType.Etmc;
        }
    }
    /// <summary>
    /// 是否允许选择亚音频模式为静音。
    /// </summary>
    public override bool NoneEnable
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// 是否允许选择亚音频模式为反向。
    /// </summary>
    public override bool InvertEnable
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// 是否允许自定义亚音频。
    /// </summary>
    public override bool CustomizeEnable
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// CTCS列表
    /// </summary>
    public override string[] listCTCS
    {
        get
        {
            // Returns the shared static array itself. Writing into it changes the list for every
            // instance.
            return ctcsList;
        }
    }
    /// <summary>
    /// DCS列表
    /// </summary>
    public override string[] listDCS
    {
        get
        {
            return dcsList;
        }
    }
    #endregion
}

/// <summary>
/// 对话机方案参数设备基类。
/// </summary>
internal abstract class ComponentContext
{
    #region " 事件 "

    /// <summary>
    /// Calls every handler of the combined delegate in the order they were added. Does nothing when
    /// no handler is registered.
    /// </summary>
    protected void RaiseUpdated()
    {
        if ( this.updatedHandler != null )
        {
            this.updatedHandler.Invoke();
        }
    }

    public void AddUpdatedHandler( MethodInvoker eventHandler )
    {
        // Lock-free add: a combined delegate is built from a snapshot and stored only if the field
        // still holds that snapshot. Otherwise the loop retries with the newer value, so a
        // concurrent add or remove is not lost.
        MethodInvoker current = this.updatedHandler;
        MethodInvoker previous;
        do
        {
            previous = current;
            MethodInvoker combined = (MethodInvoker)Delegate.Combine( previous, eventHandler );
            current = Interlocked.CompareExchange( ref this.updatedHandler, combined, previous );
        }
        while ( current != previous );
    }

    public void RemoveUpdatedHandler( MethodInvoker eventHandler )
    {
        MethodInvoker current = this.updatedHandler;
        MethodInvoker previous;
        do
        {
            previous = current;
            // Delegate.Remove drops the last occurrence of the handler and leaves the list
            // unchanged if the handler is absent. Removing the only handler leaves null, which the
            // raise method treats as no handlers.
            MethodInvoker remaining = (MethodInvoker)Delegate.Remove( previous, eventHandler );
            current = Interlocked.CompareExchange( ref this.updatedHandler, remaining, previous );
        }
        while ( current != previous );
    }

    /// <summary>
    /// Public, unlike RaiseUpdated, so code outside the hierarchy can also fire the completion
    /// handlers.
    /// </summary>
    public void RaiseCompleted()
    {
        if ( this.completedHandler != null )
        {
            this.completedHandler.Invoke();
        }
    }

    public void AddCompletedHandler( MethodInvoker eventHandler )
    {
        MethodInvoker current = this.completedHandler;
        MethodInvoker previous;
        do
        {
            previous = current;
            MethodInvoker combined = (MethodInvoker)Delegate.Combine( previous, eventHandler );
            current = Interlocked.CompareExchange( ref this.completedHandler, combined, previous );
        }
        while ( current != previous );
    }

    public void RemoveCompletedHandler( MethodInvoker eventHandler )
    {
        MethodInvoker current = this.completedHandler;
        MethodInvoker previous;
        do
        {
            previous = current;
            // Same retry loop as RemoveUpdatedHandler, applied to the completion list.
            MethodInvoker remaining = (MethodInvoker)Delegate.Remove( previous, eventHandler );
            current = Interlocked.CompareExchange( ref this.completedHandler, remaining, previous );
        }
        while ( current != previous );
    }
    #endregion

    #region 虚函数
    /// <summary>
    /// 比较仪器连接的设备参数是否同当前方案相符；
    /// </summary>
    /// <returns>是否相符</returns>
    public abstract bool CanAccept( ComponentContext other );

    /// <summary>
    /// 初始化处理。
    /// </summary>
    public abstract void Initialize();

    /// <summary>
    /// 结束处理。
    /// </summary>
    public abstract void Shutdown();

	/// <summary>
	/// 按指定的接口规格转换。
	/// </summary>
	public abstract ComponentContext Convert( InterfaceSpec spec );
	#endregion

	#region " Session 属性 "

    /// <summary>
    /// 获取设备数据源。
    /// </summary>
    public virtual DeviceSource Session()
    {
        return this.session;
    }

    /// <summary>
    /// 设置设备数据源。
    /// </summary>
    protected virtual void Session( DeviceSource value )
    {
        // Protected, so only subclasses can replace the data source, which starts as null.
        this.session = value;
    }

	#endregion
	
	#region " Transport 属性 "

    /// <summary>
    /// 获取传输层。
    /// </summary>
    public virtual TransportLayer Transport()
    {
        return this.transport;
    }

    /// <summary>
    /// 设置传输层。
    /// </summary>
    public virtual void Transport( TransportLayer value )
    {
        // Setters like this one only store the value: none of them raises the update handlers, so
        // listeners learn of a change only if the caller raises it.
        this.transport = value;
    }
	#endregion
	
	#region " Options 属性 "

	/// <summary>
	/// 获取选项集。
	/// </summary>
    public virtual OptionSet Options()
	{
		return this.options;
	}

	/// <summary>
	/// 设置选项集。
	/// </summary>
    public virtual void Options( OptionSet value )
	{
		this.options = value;
	}

	#endregion

	#region " Display 属性 "

    /// <summary>
    /// 获取显示面板。
    /// </summary>
    public virtual DisplayPanel Display()
	{
		return this.display;
	}

    /// <summary>
    /// 设置显示面板。
    /// </summary>
    public virtual void Display( DisplayPanel value )
	{
		this.display = value;
	}

	#endregion

	#region " Radio 属性 "
	
	/// <summary>
	/// 获取电台设备。
	/// </summary>
	public virtual RadioDevice Radio()
	{
		return this.radio;
	}

	/// <summary>
	/// 设置电台设备。
	/// </summary>
	public virtual void Radio( RadioDevice value )
	{
		this.radio = value;
	}

	#endregion

	#region " Channels 属性 "
	
	/// <summary>
	/// 获取频道表。
	/// </summary>
    public virtual ChannelTable Channels()
	{
		return this.channels;
	}

	/// <summary>
	/// 设置频道表。
	/// </summary>
    public virtual void Channels( ChannelTable value )
	{
		this.channels = value;
	}

	#endregion

	#region " Calibration 属性 "

	/// <summary>
	/// 获取校准数据。
    /// </summary>
    public virtual CalibrationData Calibration()
	{
		return this.calibration;
	}

	/// <summary>
	/// 设置校准数据。
    /// </summary>
    public virtual void Calibration( CalibrationData value )
	{
		this.calibration = value;
	}

	#endregion

	#region " Scanner 属性 "
	
	/// <summary>
	/// 获取扫描控制。
	/// </summary>
	public virtual ScanController Scanner()
	{
		return this.scanner;
	}

	/// <summary>
	/// 设置扫描控制。
	/// </summary>
	public virtual void Scanner( ScanController value )
	{
		this.scanner = value;
	}

	#endregion

	#region " ChannelList 属性 "

	/// <summary>
	/// 获取方案的频道集。
	/// </summary>
	public virtual EntryList ChannelList()
	{
		// The channel set handed out here is the one an EntryList manages, with its own capacity
		// and ID rules.
		return this.channelList;
	}

	/// <summary>
	/// 设置方案的频道集。
	/// </summary>
	public virtual void ChannelList( EntryList value )
	{
		this.channelList = value;
	}

	#endregion
	
	#region " ChannelGroups 属性 "

	/// <summary>
	/// 获取方案的频道组集。
	/// </summary>
	public virtual ChannelGroup ChannelGroups()
	{
		return this.channelGroups;
	}

	/// <summary>
	/// 设置方案的频道组集。
	/// </summary>
	public virtual void ChannelGroups( ChannelGroup value )
	{
		// A ChannelInfo2 in this set reads its member limit from this object via
		// GetMembersPerGroup.
		this.channelGroups = value;
	}

	#endregion

	#region " Connection 属性 "
	
	/// <summary>
	/// 获取连接选项。
	/// </summary>
	public virtual ConnectionOptions Connection()
	{
		return this.connection;
	}

	/// <summary>
	/// 设置连接选项。
	/// </summary>
	public virtual void Connection( ConnectionOptions value )
	{
		this.connection = value;
	}

	#endregion

	#region " Bank 属性 "

    /// <summary>
    /// 获取存储库集。
    /// </summary>
    public virtual BankSet Bank()
    {
        return this.bank;
    }

    /// <summary>
    /// 设置存储库集。
    /// </summary>
    public virtual void Bank( BankSet value )
    {
        this.bank = value;
    }

    #endregion

	#region " Firmware 属性 "
	
	/// <summary>
	/// 获取连接的对讲机固件信息。
	/// </summary>
    public virtual FirmwareInfo Firmware()
	{
		return this.firmware;
	}

	/// <summary>
	/// 设置连接的对讲机固件信息。
	/// </summary>
    public virtual void Firmware( FirmwareInfo value )
	{
		// Stored as given; nothing in this class checks it against the other subsystems.
		this.firmware = value;
	}

	#endregion

    #region " 字段 "

    private static byte[] buffer;

    // 更新通知委托。
    private MethodInvoker updatedHandler;

    // 完成通知委托。
    private MethodInvoker completedHandler;

    // 设备数据源
    private DeviceSource session = null;

    // 传输层
    private TransportLayer transport;

    // 选项集
    private OptionSet options;

	// 显示面板
	private DisplayPanel display;

	// 电台设备
	private RadioDevice radio;

	// 频道表
	private ChannelTable channels;

	// 校准数据
	private CalibrationData calibration;

	// 扫描控制
	private ScanController scanner;

	// 方案的频道集
	private EntryList channelList;

	// 方案的频道组集
	private ChannelGroup channelGroups;

	// 连接选项
	private ConnectionOptions connection;

    // 存储库集
    private BankSet bank;

	// 连接的对讲机固件信息
	private FirmwareInfo firmware;

    #endregion
}
